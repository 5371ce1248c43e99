using System;
using BinaryStreams;
using Client.Messaging;
using DataCodec;
using Runtime.Sessions;

namespace UserInfo2
{
    /// <summary>
    /// The body is a flag byte. Only flag 4 carries the profile.
    /// </summary>
    class UserInfoPacket : RoomProtocol4.RoomJoinSender
    {
        private byte flag;

        private uint level;

        public UserInfoPacket(SessionManager a)
            : base(QQRobot.QQCommand.GetRoomInfoResq, false, a)
        {
        }

        public UserInfoPacket(SeekableBinaryWriter a, int b, SessionManager c, bool e)
            : base(a, b, c, e)
        {
        }

        public override string ToString2()
        {
            return "Cmd_GetRoomInfo2";
        }

        protected override void WriteBody(SeekableBinaryWriter a)
        {
            a.WriteByte27(this.GetFlag());
            // Any other flag sends the flag byte alone.
            if (this.GetFlag() != 4)
            {
                return;
            }
            QqAccount account = (QqAccount)((SessionManager)this.Session).GetSession();
            // The account number is written twice.
            a.WriteUInt32(account.GetUin());
            a.WriteUInt32(account.GetUin());
            a.WriteUInt32(this.GetLevel());
            a.WriteByte27(1);
            a.WriteByte27(6);
            byte[] array = BinaryHelpers.Utf8GetBytes(this.Nick);
            // The UTF-8 byte count, not the character count, is sent as a 16-bit prefix, so the
            // encoded nickname must stay under 65536 bytes.
            a.WriteUInt16((UInt16)array.Length);
            a.WriteBytes(array);
            a.WriteByte27(0);
        }

        public byte GetFlag()
        {
            return this.flag;
        }

        public void SetFlag(byte a)
        {
            this.flag = a;
        }

        public string Nick { get; set; }

        public uint GetLevel()
        {
            return this.level;
        }

        public void SetLevel(uint a)
        {
            this.level = a;
        }
      }
 }
