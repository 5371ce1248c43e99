namespace VeldeLia.Properties {
    internal partial class Resources {
        
        internal static global::System.Drawing.Bitmap GetBitmap160840() {
            object obj = ResourceManager.GetObject(Resources3.StringTable.GetString(160840), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetBitmap160866() {
            object obj = ResourceManager.GetObject(Resources3.StringTable.GetString(160866), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetBitmap160880() {
            object obj = ResourceManager.GetObject(Resources3.StringTable.GetString(160880), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetBitmap160894() {
            object obj = ResourceManager.GetObject(Resources3.StringTable.GetString(160894), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetBitmap160908() {
            object obj = ResourceManager.GetObject(Resources3.StringTable.GetString(160908), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetBitmap160922() {
            object obj = ResourceManager.GetObject(Resources3.StringTable.GetString(160922), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetBitmap160936() {
            object obj = ResourceManager.GetObject(Resources3.StringTable.GetString(160936), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetBitmap160950() {
            object obj = ResourceManager.GetObject(Resources3.StringTable.GetString(160950), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetBitmap160966() {
            object obj = ResourceManager.GetObject(Resources3.StringTable.GetString(160966), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetBitmap160996() {
            object obj = ResourceManager.GetObject(Resources3.StringTable.GetString(160996), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetBitmap161034() {
            object obj = ResourceManager.GetObject(Resources3.StringTable.GetString(161034), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetBitmap161058() {
            object obj = ResourceManager.GetObject(Resources3.StringTable.GetString(161058), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetBitmap161072() {
            object obj = ResourceManager.GetObject(Resources3.StringTable.GetString(161072), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetBitmap161086() {
            object obj = ResourceManager.GetObject(Resources3.StringTable.GetString(161086), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetBitmap161112() {
            object obj = ResourceManager.GetObject(Resources3.StringTable.GetString(161112), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetBitmap161138() {
            object obj = ResourceManager.GetObject(Resources3.StringTable.GetString(161138), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetBitmap161162() {
            object obj = ResourceManager.GetObject(Resources3.StringTable.GetString(161162), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetBitmap161194() {
            object obj = ResourceManager.GetObject(Resources3.StringTable.GetString(161194), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetBitmap161216() {
            object obj = ResourceManager.GetObject(Resources3.StringTable.GetString(161216), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetBitmap161240() {
            object obj = ResourceManager.GetObject(Resources3.StringTable.GetString(161240), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GetBitmap161272() {
            object obj = ResourceManager.GetObject(Resources3.StringTable.GetString(161272), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static object GetResourceManager() {
            return ResourceManager;
        }
        
        internal static object GetResourceObject(object manager, object name, object culture) {
            return ((global::System.Resources.ResourceManager)(manager)).GetObject((string)(name), (global::System.Globalization.CultureInfo)(culture));
        }
        
        internal static object GetResourceString(object manager, object name, object culture) {
            return ((global::System.Resources.ResourceManager)(manager)).GetString((string)(name), (global::System.Globalization.CultureInfo)(culture));
        }
    }
}
