using System;

using Game.Players;
using System.Collections.Generic;
using BinaryStreams;
using DataCodec;

namespace Game.Rooms
{


    internal class RoomData {

        #region Fields
        private uint parentId;

        private uint roomId;

        private string roomName;

        private int capacity;

        private ushort flags;

        private List<PlayerInfo> members;

        #endregion
        #region Members
        /// <summary>
        /// Starting with an empty list means GetMembers returns null only after SetMembers(null).
        /// </summary>
        public RoomData()
        {
            ReportError();
            SetMembers(new List<PlayerInfo>());
        }


        /// <summary>
        /// Fields are read in fixed wire order, and each discarded read only skips bytes, so
        /// removing or reordering any call shifts every later field. The member list is not read
        /// here and keeps whatever was set before.
        /// </summary>
        public void Deserialize(SeekableBinaryWriter a)
        {
            RoomID = a.ReadUInt32();
            a.ReadUInt16();
            // The length counts UTF-8 bytes, not characters, so a name is at most 65535 bytes. A
            // zero length gives an empty read.
            ushort nameLength = a.ReadUInt16();
            SetRoomName(BinaryHelpers.DecodeUtf8(a.ReadBytes(nameLength)));
            a.ReadUInt16();
            a.ReadByte18();
            ParentID = a.ReadUInt32();
            a.ReadByte18();
            a.ReadUInt16();
            SetCapacity(a.ReadInt32());
            a.ReadByte18();
            a.ReadUInt16();
            SetFlags(a.ReadUInt16());
            a.ReadByte18();
            // These trailing bytes are consumed so the reader ends at the start of whatever
            // follows the room.
            a.ReadBytes(6);
            return;
        }

        #endregion

        #region Method
        internal static void ReportError() { Bootstrap5.StartupHelper.Run2(); }
        #endregion

            #region Property
            public UInt32 ParentID
        {
            get { return parentId;}
            set { parentId = value; }
        }
        public UInt32 RoomID
        {
            get { return roomId;}
            set { roomId = value; }
        }
        public string GetRoomName() { return roomName; }
        public void SetRoomName(string a) { roomName = a; }
        public int GetCapacity() { return capacity; }
        public void SetCapacity(int a) { capacity = a; }
        public UInt16 GetFlags() { return flags; }
        public void SetFlags(UInt16 a) { flags = a; }
        /// <summary>
        /// Returns the stored list itself, so a caller's changes alter this room's members.
        /// </summary>
        public List<PlayerInfo> GetMembers() { return members; }
        public void SetMembers(List<PlayerInfo> a) { members = a; }

        #endregion

    }
}
namespace Game.Players {
    using Game.Rooms;

internal class PlayerInfo {

        #region Fields
        private uint playerId;

        private string roomNick;

        private uint roomId;

        #endregion
        #region Members
        public uint GetPlayerId() { return playerId; }
        public void SetPlayerId(uint a) { playerId = a; }

        public string RoomNick
        {
            get { return roomNick;}
            set { roomNick = value; }
        }
        public uint GetRoomId() { return roomId; }
        public void SetRoomId(uint a) { roomId = a; }
        /// <summary>
        /// Layout is a 4-byte id, 10 skipped bytes, a 2-byte length, the nickname bytes and 11
        /// skipped bytes. A 5-byte nick spans 4+10+2+5+11 = 32 bytes. The room id is not set here.
        /// </summary>
        public void Deserialize(SeekableBinaryWriter a)
        {
            UInt32 num = 0;
            SetPlayerId(ReadUInt(a));
            ReadObject(a, 10);
            num = ReadUShort(a);
            RoomNick=(string)ConvertValue(ReadObject(a, (int) num));
            ReadObject(a, 11);
            return;
        }
        public PlayerInfo()
        {
            ReportError();
        }

        #endregion

        #region Method
        internal static uint ReadUInt(object a) { return ((SeekableBinaryWriter)a).ReadUInt32(); }
        internal static object ReadObject(object a, int b) { return ((SeekableBinaryWriter)a).ReadBytes(b); }
        internal static ushort ReadUShort(object a) { return ((SeekableBinaryWriter)a).ReadUInt16(); }
        internal static object ConvertValue(object a) { return BinaryHelpers.DecodeUtf8((byte[])a); }
        internal static void ReportError() { Bootstrap5.StartupHelper.Run2(); }
        #endregion

    }
}
namespace Game.Packets {

    internal class StatusPacket : PacketCodec4.ProtocolPacket {
        #region Fields
        private byte state;

        private byte mode;

        private uint timestamp;

        #endregion
        #region Members
        public override string CommandName()
        {
            return Resources3.StringTable.GetString(97938);
        }

        /// <summary>
        /// State is read before mode; swapping the calls swaps the two values.
        /// </summary>
        protected override void Serialize(SeekableBinaryWriter a)
        {
            SetState(ReadByte12(a));
            SetMode(ReadByte12(a));
        }

        #endregion

        #region Method
        internal static byte ReadByte12(object a) { return ((SeekableBinaryWriter)a).ReadByte18(); }
        #endregion

            #region Property
        public byte GetState() { return state; }
        public void SetState(byte a) { state = a; }
        public byte GetMode() { return mode; }
        public void SetMode(byte a) { mode = a; }


        public UInt32 GetTimestamp()
        {
            return timestamp;
        }
        public void SetTimestamp(UInt32 a)
        {
            timestamp = a;
        }

        #endregion

    }
}
