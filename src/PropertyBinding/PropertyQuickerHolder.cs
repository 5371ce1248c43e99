using System.Reflection;
using ESBasic.Emit.ForEntity;

namespace PropertyBinding
{
	/// <summary>
	/// Pairs a property quicker with its property array. The setters take only the typed values, so
	/// the getter casts succeed, and null stays null.
	/// </summary>
	internal sealed class PropertyQuickerHolder
	{
		private object quicker;

		private object propertyInfos;

		public PropertyQuickerHolder()
		{
		}

		public PropertyQuickerHolder(IPropertyQuicker quicker, PropertyInfo[] propertyInfos)
		{
			this.quicker = quicker;
			this.propertyInfos = propertyInfos;
		}

		public IPropertyQuicker Quicker
		{
			get
			{
				return (IPropertyQuicker)quicker;
			}
			set
			{
				quicker = value;
			}
		}

		public PropertyInfo[] PropertyInfos
		{
			get
			{
				return (PropertyInfo[])propertyInfos;
			}
			set
			{
				propertyInfos = value;
			}
		}
	}
}
