// Stand-in for the ESBasic library: fixed-length simple values to and from bytes (little-endian).
using System;

namespace ESBasic
{
    public static class ByteConverter
    {
        /// <summary>True for the fixed-length simple types: primitives, enums, decimal and DateTime.</summary>
        public static bool SupportType(Type type)
        {
            if (type == null) return false;
            if (type.IsEnum) return true;
            return type.IsPrimitive && type != typeof(IntPtr) && type != typeof(UIntPtr)
                || type == typeof(decimal) || type == typeof(DateTime);
        }

        public static byte[] ToBytes<T>(T val)
        {
            return ToBytes(typeof(T), val);
        }

        public static byte[] ToBytes(Type type, object val)
        {
            if (type.IsEnum) type = Enum.GetUnderlyingType(type);
            if (type == typeof(bool)) return BitConverter.GetBytes((bool)val);
            if (type == typeof(byte)) return new byte[] { (byte)val };
            if (type == typeof(sbyte)) return new byte[] { (byte)(sbyte)val };
            if (type == typeof(char)) return BitConverter.GetBytes((char)val);
            if (type == typeof(short)) return BitConverter.GetBytes(Convert.ToInt16(val));
            if (type == typeof(ushort)) return BitConverter.GetBytes(Convert.ToUInt16(val));
            if (type == typeof(int)) return BitConverter.GetBytes(Convert.ToInt32(val));
            if (type == typeof(uint)) return BitConverter.GetBytes(Convert.ToUInt32(val));
            if (type == typeof(long)) return BitConverter.GetBytes(Convert.ToInt64(val));
            if (type == typeof(ulong)) return BitConverter.GetBytes(Convert.ToUInt64(val));
            if (type == typeof(float)) return BitConverter.GetBytes((float)val);
            if (type == typeof(double)) return BitConverter.GetBytes((double)val);
            if (type == typeof(DateTime)) return BitConverter.GetBytes(((DateTime)val).ToBinary());
            if (type == typeof(decimal))
            {
                int[] bits = decimal.GetBits((decimal)val);
                byte[] result = new byte[16];
                for (int i = 0; i < 4; i++) Buffer.BlockCopy(BitConverter.GetBytes(bits[i]), 0, result, i * 4, 4);
                return result;
            }
            throw new NotSupportedException("ByteConverter does not support " + type);
        }

        public static T Parse<T>(byte[] buff, ref int offset)
        {
            return (T)Parse(typeof(T), buff, ref offset);
        }

        /// <summary>Reads a value of the type at offset and moves offset past it.</summary>
        public static object Parse(Type type, byte[] buff, ref int offset)
        {
            if (type.IsEnum)
            {
                object raw = Parse(Enum.GetUnderlyingType(type), buff, ref offset);
                return Enum.ToObject(type, raw);
            }
            int start = offset;
            if (type == typeof(bool)) { offset += 1; return BitConverter.ToBoolean(buff, start); }
            if (type == typeof(byte)) { offset += 1; return buff[start]; }
            if (type == typeof(sbyte)) { offset += 1; return (sbyte)buff[start]; }
            if (type == typeof(char)) { offset += 2; return BitConverter.ToChar(buff, start); }
            if (type == typeof(short)) { offset += 2; return BitConverter.ToInt16(buff, start); }
            if (type == typeof(ushort)) { offset += 2; return BitConverter.ToUInt16(buff, start); }
            if (type == typeof(int)) { offset += 4; return BitConverter.ToInt32(buff, start); }
            if (type == typeof(uint)) { offset += 4; return BitConverter.ToUInt32(buff, start); }
            if (type == typeof(long)) { offset += 8; return BitConverter.ToInt64(buff, start); }
            if (type == typeof(ulong)) { offset += 8; return BitConverter.ToUInt64(buff, start); }
            if (type == typeof(float)) { offset += 4; return BitConverter.ToSingle(buff, start); }
            if (type == typeof(double)) { offset += 8; return BitConverter.ToDouble(buff, start); }
            if (type == typeof(DateTime)) { offset += 8; return DateTime.FromBinary(BitConverter.ToInt64(buff, start)); }
            if (type == typeof(decimal))
            {
                int[] bits = new int[4];
                for (int i = 0; i < 4; i++) bits[i] = BitConverter.ToInt32(buff, start + i * 4);
                offset += 16;
                return new decimal(bits);
            }
            throw new NotSupportedException("ByteConverter does not support " + type);
        }
    }
}
