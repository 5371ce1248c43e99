using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using App.Sessions;
using BinaryStreams;
using Cryptography;
using Packets.Core;
using QQRobot.Packets.QTalk.Out;
using Runtime.Sessions;

namespace App.Network
{
    // The joiner's lost state and the call proxies its other parts use.
    internal partial class RoomJoiner
    {
        private SessionManager job;
        private uint delay;
        private bool busy;
        private byte priority;
        private uint sequence;

        /// <summary>When the last login verification went out (throttled by the socket client).</summary>
        public DateTime LastAttempt;
        public uint RoomID { get; set; }
        public int RetryCount2 { get; set; }
        public int FailureCount { get; set; }
        public string Nick { get; set; }

        public event EventHandler<SessionEventArgs<PacketBase, CipherTransform>> Loaded;

        public SessionManager GetJob() { return job; }
        public uint GetDelay() { return delay; }
        public byte GetPriority() { return priority; }
        public uint GetSequence() { return sequence; }
        public void SetBusy(bool a) { busy = a; }

        private void OnLoaded(SessionEventArgs<PacketBase, CipherTransform> a)
        {
            EventHandler<SessionEventArgs<PacketBase, CipherTransform>> handler = Loaded;
            if (handler != null)
            {
                handler(this, a);
            }
        }

        // Packet setters and getters.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QQRobot.ReplyCode ReadReplyCode2(object a) { return ((RYq1pibsiqrkeFRqRCD.LoginPacketHandler)a).GetResponseCode(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal JionType ReadJoinType(object a) { return ((JoinRoomNetwork.JoinRoomPacket)a).JoinType(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object ReadOptionalObject(object a) { return ((JoinRoomNetwork.JoinRoomPacket)a).GetPayload(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SendJoinRequest(object a, JionType b) { ((JoinRoomNetwork.JoinRoomPacket)a).SetJoinType(b); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetMessageBody2(object a, object b) { ((TextPackets2.TextPacket)a).Body = (string)b; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void WriteFlagByte(object a, byte b) { ((StatusPackets.StatusPacket)a).set_StatusFlag(b); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetFlagBool(object a, bool b) { ((RoomNetwork.RoomEnterPacket)a).SetEntered(b); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AssignRoomIdFromSession(object a, uint b) { ((RoomNetwork.RoomEnterPacket)a).RoomID = b; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetJoinType(object a, JionType b) { ((RoomPackets3.RoomJoinPacket)a).SetJoinType(b); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void WriteRoomUint(object a, uint b) { ((RoomPackets3.RoomJoinPacket)a).SetSenderId(b); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetBoolValue(object a, bool b) { ((RoomPackets3.RoomJoinPacket)a).SetFlagged(b); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AssignRoomIdFromRoom(object a, uint b) { ((RoomKeys.GetRoomKeyPacket)a).RoomID = b; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetRoomKeyType(object a, GetRoomKeyType b) { ((RoomKeys.GetRoomKeyPacket)a).SetRequestType(b); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetRoomBytes(object a, object b) { ((RoomKeys.GetRoomKeyPacket)a).SetToken((byte[])b); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void WriteStateByte(object a, byte b) { ((RoomProtocol.RoomStatePacket)a).SetFlags(b); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void WriteStateUint(object a, uint b) { ((RoomProtocol.RoomStatePacket)a).SetSequenceNumber(b); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AssignRoomIdFromState(object a, uint b) { ((RoomProtocol.RoomStatePacket)a).RoomID = b; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetSessionUint(object a, uint b) { ((RoomPackets4.RoomRequestPacket)a).SetRoomId(b); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetRoomRequestType(object a, QTRoomRequestType b) { ((RoomPackets4.RoomRequestPacket)a).SetRequestType(b); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyPropertyOp(object a, UserPropertyOpType0A b) { ((UserPropertyPackets.UserPropertyPacket)a).set_OpType(b); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPropertyValue(object a, object b) { ((UserPropertyPackets.UserPropertyPacket)a).set_Signature((string)b); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SendResult(object a, object b, bool c) { ((CipherTransform)a).ProcessContext((SeekableBinaryWriter)b, c); }

