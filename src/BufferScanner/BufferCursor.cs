using System;
using ESBasic;
using ESBasic.Arithmetic;
using ESBasic.Helpers;
using System.Runtime.CompilerServices;
using ESBasic.Loggers;
using ConnectionContext;
using Networking.Sessions;
using Client.Encoding;

namespace BufferScanner
{
    internal sealed class BufferCursor : ClientSession3
    {
        private ConnectionContext2 context;
        private int endIndex;
        private byte[] buffer;
        private int[] next;

        public BufferCursor(ConnectionContext2 context, System.Net.IPEndPoint endPoint, ESBasic.CbGeneric<ClientChannel.IClientSession, PacketContract.IPacketContract> handler)
            : base(context.GetStream(), endPoint, handler)
        {
            this.context = context;
            this.buffer = new byte[context.GetMessageLength()];
            this.endIndex = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public byte[] GetBuffer()
        {
            return this.buffer;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public int GetPosition()
        {
            return this.endIndex;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public int GetRemaining()
        {
            return this.context.GetMessageLength() - this.endIndex;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Advance(int fromStreamBytesCount)
        {
            this.endIndex += fromStreamBytesCount;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ReadString()
        {
            byte[] separator = this.context.GetBuffer();
            // Searches only the filled bytes, 0 up to endIndex. A negative result leaves the
            // buffer untouched.
            int num = GenericKMP.ExecuteKMP<byte>(this.buffer, 0, this.endIndex, separator, this.next);
            if (num < 0)
            {
                return null;
            }
            // The message keeps its separator: it runs from 0 through the separator's end. E.g. a
            // match at 5 with a 2-byte separator yields 7 bytes.
            byte[] array = new byte[num + separator.Length];
            Buffer.BlockCopy(this.buffer, 0, array, 0, array.Length);
            if (this.endIndex != array.Length)
            {
                // Shifts the leftover bytes to the front so the next search starts at 0 again.
                // This is skipped when the message used every filled byte.
                Buffer.BlockCopy(this.buffer, array.Length, this.buffer, 0, this.endIndex - array.Length);
            }
            this.endIndex -= array.Length;
            IBufferCodec codec = this.context.GetProtocol();
            return codec.DecodeBytes(array, 0, array.Length);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetText()
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsAtEnd()
        {
            return this.context.GetMessageLength() == this.endIndex;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset3()
        {
            this.endIndex = 0;
        }
    }
}
