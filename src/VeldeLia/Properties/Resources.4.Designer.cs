// Stands in for the lost part of the resource class: its resource manager and culture, and the accessors
// src calls that no surviving part declares. No resource file survives, so the manager hands out blanks.
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace VeldeLia.Properties
{
    internal partial class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new PlaceholderResourceManager();
                }
                return resourceMan;
            }
        }

        internal static Bitmap LoadBitmap159616() { return (Bitmap)ResourceManager.GetObject(Resources3.StringTable.GetString(159616), resourceCulture); }
        internal static Bitmap LoadBitmap159640() { return (Bitmap)ResourceManager.GetObject(Resources3.StringTable.GetString(159640), resourceCulture); }
        internal static Bitmap LoadBitmap160214() { return (Bitmap)ResourceManager.GetObject(Resources3.StringTable.GetString(160214), resourceCulture); }
        internal static Bitmap LoadBitmap160250() { return (Bitmap)ResourceManager.GetObject(Resources3.StringTable.GetString(160250), resourceCulture); }
        internal static Bitmap LoadBitmap160274() { return (Bitmap)ResourceManager.GetObject(Resources3.StringTable.GetString(160274), resourceCulture); }
        internal static Bitmap LoadBitmap160304() { return (Bitmap)ResourceManager.GetObject(Resources3.StringTable.GetString(160304), resourceCulture); }
        internal static Bitmap LoadBitmap160414() { return (Bitmap)ResourceManager.GetObject(Resources3.StringTable.GetString(160414), resourceCulture); }
        internal static Bitmap LoadBitmap160494() { return (Bitmap)ResourceManager.GetObject(Resources3.StringTable.GetString(160494), resourceCulture); }
        internal static Bitmap LoadBitmap160624() { return (Bitmap)ResourceManager.GetObject(Resources3.StringTable.GetString(160624), resourceCulture); }
        internal static Bitmap LoadBitmap160648() { return (Bitmap)ResourceManager.GetObject(Resources3.StringTable.GetString(160648), resourceCulture); }
        internal static Bitmap LoadBitmap160682() { return (Bitmap)ResourceManager.GetObject(Resources3.StringTable.GetString(160682), resourceCulture); }
        internal static Bitmap LoadBitmap160704() { return (Bitmap)ResourceManager.GetObject(Resources3.StringTable.GetString(160704), resourceCulture); }
        internal static Bitmap LoadBitmap160736() { return (Bitmap)ResourceManager.GetObject(Resources3.StringTable.GetString(160736), resourceCulture); }
        internal static Bitmap LoadBitmap160758() { return (Bitmap)ResourceManager.GetObject(Resources3.StringTable.GetString(160758), resourceCulture); }

        // The lost part's names of its own; no key of theirs survives, so each looks itself up by its name.
        internal static Bitmap Bitmap11 { get { return (Bitmap)ResourceManager.GetObject(nameof(Bitmap11), resourceCulture); } }
        internal static Bitmap Bitmap16 { get { return (Bitmap)ResourceManager.GetObject(nameof(Bitmap16), resourceCulture); } }
        internal static Bitmap Bitmap24 { get { return (Bitmap)ResourceManager.GetObject(nameof(Bitmap24), resourceCulture); } }
        internal static Bitmap Bitmap25 { get { return (Bitmap)ResourceManager.GetObject(nameof(Bitmap25), resourceCulture); } }
        internal static Bitmap Bitmap27 { get { return (Bitmap)ResourceManager.GetObject(nameof(Bitmap27), resourceCulture); } }
        internal static Bitmap Bitmap29 { get { return (Bitmap)ResourceManager.GetObject(nameof(Bitmap29), resourceCulture); } }
        internal static Bitmap Bitmap30 { get { return (Bitmap)ResourceManager.GetObject(nameof(Bitmap30), resourceCulture); } }
        internal static Bitmap Bitmap42 { get { return (Bitmap)ResourceManager.GetObject(nameof(Bitmap42), resourceCulture); } }
        internal static Bitmap Bitmap45 { get { return (Bitmap)ResourceManager.GetObject(nameof(Bitmap45), resourceCulture); } }
        internal static Bitmap Bitmap46 { get { return (Bitmap)ResourceManager.GetObject(nameof(Bitmap46), resourceCulture); } }
        internal static Bitmap Bitmap47 { get { return (Bitmap)ResourceManager.GetObject(nameof(Bitmap47), resourceCulture); } }

        // The male "member" picture: the callers pair it with LoadBitmap29 (female) as they pair the
        // neighbouring accessors of Resources.Designer__Can_be_Edited_.cs, which puts it at LoadBitmap282.
        internal static Bitmap LoadMemberBitmap() { return LoadBitmap282(); }

        // Every picture reads as a blank 16x16 bitmap (callers draw them with Graphics.DrawImage, which
        // refuses null), the text entry (LoadString, parsed as JSON) as empty text, and the one icon entry
        // (LoadIcon) as null, which its caller (the application icon) accepts.
        private sealed class PlaceholderResourceManager : ResourceManager
        {
            public override object GetObject(string name, CultureInfo culture)
            {
                return name == Resources3.StringTable.GetString(159478) ? null : new Bitmap(16, 16);
            }

            public override string GetString(string name, CultureInfo culture)
            {
                return string.Empty;
            }
        }
    }
}
