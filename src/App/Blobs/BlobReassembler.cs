using System;
using ESBasic.ObjectManagement.Managers;

namespace App.Blobs
{
    class BlobReassembler
    {
        private ObjectManager<int, ESPlus.Application.BlobFragmentContract> _blobManager;
        private int _lastIndex;

        /// <summary>
        /// 多段传送标识
        /// </summary>
        private int _id;
        private string _name;
        private string _category;
        private int _flags;
        /// <summary>
        /// 用于取锁
        /// </summary>
        private object _locker;

        public BlobReassembler(int id,string name,string category,int flags)
        {
            this._blobManager = new ObjectManager<int, ESPlus.Application.BlobFragmentContract>();
            this._id = id;
            this._name = name;
            this._category = category;
            this._flags = flags;
            _locker = new object();
            _lastIndex = -1;
        }

        public int SessionId
        {
            get { return this._id; }
            set { this._id = value; }
        }

        public string Label
        {
            get { return this._name; }
            set { this._name = value; }
        }

        public string Category
        {
            get { return this._category; }
            set { this._category = value; }
        }

        public int Flags
        {
            get { return this._flags; }
            set { this._flags = value; }
        }

        /// <summary>
        /// 增加分段
        /// </summary>
        public ESPlus.Application.Information AddFragment(ESPlus.Application.BlobFragmentContract blob)
        {
            lock(_locker)
            {
                if (blob.IsLast)
                {
                    this._lastIndex = blob.FragmentIndex;
                    this._blobManager.Add(blob.FragmentIndex, blob);
                }
                else
                {
                    this._blobManager.Add(blob.FragmentIndex, blob);       
                }

                return this.RtnInformation();
            }
        }

        private ESPlus.Application.Information RtnInformation()
        {
            int totalLength = 0;
       
            if (_lastIndex < 0)//文件的最后一段还未到达
            {
                return null;
            }

            for (int i = 0; i <= this._lastIndex; i++)
            {
                ESPlus.Application.BlobFragmentContract f = this._blobManager.Get(i);
                if (f != null)
                {
                    totalLength += f.Fragment.Length;
                }
                else
                {
                    return null;
                }
            }

            byte[] totalFile = new byte[totalLength];
            int start = 0;
            for (int i = 0; i <= this._lastIndex; i++)
            {
                ESPlus.Application.BlobFragmentContract f = this._blobManager.Get(i);
                if (f != null)
                {
                    Buffer.BlockCopy(f.Fragment, 0, totalFile, start, f.Fragment.Length);
                    start += f.Fragment.Length;
                }
            }

            return new ESPlus.Application.Information(this._name, this._category, this._flags, totalFile); 
        }
    }
}
