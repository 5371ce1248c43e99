using System;

namespace ESPlus.Serialization
{
    public interface ICompactSerializer
    {
        /// <summary>
        /// Reading starts at startIndex, not zero; T must have a parameterless constructor.
        /// </summary>
        T Deserialize<T>(byte[] buff, int startIndex) where T : new();

        byte[] Serialize<T>(T obj);

        /// <summary>
        /// Non-generic overload for when the type is known only at run time.
        /// </summary>
        byte[] Serialize(Type type, object obj);
    }
}
