namespace ParameterModels
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using ESBasic;

    /// <summary>
    /// Pairs a name with a list of three-part entries.
    /// </summary>
    internal class NamedParameterSet
    {
        public List<Parameter<int, byte[], object>> Parameters;
        private string name;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NamedParameterSet(string name)
        {
            // Starts empty rather than null; the name is stored as given, null included.
            this.Parameters = new List<Parameter<int, byte[], object>>();
            this.Name = name;
        }

        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.name;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.name = value;
            }
        }
    }
}
