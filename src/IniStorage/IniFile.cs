using System;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;
using System.Collections.Specialized;

namespace IniStorage
{
    /// <summary>
    /// Each value is a code page number passed to Encoding.GetEncoding, and 0 selects the system
    /// default code page.
    /// </summary>
    enum textEncoding
    {
        //显示转换后的编码
        GB2312 = 936,
        JIS = 2096,
        System = 0,
    }

    /// <summary>
    /// INI文件的基本操作类
    /// </summary>
    class IniFile
    {
        private string filePath;

        /// <summary>
        /// No CharSet is given, so the ANSI entry points are bound and strings are marshalled in
        /// the system code page.
        /// </summary>
        [DllImport("kernel32")]
        private static extern bool WritePrivateProfileString(string section, string key, string value, string FilePath);

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string DefaultValue, byte[] Value, int Size, string FilePath);

        /// <summary>
        /// INI类的构造
        /// </summary>
        /// <param name="INIPath">INI文件路径,传入该文件的绝对路径.初始化Ini文件将开放该文件以操作.</param>
        public IniFile(string INIPath)
        {
            this.filePath = INIPath;

            this.fileInfo = new FileInfo(INIPath);
            // These details are a snapshot taken at construction and are not refreshed by later
            // writes. If the file does not exist yet, the creation times and attributes keep their
            // default values.
            if (this.fileInfo.Exists)
            {
                this.creationTime = this.fileInfo.CreationTime;
                this.creationTimeUtc = this.fileInfo.CreationTimeUtc;
                this.fileAttributes = this.fileInfo.Attributes;
            }
            this.directoryInfo = this.fileInfo.Directory;
            this.directoryName = this.fileInfo.DirectoryName;
            this.lastAccessTime = this.fileInfo.LastAccessTime;
        }

        /// <summary>
        /// 写INI文件.
        /// </summary>
        /// <param name="Section">写入的节点</param>
        /// <param name="Key">写入的项</param>
        /// <param name="Value">写入项的值</param>
        public void WriteValue(string Section, string Key, string Value)
        {
            try
            {
                // A failed write is thrown and then caught just below. The caller never sees it,
                // and only a stack trace goes to the console.
                if (!WritePrivateProfileString(Section, Key, Value, this.filePath))
                {
                    throw new ApplicationException(Resources3.StringTable.GetString(34874));
                }
            }
            catch (Exception exception1)
            {
                Console.WriteLine(exception1.StackTrace);
            }
        }

        /// <summary>
        /// 读取INI文件.
        /// </summary>
        /// <param name="Section">读取的节点</param>
        /// <param name="Key">读取的项</param>
        /// <param name="def">如果读取不到，返回的默认值</param>
        /// <returns>读出的String</returns>
        public string ReadValue(string Section, string Key, string def)
        {
            int num1;
            string text1;
            try
            {
                byte[] buffer1 = new byte[0xffff];
                // A missing key yields def here, because def is the default passed to the API.
                // def also comes back when this block throws. The size passed
                // is GetUpperBound(0), so 65535 bytes allocated gives 65534.
                num1 = GetPrivateProfileString(Section, Key, def, buffer1, buffer1.GetUpperBound(0), this.filePath);
                // The whole buffer is decoded with code page 936, not just the num1 bytes.
                // Trailing nulls are then cut by Substring and TrimEnd.
                text1 = Encoding.GetEncoding((int)textEncoding.GB2312).GetString(buffer1);
                text1 = text1.Substring(0, num1);
                return text1.TrimEnd(new char[] { '\0' });
            }
            catch (Exception)
            {
                return def;
            }
        }

        /// <summary>
        /// 读取INI文件.
        /// </summary>
        /// <param name="Section">读取的节点</param>
        /// <param name="Key">读取的项</param>
        /// <param name="def">如果读取不到，返回的默认值</param>
        /// <returns>读出的Int</returns>
        public int ReadInt(string Section, string Key, int def)
        {
            string text1 = this.ReadValue(Section, Key, Convert.ToString(def));
            try
            {
                // A missing key reads back as the text of def, so the caller gets def. Text that
                // does not parse makes Convert.ToInt32 throw, which also gives def. For example,
                // ReadInt("A", "X", 5) returns 5 when X is absent.
                return Convert.ToInt32(text1);
            }
            catch (Exception)
            {
                return def;
            }
        }

        /// <summary>
        /// 写整型信息.
        /// </summary>
        /// <param name="Section">写入的节点</param>
        /// <param name="Key">写入的项</param>
        /// <param name="Value">写入项的值</param>
        public void WriteInt(string Section, string Key, int Value)
        {
            this.WriteValue(Section, Key, Value.ToString());
        }

        /// <summary>
        /// 读取INI文件.
        /// </summary>
        /// <param name="Section">读取的节点</param>
        /// <param name="Key">读取的项</param>
        /// <param name="def">如果读取不到，返回的默认值</param>
        /// <returns>读出的Int(double)</returns>
        public double ReadDouble(string Section, string Key, double def)
        {
            string text1 = this.ReadValue(Section, Key, Convert.ToString(def));
            try
            {
                return Convert.ToDouble(text1);
            }
            catch (Exception)
            {
                return def;
            }
        }

        /// <summary>
        /// 写浮点型信息.
        /// </summary>
        /// <param name="Section">写入的节点</param>
        /// <param name="Key">写入的项</param>
        /// <param name="Value">写入项的值</param>
        public void WriteDouble(string Section, string Key, double Value)
        {
            // ToString uses the current culture, and ReadDouble parses with it too. A value
            // written as "1,5" under one culture may not read back as 1.5 under another.
            this.WriteValue(Section, Key, Value.ToString());
        }

