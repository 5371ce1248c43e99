using System;
using System.Text;

namespace HeaderFrames
{
    /// <summary>
    /// Holds the five header fields; any field never set stays zero and is written as zero.
    /// </summary>
    class HeaderAssembler
    {
        private int firstWord;

        private int secondWord;

        private int thirdWord;

        private int fourthWord;

        private int fifthWord;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GetFirstWord()
        {
            return firstWord;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetFirstWord(int value)
        {
            firstWord = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GetSecondWord()
        {
            return secondWord;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetSecondWord(int value)
        {
            secondWord = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GetThirdWord()
        {
            return thirdWord;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetThirdWord(int value)
        {
            thirdWord = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GetFourthWord()
        {
            return fourthWord;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetFourthWord(int value)
        {
            fourthWord = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GetFifthWord()
        {
            return fifthWord;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetFifthWord(int value)
        {
            fifthWord = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] BuildHeader()
        {
            // Fixed size: one 4-byte length slot plus five 4-byte fields, 6 × 4 = 24.
            byte[] header = new byte[24];
            // The length counts only the bytes after itself, 24 - 4 = 20, and follows the array
            // size if that changes.
            byte[] lengthBytes = BitConverter.GetBytes(header.Length - 4);
            // BitConverter uses the platform's byte order, so a reader must decode with the same
            // order.
            byte[] firstBytes = BitConverter.GetBytes(GetFirstWord());
            byte[] secondBytes = BitConverter.GetBytes(GetSecondWord());
            byte[] thirdBytes = BitConverter.GetBytes(GetThirdWord());
            byte[] fourthBytes = BitConverter.GetBytes(GetFourthWord());
            byte[] fifthBytes = BitConverter.GetBytes(GetFifthWord());

            // Offsets step by 4 in field order (0, 4, … 20), so each value fills only its own
            // slot.
            Buffer.BlockCopy(lengthBytes, 0, header, 0, 4);
            Buffer.BlockCopy(firstBytes, 0, header, 4, 4);
            Buffer.BlockCopy(secondBytes, 0, header, 8, 4);
            Buffer.BlockCopy(thirdBytes, 0, header, 12, 4);
            Buffer.BlockCopy(fourthBytes, 0, header, 16, 4);
            Buffer.BlockCopy(fifthBytes, 0, header, 20, 4);
            return header;
        }
    }

}
