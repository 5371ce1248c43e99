using System;
using SOLTADEX.Communication.Plus.Application;

namespace BlobFragments
{
    /// <summary>
    /// 将BlogFragmentContract对象合并到Information对象（线程同步）。
    /// </summary>
    internal class FragmentCollector
    {
        ESBasic.ObjectManagement.Managers.ObjectManager<int, BlobFragmentContract> fragmentManagers;

        int lastFragmentIndex = -1;

        private object syncRoot = new object();

        int seq;
        public int GetFirstFragmentIndex()
        {
            return seq;
        }
        public void SetFirstFragmentIndex(int value)
        {
            seq = value;
        }
        string uri = "";
        public string GetLabel()
        {
            return uri;
        }
        public void SetLabel(string value)
        {
            uri = value;
        }
        string ext = "";
        public string GetDescription()
        {
            return ext;
        }
        public void SetDescription(string value)
        {
            ext = value;
        }
        int extraInfo;
        public int GetCount()
        {
            return extraInfo;
        }
        public void SetCount(int value)
        {
            extraInfo = value;
        }
        public FragmentCollector(int seq, string uri, string ext, int extraInfo)
        {
            fragmentManagers = new ESBasic.ObjectManagement.Managers.ObjectManager<int, BlobFragmentContract>();
            this.seq = seq;
            this.uri = uri;
            this.ext = ext;
            this.extraInfo = extraInfo;
        }

        /// <summary>
        /// 合并一个片断。
        /// </summary>
        /// <param name="fragment"></param>
        /// <returns></returns>
        public Information AddFragment(BlobFragmentContract fragment)
        {
            // The lock makes recording the last index, storing the piece and checking completeness
            // one step, so two threads adding the final pieces cannot each miss the other's piece.
            lock (syncRoot)
            {
                if (fragment.IsLast)
                {
                    lastFragmentIndex = fragment.FragmentIndex;
                }

                fragmentManagers.Add(fragment.FragmentIndex, fragment);
                return this.Combine();
            }
        }

        /// <summary>
        /// 合成为一个完整文件。
        /// </summary>
        /// <returns></returns>
        private Information Combine()
        {
            BlobFragmentContract temContract = null;

            // Until a piece marked last arrives the total count is unknown, so the result stays
            // null.
            if (lastFragmentIndex < 0) //接收到未最后一个数据。
            {
                return null;
            }

            //判断前面的数据是否都已经接收。
            int tem = 0;
            // Pieces must cover every index from 0 to the last one. Any gap gives null, and later
            // calls retry the check.
            for (tem = 0; tem <= lastFragmentIndex; ++tem)
            {
                temContract = fragmentManagers.Get(tem);
                if (temContract == null)
                {
                    return null;
                }
            }

            //前面所有数据都已经接收。
            //计算字节总数：
            int length = 0;
            // The sizes are summed first so the result array is allocated only once.
            for (tem = 0; tem <= lastFragmentIndex; ++tem)
            {
                temContract = fragmentManagers.Get(tem);
                length += temContract.Fragment.Length;
            }

            //拼接为一个Byte[]:
            byte[] allBytes = new byte[length];
            // Each piece goes right after the one before it. Pieces of 3, 5 and 2 bytes are copied
            // at offsets 0, 3 and 8 into a 10-byte block.
            int copyStartIndex = 0;
            for (tem = 0; tem <= lastFragmentIndex; ++tem)
            {
                temContract = fragmentManagers.Get(tem);
                System.Buffer.BlockCopy(temContract.Fragment, 0, allBytes, copyStartIndex, temContract.Fragment.Length);
                copyStartIndex += temContract.Fragment.Length;
            }

            return new Information(this.uri, this.ext, this.extraInfo, allBytes);
        }
    }
}
