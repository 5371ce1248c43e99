namespace VeldeLia.Core
{
    /// <summary>
    /// Plain holder with no validation: each property keeps whatever string it is given, including
    /// null or empty, and every value is null until assigned.
    /// </summary>
    public class IPLocation
    {
        public string IP {
            // NoInlining stops the JIT from inlining this accessor, so each read or write stays a
            // separate method call.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.ip;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.ip = value;
            }
        }

        public string Country {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.country;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.country = value;
            }
        }

        public string NetworkOperators {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.networkOperators;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.networkOperators = value;
            }
        }

        /// <summary>
        /// Only the matching property reads or writes this field.
        /// </summary>
        private string ip;

        private string country;

        private string networkOperators;
    }
}
