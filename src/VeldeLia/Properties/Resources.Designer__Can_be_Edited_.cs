namespace VeldeLia.Properties {
    
    
    /// <summary>
    ///   用于查找本地化字符串等的强类型资源类。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class Resources {
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap012() {
            // The resource key is not written here. It is whatever
            // Resources3.StringTable.GetString returns for 158082, so changing the number makes
            // this loader read a different entry while its name stays the same. Every loader below
            // has this same shape, each with its own number.
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(158082), resourceCulture);
            // This is a direct cast. If the lookup yields null, the method returns null without an
            // error. If the entry holds any type other than Bitmap, this line throws
            // InvalidCastException. Callers of every bitmap loader here face the same two
            // outcomes.
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap02() {
            // Loaders are told apart only by the number passed to GetString. The numbers in this
            // class are all distinct and rise from one method to the next. Two loaders given the
            // same number would read whatever entry that number yields, so a new loader needs a
            // number of its own.
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(158124), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap03() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(158160), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap04() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(158180), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap05() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(158206), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似  的本地化字符串。
        /// </summary>
        internal static string LoadString() {
            // This loader reads through GetResourceString, where the others use GetResourceObject.
            // The (string) cast returns null when the lookup yields null and throws
            // InvalidCastException for a non-string value.
            return ((string)(GetResourceString(GetResourceManager(), Resources3.StringTable.GetString(158226), resourceCulture)));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap07() {
            // Arguments are evaluated left to right. The manager is fetched first, then the key,
            // and resourceCulture is read last, at the moment of each call. A change to that field
            // therefore affects the next lookup from any loader, with no restart of this class.
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(158246), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap08() {
            // Each call performs a fresh lookup. No loader stores its result, so repeated calls
            // repeat the work, and any reuse has to happen in the caller.
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(158260), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap09() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(158302), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap102() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(158354), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap11() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(158400), resourceCulture);
            // The Bitmap is handed back and no reference is kept here. Its lifetime, including
            // disposal, belongs to whoever called the loader.
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap12() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(158412), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap132() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(158434), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap142() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(158456), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap152() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(158490), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap162() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(158524), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap172() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(158558), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap182() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(158592), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap192() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(158622), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap20() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(158652), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap21() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(158674), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap222() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(158706), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap232() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(158738), resourceCulture);
            // The method names do not follow the order of the numbers they pass. LoadBitmap232
            // uses the number after LoadBitmap222's, and the digits in a name say nothing about
            // the key it reads.
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap24() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(158766), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap25() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(158806), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap262() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(158846), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap27() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(158882), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap282() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(158918), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap29() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(158948), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap30() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(158978), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap31() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(159000), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap322() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(159040), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap33() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(159074), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap34() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(159098), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap352() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(159120), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap362() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(159132), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap372() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(159144), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap382() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(159160), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap392() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(159172), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap402() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(159196), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap41() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(159220), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap422() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(159248), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap432() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(159266), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap44() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(159286), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap45() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(159304), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap46() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(159342), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap47() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(159362), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap482() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(159390), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap49() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(159410), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap50() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(159444), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap51() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(159464), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Icon 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Icon LoadIcon() {
            // This is the only loader that casts to Icon. If an entry of another type sits under
            // this key, the cast throws InvalidCastException. A null result passes through as
            // null.
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(159478), resourceCulture);
            return ((System.Drawing.Icon)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap53() {
            // As with every loader above, this method only passes a number and casts the result.
            // Renaming it does not change which entry it reads, and changing its number does not
            // change its name.
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(159494), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   查找类似 (图标) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap LoadBitmap54() {
            object obj = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(159506), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }
}
