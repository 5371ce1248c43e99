namespace VeldeLia.Properties {
    internal partial class Resources {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap155082() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(155082), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap155124() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(155124), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap155158() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(155158), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap155192() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(155192), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap155242() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(155242), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap155286() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(155286), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap155330() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(155330), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap155346() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(155346), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap155362() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(155362), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap155390() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(155390), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap155450() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(155450), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap155478() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(155478), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap155490() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(155490), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap155504() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(155504), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap155530() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(155530), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap155568() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(155568), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap155606() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(155606), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap155632() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(155632), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap155670() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(155670), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap155708() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(155708), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap155736() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(155736), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap155776() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(155776), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap155816() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(155816), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap155826() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(155826), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap155844() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(155844), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap155856() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(155856), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap155868() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(155868), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap155884() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(155884), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap155902() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(155902), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap155914() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(155914), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap155948() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(155948), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap155960() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(155960), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap155974() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(155974), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap156002() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(156002), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap156030() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(156030), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap156058() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(156058), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap156086() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(156086), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap156114() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(156114), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap156142() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(156142), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap156164() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(156164), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap156186() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(156186), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap156198() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(156198), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap156222() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(156222), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap156248() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(156248), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap156282() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(156282), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap156322() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(156322), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap156356() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(156356), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap156378() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(156378), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap156392() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(156392), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap156414() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(156414), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap156426() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(156426), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap156440() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(156440), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap156462() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(156462), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::System.Drawing.Bitmap LoadBitmap156478() {
            object obj = GetResourceObject(GetResourceManager(), global::Resources3.StringTable.GetString(156478), resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
}
