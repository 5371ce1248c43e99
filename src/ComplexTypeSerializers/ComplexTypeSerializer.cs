using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using ESPlus.Serialization;
using ESBasic.Helpers;
using ESBasic;
using App.Reflection2;

namespace ComplexTypeSerializers
{
    /// <summary>
    /// 按字段序列化复杂类型，字段按名称排序，带有NonSerializedAttribute的字段不参与序列化。
    /// </summary>
    class ComplexTypeSerializer : BaseCompactSerializer
    {
        private Dictionary<Type, FieldCache> typeFieldsDict = new Dictionary<Type, FieldCache>();
        #region 单例模式
        static ComplexTypeSerializer()
        {
            instance = new ComplexTypeSerializer();
        }
        private ComplexTypeSerializer() { }

        private static ICompactSerializer instance;
        public static ICompactSerializer GetSharedInstance()
        {
            return instance;
        }
        #endregion

        protected override void DoSerializeComplicatedType(Type type,object obj, MemoryStream stream)
        {
            if (obj == null)
            {
                // A null object is written as the prefix -1 with no data. The reader treats any
                // negative prefix as null.
                byte[] nullBytes = ByteConverter.ToBytes(-1);
                stream.Write(nullBytes, 0, nullBytes.Length);
                return;
            }
            FieldCache info = GetFieldInfosToRecords(type);
            //3，依次序列化每一个字段的数据
            MemoryStream tempStream = new MemoryStream();
            int index = 0;
            while (index < info.Fields.Length)
            {
                object fieldValue = ReflectionHelper.GetFieldValue(obj, info.Fields[index].Name);
                this.DoSerialize(tempStream, info.Fields[index].FieldType, fieldValue);

                index++;
            }
            byte[] fieldDataBytes = tempStream.ToArray();
            // The prefix counts all field bytes. For example, fields that produce 12 bytes are
            // written as prefix 12 followed by those 12 bytes. A type with no fields gives prefix
            // 0.
            byte[] fieldDataBytesCount = ByteConverter.ToBytes(fieldDataBytes.Length);

            stream.Write(fieldDataBytesCount, 0, fieldDataBytesCount.Length);//先写入字节个数
            stream.Write(fieldDataBytes, 0, fieldDataBytes.Length);//再写入字节
        }

        protected override object DoDeserializeComplicatedType(Type type, byte[] bytes, ref int position)
        {
            // Only the sign of the prefix is checked. The fields are then read one after another
            // from position, in the same sorted order the writer used.
            int a = ByteConverter.Parse<int>(bytes,ref position);
            if (a < 0)
            {
                return null;
            }
            // The type must be creatable through a parameterless constructor.
            object obj = Activator.CreateInstance(type);
            FieldCache info = this.GetFieldInfosToRecords(type);
            int index = 0;
            object field;
            while (index < info.Fields.Length)
            {
                field = this.DoDeserialize(info.Fields[index].FieldType, bytes, ref position);
                ReflectionHelper.SetFieldValue(obj, info.Fields[index].Name, field);
                
                index++;
            }

            return obj;
        }

        /// <summary>
        /// 获得Type包含需要序列化的字段信息
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private FieldCache GetFieldInfosToRecords(Type type)
        {
            // The shared singleton can be called concurrently, so the lookup and the add must
            // happen together under one lock.
            lock (typeFieldsDict)
            {
                if (typeFieldsDict.ContainsKey(type))
                {
                    return typeFieldsDict[type];
                }

                //1，获得Type所有不包含NonSerializedAttribute的字段
                FieldInfo[] allFieldInfos = type.GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetField);
                int index = 0;
                FieldInfo fieldInfo;
                // Private fields declared on base classes are not returned by GetFields, so they
                // are never written.
                List<FieldInfo> lst = new List<FieldInfo>();
                while (index < allFieldInfos.Length)
                {
                    fieldInfo = allFieldInfos[index];
                    // With inherit set to true, the check also looks for the attribute on
                    // inherited members.
                    if (fieldInfo.GetCustomAttributes(typeof(NonSerializedAttribute), true).Length == 0)
                    {
                        lst.Add(fieldInfo);
                    }

                    index++;
                }
                //2，将第一步获得的字段按照Name排序。固定住字段的顺序。这点很重要，否则序列化和反序列化顺序不对应。
                lst.Sort((a, b) =>
                {
                    return a.Name.CompareTo(b.Name);
                });

                FieldCache info = new FieldCache(lst.ToArray());
                typeFieldsDict.Add(type, info);

                return info;
            }
        }
    }
}
