using System.Collections.Generic;

namespace GuestDevices
{
    /// <summary>
    /// Own type: what the local devices served to guests (camera, microphone, desktop) share: the
    /// guests connected to the device and the lock that guards them.
    /// </summary>
    internal abstract class GuestDeviceBase
    {
        protected readonly List<string> guests = new List<string>();
        protected readonly object locker = new object();

        public bool IsOpen()
        {
            // Any number of guests may share the device.
            return false;
        }

        public bool TryAuthenticate(string guestID)
        {
            lock (this.locker)
            {
                return this.guests.Contains(guestID);
            }
        }

        public List<string> GetGuests()
        {
            lock (this.locker)
            {
                return new List<string>(this.guests);
            }
        }
    }
}
