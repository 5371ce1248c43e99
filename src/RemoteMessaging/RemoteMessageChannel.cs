using System;
using System.Collections.Generic;
using SOLTADEX.Communication.Basic.Engine.ContractStyle.Stream;
using Messaging.Transport;
using Messaging.Bodies;
using Messaging.Attributes;
using Messaging.Buffers;
using Sessions5;
using UZHUfqT97Y8YbB7OnIs;
using Modes;
using ObjectSerialization;
using Serialization2;
using Messaging9;
using Wire;
using ChannelModels;

namespace RemoteMessaging
{
    /// <summary>
    /// Picks the body serializer per body type and wraps the result in a Message2 header carrying
    /// the body length.
    /// </summary>
    internal class RemoteMessageChannel : MessageDispatcherBase, ChannelCodec, IPacketBody
    {
        #region IPacketBody 成员

        public byte GetBodyType()
        {
            return Message2.MaxPriority;
        }

        public int GetBodyVersion()
        {
            return Message2.HeadLength;
        }

        public IBufferChunk CreateBufferChunk(byte[] data, int offset)
        {
            return Message2.Deserialize(data, offset);
        }

        #endregion

        /// <summary>
        /// Caches one entry per body type, including types without RoutingAttribute, so reflection
        /// runs only once per type.
        /// </summary>
        private Dictionary<Type, ConverterHandle> modeDict = new Dictionary<Type, ConverterHandle>();
        System.Type baseSerializeContractType = typeof(BaseSerializeContract);
        

        /// <summary>
        /// Callers may come from several threads, hence the lock. Inherited attributes are ignored
        /// and only the first match is used. No attribute stores default(ConverterHandle), which
        /// selects PropertySerializer.
        /// </summary>
        private ConverterHandle GetMode(Type t)
        {
            lock (modeDict)
            {
                if (!modeDict.ContainsKey(t))
                {
                    RoutingAttribute[] attributeArr = (RoutingAttribute[])t.GetCustomAttributes(typeof(RoutingAttribute), false);
                    if (attributeArr == null || attributeArr.Length == 0)
                    {
                        modeDict.Add(t, default(ConverterHandle));
                    }
                    else
                    {
                        modeDict.Add(t, attributeArr[0].GetRouteTarget());
                    }
                }

                return modeDict[t];
            }
        }

        #region MessageDispatcherBase 成员

        public override ClientKind GetConfig()
        {
            return default(ClientKind);
        }

        /// <summary>
        /// A null body produces no bytes and a header length of 0, which Create reads as a null
        /// body.
        /// </summary>
        public override IPacket Register222<TBody>(string targetObjName, int targetObjID, TBody body, string senderEndPointName, int senderID)
        {
            byte[] bodyData = null;
            if (body != null)
            {
                BaseSerializeContract baseBody = body as BaseSerializeContract;
                // BaseSerializeContract bodies write themselves and skip the attribute lookup.
                if (baseBody != null)
                {
                    bodyData = baseBody.ToStream();
                }
                else
                {
                    ConverterHandle mode = this.GetMode(typeof(TBody));
                    bodyData = mode == default(ConverterHandle) ? PropertySerializer.GetInstance().Serialize222<TBody>(body) : GraphSerializer.GetInstance().Serialize222<TBody>(body);
                }
            }

            Message2 msg = new Message2(targetObjName, targetObjID, bodyData == null ? 0 : bodyData.Length, senderEndPointName, senderID);
            IPacket tcpMsg = new InboundMessage(msg, bodyData, 0, null);
            return tcpMsg;
        }

        /// <summary>
        /// Must pick the same serializer as Register222 for the same TBody, or the bytes will not
        /// read back.
        /// </summary>
        public override TBody Create<TBody>(IPacket msg)
        {
            InboundMessage realMsg = (InboundMessage)(object)msg;
            // A zero length means a null body was sent, so the body bytes are never read.
            if (realMsg.GetHead().GetChunkLength() == 0)
            {
                return default(TBody);
            }

            Type bodyType = typeof(TBody);
            if (bodyType.IsSubclassOf(baseSerializeContractType))
            {
                return BaseSerializeContract.Deserialize<TBody>(realMsg);
            }

            ConverterHandle mode = this.GetMode(bodyType);
            return mode == default(ConverterHandle) ? PropertySerializer.GetInstance().Deserialize<TBody>(realMsg.Body.Data, realMsg.Body.Offset) : GraphSerializer.GetInstance().Deserialize<TBody>(realMsg.Body.Data, realMsg.Body.Offset);
        }

        #endregion
    }
}