        /// <summary>
        /// 读取INI文件.
        /// </summary>
        /// <param name="Section">读取的节点</param>
        /// <param name="Key">读取的项</param>
        /// <param name="def">如果读取不到，返回的默认值</param>
        /// <returns>读出的bool</returns>
        public bool ReadBool(string Section, string Key, bool def)
        {
            try
            {
                // Only "True" or "False" (any case) parse. Anything else, including an empty
                // value, returns def.
                return Convert.ToBoolean(this.ReadValue(Section, Key, Convert.ToString(def)));
            }
            catch (Exception)
            {
                return def;
            }
        }

        /// <summary>
        /// 写布尔值信息.
        /// </summary>
        /// <param name="Section">写入的节点</param>
        /// <param name="Key">写入的项</param>
        /// <param name="Value">写入项的值</param>
        public void WriteBool(string Section, string Key, bool Value)
        {
            this.WriteValue(Section, Key, Convert.ToString(Value));
        }

        /// <summary>
        /// 在文件中读取一个段
        /// </summary>
        /// <param name="Section">节点名称</param>
        /// <param name="strs">返回的字符集合</param>
        public void GetSectionNames(string Section, StringCollection strs)
        {
            byte[] buf1;
            int num1;
            buf1 = new byte[0x4000];
            // A null key asks for every key name in Section. The names come back null-separated,
            // ending with an extra null, within 16384 bytes.
            num1 = GetPrivateProfileString(Section, null, null, buf1, 0x4000, this.filePath);
            byte[] buffer2 = buf1;
            SplitBuffer(buffer2, num1, strs);
        }

        /// <summary>
        /// Splits the null-separated list into strs, replacing what strs held before. Empty runs,
        /// such as the final double null, add nothing.
        /// </summary>
        private void SplitBuffer(byte[] buf, int size, StringCollection strs)
        {
            strs.Clear();
            int lower1 = 0;
            int upper1 = 0;
            string text1;
            for (upper1 = 0; upper1 < size; upper1++)
            {
                switch (buf[upper1])
                {
                    case 0:
                        if (upper1 - lower1 > 0)
                        {
                            // Names are decoded with code page 0, the system default, unlike
                            // ReadValue, which uses 936.
                            text1 = Encoding.GetEncoding(0).GetString(buf, lower1, upper1 - lower1);
                            strs.Add(text1.TrimEnd(new char[] { '\0' }));
                        }
                        lower1 = upper1 + 1;
                        break;
                }
            }
        }

        public void ResetList(StringCollection strs)
        {
        }

        /// <summary>
        /// 在文件中读取一个段的KEY，VALUE数据保存到NameValueCollection
        /// </summary>
        /// <param name="Section">节点名称</param>
        /// <param name="nLines">返回的NameValueCollection集合</param>
        public void GetSectionValues(string Section, NameValueCollection nLines)
        {
            StringCollection collection;
            collection = new StringCollection();
            // nLines is emptied first. Each key then costs one more read of the file.
            nLines.Clear();
            this.GetSectionNames(Section, collection);
            foreach (string text1 in collection)
            {
                nLines.Add(text1, this.ReadValue(Section, text1, ""));
            }
        }

        /// <summary>
        /// 在文件中删除一个段.
        /// </summary>
        /// <param name="Section">节点名称</param>
        public void ClearSection(string Section)
        {
            // A null key removes the whole section. Unlike WriteValue, a failure here reaches the
            // caller.
            if (!WritePrivateProfileString(Section, null, null, this.filePath))
            {
                throw new ApplicationException(Resources3.StringTable.GetString(34894));
            }
        }

        /// <summary>
        /// 在文件中删除一个键
        /// </summary>
        /// <param name="Section">节点名称</param>
        /// <param name="Key">键名称</param>
        public void DeleteKey(string Section, string Key)
        {
            // A null value removes the key. The result is ignored, so a failure passes silently.
            WritePrivateProfileString(Section, Key, null, this.filePath);
        }

        /// <summary>
        /// 将缓存内容写入INI文件
        /// </summary>
        public void FlushCache()
        {
            // All-null arguments make Windows flush its cached copy of the file to disk.
            WritePrivateProfileString(null, null, null, this.filePath);
        }

        /// <summary>
        /// 查看集合中是否含有某项目
        /// </summary>
        /// <param name="Section">节点名称</param>
        /// <param name="Key">键名称</param>
        public bool SectionExists(string Section, string Key)
        {
            // Despite its name, this checks whether Key is a key in Section. IndexOf compares with
            // exact case.
            StringCollection collection = new StringCollection();
            this.GetSectionNames(Section, collection);
            return collection.IndexOf(Key) > -1;
        }

        // Properties
        public string FilePath
        {
            get
            {
                return this.filePath;
            }
        }

        public string DirectoryName
        {
            get
            {
                return this.directoryName;
            }
        }

        public DateTime CreationTime
        {
            get
            {
                return this.creationTime;
            }
        }

        public DateTime CreationTimeUtc
        {
            get
            {
                return this.creationTimeUtc;
            }
        }

        public DateTime LastAccessTime
        {
            get
            {
                return this.lastAccessTime;
            }
        }

        public FileAttributes Attributes
        {
            get
            {
                return this.fileAttributes;
            }
        }

        public DirectoryInfo Directory
        {
            get
            {
                return this.directoryInfo;
            }
        }

        public FileInfo File
        {
            get
            {
                return this.fileInfo;
            }
        }

        // Fields
        private string directoryName;
        private DateTime creationTime;
        private DateTime creationTimeUtc;
        private DateTime lastAccessTime;
        private FileAttributes fileAttributes;
        private DirectoryInfo directoryInfo;
        private FileInfo fileInfo;
    }
}
