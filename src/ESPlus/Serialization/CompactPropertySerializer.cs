using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using ESBasic;
using ESBasic.Emit.ForEntity;
using ESBasic.Helpers;
using PropertyAccess;

namespace ESPlus.Serialization
{
    /// <summary>基于属性的序列化器。
    /// 尽量不要对嵌套类进行序列化。
    /// </summary>
    public class CompactPropertySerializer : BaseCompactSerializer
    {    
        /// <summary>默认的序列化器。
        /// </summary>
        public static ICompactSerializer Default { get; } = new CompactPropertySerializer();

        private Dictionary<Type, PropertyQuickerHolder> propertyGrouPs = new Dictionary<Type, PropertyQuickerHolder>();
        private PropertyQuickerHolder GetPropertyGroup(Type type)
        {
             // The cache is shared by every caller of the static Default instance, and Dictionary
             // is not safe for concurrent writes, so the lookup and the insert must stay inside
             // one lock.
             lock (this.propertyGrouPs) //注意,这个锁十分重要！！
             {
                 if (this.propertyGrouPs.ContainsKey(type))
                 {
                     return this.propertyGrouPs[type];
                 }

                 IPropertyQuicker quicker;
                 quicker = PropertyQuickerFactory.CreatePropertyQuicker(type);
                 List<PropertyInfo> list = new List<PropertyInfo>();
                 PropertyInfo[] properties = type.GetProperties();
                 for (int i = 0; i < properties.Length; i++)
                 {
                     PropertyInfo prop = properties[i];
                     if (!prop.CanRead) //注意只能处理可读的！
                     {
                         continue;
                     }

                     // A property is kept only if it can also be written, because deserialization
                     // must set it back. SerializeIgnore is also honoured when it is inherited.
                     if (prop.CanWrite && prop.GetCustomAttributes(typeof(SerializeIgnoreAttribute), true).Length <= 0) //没有标记为序列化忽略的！！
                     {
                         list.Add(prop);
                     }
                 }
                 // Serialize and deserialize both walk this sorted array, so the byte layout
                 // depends on this order. Renaming, adding or removing a property changes where
                 // every later field sits and breaks data already written.
                 list.Sort((a, b) => a.Name.CompareTo(b.Name)); //对属性名进行排序！！
                 PropertyQuickerHolder group = new PropertyQuickerHolder(quicker, list.ToArray()); 

                 this.propertyGrouPs.Add(type, group);
                 return group;
             }
        }

        /// <summary>序列化非标类型，子类必须实现它。如果类型无法识别，则请抛出CannotSerializeAndDeserializeObjectException异常。
        /// </summary>
        /// <param name="type">不为空</param>
        /// <param name="obj"></param>
        /// <param name="stream">要写入的流</param>   
        protected override void DoSerializeComplicatedType(Type type, object obj, MemoryStream stream)
        {
            if (obj != null)
            {
                PropertyQuickerHolder group = this.GetPropertyGroup(type);
                //先做序列化！！为了能知道最终的实际序列化长度
                MemoryStream ms = new MemoryStream();
                PropertyInfo[] properties = group.GetPropertyInfos();
                for (int i = 0; i < properties.Length; i++)
                {
                    object val = group.GetQuicker().GetValue(obj, properties[i].Name);
                    this.DoSerialize(ms, properties[i].PropertyType, val);
                }
                byte[] buff = ms.ToArray();
                byte[] lenBuff = ByteConverter.ToBytes<int>(buff.Length);
                stream.Write(lenBuff, 0, lenBuff.Length); //序列化数据的总长度
                stream.Write(buff, 0, buff.Length);
            }
            else
            {
                // A length of -1 marks a null object. Deserialization turns it into a null return
                // without creating an instance.
                byte[] nullBuff = ByteConverter.ToBytes<int>(-1);
                stream.Write(nullBuff, 0, nullBuff.Length);
            }
        }

