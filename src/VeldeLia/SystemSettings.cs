// The client's local settings: one instance, kept as XML (one element per property) in a file in the
// per-user settings folder under the application-data folder; folder and file names are our own.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Xml;

namespace VeldeLia
{
    public class SystemSettings
    {
        private const string FileName = "SystemSettings.xml";
        private static SystemSettings singleton;

        public static string SystemSettingsDir
        {
            get
            {
                string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ClientSettings") + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        public static SystemSettings Singleton
        {
            get
            {
                if (singleton == null)
                {
                    singleton = Load(Path.Combine(SystemSettingsDir, FileName));
                }
                return singleton;
            }
        }

        public bool AutoLogin { get; set; }
        public bool AutoRun { get; set; }
        public string LastLoginUserID { get; set; }
        public bool RememberPwd { get; set; }
        public string LastLoginPwdMD5 { get; set; }
        public LoginType LoginType { get; set; }
        public bool IsRemberLoginType { get; set; }
        public bool ExitWhenCloseMainForm { get; set; }
        public bool PlayAudio4Message { get; set; } = true;
        public bool PlayAudio4CallTask { get; set; } = true;
        public bool LoadLastWordsWhenChatFormOpened { get; set; }
        public bool ChatFormTopMost { get; set; }
        public Size ChatFormSize { get; set; }
        public Font Font { get; set; }
        public Color FontColor { get; set; } = Color.Black;
        public int WebcamIndex { get; set; }
        public int MicrophoneIndex { get; set; }
        public bool ZHengPing { get; set; }
        public string ZFanKuanInfo { get; set; }
        public string LastDownloadFile { get; set; }
        public Version LastCheckVersion { get; set; } = new Version(0, 0);

        public void Save()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("SystemSettings");
            doc.AppendChild(root);
            foreach (PropertyInfo p in typeof(SystemSettings).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                object value = p.GetValue(this, null);
                if (value != null)
                {
                    root.AppendChild(doc.CreateElement(p.Name)).InnerText = value is Version ? value.ToString() : TypeDescriptor.GetConverter(p.PropertyType).ConvertToInvariantString(value);
                }
            }
            doc.Save(Path.Combine(SystemSettingsDir, FileName));
        }

        // A missing or unreadable file gives the defaults; an unreadable entry keeps its default.
        private static SystemSettings Load(string path)
        {
            SystemSettings settings = new SystemSettings();
            if (!File.Exists(path))
            {
                return settings;
            }
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(path);
            }
            catch (XmlException)
            {
                return settings;
            }
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                PropertyInfo p = typeof(SystemSettings).GetProperty(node.Name);
                if (p == null)
                {
                    continue;
                }
                try
                {
                    p.SetValue(settings, p.PropertyType == typeof(Version) ? new Version(node.InnerText) : TypeDescriptor.GetConverter(p.PropertyType).ConvertFromInvariantString(node.InnerText), null);
                }
                catch (Exception)
                {
                }
            }
            return settings;
        }
    }
}
