using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

namespace ByteSerialization
{
    /// <summary>
    /// Values are written with no type tag, so a buffer can only be read back by passing ReadValue
    /// the same sequence of types used when writing. Text, byte arrays, lists and dictionaries get
    /// an Int32 prefix in which -1 marks null; all other non-primitive types go to the subclass.
    /// </summary>
    abstract class ObjectSerializerBase : Serialization3.IObjectSerializer
    {
        #region 受保护的方法

        /// <summary>
        /// 按与类型和数据的对象类型写入字节
        /// </summary>
        protected abstract void WriteObject(Type type, object obj, System.IO.MemoryStream ms);
        /// <summary>
        /// 将一个字节数组转换为目标类型,返回的对象可以直接转换为该类型
        /// </summary>
        protected abstract object ReadObject(Type type, Byte[] buffer, ref int offset);
        #endregion

        public byte[] Serialize222<T>(T obj)
        {
            Type type = typeof(T);
            byte[] data = SerializeTyped(type, obj);
            return data;
        }

        /// <summary>
        /// 将对象obj转换为一个字节数组
        /// </summary>
        /// <param name="type">指定对象写入字节数组时采用的类型解析方式</param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public byte[] SerializeTyped(Type type, object obj)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            WriteValue(ms, type, obj);
            return ms.ToArray();
        }


        #region 内部方法