        /// <summary>反序列化非标类型，子类必须实现它。如果类型无法识别，则请抛出CannotSerializeAndDeserializeObjectException异常。
        /// </summary>
        /// <param name="type">要反序列化的类型，不为null.</param>
        /// <param name="buff">被反序列化数据的字节数组</param>
        /// <param name="offset">偏移地址</param>
        /// <returns></returns>
        protected override object DoDeserializeComplicatedType(Type type, byte[] buff, ref int offset)
        {
            int propBuffLen = ByteConverter.Parse<int>(buff, ref offset); //属性序列化结果的总长度！
            object ret = null;
            if (propBuffLen > -1)
            {                
                // The type needs a constructor with no parameters, or Activator throws.
                ret = Activator.CreateInstance(type);
                PropertyQuickerHolder group = this.GetPropertyGroup(type);
                PropertyInfo[] properties = group.GetPropertyInfos();
                for (int i = 0; i < properties.Length; i++)
                {
                    //反序列化属性！
                    object val = this.DoDeserialize(properties[i].PropertyType, buff, ref offset);
                    this.SetPropertyValue(type, group.GetQuicker(), ret, properties[i].Name, val); //因为类型已知，可以做一些优化！！
                }
            }
            
            return ret; 
        }

        private void SetPropertyValue(Type type, IPropertyQuicker quicker, object obj, string propName, object val)
        {
            if (type.IsValueType) //因为ValueType可能有内嵌的引用类型！！
                ReflectionHelper.SetProperty(obj, propName, val);
            else  //不是ValueType,便可以使用快速方式赋值
                quicker.SetValue(obj, propName, val);
        }

        
        /// <summary>
        /// 生成各属性的格式描述。startOffet表示当前属性的起始地址。
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="type"></param>
        /// <param name="startOffet"></param>
        /// <param name="offsetBuilder"></param>
        /// <param name="formats"></param>
        public void GetFromat(string fieldName, Type type, ref int startOffet, StringBuilder offsetBuilder, StringBuilder formats)
        {
            if (ByteConverter.SupportType(type)) //定长的简单类型
            {
                // The size is found by converting a default instance. For example, an int gives 4
                // bytes.
                byte[] byteArray = ByteConverter.ToBytes(type, Activator.CreateInstance(type));
                AppendRecord(formats, fieldName, TypeHelper.GetClassSimpleName(type), startOffet.ToString() + offsetBuilder.ToString(), byteArray.Length);
                startOffet = startOffet + byteArray.Length;
            }
            else if (type == typeof(string) || type == typeof(byte[])) //变长类型，先是长度，再是内容
            {
                AppendRecord(formats, fieldName + "[].Count", "int", startOffet.ToString() + offsetBuilder.ToString(), 4);
                startOffet = startOffet + 4;
                // The content has no fixed size, so startOffet is not advanced past it.
                AppendRecord(formats, fieldName, TypeHelper.GetClassSimpleName(type), startOffet.ToString() + offsetBuilder.ToString(), fieldName + "[].Count");
                // Later offsets are shown as the fixed start plus the lengths of the variable
                // fields before them. For example, "8Name[] " means 8 plus the length of Name.
                offsetBuilder.Append(string.Format("{0}[] ", fieldName));
            }
            else if (!type.IsGenericType && !type.IsArray) //如果是自定义类
            {
                // A nested object is described as its 4-byte length prefix followed by its
                // properties. Generic types and other arrays produce no record and leave
                // startOffet unchanged.
                AppendRecord(formats, TypeHelper.GetClassSimpleName(type) + "[].Count", "int", startOffet.ToString() + offsetBuilder.ToString(), 4);
                startOffet = startOffet + 4;
                PropertyQuickerHolder group = this.GetPropertyGroup(type);
                PropertyInfo[] properties = group.GetPropertyInfos();
                for (int i = 0; i < properties.Length; i++)
                {
                    GetFromat(properties[i].Name, properties[i].PropertyType, ref startOffet, offsetBuilder, formats);
                }
            }
        }

        private static void AppendRecord(StringBuilder formats, string name, string typeName, string offset, object size)
        {
            // The doubled braces are escapes, so the output starts with the literal
            // "RecordBegin{string=".
            formats.Append(string.Format("RecordBegin{{string={0} ", name));
            formats.Append(string.Format("string={0} ", typeName));
            formats.Append(string.Format("hex offset_hex={0}[] ", offset));
            formats.Append(string.Format("unsigned int={0} ", size));
            formats.Append("}[]");
        }
    }
}
