// Stand-in for the ESBasic library: an inclusive range of integer keys.
namespace ESBasic.Collections
{
    public class KeyScope
    {
        private readonly int min;
        private readonly int max;

        public KeyScope(int min, int max)
        {
            this.min = min;
            this.max = max;
        }

        /// <summary>True when the two inclusive ranges share at least one key.</summary>
        public bool Intersect(KeyScope other)
        {
            return this.min <= other.max && other.min <= this.max;
        }
    }
}
