using System;

namespace RoomNetwork
{
	class RoomEnterPacket : RoomProtocol4.RoomJoinSender
	{
        private bool entered;
        private uint roomId;
        
        public Boolean IsEntered(){return entered;}
        /// <summary>
        /// Setting the flag also re-targets the handler. True selects QTHall with ProtocolSeven,
        /// and false selects QTRoom with ProtocolNine, so set it before the packet goes out.
        /// </summary>
        public void SetEntered(Boolean a)
        {
            entered = a;
            if (a == true)
            {
                SendPacket(this, QQRobot.Packets.PacketType.QTHall);
                SendCommand(this, Networking.NetworkProtocol.ProtocolSeven.Name);
            }
            else {                                    
                SendPacket(this, QQRobot.Packets.PacketType.QTRoom);                    
                SendCommand(this, Networking.NetworkProtocol.ProtocolNine.Name);
            }
        }
public override String ToString2() { return Resources3.StringTable.GetString(103554); }

        public UInt32 RoomID
        {
            get { return roomId; }
            set { roomId = value; }
        }

        
        /// <summary>
        /// Both branches share one layout: a type byte, a zero UInt16, a byte 1, one UInt32, and
        /// then a trailing zero byte.
        /// </summary>
        protected override void WriteBody(BinaryStreams.SeekableBinaryWriter wire)
        {
            if (IsEntered())
            {
                wire.WriteByte27(4);
                wire.WriteUInt16(0);
                wire.WriteByte27(1);
                // When entered, the account's number is written here; otherwise RoomID takes this
                // slot.
                wire.WriteUInt32(ReadUInt32(GetAccount()));
            }
            else
            {
                wire.WriteByte27(6);
                wire.WriteUInt16(0);
                wire.WriteByte27(1);
                wire.WriteUInt32(RoomID);
            }
            wire.WriteByte27( 0);
        }


        internal static void SendPacket(Object a,QQRobot.Packets.PacketType b){((ofDpHj0cPOBFALOvxbR.PacketHandler)a).SetPacketType(b);}
        internal static void SendCommand(Object a,Object b){((ofDpHj0cPOBFALOvxbR.PacketHandler)a).SetProtocolName((String)b);}
        internal static UInt32 ReadUInt32(Object a) {return ((Client.Messaging.QqAccount)a).GetUin();}
	}

}
