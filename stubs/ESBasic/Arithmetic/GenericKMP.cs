// Stand-in for the ESBasic library: Knuth-Morris-Pratt search over arrays of any element type.
using System.Collections.Generic;

namespace ESBasic.Arithmetic
{
    public static class GenericKMP
    {
        /// <summary>
        /// The index of the first occurrence of pattern in source[start..end) (end exclusive), or -1.
        /// next is the pattern's failure table; when null or of the wrong length it is computed here.
        /// </summary>
        public static int ExecuteKMP<T>(T[] source, int start, int end, T[] pattern, int[] next)
        {
            if (pattern == null || pattern.Length == 0) return start;
            if (next == null || next.Length != pattern.Length) next = GetNext(pattern);
            EqualityComparer<T> eq = EqualityComparer<T>.Default;
            int j = 0;
            for (int i = start; i < end; i++)
            {
                while (j > 0 && !eq.Equals(source[i], pattern[j])) j = next[j - 1];
                if (eq.Equals(source[i], pattern[j])) j++;
                if (j == pattern.Length) return i - pattern.Length + 1;
            }
            return -1;
        }

        /// <summary>next[i] = length of the longest proper prefix of pattern[0..i] that is also its suffix.</summary>
        private static int[] GetNext<T>(T[] pattern)
        {
            EqualityComparer<T> eq = EqualityComparer<T>.Default;
            int[] next = new int[pattern.Length];
            int k = 0;
            for (int i = 1; i < pattern.Length; i++)
            {
                while (k > 0 && !eq.Equals(pattern[i], pattern[k])) k = next[k - 1];
                if (eq.Equals(pattern[i], pattern[k])) k++;
                next[i] = k;
            }
            return next;
        }
    }
}
