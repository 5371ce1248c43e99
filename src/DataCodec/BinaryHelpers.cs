using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;
using System.Web;
using System.Drawing;
using System.Security.Cryptography;
using BinaryStreams;
using QQRobot;
using StringTable = Resources3.StringTable;

namespace DataCodec
{
    /// <summary>
    /// 字节串、哈希、数字及路径的通用转换方法
    /// </summary>
    internal static class BinaryHelpers
    {
        /// <summary>
        /// These encodings are resolved once when the type is first used; a name that cannot be
        /// resolved fails type initialization, making every member of this class unusable.
        /// </summary>
        private static Encoding utf8Encoding = Encoding.GetEncoding(StringTable.GetString(115518));

        private static Encoding gbEncoding = Encoding.GetEncoding(StringTable.GetString(85904));

        public static readonly Encoding FallbackEncoding = Encoding.GetEncoding(StringTable.GetString(115746));

        private static DateTime epoch = DateTime.Parse(StringTable.GetString(115762));

        public static Random SharedRandom = new Random();

        private static string baseDirectory = string.Empty;

        #region Hash算法

        #region md5

        /// <summary>
        /// 计算流的 MD5 值
        /// </summary>
        public static byte[] Md5HashStream(Stream stream)
        {
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                // Hashes from the stream's current position to its end.
                return md5.ComputeHash(stream);
            }
        }

