using System.Runtime.CompilerServices;

namespace VeldeLia.Properties
{
	internal partial class Resources
	{
		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap01()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(153790), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap022()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(153810), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap032()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(153830), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap042()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(153852), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap052()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(153870), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap06()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(153888), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap072()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(153906), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap082()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(153924), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap092()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(153942), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap10()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(153958), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap112()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(153970), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap122()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(153984), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap13()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(154008), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap14()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(154020), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap15()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(154032), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap16()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(154046), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap17()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(154084), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap18()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(154116), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap19()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(154158), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap202()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(154190), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap212()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(154218), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap22()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(154256), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap23()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(154288), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap242()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(154318), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap252()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(154358), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap26()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(154392), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap272()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(154422), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap28()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(154458), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap292()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(154504), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap302()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(154544), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap312()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(154574), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap32()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(154606), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap332()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(154636), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap342()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(154666), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap35()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(154706), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		internal static global::System.Drawing.Bitmap btnBack
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(126734), Resources.resourceCulture);
				return (global::System.Drawing.Bitmap)@object;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap36()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(154740), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		internal static global::System.Drawing.Bitmap btnHome
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(126660), Resources.resourceCulture);
				return (global::System.Drawing.Bitmap)@object;
			}
		}

		internal static global::System.Drawing.Bitmap btnNew
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(126760), Resources.resourceCulture);
				return (global::System.Drawing.Bitmap)@object;
			}
		}

		internal static global::System.Drawing.Bitmap btnRefresh
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(146718), Resources.resourceCulture);
				return (global::System.Drawing.Bitmap)@object;
			}
		}

		internal static global::System.Drawing.Bitmap btnStop
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(126634), Resources.resourceCulture);
				return (global::System.Drawing.Bitmap)@object;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap37()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(154764), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap38()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(154776), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap39()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(154796), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap40()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(154810), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap412()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(154824), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap42()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(154862), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap43()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(154902), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap442()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(154944), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap452()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(154962), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap462()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(154980), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap472()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(155002), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap48()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(155024), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap492()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(155042), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Bitmap LoadBitmap502()
		{
			object @object = Resources.GetResourceObject(Resources.GetResourceManager(), Resources3.StringTable.GetString(155064), Resources.resourceCulture);
			global::System.Drawing.Bitmap result = (global::System.Drawing.Bitmap)@object;
			return result;
		}
	}
}
