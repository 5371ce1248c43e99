using System;
using System.Runtime.CompilerServices;
using ESBasic.Helpers;
using ESFramework.Engine.ContractStyle;
using ESFramework.Engine.ContractStyle.Stream;
using ESPlus.Serialization;

namespace ESPlus.Application.CustomizeInfo
{
    public static class AgileInformationSerializer 
	{
		private static Type baseSerializeContractType;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static byte[] Serialize<T>(T contract)
		{
            if (contract is BaseSerializeContract) 
			{
				return SerializeHelper.SerializeObject(contract);
			}

			return CompactPropertySerializer.Default.Serialize(contract);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static T Deserialize<T>(byte[] buff,int startIndex) where T : new()                         
		{
            if (typeof(T).IsSubclassOf(baseSerializeContractType)) 
			{
				return (T)SerializeHelper.DeserializeBytes(buff,startIndex,buff.Length-startIndex);
			}

			return CompactPropertySerializer.Default.Deserialize<T>(buff, startIndex);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static AgileInformationSerializer()
		{
            baseSerializeContractType = typeof (BaseSerializeContract);
        }
    }
}
