// Stand-in for the ESBasic library: fast-access property readers/writers and the serialization-ignore mark.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ESBasic.Emit.ForEntity
{
    /// <summary>Reads and writes the properties of one type by name.</summary>
    public interface IPropertyQuicker
    {
        object GetValue(object target, string propertyName);
        void SetValue(object target, string propertyName, object val);
    }

    public static class PropertyQuickerFactory
    {
        private static readonly Dictionary<Type, IPropertyQuicker> quickers = new Dictionary<Type, IPropertyQuicker>();

        /// <summary>The quicker of the type (one per type, kept for reuse).</summary>
        public static IPropertyQuicker CreatePropertyQuicker(Type type)
        {
            lock (quickers)
            {
                IPropertyQuicker quicker;
                if (!quickers.TryGetValue(type, out quicker))
                {
                    quicker = new ReflectionPropertyQuicker(type);
                    quickers.Add(type, quicker);
                }
                return quicker;
            }
        }

        private class ReflectionPropertyQuicker : IPropertyQuicker
        {
            private readonly Dictionary<string, PropertyInfo> properties = new Dictionary<string, PropertyInfo>();
            private readonly Type type;

            public ReflectionPropertyQuicker(Type type)
            {
                this.type = type;
                foreach (PropertyInfo info in type.GetProperties(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (info.GetIndexParameters().Length == 0 && !this.properties.ContainsKey(info.Name)) this.properties.Add(info.Name, info);
                }
            }

            public object GetValue(object target, string propertyName)
            {
                return this.Find(propertyName).GetValue(target, null);
            }

            public void SetValue(object target, string propertyName, object val)
            {
                this.Find(propertyName).SetValue(target, val, null);
            }

            private PropertyInfo Find(string propertyName)
            {
                PropertyInfo info;
                if (!this.properties.TryGetValue(propertyName, out info)) throw new MissingMemberException(this.type.FullName, propertyName);
                return info;
            }
        }
    }

    /// <summary>Marks a property that the property serializers leave out.</summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class SerializeIgnoreAttribute : Attribute
    {
    }
}
