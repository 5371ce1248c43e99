using System;
using System.Text;
using System.Net;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net.Sockets;
using QQRobot;
using QQRobot.Packets.QTalk.Out;
using BinaryStreams;
using BodyPacket = TextPackets2.TextPacket;
using JoinRoomNetwork;
using RYq1pibsiqrkeFRqRCD;
using UserPropertyPackets;
using StringTable = Resources3.StringTable;

namespace App.Network
{
    internal partial class RoomJoiner
    {
        /// <summary>
        /// Any exception from cookie setup through the response returns false, so true means only
        /// that the server answered without an error.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool UploadImage(string v)
        {
            try
            {
                CookieContainer cookies = new CookieContainer();
                // The tick value here also goes into a form field and the binary payload, so all
                // three must read the same job value.
                AddCookie(cookies, new Cookie(StringTable.GetString(108802), ReadTickValue(CallReadObject(GetJob())).ToString(), StringTable.GetString(33054), StringTable.GetString(108826)));
                AddCookie(cookies, new Cookie(StringTable.GetString(108854), StringTable.GetString(108880), StringTable.GetString(33054), StringTable.GetString(108826)));
                string url = StringTable.GetString(108980);
                string boundary = StringTable.GetString(109068);
                HttpWebRequest request = (HttpWebRequest)CreateWebRequest(url);
                // Without this the request waits for a 100-continue reply before sending the body.
                SetExpect100Continue(GetServicePoint(request), false);
                SetAcceptHeader(request, StringTable.GetString(107274));
                SetRequestMethod(request, StringTable.GetString(32866));
                SetUserAgent(request, StringTable.GetString(109084));
                SetCookieContainer(request, cookies);
                // The content type carries the same boundary that separates every part below, so
                // they must not change apart.
                SetContentType(request, ConcatStrings(StringTable.GetString(109188), boundary));
                // A fresh GUID per call keeps the file name unique; the same name is written into
                // two separate parts.
                string imageName = (string)ConcatStrings(CreateGuid().ToString(), StringTable.GetString(3048));
                Image source = (Image)LoadImageFile(v);
                // The 641 side must match the width and height written into the payload.
                Bitmap resized = ResizeToSquare(source, 641);
                DisposeImage(source);
                source = null;
                MemoryStream imageStream = new MemoryStream();
                SaveImageToStream(resized, imageStream, GetPngFormat());
                // The PNG was just written, so the position is at the end; without the reset, the
                // read below returns nothing.
                SetStreamPosition(imageStream, 0L);
                DisposeImage(resized);
                resized = null;
                StringBuilder sb2 = new StringBuilder();
                AppendText(sb2, ConcatStrings(StringTable.GetString(35398), boundary));
                AppendText(sb2, StringTable.GetString(33028));
                AppendText(sb2, StringTable.GetString(109252));
                AppendText(sb2, StringTable.GetString(33028));
                AppendText(sb2, StringTable.GetString(33028));
                AppendText(sb2, StringTable.GetString(9326));
                AppendText(sb2, StringTable.GetString(33028));
                AppendText(sb2, ConcatStrings(StringTable.GetString(35398), boundary));
                AppendText(sb2, StringTable.GetString(33028));
                AppendText(sb2, StringTable.GetString(109348));
                AppendText(sb2, StringTable.GetString(33028));
                AppendText(sb2, StringTable.GetString(33028));
                AppendText(sb2, StringTable.GetString(9326));
                AppendText(sb2, StringTable.GetString(33028));
                AppendText(sb2, ConcatStrings(StringTable.GetString(35398), boundary));
                AppendText(sb2, StringTable.GetString(33028));
                AppendText(sb2, StringTable.GetString(109436));
                AppendText(sb2, StringTable.GetString(33028));
                AppendText(sb2, StringTable.GetString(33028));
                // This form field must match the tick value in the cookie.
                AppendText(sb2, ReadTickValue(CallReadObject(GetJob())).ToString());
                AppendText(sb2, StringTable.GetString(33028));
                AppendText(sb2, ConcatStrings(StringTable.GetString(35398), boundary));
                AppendText(sb2, StringTable.GetString(33028));
                AppendText(sb2, StringTable.GetString(109524));
                AppendText(sb2, StringTable.GetString(33028));
                AppendText(sb2, StringTable.GetString(33028));
                AppendText(sb2, imageName);
                AppendText(sb2, StringTable.GetString(33028));
                AppendText(sb2, ConcatStrings(StringTable.GetString(35398), boundary));
                AppendText(sb2, StringTable.GetString(33028));
                AppendText(sb2, StringTable.GetString(109622));
                AppendText(sb2, StringTable.GetString(33028));
                AppendText(sb2, StringTable.GetString(33028));
                SeekableBinaryWriter writer = new SeekableBinaryWriter();
                try
                {
                    PushByte(writer, 5);
                    PushUInt(writer, ReadTickValue(CallReadObject(GetJob())));
                    WriteInt(writer, 0);
                    // The length is written as a single byte, so the payload must stay under 256
                    // bytes.
                    PushByte(writer, (byte)((Array)ReadPayloadBytes(GetNextValue(CallReadObject(GetJob())))).Length);
                    WriteByteArray(writer, ReadPayloadBytes(GetNextValue(CallReadObject(GetJob()))));
                    WriteByteArray(writer, ConvertPrimary(imageStream));
                    WriteByteArray(writer, ConvertSecondary(v));
                    WriteUShort(writer, 641);
                    WriteUShort(writer, 641);
                    PushByte(writer, 3);
                    Random random = new Random();
                    // Both numbers are drawn from the same range, starting at 1866430.
                    string randomText = (string)FormatText(StringTable.GetString(109712), (object)NextRandomInRange(random, 1866430, int.MaxValue), (object)NextRandomInRange(random, 1866430, int.MaxValue));
                    byte[] randomBytes = (byte[])ConvertTertiary(randomText);
                    // This length prefix is two bytes, unlike the one-byte prefix above.
                    WriteUShort(writer, (ushort)randomBytes.Length);
                    WriteByteArray(writer, randomBytes);
                    WriteUShort(writer, 641);
                    WriteUShort(writer, 0);
                    AppendText(sb2, ConvertQuaternary(GetResultValue(writer)));
                }
                finally
                {
                    if (writer != null)
                    {
                        DisposeObject(writer);
                    }
                }
                AppendText(sb2, StringTable.GetString(33028));
                AppendText(sb2, ConcatStrings(StringTable.GetString(35398), boundary));
                AppendText(sb2, StringTable.GetString(33028));
                AppendText(sb2, FormatSingle(StringTable.GetString(109754), imageName));
                AppendText(sb2, StringTable.GetString(33028));
                AppendText(sb2, StringTable.GetString(109876));
                AppendText(sb2, StringTable.GetString(33028));
                AppendText(sb2, StringTable.GetString(109956));
                AppendText(sb2, StringTable.GetString(33028));
                AppendText(sb2, StringTable.GetString(33028));
                byte[] header = (byte[])EncodeToBytes(GetUtf8Encoding(), sb2.ToString());
                byte[] footer = (byte[])EncodeToBytes(GetUtf8Encoding(), ConcatThreeStrings(StringTable.GetString(110026), boundary, StringTable.GetString(110038)));
                // Content length is fixed before the request stream is opened, and must equal
                // exactly what is written: header, image bytes, then footer.
                SetContentLength(request, header.Length + GetStreamLength(imageStream) + footer.Length);
                Stream os = (Stream)GetRequestStream2(request);
                WriteToStream(os, header, 0, header.Length);
                // The image length is read before the stream is disposed below.
                byte[] imageBytes = new byte[GetStreamLength(imageStream)];
                ReadFromStream(imageStream, imageBytes, 0, (int)GetStreamLength(imageStream));
                WriteToStream(os, imageBytes, 0, imageBytes.Length);
                DisposeStream(imageStream);
                imageStream = null;
                WriteToStream(os, footer, 0, footer.Length);
                WebResponse response = (WebResponse)GetWebResponse(request);
                // The response body is opened and closed without being read.
                Stream stream = (Stream)OpenResponseStream(response);
                DisposeStream(stream);
                DisposeStream(os);
                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }
        /// <summary>
        /// Center-crops to the largest square, then scales it to size by size. The caller owns the
        /// returned bitmap.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Bitmap ResizeToSquare(Image source, int size)
        {
            Bitmap bitmap = new Bitmap(size, size, PixelFormat.Format24bppRgb);
            Graphics graphics = (Graphics)CreateGraphicsFromImage(bitmap);
            try
            {
                int width = GetImageWidth(source);
                int height = GetImageHeight(source);
                int left = 0;
                int top = 0;
                int side = width;
                // Square images take this branch with no offset.
                if (width <= height)
                {
                    // 600x800 gives side 600 and top 100, so 100 rows are cut from top and bottom.
                    top = (height - width) / 2;
                }
                else
                {
                    side = height;
                    // 800x600 gives side 600 and left 100. With an odd difference, as in 801x600,
                    // integer division leaves the extra column on the right.
                    left = (width - height) / 2;
                }
                DrawImageRegion(graphics, source, new Rectangle(0, 0, GetImageWidth(bitmap), GetImageHeight(bitmap)), new Rectangle(left, top, side, side), GraphicsUnit.Pixel);
            }
            finally
            {
                // The Graphics is released even if drawing throws; the bitmap is still returned to
                // the caller.
                if (graphics != null)
                {
                    DisposeObject(graphics);
                }
            }
            return bitmap;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetSignature(string v)
        {
            UserPropertyPacket packet = new UserPropertyPacket(GetJob());
            ApplyPropertyOp(packet, UserPropertyOpType0A.ChangeSignature);
            SetPropertyValue(packet, v);
            // The packet is queued rather than sent, so this returns before any server reply.
            TryEnqueue(GetBuffer(GetJob()), packet);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool CheckNickname(string v)
        {
            // This differs from ChangeNickname2 only in the operation type passed.
            return SetUserProperty(v, UserPropertyOpType.CheckNick);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ChangeNickname2(string v)
        {
            return SetUserProperty(v, UserPropertyOpType.ChangeNick);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ConnectAndLogin()
        {
            Socket client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                try
                {
                    string host = (string)GetMessageTag(GetJob());
                    // This is a raw TCP connection on port 443.
                    ConnectSocket(client, host, 443);
                    JoinRoomPacket joinPacket = new JoinRoomPacket(GetJob());
                    SetSessionActive(joinPacket, true);
                    SendJoinRequest(joinPacket, JionType.Jion);
                    byte[] buffer = new byte[512];
                    SeekableBinaryWriter joinWriter = new SeekableBinaryWriter();
                    try
                    {
                        SendResult(joinPacket, joinWriter, false);
                        SendSocketBytes(client, GetResultValue(joinWriter));
                    }
                    finally
                    {
                        if (joinWriter != null)
                        {
                            DisposeObject(joinWriter);
                        }
                    }
                    // A single receive of at most 512 bytes; ln limits parsing to the bytes
                    // actually received.
                    int ln = ReceiveSocketBytes(client, buffer);
                    SeekableBinaryWriter reader = new SeekableBinaryWriter(buffer);
                    try
                    {
                        LoginPacketHandler reply = new LoginPacketHandler(reader, ln, GetJob(), false);
                        // Only a zero reply code continues; any other code falls through to false
                        // with the socket still closed.
                        if ((byte)ReadReplyCode2(reply) == 0)
                        {
                            BodyPacket body = new BodyPacket(GetJob(), (QQCommand)379);
                            SetMessageBody2(body, StringTable.GetString(110050));
                            SeekableBinaryWriter firstWriter = new SeekableBinaryWriter();
                            try
                            {
                                SendResult(body, firstWriter, false);
                                SendSocketBytes(client, GetResultValue(firstWriter));
                            }
                            finally
                            {
                                if (firstWriter != null)
                                {
                                    DisposeObject(firstWriter);
                                }
                            }
                            // Later receives reuse the same buffer after the join reply has
                            // already been parsed.
                            ln = ReceiveSocketBytes(client, buffer);
                            body = new BodyPacket(GetJob(), (QQCommand)379);
                            // This carries the same converted tick value as the upload payload.
                            SetMessageBody2(body, ConcatThreeStrings(StringTable.GetString(110142), ConvertQuaternary(ConvertUIntValue(ReadTickValue(CallReadObject(GetJob())))), StringTable.GetString(110182)));
                            SeekableBinaryWriter secondWriter = new SeekableBinaryWriter();
                            try
                            {
                                SendResult(body, secondWriter, false);
                                SendSocketBytes(client, GetResultValue(secondWriter));
                            }
                            finally
                            {
                                if (secondWriter != null)
                                {
                                    DisposeObject(secondWriter);
                                }
                            }
                            // This packet is sent straight after the previous one, with no receive
                            // in between.
                            body = new BodyPacket(GetJob(), (QQCommand)395);
                            SetMessageBody2(body, ConcatThreeStrings(StringTable.GetString(110228), ConvertQuaternary(ConvertUIntValue(ReadTickValue(CallReadObject(GetJob())))), StringTable.GetString(110256)));
                            SeekableBinaryWriter thirdWriter = new SeekableBinaryWriter();
                            try
                            {
                                SendResult(body, thirdWriter, false);
                                SendSocketBytes(client, GetResultValue(thirdWriter));
                            }
                            finally
                            {
                                if (thirdWriter != null)
                                {
                                    DisposeObject(thirdWriter);
                                }
                            }
                            // Only the final receive comes before returning; its content is not
                            // parsed.
                            ln = ReceiveSocketBytes(client, buffer);
                            return true;
                        }
                    }
                    finally
                    {
                        if (reader != null)
                        {
                            DisposeObject(reader);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            finally
            {
                // The socket is closed on every path, including success.
                if (client != null)
                {
                    DisposeObject(client);
                }
            }
            return false;
        }
    }
}