        /// <summary>
        /// 计算字节串的 MD5 值
        /// </summary>
        public static byte[] Md5HashBytes(byte[] data)
        {
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                return md5.ComputeHash(data, 0, data.Length);
            }
        }

        /// <summary>
        /// 计算字节串的 MD5 值
        /// </summary>
        public static byte[] Md5HashBuffer(byte[] data)
        {
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                return md5.ComputeHash(data, 0, data.Length);
            }
        }

        /// <summary>
        /// MD5转换
        /// </summary>
        /// <param name="plain">需要加密的字符串</param>
        /// <returns>转换后的结果</returns>
        public static byte[] Md5HashUtf8(String plain)
        {
            byte[] bytes = Utf8GetBytes(plain);
            return Md5HashBytes(bytes);
        }

        /// <summary>
        /// 计算文件的 MD5 值
        /// </summary>
        public static byte[] LoadFileContent(String file)
        {
            // Returns the file's MD5 digest via ReadFileContent, or null when the file is missing.
            return ReadFileContent(file);
        }

        /// <summary>
        /// 计算文件的 MD5 值
        /// </summary>
        /// <param name="file">文件的绝对路径</param>
        /// <returns>MD5 值,文件不存在时返回null</returns>
        public static byte[] ReadFileContent(String file)
        {
            // Returns the MD5 digest of the file, not its bytes, and null when the file does not
            // exist.
            byte[] myFileData = null;
            if (File.Exists(file))
            {
                using (FileStream myFs = new FileStream(file, FileMode.Open, FileAccess.Read))
                {
                    myFileData = Md5HashStream(myFs);
                    myFs.Close();
                }
                return myFileData;
            }
            else
                return null;
        }

        #endregion

        #endregion

        #region 变长编码
        /// <summary>
        /// 将整数按每7位一组编码,除最高组外每组加上最高位标记
        /// </summary>
        public static byte[] EncodeVariableLength(uint a)
        {
            // Splits the value into 7-bit groups, lowest group first; every byte except the last
            // gets 128 added as a continuation flag. Example: 300 gives groups 44 and 2, so the
            // bytes are 172 and 2.
            uint value = a;
            uint[] parts = new uint[5];
            int length = 0;
            // Each part goes through ParseHexString, which reads two characters per byte, so this
            // format must produce exactly two hex digits per part.
            string format = StringTable.GetString(36802);
            if (value >= 268435456u)
            {
                // The top group holds at most 4 bits: uint.MaxValue / 268435456 is 15.
                parts[4] = value / 268435456u;
                value %= 268435456u;
                length = 4;
            }
            if (value >= 2097152u)
            {
                parts[3] = value / 2097152u;
                value %= 2097152u;
                if (length == 0)
                    length = 3;
            }
            if (value >= 16384u)
            {
                parts[2] = value / 16384u;
                value %= 16384u;
                if (length == 0)
                    length = 2;
            }
            // Once a higher group is set, lower groups are still written even when zero, with just
            // the flag: 268435456 encodes as 128, 128, 128, 128, 1.
            if (value >= 128u)
            {
                parts[1] = value / 128u;
                parts[0] = value % 128u;
                if (length == 0)
                    length = 1;
            }
            else
                parts[0] = value;

            if (length == 4)
            {
                string[] items = new string[5];
                items[0] = (parts[0] + 128u).ToString(format);
                items[1] = (parts[1] + 128u).ToString(format);
                items[2] = (parts[2] + 128u).ToString(format);
                items[3] = (parts[3] + 128u).ToString(format);
                items[4] = parts[4].ToString(format);
                return ParseHexString(string.Concat(items));
            }
            if (length == 3)
                return ParseHexString(string.Concat((parts[0] + 128u).ToString(format), (parts[1] + 128u).ToString(format), (parts[2] + 128u).ToString(format), parts[3].ToString(format)));
            if (length == 2)
                return ParseHexString(string.Concat((parts[0] + 128u).ToString(format), (parts[1] + 128u).ToString(format), parts[2].ToString(format)));
            if (length == 1)
                return ParseHexString((parts[0] + 128u).ToString(format) + parts[1].ToString(format));
            return new byte[] { (byte)parts[0] };
        }
        #endregion

        #region 随机数及数字转换

        #region 随机数相关
        /// <summary>
        /// 返回指定长度的随机字节串
        /// </summary>
        /// <param name="len"></param>
        /// <returns></returns>
        public static byte[] CreateRandomBytes(int len)
        {
            // Filled from the cryptographic generator, unlike CreateSharedRandomBytes, which uses
            // the shared Random.
            byte[] result = new byte[len];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(result);
            }
            return result;
        }

        /// <summary>
        /// 获得随机的两个字节
        /// </summary>
        /// <returns></returns>
        public static byte[] CreateShortNonce()
        {
            return CreateRandomBytes(2);
        }

        /// <summary>
        /// 获得16字节的随机密钥
        /// </summary>
        public static byte[] CreateRandomKey()
        {
            byte[] result = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(result);
            }
            return result;
        }

        /// <summary>
        /// 使用共享的随机数生成器获得指定长度的字节串
        /// </summary>
        public static byte[] CreateSharedRandomBytes(int len)
        {
            byte[] result = new byte[len];
            SharedRandom.NextBytes(result);
            return result;
        }

        /// <summary>
        /// 判断字节串是否全为0
        /// </summary>
        public static bool IsAllZero(byte[] a)
        {
            // An empty array counts as all zero.
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] != 0)
                    return false;
            }
            return true;
        }

        #endregion

        #region 字节串和字符串转换

        /// <summary>
        /// 字符串转成byte[](这里默认编码为utf-8)
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static byte[] Utf8GetBytes(string a)
        {
            return utf8Encoding.GetBytes(a);
        }

        /// <summary>
        /// 字符串按GB编码转成byte[]
        /// </summary>
        public static byte[] GbGetBytes(string a)
        {
            return gbEncoding.GetBytes(a);
        }

        /// <summary>
        /// 按指定编码名称将字节串转换成字符串,编码不可用时使用系统默认编码
        /// </summary>
        public static string DecodeWithEncodingName(byte[] a, string charset)
        {
            try
            {
                return Encoding.GetEncoding(charset).GetString(a);
            }
            catch
            {
                // Any failure to resolve the named encoding, including an unknown or null name,
                // falls back to the system default code page.
                return Encoding.Default.GetString(a);
            }
        }

        /// <summary>
        /// 按utf-8将字节串转化成字符串
        /// </summary>
        public static string DecodeUtf8(byte[] a)
        {
            return DecodeWithEncodingName(a, StringTable.GetString(115518));
        }

        /// <summary>
        /// 取得字符集对应的编码名称
        /// </summary>
        public static string GetCharsetName(Charset a)
        {
            // Values not listed below get the same name as GB.
            if (a == Charset.EN)
                return StringTable.GetString(115532);
            switch (a)
            {
                case Charset.UTF8:
                    return StringTable.GetString(115518);
                case Charset.GB:
                    return StringTable.GetString(85904);
                case Charset.BIG5:
                    return StringTable.GetString(115556);
                default:
                    return StringTable.GetString(85904);
            }
        }

        /// <summary>
        /// 将字符串转成整数,失败时返回默认值
        /// </summary>
        public static int ParseIntOrDefault(string a, int defaultValue)
        {
            int result;
            // Null, non-numeric or out-of-range text returns defaultValue.
            if (int.TryParse(a, out result))
                return result;
            return defaultValue;
        }

        #endregion

        #region 从流中读取字符串
        /// <summary>
        /// 读取流中剩余的全部字节并按utf-8转换为字符串
        /// </summary>
        public static string ReadAllAsString(SeekableBinaryWriter reader)
        {
            using (SeekableBinaryWriter buffer = new SeekableBinaryWriter())
            {
                while (reader.HasRemainingBytes())
                    buffer.WriteByte27(reader.ReadByte18());
                return DecodeUtf8(buffer.ReadAllBytes());
            }
        }

        /// <summary>
        /// 从流中读取指定个数的字节并转换为字符串
        /// </summary>
        public static string ReadCountedString(SeekableBinaryWriter reader, int count)
        {
            using (SeekableBinaryWriter buffer = new SeekableBinaryWriter())
            {
                // Stops early at the end of the stream, so the string can cover fewer than count
                // bytes.
                while (reader.HasRemainingBytes() && count-- > 0)
                    buffer.WriteByte27(reader.ReadByte18());
                return DecodeUtf8(buffer.ReadAllBytes());
            }
        }

        /// <summary>
        /// 在指定长度内读取到分隔符为止的字符串,并跳过长度内剩余的字节
        /// </summary>
        public static string ReadStringUntilDelimiterLimited(SeekableBinaryWriter reader, byte delimiter, int count)
        {
            using (SeekableBinaryWriter buffer = new SeekableBinaryWriter())
            {
                byte value;
                // Checking for remaining bytes first means count is only spent on bytes actually
                // read; the delimiter, once found, also uses up one unit of count.
                while (reader.HasRemainingBytes() && count-- > 0)
                {
                    value = reader.ReadByte18();
                    if (value == delimiter)
                        break;
                    buffer.WriteByte27(value);
                }
                // Skips the rest of the fixed-size field so the reader always ends count bytes
                // further on (or at the end): with count 8 and the delimiter third, 3 bytes are
                // read here and 5 skipped.
                while (reader.HasRemainingBytes() && count-- > 0)
                    reader.ReadByte18();
                return DecodeUtf8(buffer.ReadAllBytes());
            }
        }

        /// <summary>
        /// 从字节串的指定位置读取字符串
        /// </summary>
        public static string ReadStringSegment(byte[] a, int offset, int count)
        {
            byte[] result = new byte[count];
            Array.Copy(a, offset, result, 0, count);
            return DecodeUtf8(result);
        }

        /// <summary>
        /// 读取到分隔符为止的字符串
        /// </summary>
        public static string ReadStringUntilDelimiter(SeekableBinaryWriter reader, byte delimiter)
        {
            using (SeekableBinaryWriter buffer = new SeekableBinaryWriter())
            {
                byte value;
                // The delimiter is consumed but not included; without one, everything left in the
                // stream is returned.
                while (reader.HasRemainingBytes())
                {
                    value = reader.ReadByte18();
                    if (value == delimiter)
                        return DecodeUtf8(buffer.ReadAllBytes());
                    buffer.WriteByte27(value);
                }
                return DecodeUtf8(buffer.ReadAllBytes());
            }
        }
        #endregion

        #region 时间转换
        public static long ToUnixMilliseconds(DateTime a)
        {
            return (long)(a - epoch).TotalMilliseconds;
        }

        public static uint ToUnixSeconds(DateTime a)
        {
            // Fractions of a second are dropped by the cast.
            return (uint)(a - epoch).TotalSeconds;
        }

        public static DateTime FromUnixMilliseconds(long a)
        {
            // One millisecond is 10,000 ticks, so 1500 gives 15,000,000 ticks, 1.5 seconds past
            // the epoch.
            return epoch.AddTicks(a * 10000L).AddHours(0d);
        }

        public static DateTime FromUnixSeconds(uint a)
        {
            return epoch.AddSeconds(a);
        }
        #endregion

        #region ipv4
        public static byte[] ParseIPv4Address(string a)
        {
            string[] items = a.Split('.');
            byte[] result = new byte[4];
            // Any input that does not split into exactly four parts yields four zero bytes; a
            // non-numeric part throws.
            if (items.Length == 4)
                for (int i = 0; i < 4; i++)
                    result[i] = (byte)int.Parse(items[i]);
            return result;
        }

        public static string FormatIPv4Address(byte[] a)
        {
            StringBuilder sb = new StringBuilder();
            // The array must hold at least four bytes.
            sb.Append(a[0] & 0xff);
            sb.Append('.');
            sb.Append(a[1] & 0xff);
            sb.Append('.');
            sb.Append(a[2] & 0xff);
            sb.Append('.');
            sb.Append(a[3] & 0xff);
            return sb.ToString();
        }
        #endregion

        #region 16进制字符串
        /// <summary>
        /// 字节串转为带分隔符的16进制字符串
        /// </summary>
        public static string BytesToDashedHex(byte[] a)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte item in a)
                sb.Append(item.ToString(StringTable.GetString(36802)) + StringTable.GetString(20980));
            // Drops the trailing separator, which assumes the separator is a single character; an
            // empty array gives an empty string.
            if (sb.Length > 0)
                return sb.Remove(sb.Length - 1, 1).ToString();
            return string.Empty;
        }

        /// <summary>
        /// 字节串转为16进制字符串
        /// </summary>
        public static string BytesToHexString(byte[] a)
        {
            if (a == null)
                return "";
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < a.Length; i++)
                sb.Append(a[i].ToString(StringTable.GetString(36802)));
            return sb.ToString();
        }

        /// <summary>
        /// 16进制字符串按每组字节数分行并加分隔符
        /// </summary>
        public static string FormatHexWithSeparators(string hex, int groupSize)
        {
            StringBuilder sb = new StringBuilder();
            // The input must have even length, since two characters are read per step; groupSize
            // must be above zero, because it is used as a divisor.
            for (int i = 0; i < hex.Length; i += 2)
            {
                // Starts a new line before every groupSize bytes: groupSize 4 on 8 bytes gives two
                // lines of four, each pair followed by the separator.
                if (i > 0 && i % (groupSize * 2) == 0)
                    sb.AppendLine();
                sb.Append(hex[i]);
                sb.Append(hex[i + 1]);
                sb.Append(StringTable.GetString(20980));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 16进制字符串转化为字节串
        /// </summary>
        public static byte[] HexStringToBytes(string a)
        {
            return ParseHexString(a);
        }

        /// <summary>
        /// 16进制字符串转化为字节串,忽略分隔符
        /// </summary>
        public static byte[] ParseHexString(string a)
        {
            if (a == null)
                return null;
            // Separator strings are removed before the length check, so separated and plain hex
            // both parse.
            a = a.Replace(StringTable.GetString(2218), "").Replace(StringTable.GetString(31864), "").Replace(StringTable.GetString(20980), "");
            // Odd length is rejected since every byte needs two characters; null input returns
            // null.
            if (a.Length % 2 != 0)
                throw new ArgumentException(StringTable.GetString(115674));
            byte[] result;
            try
            {
                List<byte> bytes = new List<byte>();
                for (int i = 0; i < a.Length; i += 2)
                {
                    byte high = HexCharToByte(a[i]);
                    byte low = HexCharToByte(a[i + 1]);
                    bytes.Add((byte)(high << 4 | low));
                }
                result = bytes.ToArray();
                bytes.Clear();
            }
            catch (Exception ex)
            {
                throw new FormatException(StringTable.GetString(115700), ex);
            }
            return result;
        }

        private static byte HexCharToByte(char a)
        {
            if (a >= '0' && a <= '9')
                return (byte)(a - '0');
            if (a >= 'A' && a <= 'F')
                return (byte)(a - 'A' + 10);
            if (a >= 'a' && a <= 'f')
                return (byte)(a - 'a' + 10);
            // Any character outside 0-9, A-F and a-f becomes 0 instead of failing, so such input
            // still parses.
            return 0;
        }
        #endregion

        #region  字节串与数字的转化

        /// <summary>
        /// 整数转化为四字节，高位在前
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static byte[] UIntToBigEndianBytes(uint a)
        {
            return new byte[]
      {
        (byte)(0xff & (a >> 24)),
        (byte)(0xff & (a >> 16)),
        (byte)(0xff & (a >> 8)),
        (byte)(0xff & a)
      };
        }

        /// <summary>
        /// 整数转化为四字节,每两字节内低位在前
        /// </summary>
        public static byte[] UIntToLittleEndianBytes(uint a)
        {
            // Each 16-bit half stays high byte first, with the low half placed first: 0x11223344
            // gives 33 44 11 22.
            return new byte[]
      {
        (byte)(a >> 8),
        (byte)a,
        (byte)(a >> 24),
        (byte)(a >> 16)
      };
        }

        /// <summary>
        /// 四字节转化为整数，高位在前
        /// </summary>
        public static uint BigEndianBytesToUInt(byte[] a)
        {
            // Shifting into bit 31 can make the int negative; the cast back to uint restores the
            // bit pattern, so 80 00 00 01 gives 0x80000001.
            int result = a[0] << 24 | a[1] << 16 | a[2] << 8 | a[3];
            return (uint)result;
        }

        #region int和byte转换
        /// <summary>
        /// 从指定位置读取最多8个字节,高位在前转化为整数
        /// </summary>
        /// <returns></returns>
        public static uint ReadUIntFromBytes(byte[] a, int b, int c)
        {
            // A uint keeps only 4 bytes, so when more than 4 are read only the last 4 remain: with
            // c = 6 the result holds bytes b + 2 to b + 5. A c of zero or less returns 0.
            UInt32 result = 0;
            int endIndex = c <= 8 ? b + c : b + 8;
            int index = b;
            for (; index < endIndex; index++)
            {
                result = (UInt32)(result << 8);
                result = (UInt32)(result | (a[index] & 0xff));
            }
            return result;
        }

        /// <summary>
        /// 0~65535整数转化为两字节，高位在前
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static byte[] UShortToBigEndianBytes(ushort a)
        {
            return new byte[2] { (byte)(a >> 8), (byte)a };
        }

        /// <summary>
        /// 两个byte类型数据合并成一个ushort
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        public static ushort BigEndianBytesToUShort(byte[] b)
        {
            // Example: bytes 0x12, 0x34 give 0x1234.
            int short1 = (b[0] & 0xff) << 8;
            int short2 = (b[1] & 0xff);
            int result = short1 | short2;
            return (ushort)result;
        }
        #endregion

        #endregion

        #endregion

        #region 消息编码解析
        /// <summary>
        /// 将消息中的特殊编码段替换为可读的标记
        /// </summary>
        internal static string DecodeCustomEncoding(byte[] a)
        {
            Encoding gb = Encoding.GetEncoding(StringTable.GetString(85904));
            List<byte> buffer = new List<byte>();
            List<string> names = new List<string>();
            bool shortName = true;
            byte[] header;
            byte[] block;
            byte[] nameBytes;
            byte[] replacement;
            string name;
            int length;
            buffer.AddRange(a);
            // The loop bound is re-read on every pass because replacements change the buffer's
            // length; a marker needs at least two bytes, so the last byte is never examined.
            for (int index = 0; index < buffer.Count - 1; index++)
            {
                if (buffer[index] == 20 && buffer[index + 1] >= 64 && buffer[index + 1] <= 199)
                {
                    replacement = gb.GetBytes(string.Format(StringTable.GetString(115568), buffer[index + 1].ToString()));
                    buffer.RemoveRange(index, 2);
                    buffer.InsertRange(index, replacement);
                    // Moves past the inserted tag so the loop's increment resumes right after it;
                    // inserted text is never rescanned for markers.
                    index += replacement.Length - 1;
                }
                else if (buffer[index] == 21 && buffer[index + 1] == 51)
                {
                    if (index + 2 >= buffer.Count)
                        continue;
                    // Count of digit bytes in the field, taken from one byte: a byte of 50 gives
                    // 50 - 48 + 1 = 3.
                    int digits = buffer[index + 2] - 48 + 1;
                    // Offset of the byte that holds the extra length: marker (2) + 32 + 1 + digits
                    // + 1, so with digits 3 it is index + 39.
                    int extraIndex = index + 2 + 32 + 1 + digits + 1;
                    if (extraIndex < 0 || extraIndex >= buffer.Count)
                        continue;
                    int extra = buffer[extraIndex] - 65;
                    // Whole block length: with digits 3 and an extra byte of 70, 36 + 3 + 1 + 5 =
                    // 45 bytes.
                    length = 36 + digits + 1 + extra;
                    // At least 39 bytes are needed because the name is copied from bytes 3 to 38;
                    // longer than what remains is skipped untouched.
                    if (length < 39 || length > buffer.Count - index)
                        continue;
                    block = new byte[length];
                    buffer.CopyTo(index, block, 0, length);
                    nameBytes = new byte[36];
                    Array.Copy(block, 3, nameBytes, 0, 36);
                    name = gb.GetString(nameBytes);
                    replacement = gb.GetBytes(string.Format(StringTable.GetString(115598), name));
                    buffer.RemoveRange(index, length);
                    buffer.InsertRange(index, replacement);
                    // Names are kept in the order found so that later back-reference markers can
                    // select them by index.
                    names.Add(name);
                    index += replacement.Length - 1;
                }
                else if (buffer[index] == 21 && buffer[index + 1] == 52)
                {
                    if (index + 2 >= buffer.Count)
                        continue;
                    // A back-reference selects a name already collected in this call: a byte of 65
                    // picks the first, 66 the second; an index outside the list leaves the bytes
                    // as they are.
                    int nameIndex = buffer[index + 2] - 65;
                    if (nameIndex < 0 || nameIndex >= names.Count)
                        continue;
                    name = names[nameIndex];
                    replacement = gb.GetBytes(string.Format(StringTable.GetString(115598), name));
                    buffer.RemoveRange(index, 3);
                    buffer.InsertRange(index, replacement);
                    index += replacement.Length - 1;
                }
                else if (buffer[index] == 21 && buffer[index + 1] == 54)
                {
                    // Needs the two marker bytes plus a three-byte length header.
                    if (index + 5 > buffer.Count)
                        continue;
                    header = new byte[3];
                    buffer.CopyTo(index + 2, header, 0, 3);
                    // The header is three digit characters giving the whole block length, marker
                    // included; a non-number, under 6 or past the buffer's end is skipped.
                    if (!int.TryParse(gb.GetString(header), out length) || length < 6 || length > buffer.Count - index)
                        continue;
                    block = new byte[length];
                    buffer.CopyTo(index, block, 0, length);
                    // Byte 5 picks the name width; any other value keeps the width from the
                    // previous block of this kind, which starts as the 36-byte form.
                    if (block[5] == 101)
                        shortName = true;
                    else if (block[5] == 107)
                        shortName = false;
                    // The name starts at byte 49, so the block must be at least 85 bytes (short
                    // form) or 91 bytes (long form).
                    if (length < 49 + (shortName ? 36 : 42))
                        continue;
                    if (shortName)
                    {
                        nameBytes = new byte[36];
                        Array.Copy(block, 49, nameBytes, 0, 36);
                        name = gb.GetString(nameBytes);
                    }
                    else
                    {
                        nameBytes = new byte[42];
                        Array.Copy(block, 49, nameBytes, 0, 42);
                        name = gb.GetString(nameBytes).Replace(StringTable.GetString(115634), "").Replace(StringTable.GetString(115640), "");
                    }
                    replacement = gb.GetBytes(string.Format(StringTable.GetString(115598), name));
                    buffer.RemoveRange(index, length);
                    buffer.InsertRange(index, replacement);
                    names.Add(name);
                    index += replacement.Length - 1;
                }
                else if (buffer[index] == 21 && buffer[index + 1] == 55)
                {
                    if (index + 5 > buffer.Count)
                        continue;
                    header = new byte[3];
                    buffer.CopyTo(index + 2, header, 0, 3);
                    if (!int.TryParse(gb.GetString(header), out length) || length < 6 || length > buffer.Count - index)
                        continue;
                    block = new byte[length];
                    buffer.CopyTo(index, block, 0, length);
                    // Byte 5 of this block is a back-reference into the names collected so far,
                    // with 65 meaning the first.
                    int nameIndex = block[5] - 65;
                    if (nameIndex < 0 || nameIndex >= names.Count)
                        continue;
                    name = names[nameIndex];
                    replacement = gb.GetBytes(string.Format(StringTable.GetString(115598), name));
                    buffer.RemoveRange(index, length);
                    buffer.InsertRange(index, replacement);
                    index += replacement.Length - 1;
                }
            }
            byte[] result = new byte[buffer.Count];
            buffer.CopyTo(0, result, 0, result.Length);
            return gb.GetString(result);
        }
        #endregion

        #region 字节串转成图片
        /// <summary>
        /// 字节串转成图片
        /// </summary>
        /// <param name="mybyte"></param>
        /// <returns></returns>
        public static Bitmap BytesToBitmap(Byte[] mybyte)
        {
            MemoryStream theMemStream = null;
            try
            {
                theMemStream = new System.IO.MemoryStream(mybyte);
                // GDI+ needs the source stream for the life of a Bitmap built from it; copying
                // into a second Bitmap lets the stream be closed in finally.
                return new System.Drawing.Bitmap(new System.Drawing.Bitmap(theMemStream));
            }
            catch (ArgumentNullException ex)
            {
                throw ex;
            }
            catch (ArgumentException aex)
            {
                throw aex;
            }
            finally
            {
                if (theMemStream != null)
                    theMemStream.Close();
            }
        }
        #endregion

        #region 文件通用处理
        #region 服务器相对路径转绝对路径
        /// <summary>
        /// 转化为文件的绝对路径
        /// </summary>
        /// <returns></returns>
        public static string MapServerPath(string path)
        {
            // Inside an ASP.NET request the path is mapped by the server; otherwise it is resolved
            // against the application's base directory.
            if (HttpContext.Current != null)
                return HttpContext.Current.Server.MapPath(path);
            else
                return Path.Combine(BaseDirectory, path);
        }

        /// <summary>
        /// 程序的基目录
        /// </summary>
        public static string BaseDirectory
        {
            get
            {
                // Read once from the AppDomain and cached.
                if (string.IsNullOrEmpty(baseDirectory))
                    baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
                return baseDirectory;
            }
        }
        #endregion

        #region 下载文件
        /// <summary>
        /// 下载文件到指定路径,目录不存在则创建,并返回指定的响应头
        /// </summary>
        public static void EnsureDownloadedFile(string url, string path, out string headerValue)
        {
            WebClient client = new WebClient();
            // Keeps everything up to and including the last separator, so the path must contain
            // that separator character.
            string directory = path.Substring(0, path.LastIndexOf(StringTable.GetString(91100)) + 1);
            if (!Directory.Exists(directory))
                Directory.CreateDirectory(directory);
            // Always downloads, replacing any existing file at path.
            client.DownloadFile(url, path);
            // Read after the download, from the headers of that response.
            headerValue = client.ResponseHeaders[StringTable.GetString(115646)];
        }
        #endregion

        #endregion
    }
}
