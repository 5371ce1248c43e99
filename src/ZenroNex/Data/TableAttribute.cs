using System;

namespace ZenroNex.Data
{
	/// <summary>
	/// Not inherited, so each subclass must declare its own table.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited=false)]
	public class TableAttribute : Attribute
	{
		public TableAttribute()
		{
			TableName = string.Empty;
		}

		public string TableName { get; set; }
	}
  
}
