namespace VeldeLia.Properties
{
	using System.Drawing;
	using System.Runtime.CompilerServices;

	internal partial class Resources
	{
		/// <summary>
		/// Every accessor in this file has the same three steps: it fetches a name from
		/// Resources3.StringTable by a numeric key, looks that name up through the resource manager
		/// for resourceCulture, and casts the result to Bitmap. The accessors differ only in the
		/// key. The keys rise strictly from 156502 here to 158046 in BitmapResource54, so no two
		/// accessors share one. NoInlining keeps each accessor a real call that the JIT does not
		/// fold into its caller. SpecialName marks the member for tools that treat such members
		/// specially. All accessors carry both attributes; their order within the brackets does not
		/// matter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static Bitmap BitmapResource01()
		{
			// C# evaluates arguments left to right. The resource manager is obtained first, then
			// the name is fetched, and only then is resourceCulture read. Because resourceCulture
			// is read on every call and not kept here, a change to it applies from the very next
			// lookup. The numeric key must be one the string table holds, and the name it yields
			// must match the stored name of an image resource.
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(156502), resourceCulture);
			// The explicit cast throws InvalidCastException when the stored object is not a
			// Bitmap. A name that leads to a string or other non-image entry therefore fails here,
			// inside the accessor, and not later at the caller. A null result passes through the
			// cast unchanged, so the caller then receives null and must be ready for it.
			return (Bitmap)a;
		}

