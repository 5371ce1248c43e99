using System;
using System.Threading;
using ESBasic;
using ESBasic.ObjectManagement;

namespace Dispatch
{
    /// <summary>
    /// 一个生产者，一个消费者模式下同步Queue
    /// </summary>
    class QueuedDispatcher<T>
    {
        CircleQueue<T> collection;
        volatile bool inProcess; //是否正在处理
        CbGeneric<T> itemDealHandler;
        Object locker=new Object();
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="capacity">队列容量</param>
        /// <param name="itemDealHandler">Queue处理回调函数</param>
        public void Initialize(int capacity, CbGeneric<T> itemDealHandler)
        {
            this.collection = new CircleQueue<T>(capacity);
            this.itemDealHandler = itemDealHandler;
        }

        /// <summary>
        /// 是否正在处理队列
        /// </summary>
        public bool IsDispatching
        {
            get { return this.inProcess; }
        }

        /// <summary>
        /// 等待队列有空位
        /// </summary>
        public void WaitWhileFull()
        {
            while (this.collection.Full)
            {
                // Polls every 5 ms, since nothing signals when space frees up.
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// 队列是否已满
        /// </summary>
        public bool IsFull
        {
            get { return this.collection.Full; }
        }

        public void Enqueue(T item)
        {
            this.collection.Enqueue(item);
            this.DealItem();
        }

        /// <summary>
        /// 处理Queue
        /// </summary>
        private void DealItem()
        {
            if (!this.inProcess && this.collection.Count > 0)
            {
                lock (locker)
                {
                    // Checked again under the lock so only one thread runs the drain loop at a
                    // time.
                    if (this.inProcess)
                    {
                        return;
                    }
                    else
                    {
                        this.inProcess = true;
                    }
                }

                try
                {
                    while (this.collection.Count > 0)
                    {
                        T tem = this.collection.Dequeue();
                        // The handler runs on the thread that enqueued, so the Enqueue call that wins
                        // the lock returns only once the queue is empty.
                        this.itemDealHandler(tem);
                    }
                }
                finally
                {
                    // Cleared before checking again: an item enqueued while the loop was finishing saw
                    // inProcess true and returned, so the call below drains it.
                    this.inProcess = false;
                }

                this.DealItem(); //再次调用本身
            }
        }

    }
}