        /// <summary>
        /// Branch order matters: types ESBasic.ByteConverter supports are matched first, and
        /// ReadValue checks in the same order, so both sides must agree on which branch a type
        /// takes.
        /// </summary>
        protected void WriteValue(System.IO.MemoryStream ms, Type type, object obj)
        {
            if (ESBasic.ByteConverter.SupportType(type))
            {
                #region
                byte[] buffer = ESBasic.ByteConverter.ToBytes(type, obj);
                ms.Write(buffer, 0, buffer.Length);
                #endregion
            }
            else if (type == TypeFromHandle(GetTypeHandleFromToken(16777219)))
            {
                #region
                if (obj != null)
                {
                    // The prefix counts UTF-8 bytes, not characters: a one-character text needing
                    // two bytes in UTF-8 is written as prefix 2 followed by 2 bytes.
                    byte[] infoBuffer = Encoding.UTF8.GetBytes(obj.ToString());
                    byte[] lengthBuffer = ESBasic.ByteConverter.ToBytes<Int32>(infoBuffer.Length);
                    ms.Write(lengthBuffer, 0, lengthBuffer.Length);
                    ms.Write(infoBuffer, 0, infoBuffer.Length);
                }
                else
                {
                    // -1 separates null from an empty value; an empty value is written with prefix
                    // 0 and reads back as empty, not null.
                    byte[] nullObjectBuffer = ESBasic.ByteConverter.ToBytes<Int32>(-1);
                    ms.Write(nullObjectBuffer, 0, nullObjectBuffer.Length);
                }
                #endregion
            }
            else if (type == TypeFromHandle(typeof(byte[]).TypeHandle))
            {
                #region
                if (obj != null)
                {
                    byte[] bytes = (byte[])obj;
                    byte[] lengthBuffer = ESBasic.ByteConverter.ToBytes<Int32>(bytes.Length);
                    ms.Write(lengthBuffer, 0, lengthBuffer.Length);
                    ms.Write(bytes, 0, bytes.Length);
                }
                else
                {
                    byte[] nullObjectBuffer = ESBasic.ByteConverter.ToBytes<Int32>(-1);
                    ms.Write(nullObjectBuffer, 0, nullObjectBuffer.Length);
                }
                #endregion
            }
            else if (type.IsGenericType && (type.GetGenericTypeDefinition() == TypeFromHandle(GetTypeHandleFromToken(16777359)) || type.GetGenericTypeDefinition() == TypeFromHandle(GetTypeHandleFromToken(16777262))))
            {
                #region
                if (obj != null)
                {
                    // Elements are written by the declared type argument, not their runtime type.
                    Type type0 = type.GetGenericArguments()[0];
                    IList list = (IList)obj;
                    byte[] lengthBuffer = ESBasic.ByteConverter.ToBytes<Int32>(list.Count);
                    // Only 4 bytes are taken from the count buffer, which matches the Int32 that
                    // ReadValue parses back.
                    ms.Write(lengthBuffer, 0, 4);
                    int index = 0;
                    while (index < list.Count)
                    {
                        WriteValue(ms, type0, list[index]);
                        index++;
                    }
                }
                else
                {
                    byte[] nullObjectBuffer = ESBasic.ByteConverter.ToBytes<Int32>(-1);
                    ms.Write(nullObjectBuffer, 0, 4);
                }
                #endregion
            }
            else if (type.IsGenericType && (type.GetGenericTypeDefinition() == TypeFromHandle(GetTypeHandleFromToken(16778071)) || type.GetGenericTypeDefinition() == TypeFromHandle(GetTypeHandleFromToken(16777357))))
            {
                #region
                if (obj != null)
                {
                    Type keyType = type.GetGenericArguments()[0];
                    Type valueType = type.GetGenericArguments()[1];
                    ICollection dic = (ICollection)obj;
                    byte[] keyValueCountBuffer = ESBasic.ByteConverter.ToBytes<Int32>(dic.Count);
                    ms.Write(keyValueCountBuffer, 0, 4);
                    // Key and value of each entry are written back to back in enumeration order;
                    // ReadValue reads them as pairs in that same order.
                    foreach (object k in dic)
                    {
                        object key = ESBasic.Helpers.ReflectionHelper.GetProperty(k, "Key");
                        object value = ESBasic.Helpers.ReflectionHelper.GetProperty(k, "Value");
                        WriteValue(ms, keyType, key);  // key
                        WriteValue(ms, valueType, value);  // Value
                    }
                }
                else
                {
                    byte[] nullObjectBuffer = ESBasic.ByteConverter.ToBytes<Int32>(-1);
                    ms.Write(nullObjectBuffer, 0, 4);
                }
                #endregion
            }
            else
            {
                // A generic or array type that matched none of the list or dictionary definitions
                // is rejected here rather than handed to WriteObject.
                if (type.IsGenericType || type.IsArray)
                    throw new Exception(string.Format("不规范的IList<>或IDictionary<,>定义：{0}", type));

                WriteObject(type, obj, ms);  //其他类型
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public T Deserialize<T>(byte[] buffer, int offset) where T : new()
        {
            Type type = typeof(T);

            if (buffer == null)
            {
                throw new NullReferenceException(string.Format("目标类型为{0},而序列化数据为空引用", type));
            }

            // A copy of offset is advanced, so the caller's value is untouched and the end
            // position of the read is not returned.
            int index = offset;
            T result = (T)this.ReadValue(type, buffer, ref index); ;
            return result;
        }

        #endregion

        protected object ReadValue(Type type, Byte[] buffer, ref int offset)
        {
            object obj = null;

            if (ESBasic.ByteConverter.SupportType(type))
            {
                #region
                obj = ESBasic.ByteConverter.Parse(type, buffer, ref offset);
                #endregion
            }
            else if (type == TypeFromHandle(GetTypeHandleFromToken(16777219)))
            {
                #region"
                int length = ESBasic.ByteConverter.Parse<Int32>(buffer, ref offset);
                string str = null;
                // Any negative prefix, not only -1, reads back as null.
                if (length > -1)
                {
                    // A prefix larger than the bytes left is rejected before decoding. With a
                    // 10-byte buffer and offset 6 after the prefix, a length of 5 exceeds the 4
                    // remaining bytes and throws.
                    if (length > buffer.Length - offset)
                    {
                        throw new ArgumentOutOfRangeException("buffer", string.Format("字符串长度{0}超出剩余数据长度{1}", length, buffer.Length - offset));
                    }
                    str = System.Text.Encoding.UTF8.GetString(buffer, offset, length);
                    offset = offset + length;
                }
                obj = str;
                #endregion
            }
            else if (type == TypeFromHandle(typeof(byte[]).TypeHandle))
            {
                #region
                int count = ESBasic.ByteConverter.Parse<Int32>(buffer, ref offset);
                byte[] bytes = null;
                if (count > -1)
                {
                    if (count > buffer.Length - offset)
                    {
                        throw new ArgumentOutOfRangeException("buffer", string.Format("字节数组长度{0}超出剩余数据长度{1}", count, buffer.Length - offset));
                    }
                    bytes = new byte[count];
                    Buffer.BlockCopy(buffer, offset, bytes, 0, count);
                    offset = offset + count;
                }
                obj = bytes;
                #endregion
            }
            else if (type.IsGenericType && (type.GetGenericTypeDefinition() == TypeFromHandle(GetTypeHandleFromToken(16777359)) || type.GetGenericTypeDefinition() == TypeFromHandle(GetTypeHandleFromToken(16777262))))
            {
                #region"
                int length = ESBasic.ByteConverter.Parse<Int32>(buffer, ref offset);
                IList list = null;
                if (length > -1)
                {
                    Type t0 = type.GetGenericArguments()[0];
                    // The list is always built from this one generic definition, whichever of the
                    // two accepted definitions was declared, so the cast in Deserialize needs the
                    // declared type to accept it.
                    Type t1 = TypeFromHandle(GetTypeHandleFromToken(16777262)).MakeGenericType(new Type[] { t0 });
                    list = (IList)Activator.CreateInstance(t1);
                    int count = 0;
                    while (count < length)
                    {
                        object item = ReadValue(t0, buffer, ref offset);
                        list.Add(item);
                        count++;
                    }
                }
                obj = list;
                #endregion
            }
            else if (type.IsGenericType && (type.GetGenericTypeDefinition() == TypeFromHandle(GetTypeHandleFromToken(16778071)) || type.GetGenericTypeDefinition() == TypeFromHandle(GetTypeHandleFromToken(16777357))))
            {
                #region"
                int length = ESBasic.ByteConverter.Parse<Int32>(buffer, ref offset);
                IDictionary dic = null;
                if (length > -1)
                {
                    Type t0 = type.GetGenericArguments()[0];
                    Type t10 = type.GetGenericArguments()[1];
                    // As with lists, the dictionary is always built from this single definition
                    // regardless of which accepted definition was declared.
                    Type t1 = TypeFromHandle(GetTypeHandleFromToken(16777357)).MakeGenericType(new Type[] { t0, t10 });
                    dic = (IDictionary)Activator.CreateInstance(t1);
                    int count = 0;
                    while (count < length)
                    {
                        object m = ReadValue(t0, buffer, ref offset);
                        object p = ReadValue(t10, buffer, ref offset);
                        // IDictionary.Add throws when the same key is read twice, so a buffer
                        // holding duplicate keys fails here.
                        dic.Add(m, p);
                        count++;
                    }
                }
                obj = dic;
                #endregion
            }
            else
            {
                if (type.IsGenericType || type.IsArray)
                    throw new Exception(string.Format("不规范的IList<>或IDictionary<,>定义：{0}", type));

                #region"
                // A failure in ReadObject is wrapped with the type, the buffer length and the
                // offset reached, to locate where reading stopped.
                try
                {
                    obj = ReadObject(type, buffer, ref offset);  //其他类型
                }
                catch (Exception e)
                {
                    throw new Exceptions.LoadFailedException(string.Format("出错：{0},type:{1},{2}--{3}", e.Message, type, buffer.Length, offset), e);
                }
                #endregion
            }
            return obj;
        }

        #region

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.RuntimeTypeHandle GetTypeHandleFromToken(int token)
        {
            return Reflection3.TypeHandleResolver.ResolveHandle(token);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Type TypeFromHandle(System.RuntimeTypeHandle handle)
        {
            return System.Type.GetTypeFromHandle(handle);
        }

        #endregion
    }
}
