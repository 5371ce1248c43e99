using Resources3;
using PacketCodec4;
using Game.Rooms;
using DataCodec;
using BinaryStreams;
using QQRobot.Packets.QTalk.Out;
using System;
using System.Collections.Generic;
using System.IO;
using zlib;

namespace App.RoomClient
{
    /// <summary>
    /// 响应入群请求
    /// </summary>
    internal class RoomInfoPacket : ProtocolPacket
    {
        #region 属性

        private JionType joinType;
        /// <summary>
        /// 响应类型
        /// </summary>
        public JionType GetJoinType()
        {
            return joinType;
        }

        public void SetJoinType(JionType a)
        {
            joinType = a;
        }

        private string roomName;
        /// <summary>
        /// 群名称
        /// </summary>
        public string GetRoomName()
        {
            return roomName;
        }

        private void SetRoomName(string a)
        {
            roomName = a;
        }

        private string host;
        public string GetHost()
        {
            return host;
        }

        private void SetHost(string a)
        {
            host = a;
        }

        private uint roomId;
        /// <summary>
        /// 加入的群号
        /// </summary>
        public uint RoomID
        {
            get
            {
                return roomId;
            }
            private set
            {
                roomId = value;
            }
        }

        private uint memberCount;
        /// <summary>
        /// 群成员数量
        /// </summary>
        public uint GetMemberCount()
        {
            return memberCount;
        }

        private void SetMemberCount(uint a)
        {
            memberCount = a;
        }

        private byte flags;
        public byte GetFlags()
        {
            return flags;
        }

        private void SetFlags(byte a)
        {
            flags = a;
        }

        private uint timestamp;
        public uint GetTimestamp()
        {
            return timestamp;
        }

        public void SetTimestamp(uint a)
        {
            timestamp = a;
        }

        private List<RoomData> members;
        /// <summary>
        /// 群成员列表
        /// </summary>
        public List<RoomData> GetMembers()
        {
            return members;
        }

        public void SetMembers(List<RoomData> list)
        {
            members = list;
        }

        private byte[] payload;
        /// <summary>
        /// 原始数据
        /// </summary>
        public byte[] GetPayload()
        {
            return payload;
        }

        private void SetPayload(byte[] a)
        {
            payload = a;
        }

        #endregion 属性

        #region 重载

        public override string CommandName()
        {
            return StringTable.GetString(97982);
        }

        #endregion 重载

        #region 函数

        protected override void ParseBody(SeekableBinaryWriter a)
        {
            SetJoinType((JionType)a.ReadByte18());
            int num = 0;
            byte b = 0;
            switch (GetJoinType())
            {
                case JionType.Jion_08:
                    a.ReadByte18();
                    SetTimestamp(a.ReadUInt32());
                    a.ReadUInt32();
                    return;
                case JionType.GetRoomID:
                    num = a.ReadUInt16();
                    SetRoomName(BinaryHelpers.DecodeUtf8(a.ReadBytes(num)));
                    RoomID = a.ReadUInt32();
                    return;
                case JionType.SetMemberVip:
                    SetFlags(a.ReadByte18());
                    a.ReadUInt32();
                    a.ReadUInt16();
                    SetPayload(a.ReadBytes(a.Length - a.Position));
                    return;
                case JionType.GetRoomInfo:
                    b = a.ReadByte18();
                    a.ReadInt32();
                    if (a.Length <= 16)
                    {
                        return;
                    }
                    SetMemberCount(a.ReadUInt32());
                    RoomID = a.ReadUInt32();
                    a.ReadUInt32();
                    a.ReadUInt16();
                    if (b != 0)
                    {
                        ReadMembers(a);
                        return;
                    }
                    a.ReadUInt32();
                    num = a.ReadUInt16();
                    byte[] data = a.ReadBytes(num);
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        memoryStream.Write(data, 0, data.Length);
                        memoryStream.Seek(0L, SeekOrigin.Begin);
                        using (ZInputStream zInputStream = new ZInputStream(memoryStream))
                        {
                            byte[] buffer = InflateToBytes(zInputStream);
                            if (buffer.Length > 0)
                            {
                                using (SeekableBinaryWriter reader = new SeekableBinaryWriter(buffer, 0, buffer.Length))
                                {
                                    ReadMembers(reader);
                                }
                            }
                        }
                    }
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// 返回解码后的数据
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public byte[] InflateToBytes(ZInputStream a)
        {
            byte[] result;
            MemoryStream memoryStream = new MemoryStream();
            try
            {
                byte[] array = new byte[1024];
                while (true)
                {
                    int num;
                    if ((num = a.read(array, 0, array.Length)) <= 0)
                    {
                        break;
                    }
                    memoryStream.Write(array, 0, num);
                }
                result = memoryStream.ToArray();
            }
            finally
            {
                if (memoryStream != null)
                {
                    ((IDisposable)memoryStream).Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// 读取群成员信息
        /// </summary>
        /// <param name="a"></param>
        private void ReadMembers(SeekableBinaryWriter a)
        {
            SetMembers(new List<RoomData>());
            while (a.Length - a.Position > 20)
            {
                RoomData roomData = new RoomData();
                roomData.Deserialize(a);
                GetMembers().Add(roomData);
            }
        }

        #endregion 函数
    }
}