        // Session and account.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object CallReadObject(object a) { return ((SessionManager)a).GetSession(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal uint ReadTickValue(object a) { return ((Client.Messaging.QqAccount)a).GetUin(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNextValue(object a) { return ((Client.Messaging.QqAccount)a).GetLink(); }

        // Text, bytes and streams.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object ConcatStrings(object a, object b) { return (string)a + (string)b; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object ConcatThreeStrings(object a, object b, object c) { return (string)a + (string)b + (string)c; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendText(object a, object b) { return ((StringBuilder)a).Append((string)b); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatText(object a, object b, object c) { return string.Format((string)a, b, c); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatSingle(object a, object b) { return string.Format((string)a, b); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int NextRandomInRange(object a, int b, int c) { return ((Random)a).Next(b, c); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Guid CreateGuid() { return Guid.NewGuid(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUtf8Encoding() { return Encoding.UTF8; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object EncodeToBytes(object a, object b) { return ((Encoding)a).GetBytes((string)b); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertPrimary(object a) { return DataCodec.BinaryHelpers.Md5HashStream((Stream)a); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PushByte(object a, byte b) { ((SeekableBinaryWriter)a).WriteByte27(b); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PushUInt(object a, uint b) { ((SeekableBinaryWriter)a).WriteUInt32(b); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteInt(object a, int b) { ((SeekableBinaryWriter)a).WriteInt32(b); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteUShort(object a, ushort b) { ((SeekableBinaryWriter)a).WriteUInt16(b); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteByteArray(object a, object b) { ((SeekableBinaryWriter)a).WriteBytes((byte[])b); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResultValue(object a) { return ((SeekableBinaryWriter)a).ReadAllBytes(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStreamPosition(object a, long b) { ((Stream)a).Position = b; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetStreamLength(object a) { return ((Stream)a).Length; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ReadFromStream(object a, object b, int c, int d) { return ((Stream)a).Read((byte[])b, c, d); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteToStream(object a, object b, int c, int d) { ((Stream)a).Write((byte[])b, c, d); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeStream(object a) { ((Stream)a).Dispose(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object a) { ((IDisposable)a).Dispose(); }

        // Sockets.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ConnectSocket(object a, object b, int c) { ((Socket)a).Connect((string)b, c); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int SendSocketBytes(object a, object b) { return ((Socket)a).Send((byte[])b); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ReceiveSocketBytes(object a, object b) { return ((Socket)a).Receive((byte[])b); }

        // Web request.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCookie(object a, object b) { ((CookieContainer)a).Add((Cookie)b); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateWebRequest(object a) { return WebRequest.Create((string)a); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetServicePoint(object a) { return ((HttpWebRequest)a).ServicePoint; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetExpect100Continue(object a, bool b) { ((ServicePoint)a).Expect100Continue = b; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAcceptHeader(object a, object b) { ((HttpWebRequest)a).Accept = (string)b; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRequestMethod(object a, object b) { ((HttpWebRequest)a).Method = (string)b; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserAgent(object a, object b) { ((HttpWebRequest)a).UserAgent = (string)b; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCookieContainer(object a, object b) { ((HttpWebRequest)a).CookieContainer = (CookieContainer)b; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContentType(object a, object b) { ((HttpWebRequest)a).ContentType = (string)b; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContentLength(object a, long b) { ((HttpWebRequest)a).ContentLength = b; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRequestStream2(object a) { return ((HttpWebRequest)a).GetRequestStream(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWebResponse(object a) { return ((HttpWebRequest)a).GetResponse(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object OpenResponseStream(object a) { return ((WebResponse)a).GetResponseStream(); }

        // Images.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadImageFile(object a) { return Image.FromFile((string)a); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeImage(object a) { ((Image)a).Dispose(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPngFormat() { return ImageFormat.Png; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveImageToStream(object a, object b, object c) { ((Image)a).Save((Stream)b, (ImageFormat)c); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateGraphicsFromImage(object a) { return Graphics.FromImage((Image)a); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetImageWidth(object a) { return ((Image)a).Width; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetImageHeight(object a) { return ((Image)a).Height; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawImageRegion(object a, object b, Rectangle c, Rectangle d, GraphicsUnit e) { ((Graphics)a).DrawImage((Image)b, c, d, e); }
    }
}
