using Resources3;
using SOLTADEX;

namespace App.Devices
{
    internal static class DeviceNames
    {
        public static string FormatDeviceName(object name, MultimediaDeviceType type)
        {
            // The type is passed as its integer value, not its enum name.
            string result = string.Format(StringTable.GetString(186740), name, (object)(int)type);
            return result;
        }
        public static string GetDeviceId(object name)
        {
            string text = (string)name;
            // Keeps everything before the last '#', so "cam#a#2" gives "cam#a". A name without '#'
            // makes Substring throw.
            int index = text.LastIndexOf('#');
            return text.Substring(0, index);
        }
    }
}
