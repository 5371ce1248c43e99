using System;
using System.Runtime.CompilerServices;

namespace RoomProtocol
{
    internal class RoomStatePacket : RoomProtocol4.RoomJoinSender
    {
        #region Fields

        private static Object lookupValue1;
        private static Object lookupValue2;
        private static Object lookupValue3;
        private static Object lookupValue4;
        private static Object lookupValue5;
        private byte flags;
        private uint roomId;
        private uint sequenceNumber;
        private Byte[] payload;
        private uint timestamp;
        #endregion

        #region Constructor

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RoomStatePacket(BinaryStreams.SeekableBinaryWriter writer, int code, Runtime.Sessions.SessionManager session, bool option) : base (writer, code, session, option)
        {
            // This also runs for each instance, so it repeats for every packet constructed.
            InitializeLookups ();
        }

        #endregion

        #region Public members
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString2() 
        {
            return Resources3.StringTable.GetString(100502);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte GetFlags()
        {
            return flags;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetFlags(byte value)
        {
            flags = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint GetSequenceNumber()
        {
            return sequenceNumber;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSequenceNumber(uint value)
        {
            sequenceNumber = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Byte[] GetPayload()
        {
            return payload;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetPayload(Byte[] value)
        {
            // Keeps a reference to the caller's array, so later changes to that array show through
            // here.
            payload = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint GetTimestamp()
        {
            return timestamp;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTimestamp(uint value)
        {
            timestamp = value;
        }

        #endregion

        #region Properties

        public uint RoomID 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            {

                return roomId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
            {

                roomId = value;
            }
        }
        #endregion

        #region Overrides of RoomJoinSender

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteFields(BinaryStreams.SeekableBinaryWriter writer) 
        {
            // Written first for every flag value, so the flag byte always leads the fields.
            WriteByte10(writer, GetFlags());
            byte b = GetFlags();

            // Every flag other than 7 ends the message after its single flag byte. Payload and
            // timestamp are never written by this method, whatever the flag.
            if (b != 7)
            {
                return;
            }

            // For flag 7 the field order is fixed: a zero ushort, one char, three zero Int32
            // values (12 bytes), the sequence number, the room ID, then a zero closing byte.
            // Moving or dropping any field shifts every field after it.
            WriteUShort(writer, 0);
            WriteChar4(writer, GetVersion());
            WriteInt32(writer, 0);
            WriteInt32(writer, 0);
            WriteInt32(writer, 0);
            WriteUInt323(writer, GetSequenceNumber());
            WriteUInt323(writer, RoomID);
            WriteByte10(writer, 0);
        }


        #endregion

        #region Helpers

        [MethodImpl(MethodImplOptions.NoInlining)]
        static RoomStatePacket ()
        {
            // Runs before the lookups are resolved. The five values are resolved once for the
            // type, not once per packet.
            InitializeLookups ();
            lookupValue1 = ResolveLookup (Resources3.StringTable.GetString (100552));
            lookupValue2 = ResolveLookup (Resources3.StringTable.GetString (100602));
            lookupValue3 = ResolveLookup (Resources3.StringTable.GetString (100706));
            lookupValue4 = ResolveLookup (Resources3.StringTable.GetString (100756));
            lookupValue5 = ResolveLookup (Resources3.StringTable.GetString (100814));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeLookups ()
        {
            Bootstrap5.StartupHelper.Run2 ();
        }

        /// <summary>
        /// The write helpers take Object and cast it, so any target other than a
        /// SeekableBinaryWriter throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteByte10 (System.Object target, System.Byte value)
        {
            ((BinaryStreams.SeekableBinaryWriter)target).WriteByte27(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteUShort (System.Object target, System.UInt16 value)
        {
            ((BinaryStreams.SeekableBinaryWriter)target).WriteUInt16(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteChar4 (System.Object target, System.Char value)
        {
            ((BinaryStreams.SeekableBinaryWriter)target).WriteChar(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteInt32 (System.Object target, System.Int32 value)
        {
            ((BinaryStreams.SeekableBinaryWriter)target).WriteInt32(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteUInt323 (System.Object target, System.UInt32 value)
        {
            ((BinaryStreams.SeekableBinaryWriter)target).WriteUInt32(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Object ResolveLookup (System.Object value)
        {
            return DataCodec.BinaryHelpers.ParseHexString ((string)value);
        }
        #endregion
    }
}
