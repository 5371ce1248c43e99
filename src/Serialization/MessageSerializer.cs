using System;

using ESBasic.Helpers;
using SOLTADEX.Communication.Basic.Engine.ContractStyle.Stream;
using ObjectSerialization;


namespace Serialization
{
    /// <summary>
    /// 消息对象的序列化与反序列化。
    /// </summary>
    internal static class MessageSerializer
    {
        private static Type baseContractType = typeof(BaseSerializeContract);
        /// <summary>
        /// 序列化对象
        /// </summary>
        /// <param name="soureceObj"></param>
        /// <returns></returns>
        public static byte[] Serialize<T>(T soureceObj)
        {
            byte[] inData;

            if (soureceObj is BaseSerializeContract)
            {
                inData = SerializeHelper.SerializeObject(soureceObj);
            }
            else
            {
                inData = PropertySerializer.GetInstance().Serialize222<T>(soureceObj);
            }

            return inData;
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public static T Deserialize<T>(Object buffer, int offset) where T : new()
        {
            Type desType = typeof(T);
            if (desType.IsSubclassOf(baseContractType))
            {
                return (T)SerializeHelper.DeserializeBytes((byte[])buffer, offset, ((byte[])buffer).Length - offset);
            }

            return PropertySerializer.GetInstance().Deserialize<T>((byte[])buffer, offset);
        }
    }
}
