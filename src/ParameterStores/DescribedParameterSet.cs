namespace ParameterStores
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using ESBasic;

    /// <summary>
    /// Pairs a description with a list of string, int and byte-array entries.
    /// </summary>
    internal class DescribedParameterSet
    {
        public List<Parameter<string, int, byte[]>> Entries;
        private string description;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DescribedParameterSet(string description)
        {
            // Starts empty rather than null; the description is stored as given, null included.
            this.Entries = new List<Parameter<string, int, byte[]>>();
            this.Description = description;
        }

        public string Description
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.description;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.description = value;
            }
        }
    }
}
