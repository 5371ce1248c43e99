namespace App.Reflection2
{
    using System.Reflection;

    /// <summary>
    /// Holds the given FieldInfo array; the default constructor leaves it null.
    /// </summary>
    internal sealed class FieldCache
    {
        private FieldInfo[] fields;

        public FieldCache() { }
        public FieldCache(FieldInfo[] fields) { this.fields = fields; }

        public FieldInfo[] Fields
        {
            get { FieldInfo[] a = this.fields; return a; }
            set { this.fields = value; }
        }
    }
}
