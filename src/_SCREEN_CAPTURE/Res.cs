// Stands in for the screenshot tool's lost string resources (Res.resx); no entries survive, so each
// string reads as null from an empty set.
using System.Resources;

namespace _SCREEN_CAPTURE
{
    internal static class Res
    {
        private static readonly ResourceManager manager = new ResourceManager("_SCREEN_CAPTURE.Res", typeof(Res).Assembly);

        private static string Get(string name)
        {
            try
            {
                return manager.GetString(name);
            }
            catch (MissingManifestResourceException)
            {
                return null;
            }
        }

        internal static string png_failed { get { return Get("png_failed"); } }
        internal static string max_tip { get { return Get("max_tip"); } }
        internal static string btn_show { get { return Get("btn_show"); } }
        internal static string msg_help { get { return Get("msg_help"); } }
        internal static string png_filter { get { return Get("png_filter"); } }
        internal static string save_filter { get { return Get("save_filter"); } }
    }
}
