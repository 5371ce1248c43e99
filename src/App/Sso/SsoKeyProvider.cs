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
        public byte[] hCy56BaCPb0() { return initialKey; }
        public byte[] dY556j5AbkC() { return keyA; }
        public byte[] Qh85JeM3Qk4() { return keyB; }
        public byte[] wPV5Jz40Sa8() { return keyC; }
        public byte[] rk95JuLyGxO() { return keyD; }
        public byte[] Pgu5J3byqd3() { return keyF; }
        /// <summary>Keeps the room session key from a room session-key reply.</summary>
        public void UK556n89VZR(byte[] a) { roomSessionKey = a; }
        public byte[] EXk5wFcHP0n() { return roomToken; }
        public byte[] REM5wKa9YEh() { return roomKey; }
        public byte[] S4f56i0tuMn() { return joinKey; }
    }
}
