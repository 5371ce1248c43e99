using System;
using System.Collections.Generic;
using ESFramework.Engine.ContractStyle.Stream;
using ESPlus.Core;
using ESPlus.Serialization;
using App.Messaging2;
using ByteStreaming;
using jWHKAXjAxZvRtEph3G9;
using NBEA0BjvPc38JjRTvkK;
using ComplexTypeSerializers;
using Messaging.Protocol2;
using PacketContract;

namespace Serialization4
{
    internal class ContractSerializer : MessageSenderBase, ClientContext, IContractSerializer
    {              
        private Type uniformLength = typeof(BaseSerializeContract);
        private Dictionary<Type, SerializeStrategy> serialStrategys = new Dictionary<Type, SerializeStrategy>();

        /// <summary>
        /// 家族里一个类型的一个实例，序列化方式必须相同，因此可以进行Cache。
        /// </summary>
        private SerializeStrategy GetStrategy(Type typ)
        {            
            // Lookup and insertion share one lock, so each type is reflected over once and the
            // dictionary is never written concurrently.
            lock (this.serialStrategys) //第一次发送消息时，开销大，也极有可能发生资源争夺，因此，在方法级别直接用锁。
            {
                if (!this.serialStrategys.ContainsKey(typ))
                {
                    // With inherit set to false, an attribute on a base class is ignored, so a
                    // subclass without its own attribute falls back to Property.
                    var atts = (StreamContratAttribute[])typ.GetCustomAttributes(typeof(StreamContratAttribute), false);
                    if (atts != null && atts.Length > 0)
                    {
                        this.serialStrategys.Add(typ, atts[0].SerializeStrategy);
                    }
                    else
                    {
                        this.serialStrategys.Add(typ, SerializeStrategy.Property);
                    }
                }

                return this.serialStrategys[typ];
            }
        }

        public override ChannelHandle GetChannel()
        {
            return ChannelHandle.Compact;
        }
        public override IPacketContract OpenChannel222<T>(string sourceAEKey, int sourceSessionID, T entity, string targetAEKey, int targetSessionID)
        {
            byte[] bodyData = null;
            if (entity != null)
            {
                BaseSerializeContract baseEntity = entity as BaseSerializeContract;
                if (baseEntity != null)
                {
                    bodyData = baseEntity.ToStream();
                }
                else
                {
                    // The strategy is chosen from typeof(T), not from the runtime type, so the
                    // receiver must deserialize with the same T.
                    SerializeStrategy serialStrategy = this.GetStrategy(typeof(T));
                    bodyData = serialStrategy == SerializeStrategy.Property ? CompactPropertySerializer.Default.Serialize(entity) : ComplexTypeSerializer.GetSharedInstance().Serialize(entity);
                }
            }

            // A null entity gives a null body and a zero length in the head.
            ChatMessage head = new ChatMessage(sourceAEKey, sourceSessionID, bodyData == null ? 0 : bodyData.Length, targetAEKey, targetSessionID);
            IPacketContract msg = new ReceivedMessage(head, bodyData, 0, null);           
            return msg;
        }
        public override T CreateChannel<T>(IPacketContract msg)
        {
            ReceivedMessage v2 = (ReceivedMessage)msg;
            if (v2.GetHead().GetOffset() == 0)
            {
                return default(T);
            }

            Type type = typeof(T);
            // IsSubclassOf excludes uniformLength itself; only derived types skip the cached
            // strategy.
            if(type.IsSubclassOf(uniformLength))
            {
                return BaseSerializeContract.DeserializeFromBody<T>(v2);
            }
            SerializeStrategy serialStrategy = this.GetStrategy(type);
            // This must pick the same serializer the sender picked for this type, or the body will
            // not parse.
            var entity =  serialStrategy == SerializeStrategy.Property ? CompactPropertySerializer.Default.Deserialize<T>(v2.Body.Data, v2.Body.Offset) : ComplexTypeSerializer.GetSharedInstance().Deserialize<T>(v2.Body.Data, v2.Body.Offset);
            return entity;
        }
        public byte GetMessageKind()
        {
            return ChatMessage.DefaultKind;
        }
        public int GetHeaderLength()
        {
            return ChatMessage.headerLength;
        }
        public IByteStreamable ParseHeader(byte[] sourceHead, int sourceOffset)
        {
            ChatMessage head = ChatMessage.Parse(sourceHead, sourceOffset);
            return head;
        }
    }
}
