using System;
using System.Runtime.CompilerServices;
using ESBasic.Helpers;
using ByteStreaming;

namespace ESFramework.Engine.ContractStyle.Stream
{
    /// <summary>
    /// 可序列化的Contract基类
    /// </summary>
    [Serializable]
    public abstract class BaseSerializeContract : ICloneable
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] ToStream()
        {
            return (byte[]) SerializeHelper.SerializeObject(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Object Clone()
        {
            return this.MemberwiseClone();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static T DeserializeFromBody<T>(Object tm)
        {
            try
            {
                ReceivedMessage message = (ReceivedMessage)tm;
                return (T)SerializeHelper.DeserializeBytes(message.Body.Data, message.Body.Offset, message.Body.Length);
            }
            catch (Exception )
            {
                return default(T);
            }
        }
    }
}
