using System;
using System.Collections.Generic;

namespace GuestDevices
{
    /// <summary>
    /// Disposable, so each device must be disposed when no longer needed.
    /// </summary>
    internal interface IGuestDevice : IDisposable
    {
        SOLTADEX.MultimediaDeviceType MultimediaDeviceType { get; }

        bool IsRunning();

        bool IsOpen();

        void Connect(string userID);

        void Disconnect(string userID);

        bool TryAuthenticate(string userID);

        List<string> GetGuests();

        /// <summary>
        /// SendData returns nothing; ReceiveData takes the same arguments and returns reply bytes.
        /// </summary>
        void SendData(string userID, int serviceType, byte[] request);

        byte[] ReceiveData(string userID, int serviceType, byte[] request);

        void Reset();
    }
}
