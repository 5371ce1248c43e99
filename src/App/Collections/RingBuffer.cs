namespace App.Collections
{
    class RingBuffer<T> where T : class
    {
        private object _sysLocker = new object();
        private T[] _buffer;
        private int _index = 0;
        private ulong _baseSequence = 0;
        private ulong _samplesDequeued = 0;        // 缓存窗口的下界
        private ulong _samplesEnqueued = 0;

        public event ESBasic.CbGeneric Updated;

        /// <summary>
        /// 环形队列缓冲区的下界
        /// </summary>
        public ulong HeadSequence
        {
            get { return _samplesDequeued; }
        }

        public ulong TailSequence
        {
            get { return this._samplesEnqueued; }
        }

        public bool LacksRoomFor(int writerSize)
        {
            return (int)(this._samplesEnqueued - this._samplesDequeued) >= this._buffer.Length - 1 - writerSize;
        }

        public long Capacity
        {
            get { return this._buffer.Length; }
        }

        public void Store(ulong sampleNo, T sample)
        {
            lock(this._sysLocker)
            {
                ulong index = (sampleNo - this._baseSequence) % (ulong)this._buffer.Length;
                this._buffer[index] = sample;
                if (sampleNo > this._samplesEnqueued)
                {
                    this._samplesEnqueued = sampleNo;
                }
            }
        }

        public T GetBySequence(ulong sampleNo)
        {
            T rs;
            if (!(sampleNo <= this._samplesEnqueued) || !(sampleNo >= _samplesDequeued))
            {
                rs = null;
            }
            else
            {
                ulong index = (sampleNo - this._baseSequence) % (ulong)this._buffer.Length;
                rs = this._buffer[index];
            }

            return rs;
        }

        public bool IsAvailable(ulong sampleNo)
        {
            bool rs;
            if (sampleNo <= this._samplesEnqueued && sampleNo >= _samplesDequeued)
            {
                ulong index = (sampleNo - this._baseSequence) % (ulong)this._buffer.Length;
                rs = this._buffer[index] != null;
            }
            else
            {
                rs = false;
            }

            return rs;
        }

        public int Count
        {
            get
            {
                int total = 0;
                for (ulong sampleNo = this._samplesDequeued; sampleNo <= this._samplesEnqueued; ++sampleNo)
                {
                    ulong index = (sampleNo - this._baseSequence) % (ulong)this._buffer.Length;
                    if (null != this._buffer[index])
                    {
                        total++;
                    }
                }

                return total;
            }
        }

        //移除旧样本
        private void RemoveOldSamples()
        {
            while (this._samplesDequeued <= this._samplesEnqueued && this._buffer[this._index] == null)
            {
                this._index = (this._index + 1) % this._buffer.Length;
                this._samplesDequeued++;
            }
        }


        /// <summary>
        /// 返回当前位置的元素
        /// </summary>
        public T GetCurrent()
        {
            return this._buffer[this._index];
        }
    }
}
