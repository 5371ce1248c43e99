using System;

namespace ESPlus.Core
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = false)]
    public class StreamContratAttribute : Attribute
    {
        public SerializeStrategy SerializeStrategy { get; set; }

        /// <summary>
        /// Without an explicit strategy, the attribute selects SerializeStrategy.Property for the
        /// marked type.
        /// </summary>
        public StreamContratAttribute()
        {
            this.SerializeStrategy = SerializeStrategy.Property;
        }

        public StreamContratAttribute(SerializeStrategy strategy)
        {
            this.SerializeStrategy = strategy;
        }
    }
}
