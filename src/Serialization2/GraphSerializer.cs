using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using ByteSerialization;
using ChannelModels;
using ESBasic.Helpers;
using FieldInspection;
using Serialization3;

namespace Serialization2
{
    /// <summary>
    /// Writes each object as an int length followed by its field values, in the cached name order.
    /// A null object is written as length -1.
    /// </summary>
    internal class GraphSerializer : ObjectSerializerBase
    {
        private static readonly object instance = new GraphSerializer();
        private static Comparison<FieldInfo> nameComparison;
        private readonly Dictionary<Type, FieldSnapshot> snapshots = new Dictionary<Type, FieldSnapshot>();

        public static IObjectSerializer GetInstance()
        {
            return (IObjectSerializer)instance;
        }

        protected override void WriteObject(Type type, object obj, MemoryStream stream)
        {
            if (obj == null)
            {
                // Any negative length is read back as null, so -1 can never be a real body length.
                byte[] nullMarker = ESBasic.ByteConverter.ToBytes<int>(-1);
                stream.Write(nullMarker, 0, nullMarker.Length);
                return;
            }

            FieldSnapshot snapshot = GetSnapshot(type);
            FieldInfo[] fields = (FieldInfo[])snapshot.GetFields();
            // Fields go to a separate buffer first because the length prefix comes before the body
            // and is only known once the body is written.
            MemoryStream body = new MemoryStream();
            for (int i = 0; i < fields.Length; i++)
            {
                object value = ReflectionHelper.GetFieldValue(obj, fields[i].Name);
                WriteValue(body, fields[i].FieldType, value);
            }

            byte[] bodyBytes = body.ToArray();
            byte[] lengthBytes = ESBasic.ByteConverter.ToBytes<int>(bodyBytes.Length);
            stream.Write(lengthBytes, 0, lengthBytes.Length);
            stream.Write(bodyBytes, 0, bodyBytes.Length);
        }

        protected override object ReadObject(Type type, byte[] buffer, ref int offset)
        {
            // The length is only checked for the null marker. Fields are then parsed straight from
            // the offset.
            int length = ESBasic.ByteConverter.Parse<int>(buffer, ref offset);
            if (length < 0)
            {
                return null;
            }

            // The type needs a parameterless constructor, or Activator throws.
            object obj = Activator.CreateInstance(type);
            FieldSnapshot snapshot = GetSnapshot(type);
            // Uses the same snapshot as the writer, so values are consumed in the order they were
            // written.
            FieldInfo[] fields = (FieldInfo[])snapshot.GetFields();
            for (int i = 0; i < fields.Length; i++)
            {
                object value = ReadValue(fields[i].FieldType, buffer, ref offset);
                ReflectionHelper.SetFieldValue(obj, fields[i].Name, value);
            }
            return obj;
        }

        private FieldSnapshot GetSnapshot(Type type)
        {
            // The lock guards the cache and the lazy comparison, so each type's snapshot is built
            // and added once.
            lock (snapshots)
            {
                if (snapshots.ContainsKey(type))
                {
                    return snapshots[type];
                }

                FieldInfo[] allFields = type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.GetField);
                List<FieldInfo> serializable = new List<FieldInfo>();
                foreach (FieldInfo field in allFields)
                {
                    // Passing false means only attributes declared on the field itself are
                    // checked.
                    NonSerializedAttribute[] marks = (NonSerializedAttribute[])field.GetCustomAttributes(typeof(NonSerializedAttribute), false);
                    if (marks == null || marks.Length == 0)
                    {
                        serializable.Add(field);
                    }
                }

                if (nameComparison == null)
                {
                    nameComparison = new Comparison<FieldInfo>(CompareByName);
                }
                // Reflection returns fields in no guaranteed order, so sorting by name keeps the
                // writer and reader aligned.
                serializable.Sort(nameComparison);

                FieldSnapshot snapshot = new FieldSnapshot(serializable.ToArray());
                snapshots.Add(type, snapshot);
                return snapshot;
            }
        }

        private static int CompareByName(FieldInfo x, FieldInfo y)
        {
            return x.Name.CompareTo(y.Name);
        }
    }
}

namespace Mapping
{
    internal sealed class PassThroughResolver : ChannelEventArgs.IMessageFilter
    {
        /// <summary>
        /// The packet is returned unchanged in both directions.
        /// </summary>
        public IPacket FilterIncoming(IPacket packet)
        {
            return packet;
        }

        public IPacket FilterOutgoing(IPacket packet)
        {
            return packet;
        }
    }
}

namespace Filtering
{
    internal sealed class AcceptAllFilter : MessageFilters.IMessageFilter
    {
        public bool AcceptsResponse(IPacket packet)
        {
            return true;
        }

        public bool AcceptsRequest(IPacket packet)
        {
            return true;
        }
    }
}
