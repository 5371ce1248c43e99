// Stands in for the lost cache entry of the field serializer: the fields of one type, in the
// order they are written and read.
using System.Reflection;

namespace FieldInspection
{
    internal class FieldSnapshot
    {
        private readonly FieldInfo[] fields;

        public FieldSnapshot(FieldInfo[] fields)
        {
            this.fields = fields;
        }

        public object GetFields()
        {
            return this.fields;
        }
    }
}
