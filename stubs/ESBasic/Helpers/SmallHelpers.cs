// Stand-in for the ESBasic library: small helpers (type names, Windows UI, strings, binary serialization).
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;

namespace ESBasic.Helpers
{
    public static class TypeHelper
    {
        /// <summary>The type's name without namespace; generic arguments spelled out, e.g. "List<Int32>".</summary>
        public static string GetClassSimpleName(Type t)
        {
            if (!t.IsGenericType) return t.Name;
            string name = t.Name;
            int tick = name.IndexOf('`');
            if (tick >= 0) name = name.Substring(0, tick);
            StringBuilder sb = new StringBuilder(name).Append('<');
            Type[] args = t.GetGenericArguments();
            for (int i = 0; i < args.Length; i++)
            {
                if (i > 0) sb.Append(',');
                sb.Append(GetClassSimpleName(args[i]));
            }
            return sb.Append('>').ToString();
        }
    }

    public static class WindowsHelper
    {
        public static void DoWindowsEvents()
        {
            Application.DoEvents();
        }

        /// <summary>Asks a yes/no question; true for yes.</summary>
        public static bool ShowQuery(string query)
        {
            return MessageBox.Show(query, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }

    public static class StringHelper
    {
        public const string EMPTY = "";
    }

    public static class SerializeHelper
    {
        public static byte[] SerializeObject(object obj)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, obj);
                return ms.ToArray();
            }
        }

        public static object DeserializeBytes(byte[] buff, int index, int count)
        {
            using (MemoryStream ms = new MemoryStream(buff, index, count))
            {
                return new BinaryFormatter().Deserialize(ms);
            }
        }
    }
}
