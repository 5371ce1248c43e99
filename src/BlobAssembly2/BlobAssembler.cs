using System;
using SOLTADEX.Communication.Plus.Raid.DynamicGroup;
using ESBasic;
using ESBasic.ObjectManagement.Managers;

namespace BlobAssembly2
{
    /// <summary>
    /// Joins fragments indexed from 0 once the last-flagged fragment and every lower index are
    /// present; locker guards all state.
    /// </summary>
    internal class BlobAssembler
    {
        private ObjectManager<int, BlobFragmentContract> fragments;
        private int lastIndex;
        private int count;
        private string title;
        private string description;
        private int size;
        private object locker;

        public BlobAssembler(int a, string b, string c, int e)
        {
            fragments = new ObjectManager<int, BlobFragmentContract>();
            lastIndex = -1;
            count = 0;
            title = "";
            description = "";
            size = 0;
            locker = new object();
            count = a;
            title = b;
            description = c;
            size = e;
        }

        public int Count
        {
            get { return count; }
            set { count = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public int Size
        {
            get { return size; }
            set { size = value; }
        }

        public Information AddFragment(SOLTADEX.Communication.Plus.Raid.DynamicGroup.BlobFragmentContract fragment)
        {
            lock (locker)
            {
                // Fragments may arrive in any order; lastIndex stays -1, blocking assembly, until
                // the last one arrives.
                if (fragment.IsLast)
                {
                    lastIndex = fragment.FragmentIndex;
                }
                fragments.Add(fragment.FragmentIndex, fragment);
                return TryAssemble();
            }
        }

        private SOLTADEX.Communication.Plus.Raid.DynamicGroup.Information TryAssemble()
        {
            if (this.lastIndex < 0)
            {
                return null;
            }
            int num = 0;
            int num2 = 0;
            // The first pass only checks completeness and totals lengths, so a gap returns null
            // before anything is allocated.
            while (num <= this.lastIndex)
            {
                SOLTADEX.Communication.Plus.Raid.DynamicGroup.BlobFragmentContract blobFragmentContract = this.fragments.Get(num);
                if (blobFragmentContract == null)
                {
                    return null;
                }
                num2 += blobFragmentContract.Fragment.Length;
                num++;
            }
            // E.g. fragments of 3, 4 and 2 bytes with last index 2 give a 9-byte array, copied at
            // offsets 0, 3 and 7.
            byte[] array = new byte[num2];
            int num3 = 0;
            num = 0;
            while (num <= this.lastIndex)
            {
                SOLTADEX.Communication.Plus.Raid.DynamicGroup.BlobFragmentContract blobFragmentContract = this.fragments.Get(num);
                Buffer.BlockCopy(blobFragmentContract.Fragment, 0, array, num3, blobFragmentContract.Fragment.Length);
                num3 += blobFragmentContract.Fragment.Length;
                num++;
            }
            // Size is passed on as given, not the assembled length.
            return new SOLTADEX.Communication.Plus.Raid.DynamicGroup.Information(this.title, this.description, this.size, array);
        }
    }
}
