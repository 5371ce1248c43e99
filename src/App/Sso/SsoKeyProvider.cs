// Stands in for the lost key store of a room-protocol account: the keys, tokens and session key
// that login and room replies leave for later packets. Each accessor reads or writes its own slot.
namespace App.Sso
{
    internal class SsoKeyProvider
    {
        private byte[] storedBlob;
        private byte[] initialKey;
        private byte[] keyA;
        private byte[] keyB;
        private byte[] keyC;
        private byte[] keyD;
        private byte[] keyF;
        private byte[] roomSessionKey;
        private byte[] roomToken;
        private byte[] roomKey;
        private byte[] joinKey;

        /// <summary>The session key (set from the login redirect reply).</summary>
        public byte[] StoredBlob() { return storedBlob; }
        public void SetStoredBlob(byte[] a) { storedBlob = a; }
        public byte[] GetInitialKey() { return initialKey; }
        public byte[] GetKeyA() { return keyA; }
        public byte[] GetKeyB() { return keyB; }
        public byte[] GetKeyC() { return keyC; }
        public byte[] GetKeyD() { return keyD; }
        public byte[] GetKeyF() { return keyF; }
        /// <summary>Keeps the room session key from a room session-key reply.</summary>
        public void SetRoomSessionKey(byte[] a) { roomSessionKey = a; }
        public byte[] GetRoomToken() { return roomToken; }
        public byte[] GetRoomKey() { return roomKey; }
        public byte[] GetJoinKey() { return joinKey; }
    }
}
