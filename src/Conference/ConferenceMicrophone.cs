using System;
using Channel.Session;
using ESBasic;
using GuestDevices;
using MultimediaClient;
using ObjectSerialization;
using Serialization3;
using ServiceHost;
using SOLTADEX;
using SOLTADEX.Passive.Audio;

namespace Conference
{
    /// <summary>
    /// The local microphone as its guests see it: sends each encoded audio packet to every guest
    /// while output is on, answers their state query, switches output on request, and passes on
    /// the playback positions guests report. The audio device runs while there are guests.
    /// </summary>
    internal class ConferenceMicrophone : GuestDeviceBase, IGuestDevice
    {
        private readonly ChannelSession session;
        private readonly SingletonHost host;
        private bool output = true;
        private bool disposed;
        private CbGeneric<MultimediaDeviceType, string> errorOccurred;
        private CbGeneric<string, int> speakingLevel;

        public ConferenceMicrophone(string userID, ChannelSession session, SingletonHost host)
        {
            this.session = session;
            this.host = host;
        }

        public MultimediaDeviceType MultimediaDeviceType
        {
            get { return MultimediaDeviceType.Microphone; }
        }

        public void AddErrorHandler(CbGeneric<MultimediaDeviceType, string> handler)
        {
            this.errorOccurred += handler;
        }

        public void AddSpeakingLevelHandler(CbGeneric<string, int> handler)
        {
            this.speakingLevel += handler;
        }

        public bool IsOutputOn()
        {
            return this.output;
        }

        /// <summary>
        /// Switches output on or off and tells every guest.
        /// </summary>
        public void SetOutput(bool output)
        {
            this.output = output;
            foreach (string guest in this.GetGuests())
            {
                this.session.SendCommand(guest, MultimediaDeviceType.Microphone, DeviceCommand.OutputChanged, BitConverter.GetBytes(output));
            }
        }

        /// <summary>
        /// Hooks the encoded audio packets of the device; calling it again does not hook twice.
        /// </summary>
        public void RegisterDevice()
        {
            CbGeneric<byte[]> handler = new CbGeneric<byte[]>(this.OnAudioPacket);
            this.host.GetStore().RemoveFrameReceivedHandler(handler);
            this.host.GetStore().AddFrameReceivedHandler(handler);
        }

        private void OnAudioPacket(byte[] packet)
        {
            if (!this.output)
            {
                return;
            }
            foreach (string guest in this.GetGuests())
            {
                this.session.SendAudioData(guest, packet);
            }
        }

        public bool IsRunning()
        {
            return !this.disposed && !this.host.GetStore().GetIsDisposed();
        }

        public void Connect(string guestID)
        {
            lock (this.locker)
            {
                if (this.guests.Contains(guestID))
                {
                    return;
                }
                try
                {
                    this.host.SetActive(true);
                }
                catch (Exception ex)
                {
                    if (this.errorOccurred != null)
                    {
                        this.errorOccurred(MultimediaDeviceType.Microphone, ex.Message);
                    }
                    throw;
                }
                this.guests.Add(guestID);
            }
        }

        public void Disconnect(string guestID)
        {
            lock (this.locker)
            {
                if (this.guests.Remove(guestID))
                {
                    this.host.SetActive(false);
                }
            }
        }

        public void SendData(string guestID, int serviceType, byte[] request)
        {
            if (serviceType == DeviceCommand.ChangeOutput)
            {
                this.SetOutput(BitConverter.ToBoolean(request, 0));
                return;
            }
            if (serviceType == DeviceCommand.OutputChanged && this.speakingLevel != null)
            {
                // A guest's playback position: how many ticks it had nothing to play.
                this.speakingLevel(guestID, BitConverter.ToInt32(request, 0));
            }
        }

        public byte[] ReceiveData(string guestID, int serviceType, byte[] request)
        {
            if (serviceType != DeviceCommand.QueryState)
            {
                return null;
            }
            return PropertySerializer.GetInstance().Serialize222<MicResponseContract>(new MicResponseContract(this.output));
        }

        public void Reset()
        {
            lock (this.locker)
            {
                foreach (string guest in this.guests)
                {
                    this.host.SetActive(false);
                }
                this.guests.Clear();
            }
        }

        public void Dispose()
        {
            this.Reset();
            this.host.GetStore().RemoveFrameReceivedHandler(new CbGeneric<byte[]>(this.OnAudioPacket));
            this.disposed = true;
        }
    }
}