		/// <summary>
		/// These are the same steps as BitmapResource01 with key 156528. Any new accessor should
		/// copy the two-line body unchanged and vary only the key passed to GetString.
		/// </summary>
		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		internal static Bitmap BitmapResource02()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(156528), resourceCulture);
			return (Bitmap)a;
		}

		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		internal static Bitmap BitmapResource03()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(156564), resourceCulture);
			return (Bitmap)a;
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static Bitmap BitmapResource04()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(156630), resourceCulture);
			return (Bitmap)a;
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static Bitmap BitmapResource05()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(156690), resourceCulture);
			return (Bitmap)a;
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static Bitmap BitmapResource06()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(156720), resourceCulture);
			return (Bitmap)a;
		}

		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		internal static Bitmap BitmapResource07()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(156758), resourceCulture);
			return (Bitmap)a;
		}

		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		internal static Bitmap BitmapResource08()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(156802), resourceCulture);
			return (Bitmap)a;
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static Bitmap BitmapResource09()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(156840), resourceCulture);
			return (Bitmap)a;
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static Bitmap BitmapResource10()
		{
			// The gaps between keys are not even: 156840 here is followed by 156852, 156860 and
			// 156870. A key is therefore not the previous key plus a fixed step, and it cannot be
			// worked out from the accessor's number.
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(156852), resourceCulture);
			return (Bitmap)a;
		}

		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		internal static Bitmap BitmapResource11()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(156860), resourceCulture);
			return (Bitmap)a;
		}

		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		internal static Bitmap BitmapResource12()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(156870), resourceCulture);
			return (Bitmap)a;
		}

		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		internal static Bitmap BitmapResource13()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(156880), resourceCulture);
			return (Bitmap)a;
		}

		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		internal static Bitmap BitmapResource14()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(156896), resourceCulture);
			return (Bitmap)a;
		}

		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		internal static Bitmap BitmapResource15()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(156912), resourceCulture);
			return (Bitmap)a;
		}

		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		internal static Bitmap BitmapResource16()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(156944), resourceCulture);
			return (Bitmap)a;
		}

		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		internal static Bitmap BitmapResource17()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(156984), resourceCulture);
			return (Bitmap)a;
		}

		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		internal static Bitmap BitmapResource18()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(157022), resourceCulture);
			return (Bitmap)a;
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static Bitmap BitmapResource19()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(157086), resourceCulture);
			return (Bitmap)a;
		}

		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		internal static Bitmap BitmapResource20()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(157144), resourceCulture);
			return (Bitmap)a;
		}

		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		internal static Bitmap BitmapResource21()
		{
			// The key 157156 sits only 12 above BitmapResource20's 157144. A key has to be copied
			// exactly from the string table and cannot be rounded or spaced to fit a pattern.
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(157156), resourceCulture);
			return (Bitmap)a;
		}

		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		internal static Bitmap BitmapResource22()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(157184), resourceCulture);
			return (Bitmap)a;
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static Bitmap BitmapResource23()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(157208), resourceCulture);
			return (Bitmap)a;
		}

		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		internal static Bitmap BitmapResource24()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(157226), resourceCulture);
			return (Bitmap)a;
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static Bitmap BitmapResource25()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(157250), resourceCulture);
			return (Bitmap)a;
		}

		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		internal static Bitmap BitmapResource26()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(157268), resourceCulture);
			return (Bitmap)a;
		}

		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		internal static Bitmap BitmapResource27()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(157296), resourceCulture);
			return (Bitmap)a;
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static Bitmap BitmapResource28()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(157322), resourceCulture);
			return (Bitmap)a;
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static Bitmap BitmapResource29()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(157348), resourceCulture);
			return (Bitmap)a;
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static Bitmap BitmapResource30()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(157384), resourceCulture);
			return (Bitmap)a;
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static Bitmap BitmapResource31()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(157426), resourceCulture);
			return (Bitmap)a;
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static Bitmap BitmapResource32()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(157462), resourceCulture);
			return (Bitmap)a;
		}

		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		internal static Bitmap BitmapResource33()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(157498), resourceCulture);
			return (Bitmap)a;
		}

		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		internal static Bitmap BitmapResource34()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(157540), resourceCulture);
			return (Bitmap)a;
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static Bitmap BitmapResource35()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(157576), resourceCulture);
			return (Bitmap)a;
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static Bitmap BitmapResource36()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(157600), resourceCulture);
			return (Bitmap)a;
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static Bitmap BitmapResource37()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(157648), resourceCulture);
			return (Bitmap)a;
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static Bitmap BitmapResource38()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(157678), resourceCulture);
			return (Bitmap)a;
		}

		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		internal static Bitmap BitmapResource39()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(157706), resourceCulture);
			return (Bitmap)a;
		}

		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		internal static Bitmap BitmapResource40()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(157726), resourceCulture);
			return (Bitmap)a;
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static Bitmap BitmapResource41()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(157758), resourceCulture);
			return (Bitmap)a;
		}

		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		internal static Bitmap BitmapResource42()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(157788), resourceCulture);
			return (Bitmap)a;
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static Bitmap BitmapResource43()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(157804), resourceCulture);
			return (Bitmap)a;
		}

		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		internal static Bitmap BitmapResource44()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(157816), resourceCulture);
			return (Bitmap)a;
		}

		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		internal static Bitmap BitmapResource45()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(157828), resourceCulture);
			return (Bitmap)a;
		}

		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		internal static Bitmap BitmapResource46()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(157840), resourceCulture);
			return (Bitmap)a;
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static Bitmap BitmapResource47()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(157852), resourceCulture);
			return (Bitmap)a;
		}

		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		internal static Bitmap BitmapResource48()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(157864), resourceCulture);
			return (Bitmap)a;
		}

		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		internal static Bitmap BitmapResource49()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(157876), resourceCulture);
			return (Bitmap)a;
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static Bitmap BitmapResource50()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(157904), resourceCulture);
			return (Bitmap)a;
		}

		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		internal static Bitmap BitmapResource51()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(157940), resourceCulture);
			return (Bitmap)a;
		}

		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		internal static Bitmap BitmapResource52()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(157982), resourceCulture);
			return (Bitmap)a;
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		internal static Bitmap BitmapResource53()
		{
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(158018), resourceCulture);
			return (Bitmap)a;
		}

		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		internal static Bitmap BitmapResource54()
		{
			// This is the highest key in the file, 158046. An accessor added after this one keeps
			// the keys in ascending order only if its key is larger. Its body should again cast to
			// Bitmap, so that every accessor hands callers an image of the same type.
			var a = GetResourceObject(GetResourceManager(), Resources3.StringTable.GetString(158046), resourceCulture);
			return (Bitmap)a;
		}
	}
}
