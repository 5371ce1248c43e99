// Stands in for the lost helper a stored entity's constructor runs: every column given as a string
// starts as "" instead of null, so a new row never writes NULL into a text column.
using System.Reflection;
using ZenroNex.Data;

namespace VeldeLia
{
    public class DataConstraint
    {
        public DataConstraint(object entity)
        {
            foreach (PropertyInfo property in entity.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                if (property.PropertyType == typeof(string) && property.CanRead && property.CanWrite
                    && property.IsDefined(typeof(ColumnAttribute), true) && property.GetValue(entity, null) == null)
                {
                    property.SetValue(entity, string.Empty, null);
                }
            }
        }
    }
}
