using System.Reflection;
using ESBasic.Emit;
using ESBasic.Emit.ForEntity;

namespace PropertyAccess
{
    /// <summary>
    /// Pairs a property quicker with its property list; the parameterless constructor leaves both
    /// null until set.
    /// </summary>
    internal sealed  class PropertyQuickerHolder
    {
        private IPropertyQuicker quicker;
        private PropertyInfo[] properties;
        public PropertyQuickerHolder()
        {
        }
        public PropertyQuickerHolder(IPropertyQuicker quicker, PropertyInfo[] properties)
        {
            this.quicker = quicker;
            this.properties = properties;

        }

        public IPropertyQuicker GetQuicker()
        {
            return this.quicker;
        }

        public void SetQuicker(IPropertyQuicker quicker)
        {
            this.quicker = quicker;
        }

        /// <summary>
        /// Returns the stored array itself, so changes made by a caller show up here.
        /// </summary>
        public PropertyInfo[] GetPropertyInfos()
        {
            return this.properties;
        }

        public void SetPropertyInfos(PropertyInfo[] properties)
        {
            this.properties = properties;
        }
    }
}
