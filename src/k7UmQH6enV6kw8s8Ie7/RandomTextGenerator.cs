using System;
using System.Runtime.CompilerServices;
using System.Text;


namespace k7UmQH6enV6kw8s8Ie7
{
    internal partial class RandomTextGenerator
    {
        public int Position;

        /// <summary>
        /// Holds a System.Random typed as object. NextRandom casts it back on every use.
        /// </summary>
        private object random;

        private string helpText;

        private string prefix;

        public string help
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.helpText;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.helpText = value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void SetPrefix(string a)
        {
            this.prefix = a;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public string GetPrefix()
        {
            return this.prefix;
        }

        partial void eOWWSG7UB3NmKcDaKFgK(RandomTextGenerator instance);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RandomTextGenerator()
        {
            RandomTextGenerator.Initialize();
            // BuildRecord draws from this one generator, so repeated calls on the same instance
            // keep advancing a single sequence.
            this.random = new Random();
            eOWWSG7UB3NmKcDaKFgK(this);
            this.help = Resources3.StringTable.GetString(51828);
            this.SetPrefix(Resources3.StringTable.GetString(53308));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GenerateCjkText(int a)
        {
            string result = "";
            // In .NET Framework a new Random is seeded from the system clock. Calls made in quick
            // succession can therefore repeat the same sequence. BuildRecord instead uses the
            // instance's shared generator.
            Random random = new Random();
            for (int i = 0; i < a; i++)
            {
                // Random.Next excludes its upper bound, so characters range from U+4E00 to U+9FA4.
                // GenerateSeparatedText passes 40870 and can also produce U+9FA5.
                result = (string)RandomTextGenerator.ConcatObjects(result, (char)RandomTextGenerator.NextRandom(random, 19968, 40869));
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GenerateRecord(int a)
        {
            return this.BuildRecord(a, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string BuildRecord(int a, bool b)
        {
            string result = "";
            string first = "";
            // A zero or negative count skips both loops, so an empty string comes back.
            if (!b)
            {
                for (int i = 0; i < a; i++)
                {
                    // With a lower bound of 1, each list needs at least two characters: Next(1, 1)
                    // returns 1, which is out of range for a one-character string.
                    char c = RandomTextGenerator.GetCharAt(Resources3.StringTable.GetString(53840), RandomTextGenerator.NextRandom(this.random, 1, RandomTextGenerator.GetLength(Resources3.StringTable.GetString(53840))));
                    first = c.ToString();
                    char chr = RandomTextGenerator.GetCharAt(Resources3.StringTable.GetString(65168), RandomTextGenerator.NextRandom(this.random, 1, RandomTextGenerator.GetLength(Resources3.StringTable.GetString(65168))));
                    char chr2 = RandomTextGenerator.GetCharAt(Resources3.StringTable.GetString(65168), RandomTextGenerator.NextRandom(this.random, 1, RandomTextGenerator.GetLength(Resources3.StringTable.GetString(65168))));
                    // Every fifth entry (i = 0, 5, 10, ...) gets a space in place of its middle
                    // character.
                    if (i % 5 == 0)
                    {
                        chr = ' ';
                    }
                    result = (string)RandomTextGenerator.ConcatParts(new object[] { result, first, chr, chr2, Resources3.StringTable.GetString(85778) });
                }
            }
            else
            {
                for (int i = 0; i < a; i++)
                {
                    // Position is reset when it reaches the length of either list, so it is always
                    // a valid index into both before the three picks below.
                    if (this.Position >= RandomTextGenerator.GetLength(Resources3.StringTable.GetString(53840)))
                    {
                        this.Position = 0;
                    }
                    if (this.Position >= RandomTextGenerator.GetLength(Resources3.StringTable.GetString(65168)))
                    {
                        this.Position = 0;
                    }
                    // Sequential mode draws from Position to the end of each list. Earlier entries
                    // can use the whole list and later ones only its tail until Position wraps
                    // back to 0.
                    char c = RandomTextGenerator.GetCharAt(Resources3.StringTable.GetString(53840), RandomTextGenerator.NextRandom(this.random, this.Position, RandomTextGenerator.GetLength(Resources3.StringTable.GetString(53840))));
                    first = c.ToString();
                    char chr = RandomTextGenerator.GetCharAt(Resources3.StringTable.GetString(65168), RandomTextGenerator.NextRandom(this.random, this.Position, RandomTextGenerator.GetLength(Resources3.StringTable.GetString(65168))));
                    char chr2 = RandomTextGenerator.GetCharAt(Resources3.StringTable.GetString(65168), RandomTextGenerator.NextRandom(this.random, this.Position, RandomTextGenerator.GetLength(Resources3.StringTable.GetString(65168))));
                    // Position is an instance field, so the cursor carries over between calls on
                    // the same generator.
                    this.Position++;
                    // Every fifth entry (i = 0, 5, 10, ...) pairs the first-list character with
                    // chr2. Every other entry uses the two second-list characters and no
                    // first-list character.
                    if (i % 5 != 0)
                    {
                        result = (string)RandomTextGenerator.ConcatThree(result, chr.ToString() + chr2, Resources3.StringTable.GetString(85778));
                    }
                    else
                    {
                        result = (string)RandomTextGenerator.ConcatParts(new object[] { result, first, chr2, Resources3.StringTable.GetString(85778) });
                    }
                }
            }
            // TrimEnd removes trailing ',' characters, so the last separator is dropped only if it
            // ends in a comma. GenerateWordPhrase, GenerateTaggedText and GenerateKeyedText do no
            // trimming and keep their final separator.
            return (string)RandomTextGenerator.TrimTrailing(result, new char[]
            {
                    ','
            });
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GenerateWordPhrase(int a)
        {
            string result = "";
            string word = "";
            string chars = Resources3.StringTable.GetString(65168);
            string[] array = new string[]
            {
                    Resources3.StringTable.GetString(85784),
                    Resources3.StringTable.GetString(85792),
                    Resources3.StringTable.GetString(85800),
                    Resources3.StringTable.GetString(85808),
                    Resources3.StringTable.GetString(85816),
                    Resources3.StringTable.GetString(85824),
                    Resources3.StringTable.GetString(85834),
                    Resources3.StringTable.GetString(85844),
                    Resources3.StringTable.GetString(85854),
                    Resources3.StringTable.GetString(85862),
                    Resources3.StringTable.GetString(85870),
                    Resources3.StringTable.GetString(85880),
                    Resources3.StringTable.GetString(85892)
            };
            // Index 0 of the character list is never drawn below, because the lower bound is 1.
            Random random = new Random();
            for (int i = 0; i < a; i++)
            {
                word = array[RandomTextGenerator.NextRandom(random, 0, array.Length)];
                char c = RandomTextGenerator.GetCharAt(chars, RandomTextGenerator.NextRandom(random, 1, RandomTextGenerator.GetLength(chars)));
                char c2 = RandomTextGenerator.GetCharAt(chars, RandomTextGenerator.NextRandom(random, 1, RandomTextGenerator.GetLength(chars)));
                result = (string)RandomTextGenerator.ConcatStrings(new string[] { result, c.ToString(), c2.ToString(), word, Resources3.StringTable.GetString(85778) });
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GenerateTaggedText(int a, string b)
        {
            string result = "";
            Random random = new Random();
            // The table is rebuilt through the encoding on every call.
            string text = this.GenerateByteString();
            for (int i = 0; i < a; i++)
            {
                // Indices drawn here run from 0 to 3754 against the table built by
                // GenerateByteString.
                int index = RandomTextGenerator.NextRandom(random, 0, 3755);
                string abc = (string)RandomTextGenerator.TakeSubstring(text, index, 1);
                int index2 = RandomTextGenerator.NextRandom(random, 0, 3755);
                string it = (string)RandomTextGenerator.TakeSubstring(text, index2, 1);
                result = (string)RandomTextGenerator.ConcatStrings(new string[] { result, b, abc, it, Resources3.StringTable.GetString(85778) });
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GenerateKeyedText(int a, string b)
        {
            string result = "";
            Random random = new Random();
            string text = this.GenerateEncodedWord();
            for (int i = 0; i < a; i++)
            {
                // Next(0, 3008) yields 0 to 3007, covering every index of the 3008-character
                // table.
                int abc = RandomTextGenerator.NextRandom(random, 0, 3008);
                string it = (string)RandomTextGenerator.TakeSubstring(text, abc, 1);
                int def = RandomTextGenerator.NextRandom(random, 0, 3008);
                string it2 = (string)RandomTextGenerator.TakeSubstring(text, def, 1);
                result = (string)RandomTextGenerator.ConcatStrings(new string[] { result, b, it, it2, Resources3.StringTable.GetString(85778) });
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GenerateSeparatedText(int a, string b)
        {
            string result = "";
            Random random = new Random();
            for (int i = 0; i < a; i++)
            {
                // The upper bound 40870 is exclusive, so values run from 19968 (U+4E00) to 40869
                // (U+9FA5) and each fits in a char.
                long num = RandomTextGenerator.NextRandom(random, 19968, 40870);
                char chr = (char)num;
                long num2 = RandomTextGenerator.NextRandom(random, 19968, 40870);
                char chr2 = (char)num2;
                result = (string)RandomTextGenerator.ConcatParts(new object[] { result, b, chr, chr2, Resources3.StringTable.GetString(85778) });
            }
            return (string)RandomTextGenerator.TrimTrailing(result, new char[]
            {
                    ','
            });
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GenerateByteString()
        {
            // Builds the first character table from lead bytes 176 to 214 and trail bytes 161 to
            // 254. That gives 39 × 94 = 3666 entries, and the lead-byte-215 loop below adds 90
            // more, for 3756 in all. GenerateTaggedText indexes into this string by position, so
            // the order of the loops matters.
            byte b = 176;
            string text = "";
            while (b <= 214)
            {
                byte b2 = 161;
                // The bound stays below 255 so the byte counter can step past it to 255 and end
                // the loop. A bound of 255 would wrap to 0 and never exit.
                while (b2 <= 254)
                {
                    byte[] array = new byte[2];
                    array[0] = b;
                    array[1] = b2;
                    string str2 = (string)RandomTextGenerator.DecodeBytes(RandomTextGenerator.GetEncodingByName(Resources3.StringTable.GetString(85904)), array);
                    text = (string)RandomTextGenerator.ConcatText(text, str2);
                    b2 += 1;
                }
                b += 1;
            }
            // The last lead byte only runs through trail bytes 161 to 250, which is 90 entries
            // instead of 94.
            byte b3 = 161;
            while (b3 <= 250)
            {
                byte[] array2 = new byte[2];
                array2[0] = 215;
                array2[1] = b3;
                string str3 = (string)RandomTextGenerator.DecodeBytes(RandomTextGenerator.GetEncodingByName(Resources3.StringTable.GetString(85904)), array2);
                text = (string)RandomTextGenerator.ConcatText(text, str3);
                b3 += 1;
            }
            return text;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GenerateEncodedWord()
        {
            string result = "";
            // Lead bytes 216 to 247 with 94 trail bytes each give 32 × 94 = 3008 characters. This
            // matches the range drawn in GenerateKeyedText.
            byte b = 216;
            while (b <= 247)
            {
                byte e = 161;
                while (e <= 254)
                {
                    byte[] array = new byte[2];
                    array[0] = b;
                    array[1] = e;
                    string str = (string)RandomTextGenerator.DecodeBytes(RandomTextGenerator.GetEncodingByName(Resources3.StringTable.GetString(85904)), array);
                    result = (string)RandomTextGenerator.ConcatText(result, str);
                    e += 1;
                }
                b += 1;
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
            Bootstrap5.StartupHelper.Run2();
        }

        /// <summary>
        /// The upper bound c is exclusive. When b equals c the result is b, and when b is greater
        /// than c Random.Next throws ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int NextRandom(object a, int b, int c)
        {
            return ((Random)a).Next(b, c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatObjects(object a, object b)
        {
            return string.Concat(a, b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetLength(object a)
        {
            return ((string)a).Length;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static char GetCharAt(object a, int b)
        {
            return ((string)a)[b];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatParts(object a)
        {
            return string.Concat((object[])a);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object a, object b, object c)
        {
            return string.Concat(a, b, c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimTrailing(object a, object b)
        {
            return ((string)a).TrimEnd((char[])b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object a)
        {
            return string.Concat((string[])a);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TakeSubstring(object a, int b, int c)
        {
            return ((string)a).Substring(b, c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEncodingByName(object a)
        {
            return Encoding.GetEncoding((string)a);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object DecodeBytes(object a, object b)
        {
            return ((Encoding)a).GetString((byte[])b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatText(object a, object b)
        {
            return string.Concat((string)a, (string)b);
        }
    }
}
