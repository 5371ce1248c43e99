using System;
using System.Collections.Generic;
using ESBasic.Collections;
using ESBasic.Loggers;

namespace ConferenceGuests
{
    partial class GuestRegistry : GuestDevices.IGuestDevice, IDisposable
    {
        private SortedArray<string, DateTime> guestTimes;
        private List<string> guestNames;
        private object logger;
        private bool running;

        partial void Construct(GuestRegistry a);

        public GuestRegistry(MultimediaClient.MultimediaManager a, IAgileLogger b)
        {
            guestTimes = new SortedArray<string, DateTime>();
            guestNames = new List<string>();
            running = true;
            Construct(this);
            logger = b;
        }

        public SOLTADEX.MultimediaDeviceType MultimediaDeviceType
        {
            get
            {
                return SOLTADEX.MultimediaDeviceType.WhiteBoard;
            }
        }

        public bool IsRunning()
        {
            return running;
        }

        public bool IsOpen()
        {
            return false;
        }

        public List<string> GetGuests()
        {
            // Hands out the live list, not a copy. Connect and Disconnect replace it, so an
            // earlier result goes stale, while Reset empties it in place.
            List<string> guests = guestNames;
            return guests;
        }

        public void Connect(string a)
        {
            guestTimes.AddSafely(a, CurrentTime());
            // The name list is rebuilt from the keys after every change so it never drifts from
            // guestTimes.
            guestNames = guestTimes.GetAllKeyList();
        }

        public bool TryAuthenticate(string a)
        {
            // Membership is read from guestTimes, not guestNames.
            return guestTimes.ContainsKey(a);
        }

        public void Disconnect(string a)
        {
            guestTimes.RemoveByKey(a);
            guestNames = guestTimes.GetAllKeyList();
        }

        public void SendData(string a, int b, byte[] c)
        {
        }

        public byte[] ReceiveData(string a, int b, byte[] c)
        {
            return null;
        }

        public void Reset()
        {
            // Both collections are cleared in place, so they stay consistent at empty.
            ClearGuestTimes(guestTimes);
            ClearGuestNames(guestNames);
        }

        public void Dispose()
        {
        }

        internal static DateTime CurrentTime()
        {
            return DateTime.Now;
        }

        internal static void ClearGuestTimes(object a)
        {
            ((SortedArray<string, DateTime>)a).Clear();
        }

        internal static void ClearGuestNames(object a)
        {
            ((List<string>)a).Clear();
        }
    }
}
