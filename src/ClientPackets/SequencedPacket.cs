using App.Network;
using BinaryStreams;
using Client.Messaging;
using QQRobot;
using Resources3;
using RoomProtocol3;
using Runtime.Sessions;

namespace ClientPackets
{
    internal class SequencedPacket : RoomPacketBase
    {
        private uint sequenceNumber;

        public SequencedPacket(SessionManager session)
            : base((QQCommand)389, true, session)
        {
        }

        public SequencedPacket(SeekableBinaryWriter writer, int length, SessionManager session, bool flag)
            : base(writer, length, session, flag)
        {
        }

        public override string ToString2()
        {
            return StringTable.GetString(99228);
        }

        public uint GetSequenceNumber()
        {
            return sequenceNumber;
        }

        public void SetSequenceNumber(uint value)
        {
            sequenceNumber = value;
        }

        /// <summary>
        /// Field order is the wire layout: byte 2, account uin, sequence number, session checksum,
        /// byte 8, then two 32-bit words. Reordering shifts every later field.
        /// </summary>
        protected override void WriteBody(SeekableBinaryWriter writer)
        {
            SessionManager session = Session;
            writer.WriteByte27(2);
            writer.WriteUInt32(GetAccount().GetUin());
            writer.WriteUInt32(GetSequenceNumber());
            writer.WriteBytes(session.GetChecksum());
            writer.WriteByte27(8);
            // The first trailing word is nonzero only when the joiner's sequence is above zero,
            // the same test the room session key request uses.
            if (((RoomJoiner)session.GetStore()).GetSequence() > 0)
            {
                writer.WriteInt32(536023504);
            }
            else
            {
                writer.WriteInt32(0);
            }
            writer.WriteInt32(0);
        }
    }
}
