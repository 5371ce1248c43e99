using System;
using System.Collections.Generic;

namespace ESPlus.Application
{
    // Own engine type, written from its callers: one fragment of a blob too large for one message.
    public class BlobFragmentContract
    {
        public BlobFragmentContract()
        {
        }

        public BlobFragmentContract(int blobID, int informationType, int fragmentIndex, byte[] fragment, bool isLast)
        {
            this.BlobID = blobID;
            this.InformationType = informationType;
            this.FragmentIndex = fragmentIndex;
            this.Fragment = fragment;
            this.IsLast = isLast;
        }

        public int BlobID { get; set; }
        public int InformationType { get; set; }
        public int FragmentIndex { get; set; }
        public byte[] Fragment { get; set; }
        public bool IsLast { get; set; }

        /// <summary>
        /// Cuts the blob (null: empty) into fragments of at most fragmentSize bytes; at least one.
        /// </summary>
        public static List<BlobFragmentContract> Split(int blobID, int informationType, byte[] blob, int fragmentSize)
        {
            if (fragmentSize <= 0)
            {
                throw new ArgumentOutOfRangeException("fragmentSize");
            }
            blob = blob ?? new byte[0];
            int count = Math.Max(1, (blob.Length + fragmentSize - 1) / fragmentSize);
            List<BlobFragmentContract> fragments = new List<BlobFragmentContract>(count);
            for (int i = 0; i < count; i++)
            {
                int length = Math.Min(fragmentSize, blob.Length - i * fragmentSize);
                byte[] fragment = new byte[length];
                Buffer.BlockCopy(blob, i * fragmentSize, fragment, 0, length);
                fragments.Add(new BlobFragmentContract(blobID, informationType, i, fragment, i == count - 1));
            }
            return fragments;
        }
    }
}
