using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using ESBasic;
using System.Collections;
using ESBasic.Helpers;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace ESPlus.Serialization
{
    public abstract class BaseCompactSerializer : ICompactSerializer
    {

        #region ICompactSerializer 成员

        public byte[] Serialize<T>(T obj)
        {
            Type type = typeof(T);
            return this.Serialize(type,obj);
        }

        public byte[] Serialize(Type type, object obj)
        {
            MemoryStream stream = null;
            byte[] buff = null;
            stream = new MemoryStream();
            this.DoSerialize(stream, type, obj);
            buff = stream.ToArray();
            return buff;
        }//end method 

        //递归地完成某一个对象或某一个成员变量的序列化工作.
        protected void DoSerialize(MemoryStream stream, Type type, object obj)
        {           
            byte[] byteLen = null;
            byte[] byteBuff = null;
            byte[] byteCount = null;
            int i = 0;
            bool boolValue;
            byte[] nullValue = ByteConverter.ToBytes(-1); //为null的时候,属性的值

            if (type == typeof(object))
            {
                return;
            }

            if (type == typeof(Font))
            {
                if (obj != null)
                {
                    obj = new SimpleFont((Font)obj);
                }
                type = typeof(SimpleFont);
            }

            if (ByteConverter.SupportType(type))//ByteConverter支持的类型.包括：float，double,byte,byte[], sbyte, sbyte[], ushort...
            {
                byte[] buff = ByteConverter.ToBytes(type, obj);
                stream.Write(buff, 0, buff.Length);
            }
            else if (type == typeof(Color))
            {
                Color color = (Color)obj;
                //red
                byteBuff = BitConverter.GetBytes(color.R);
                stream.Write(byteBuff, 0, 1);

                //green
                byteBuff = BitConverter.GetBytes(color.G);
                stream.Write(byteBuff, 0, 1);

                //blue
                byteBuff = BitConverter.GetBytes(color.B);
                stream.Write(byteBuff, 0, 1);
            }
            else if (type == typeof(string))
            {
                if (obj == null)
                {
                    stream.Write(nullValue, 0, nullValue.Length);
                }
                else
                {
                    byteBuff = Encoding.UTF8.GetBytes(obj.ToString());
                    byteLen = ByteConverter.ToBytes(byteBuff.Length);//string的实际长度.
                    stream.Write(byteLen, 0, byteLen.Length);
                    stream.Write(byteBuff, 0, byteBuff.Length);
                }
               
            }//end string
            else if (type == typeof(byte[]))
            {
                if (obj == null)
                {
                    stream.Write(nullValue, 0, nullValue.Length);
                }
                else
                {
                    byteBuff = (byte[])obj;
                    byteLen = ByteConverter.ToBytes(byteBuff.Length);//byte[]的实际长度.
                    stream.Write(byteLen, 0, byteLen.Length);
                    stream.Write(byteBuff, 0, byteBuff.Length);
                }                
            }
            else if (type == typeof(Image) || type.IsSubclassOf(typeof(Image)))
            {
                if (obj == null)
                {
                    stream.Write(nullValue, 0, nullValue.Length);
                }
                else
                {
                    boolValue = false;
                    Image image = (Image)obj;
                    FrameDimension dimension = new FrameDimension(image.FrameDimensionsList[0]);
                    if (image.GetFrameCount(dimension) > 1) //多帧图片（如动画）
                    {
                        boolValue = true;
                        byteBuff = SerializeHelper.SerializeObject(image);
                    }
                    else
                    {
                        byteBuff = ImageHelper.Convert(image);
                    }
                    byteLen = ByteConverter.ToBytes(byteBuff.Length);
                    stream.Write(byteLen, 0, byteLen.Length);
                    stream.Write(BitConverter.GetBytes(boolValue), 0, 1);
                    stream.Write(byteBuff, 0, byteBuff.Length);
                }
            }
            else if (type.IsGenericType) //泛型类型
            {
                if (type.GetGenericTypeDefinition() == typeof(Dictionary<,>) || type.GetGenericTypeDefinition() == typeof(IDictionary<,>))
                {
                    byteBuff = null;
                    if (obj == null)
                    {
                        stream.Write(nullValue, 0, 4);
                    }
                    else
                    {
                        ICollection dic = (ICollection)obj;
                        byteLen = ByteConverter.ToBytes(dic.Count);
                        stream.Write(byteLen, 0, 4);
                        Type keyType = type.GetGenericArguments()[0];
                        Type valueType = type.GetGenericArguments()[1];
                        foreach (var o in dic)
                        {
                            object key = o.GetType().GetProperty("Key").GetValue(o, null);
                            object value = o.GetType().GetProperty("Value").GetValue(o, null);
                            this.DoSerialize(stream, keyType, key);
                            this.DoSerialize(stream, valueType, value);
                        }
                    }

                }
                else if (type.GetGenericTypeDefinition() == typeof(List<>) || type.GetGenericTypeDefinition() == typeof(IList<>))//某泛型类型的子类型
                {
                    byteBuff = null;
                    if (obj == null)
                    {
                        stream.Write(nullValue, 0, 4);
                    }
                    else
                    {
                        IList list = (IList)obj;
                        byteCount = ByteConverter.ToBytes(list.Count);
                        stream.Write(byteCount, 0, 4);

                        Type valueType = type.GetGenericArguments()[0];
                        for (i = 0; i < list.Count; i++)
                        {
                            this.DoSerialize(stream, valueType, list[i]);
                        }
                    }
                   
                }
                else
                {
                    throw new Exception("暂不支持该类型："+type.FullName);
                }
            }//end generic
            else if (type.IsArray)
            {
                throw new Exception("暂不支持该类型：" + type.FullName);
            }
            else
            {//委托子类去完成
                this.DoSerializeComplicatedType(type, obj, stream);
            }//end else

        }//end 

        //抽象出差异化的工作。
        protected abstract void DoSerializeComplicatedType(Type type, object obj, MemoryStream stream);


        public T Deserialize<T>(byte[] buff, int startIndex) where T : new()
        {
            Type type = typeof(T);
            if (buff == null)
            {
                throw new System.NullReferenceException(string.Format("你试图将一个空数据反序列化为类型：{0}, 这很可能是因为上游发送了空数据，也可能是因为，你没有删除意欲销毁的RefCounter", typeof(T)));
            }
            int offset = startIndex;
            T obj = (T)this.DoDeserialize(type, buff, ref offset);
            return obj;
        }

        //递归地完成反序列化工作.
        protected object DoDeserialize(Type type, byte[] buff, ref int offset)
        {
            byte[] bytes = null;
            object value = null;
            int count = 0;
            int byteLen = 0;
            Type keyType;
            int i = 0;

            if (type == typeof(object))
            {
                value = null;
            }
            else if (type == typeof(Font))
            {
                SimpleFont simpleFont = (SimpleFont)this.DoDeserialize(typeof(SimpleFont), buff, ref offset);
                value = simpleFont == null ? null : simpleFont.GetFont();
            }
            //ByteConverter支持的类型.包括：float，double,byte,byte[], sbyte, sbyte[], ushort...
            else if (ByteConverter.SupportType(type))
            {
                value = ByteConverter.Parse(type, buff, ref offset);
            }
            else if (type == typeof(Color))
            {
                value = Color.FromArgb(buff[offset], buff[offset+1], buff[offset + 2]);//分别按照R,G,B顺序取出的
                offset = offset + 3;
            }
            else if (type == typeof(string))
            {
                byteLen = ByteConverter.Parse<int>(buff, ref offset);
                string strValue = null;
                if (byteLen > -1)
                {
                    strValue = Encoding.UTF8.GetString(buff, offset, byteLen);
                    offset = offset + byteLen;
                }               
                value = strValue;
            }//end string
            else if (type == typeof(byte[]))
            {
                byteLen = ByteConverter.Parse<int>(buff, ref offset);
                if (byteLen <= -1)
                {
                    bytes = null;
                }
                else
                {
                    bytes = new byte[byteLen];
                    Buffer.BlockCopy(buff, offset, bytes, 0, byteLen);
                    offset = offset + byteLen;
                }
                value = bytes;
            }
            else if (type == typeof(Image) || type.IsSubclassOf(typeof(Image)))
            {
                byteLen = ByteConverter.Parse<int>(buff, ref offset);
                Image image = null;
                if (byteLen > -1)
                {
                    bool isMultiFrame = BitConverter.ToBoolean(buff, offset);
                    offset = offset + 1;
                    if (isMultiFrame)
                    {
                        image = DeserializeMultiFrameImage(buff, offset, byteLen);
                    }
                    else
                    {
                        bytes = new byte[byteLen];
                        Buffer.BlockCopy(buff, offset, bytes, 0, byteLen);
                        image = ImageHelper.Convert(bytes);
                    }
                    offset = offset + byteLen;
                }
                value = image;
            }

            //泛型类型
            else if (type.IsGenericType) 
            {
                if (type.GetGenericTypeDefinition() == typeof(Dictionary<,>) || type.GetGenericTypeDefinition() == typeof(IDictionary<,>))
                {
                    byteLen = ByteConverter.Parse<int>(buff, ref offset);
                    if (byteLen > -1)
                    {
                        keyType = type.GetGenericArguments()[0];
                        Type valueType = type.GetGenericArguments()[1];
                        value = Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(keyType, valueType));
                        for (i = 0; i < byteLen; i++)
                        {
                            object objectKey = this.DoDeserialize(keyType, buff, ref offset);
                            object objectValue = this.DoDeserialize(valueType, buff, ref offset);
                            (value as IDictionary).Add(objectKey, objectValue);
                        }
                    }
                }
                else if (type.GetGenericTypeDefinition() == typeof(List<>) || type.GetGenericTypeDefinition() == typeof(IList<>)) //某泛型类型的子类型
                {
                    count = ByteConverter.Parse<int>(buff, ref offset);
                    if (count > -1)
                    {
                        Type valueType = type.GetGenericArguments()[0];
                        value = Activator.CreateInstance(typeof(List<>).MakeGenericType(valueType));
                        for (i = 0; i < count; i++)
                        {
                            object objectValue = this.DoDeserialize(valueType, buff, ref offset);
                            (value as IList).Add(objectValue);
                        }
                    }
                }
                else
                {
                    throw new Exception("暂不支持该类型：" + type.FullName);
                }
            }//end generic
            else if (type.IsArray)
            {
                throw new Exception("暂不支持该类型：" + type.FullName);
            }
            else
            {//委托子类去完成
                try
                {
                    value = DoDeserializeComplicatedType(type, buff, ref offset);
                }
                catch (Exception e)
                {
                    throw new SerializeException(string.Format("这可能是因为内部数据格式引起的错误，最可能的原因：你发过来的数据的类型跟我们的定义不一致，请严格确保类型匹配，错误信息：{0}\r\n触及对象的类型：{1},\r\n缓冲区长度：{2}\r\n缓冲区已使用：{3}"
                        , e.Message, type, buff.Length,offset), e);
                }
                
            }
            return value;
        }

        private static Image DeserializeMultiFrameImage(byte[] buff, int offset, int len)
        {
            using (MemoryStream ms = new MemoryStream(buff, offset, len))
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Binder = new BitmapOnlyBinder();
                return (Image)formatter.Deserialize(ms);
            }
        }

        private sealed class BitmapOnlyBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(Bitmap).FullName)
                {
                    return typeof(Bitmap);
                }
                throw new SerializationException("不支持的类型：" + typeName);
            }
        }

        #region Process Methods
        //抽象出差异化的工作。
        protected abstract object DoDeserializeComplicatedType(Type type, byte[] buff, ref int offset);
      

        #endregion

        #endregion
    }//end class 
}
