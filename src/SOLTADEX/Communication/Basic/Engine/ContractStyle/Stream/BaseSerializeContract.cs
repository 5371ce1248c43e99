using System;
using ESBasic;
using ESBasic.Helpers;
using Wire;

namespace SOLTADEX.Communication.Basic.Engine.ContractStyle.Stream
{ 
    [Serializable]
    public abstract class BaseSerializeContract:ICloneable  
    {
        protected BaseSerializeContract()
        { }

        public byte[] ToStream()
        {            
            return SerializeHelper.SerializeObject(this) as byte[];
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        internal static R Deserialize<R>(object requestStream)
        {
            try
            {
                InboundMessage message = (InboundMessage)requestStream;
                return (R)SerializeHelper.DeserializeBytes(message.Body.Data,
                    message.Body.Offset, message.GetRequestSerializeHeader().GetChunkLength());
            }
            catch (Exception)
            {
                return default(R);
            }
        }
    }
}
