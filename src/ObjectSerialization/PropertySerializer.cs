using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using PropertyBinding;
using ByteSerialization;
using Serialization3;
using ESBasic.Emit.ForEntity;
using ESBasic;
using ESBasic.Helpers;
namespace ObjectSerialization
{
	internal class PropertySerializer : ObjectSerializerBase
	{
		private Dictionary<Type, PropertyQuickerHolder> propertyHolders = new Dictionary<Type, PropertyQuickerHolder>();

		private static object instance;

		private static Comparison<PropertyInfo> propertyNameComparison;

		static PropertySerializer()
		{
			InitializeRuntime();
			InitializeStatics2();
			// The single shared instance is created after both initializers have run; GetInstance
			// returns it.
			instance = new PropertySerializer();
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static IObjectSerializer GetInstance()
		{
			return (IObjectSerializer)PropertySerializer.instance;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private PropertyQuickerHolder GetPropertyHolder(Type type)
		{
			Dictionary<Type, PropertyQuickerHolder> cache = this.propertyHolders;
			EnterLock(cache);
			try
			{
				// Holders are cached per type under a lock on the dictionary, so each type is
				// reflected and sorted once.
				if (this.propertyHolders.ContainsKey(type))
				{
					return this.propertyHolders[type];
				}
				IPropertyQuicker quicker = (IPropertyQuicker)CreatePropertyQuicker(type);
				List<PropertyInfo> list = new List<PropertyInfo>();
				PropertyInfo[] properties = type.GetProperties();
				for (int i = 0; i < properties.Length; i++)
				{
					PropertyInfo propertyInfo = properties[i];
					// Only properties with both a getter and a setter are kept, since every
					// written value must be settable again on read.
					if (CanReadProperty(propertyInfo) && CanWriteProperty(propertyInfo))
					{
						list.Add(propertyInfo);
					}
				}
				if (propertyNameComparison == null)
				{
					propertyNameComparison = new Comparison<PropertyInfo>(CompareByName);
				}
				// Sorting by name fixes the property order, so WriteObject and ReadObject walk the
				// same sequence regardless of reflection order; renaming a property therefore
				// changes the byte layout.
				list.Sort(propertyNameComparison);
				PropertyQuickerHolder holder = new PropertyQuickerHolder(quicker, (PropertyInfo[])ToPropertyArray(list));
				this.propertyHolders.Add(type, holder);
				return holder;
			}
			finally
			{
				ExitLock(cache);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void WriteObject(Type a, object b, MemoryStream c)
		{
			if (b == null)
			{
				// A null object is written as the int -1 with no body following.
				byte[] nullMarker = ByteConverter.ToBytes<int>(-1);
				WriteBytes5(c, nullMarker, 0, nullMarker.Length);
				return;
			}
			PropertyQuickerHolder holder = GetPropertyHolder(a);
			// The body goes into a separate stream first so its length can be written ahead of it;
			// a 12-byte body is written as the int 12 followed by those 12 bytes.
			MemoryStream stream = new MemoryStream();
			for (int i = 0; i < ((object[])GetMemberEntries(holder)).Length; i++)
			{
				object obj = GetPropertyValue(GetPropertyQuicker(holder), b, GetMemberName(((object[])GetMemberEntries(holder))[i]));
				WriteValue(stream, GetPropertyType(((object[])GetMemberEntries(holder))[i]), obj);
			}
			byte[] array2 = (byte[])ToByteArray(stream);
			byte[] array = ByteConverter.ToBytes<int>(array2.Length);
			WriteBytes5(c, array, 0, array.Length);
			WriteBytes5(c, array2, 0, array2.Length);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override object ReadObject(Type a, byte[] b, ref int c)
		{
			int num = ByteConverter.Parse<int>(b, ref c);
			// Any negative length, not only -1, is read back as null.
			if (!(num > -1))
			{
				return null;
			}
			// The type needs a constructor Activator can call without arguments.
			object result = CreateInstance2(a);
			PropertyQuickerHolder holder = GetPropertyHolder(a);
			// Values are read in the sorted property order used by WriteObject, with no tags, so
			// both sides must see the same property set.
			for (int i = 0; i < ((object[])GetMemberEntries(holder)).Length; i++)
			{
				object value = ReadValue(GetPropertyType(((object[])GetMemberEntries(holder))[i]), b, ref c);
				SetMemberValue(a, (IPropertyQuicker)GetPropertyQuicker(holder), result, (string)GetMemberName(((object[])GetMemberEntries(holder))[i]), value);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetMemberValue(Type type, IPropertyQuicker quicker, object target, string propertyName, object value)
		{
			// Value types are set through ReflectionHelper by name; reference types go through the
			// cached quicker.
			if (type.IsValueType)
			{
				SetPropertyByName(target, propertyName, value);
			}
			else
			{
				SetQuickerValue(quicker, target, propertyName, value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AppendTypeSignature(string name, Type type, ref int offset, StringBuilder offsetBuilder, StringBuilder builder)
		{
			// Fixed-size types are measured by converting a default instance; if that gives 4
			// bytes at offset 8, the next field starts at 12.
			if (IsSupportedByteType(type))
			{
				object sample = CreateInstance2(type);
				byte[] array = (byte[])ToBytes(type, sample);
				AppendString(builder, FormatString2(Resources3.StringTable.GetString(186538), name));
				AppendString(builder, FormatString2(Resources3.StringTable.GetString(186580), GetSimpleTypeName(type)));
				// The offset text is the fixed count followed by any variable-length terms
				// collected in offsetBuilder.
				AppendString(builder, FormatString2(Resources3.StringTable.GetString(186612), ConcatStrings(offset.ToString(), offsetBuilder.ToString())));
				AppendString(builder, FormatString2(Resources3.StringTable.GetString(186656), array.Length));
				AppendString(builder, Resources3.StringTable.GetString(2218));
				offset += array.Length;
			}
			else if (type == GetTypeFromHandle(GetTypeHandle(16777219)) || type == GetTypeFromHandle(typeof(byte[]).TypeHandle))
			{
				// This branch emits two fields: a 4-byte length field and then the data whose size
				// is given by that field.
				AppendString(builder, FormatString2(Resources3.StringTable.GetString(186538), ConcatStrings(name, Resources3.StringTable.GetString(186692))));
				AppendString(builder, FormatString2(Resources3.StringTable.GetString(186580), Resources3.StringTable.GetString(94688)));
				AppendString(builder, FormatString2(Resources3.StringTable.GetString(186612), ConcatStrings(offset.ToString(), offsetBuilder.ToString())));
				AppendString(builder, FormatString2(Resources3.StringTable.GetString(186656), 4));
				AppendString(builder, Resources3.StringTable.GetString(2218));
				offset += 4;
				AppendString(builder, FormatString2(Resources3.StringTable.GetString(186538), name));
				AppendString(builder, FormatString2(Resources3.StringTable.GetString(186580), GetSimpleTypeName(type)));
				AppendString(builder, FormatString2(Resources3.StringTable.GetString(186612), ConcatStrings(offset.ToString(), offsetBuilder.ToString())));
				AppendString(builder, FormatString2(Resources3.StringTable.GetString(186656), ConcatStrings(name, Resources3.StringTable.GetString(186692))));
				AppendString(builder, Resources3.StringTable.GetString(2218));
				// Later offsets depend on this field's length, so a term naming it is added to
				// offsetBuilder and appears in every following offset.
				AppendString(offsetBuilder, FormatString2(Resources3.StringTable.GetString(186702), name));
			}
			else if (!type.IsGenericType && !type.IsArray)
			{
				string typeName = (string)GetSimpleTypeName(type);
				AppendString(builder, FormatString2(Resources3.StringTable.GetString(186538), ConcatStrings(typeName, Resources3.StringTable.GetString(186692))));
				AppendString(builder, FormatString2(Resources3.StringTable.GetString(186580), Resources3.StringTable.GetString(94688)));
				AppendString(builder, FormatString2(Resources3.StringTable.GetString(186612), ConcatStrings(offset.ToString(), offsetBuilder.ToString())));
				AppendString(builder, FormatString2(Resources3.StringTable.GetString(186656), 4));
				AppendString(builder, Resources3.StringTable.GetString(2218));
				offset += 4;
				PropertyQuickerHolder holder = GetPropertyHolder(type);
				for (int num = 0; num < ((object[])GetMemberEntries(holder)).Length; num++)
				{
					AppendTypeSignature((string)GetMemberName(((object[])GetMemberEntries(holder))[num]), GetPropertyType(((object[])GetMemberEntries(holder))[num]), ref offset, offsetBuilder, builder);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int CompareByName(object a, object b)
		{
			return CompareNames(GetMemberName(a), GetMemberName(b));
		}

		internal static void EnterLock(object a)
		{
			Monitor.Enter(a);
		}

		internal static object CreatePropertyQuicker(Type a)
		{
			return PropertyQuickerFactory.CreatePropertyQuicker(a);
		}

		internal static bool CanReadProperty(object a)
		{
			return ((PropertyInfo)a).CanRead;
		}

		internal static bool CanWriteProperty(object a)
		{
			return ((PropertyInfo)a).CanWrite;
		}

		internal static object ToPropertyArray(object a)
		{
			return ((List<PropertyInfo>)a).ToArray();
		}

		internal static void ExitLock(object a)
		{
			Monitor.Exit(a);
		}

		internal static void WriteBytes5(object a, object b, int c, int e)
		{
			((Stream)a).Write((byte[])b, c, e);
		}

		internal static object GetPropertyQuicker(object a)
		{
			return ((PropertyQuickerHolder)a).Quicker;
		}

		internal static object GetMemberEntries(object a)
		{
			return ((PropertyQuickerHolder)a).PropertyInfos;
		}

		internal static object GetMemberName(object a)
		{
			return ((MemberInfo)a).Name;
		}

		internal static object GetPropertyValue(object a, object b, object c)
		{
			return ((IPropertyQuicker)a).GetValue(b, (string)c);
		}

		internal static Type GetPropertyType(object a)
		{
			return ((PropertyInfo)a).PropertyType;
		}

		internal static object ToByteArray(object a)
		{
			return ((MemoryStream)a).ToArray();
		}

		internal static object CreateInstance2(Type a)
		{
			return Activator.CreateInstance(a);
		}

		internal static void SetPropertyByName(object a, object b, object c)
		{
			ReflectionHelper.SetProperty(a, (string)b, c);
		}

		internal static void SetQuickerValue(object a, object b, object c, object d)
		{
			((IPropertyQuicker)a).SetValue(b, (string)c, d);
		}

		internal static bool IsSupportedByteType(Type a)
		{
			return ByteConverter.SupportType(a);
		}

		internal static object ToBytes(Type a, object b)
		{
			return ByteConverter.ToBytes(a, b);
		}

		internal static object FormatString2(object a, object b)
		{
			return string.Format((string)a, b);
		}

		internal static object AppendString(object a, object b)
		{
			return ((StringBuilder)a).Append((string)b);
		}

		internal static object GetSimpleTypeName(Type a)
		{
			return TypeHelper.GetClassSimpleName(a);
		}

		internal static object ConcatStrings(object a, object b)
		{
			return string.Concat((string)a, (string)b);
		}

		internal static RuntimeTypeHandle GetTypeHandle(int token)
		{
			return Reflection3.TypeHandleResolver.ResolveHandle(token);
		}

		internal static Type GetTypeFromHandle(RuntimeTypeHandle a)
		{
			return Type.GetTypeFromHandle(a);
		}

		internal static void InitializeRuntime()
		{
			Bootstrap5.StartupHelper.Run2();
		}

		internal static int CompareNames(object a, object b)
		{
			return ((string)a).CompareTo((string)b);
		}

		internal static void InitializeStatics2()
		{
			Startup4.StartupHelper.Initialize();
		}
	}
}
