using System;

namespace ESPlus.Serialization{
    /// <summary>
    /// Allowed only on properties and fields; it carries no data.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class NotSerializedCompactlyAttribute : Attribute
    {
        
    }
}
