using System;
using System.Collections.Generic;
using System.Threading;
using ESBasic.Helpers;
using ESBasic.ObjectManagement.Managers;
using ESBasic.Threading.Engines;
using ChannelModels;
using Channels;
using Connections;
using Notifications;
using Rpc.Requests;
using Sessions4;
using Targets;
using MvEMkjewo8IiAHdHnXL;
using TdZt8FexoBF9h8IemTf;

namespace MessageCorrelation
{
    /// <summary>
    /// 同步消息的收发器。
    /// 使用方法：先注册callback：此时将产生一个等待对象。该callback负责消息的接收；
    /// 接收到响应消息后，将响应消息推送进来：若存在对应的等待对象则调用其callback，否则将响应消息暂存于推送消息集合；
    /// PickupResponse 方法阻塞，直到从推送消息集合中取得响应消息或者超时。
    /// </summary>
    /// <remarks>
    /// 为了防止等待对象或推送消息一直在集合中呆滞，需要对集合开辟检测引擎。
    /// </remarks>
    internal sealed class ResponseCorrelator :IDisposable, IEngineActor, IRpcClient
    {
        /// <summary>
        /// 响应等待对象集合：MessageType+MessageID 的方式作为索引key。
        /// </summary>
        private ObjectManager<string, Notification> waitObjectManager;

        /// <summary>
        /// 推送消息集合。为了解决先收到响应消息再取响应消息的问题。
        /// </summary>        
        private ObjectManager<string, SessionToken> pushedMsgManager;        

        private object detectEngine;
        /// <summary>
        /// 推送消息集合中的消息的呆滞阈值。单位为：秒。
        /// </summary>
        public int PendingCount
        {
            get { return this.detectThreshold; }           
        }

        /// <summary>
        /// 超时阈值。单位为秒。
        /// </summary>
        public  int TimeoutSec
        {
            get { return this.timeoutSec; }
            
        }

        /// <summary>
        /// 框架以回调的方式设置网络连接对象
        /// </summary>        
        public void AttachConnection(ConnectionSource source)
        {            
            // The as cast leaves the connection null for any other source type, which
            // PickupResponse then treats as connected.
            this.connection = source as Connection2;            
        }




        //缺省的检测时间阈值大小。单位为： 秒
        private int detectThreshold = 5;
        //缺省超时阈值大小。单位为：秒
        private int timeoutSec = 30;

       
        private object connection;

        /// <summary>
        /// 检测阈值大于 0 时启动检测引擎。
        /// </summary>    
        public ResponseCorrelator(int detectThreshold, int timeoutSec)
        {
            this.waitObjectManager = new ObjectManager<string, Notification>();
            this.pushedMsgManager = new ObjectManager<string, SessionToken>();

            this.detectThreshold = detectThreshold;
            this.timeoutSec = timeoutSec;

            // With a threshold of 0 or less no engine runs, so nothing is swept and callbacks
            // never receive a timeout.
            if (this.detectThreshold > 0)
            {
                // The collections are swept once per second.
                this.detectEngine = new AgileCycleEngine(this);
                ((BaseCycleEngine)this.detectEngine).DetectSpanInSecs = 1;
                ((BaseCycleEngine)this.detectEngine).Start();
            }
        }


        /// <summary>
        /// 在推送请求消息之前：预计再收到响应后的后续调用。该调用应该理解为响应的回调处理代码。
        /// </summary>
        /// <param name="messageType">消息类型</param>
        /// <param name="messageID">消息ID</param>
        /// <param name="callback">回调代码</param>
        /// <param name="tag"></param>
        public void RegisterCallback(int messageType, int messageID, NotificationTarget callback, object tag)
        {
            string key = this.GetKey(messageType, messageID);
            Notification waitObject = new Notification(key, callback, tag);
             
            // Register before sending the request; otherwise an early reply is parked and this
            // callback is never invoked for it.
            this.waitObjectManager.Add(key, waitObject);
        }

        /// <summary>
        /// 组合成key 值。
        /// </summary>
        /// <param name="messageType"></param>
        /// <param name="messageID"></param>
        /// <returns></returns>
        private string GetKey(int messageType, int messageID)
        {
            // Type 3 and ID 17 give "3_17"; the same type and ID registered twice share one key.
            return string.Format( "{0}_{1}", messageType, messageID);
        }



        /// <summary>
        /// 推送响应消息。
        /// 该对象由响应消息推送者调用。一般是网络连接对象的响应消息回调代码中
        /// </summary>
        /// <param name="message">响应消息</param>
        public void PushResponse(IPacket message)
        {
            string key = this.GetKey( message.Header.MessageType, message.Header.MessageID);
            Notification waitObj = this.waitObjectManager.Get(key);
            if (waitObj != null)
            {                
                // The entry is removed before the callback runs, so the callback is invoked once
                // and the detect cycle will not also report a timeout for it.
                this.waitObjectManager.Remove(key);
                if (waitObj.Source != null)
                {
                    waitObj.Source.Invoke(null, message, waitObj.Context);
                }
            }
            else
            {   //等待集合中没有对应的等待对象：则放入推送消息集合。                
                // A reply with no registered callback is parked with its arrival time until
                // PickupResponse takes it or the detect cycle drops it.
                this.pushedMsgManager.Add(key, new SessionToken(key, message,  DateTime.Now));
            }

        }


        /// <summary>
        /// 等待响应消息。
        /// </summary>
        /// <param name="messageType">消息类型</param>
        /// <param name="messageID">消息ID标识号</param>
        /// <returns>响应消息</returns>
        public IPacket PickupResponse(int messageType, int messageID)
        {
            // A foreground thread is treated as the UI thread, so the poll loop pumps window
            // messages on it to keep the window responsive while blocking.
            bool isUIThread = !Thread.CurrentThread.IsBackground;
            DateTime startTime = DateTime.Now;            
            string key = this.GetKey(messageType, messageID);

            while (true)
            {
                //判断是否已经收到响应消息了：且已存在推送消息集合里。
                SessionToken pushMessage = this.pushedMsgManager.Get(key);
                if (pushMessage != null)
                {
                    // The reply is removed on pickup, so only one caller can receive it.
                    this.pushedMsgManager.Remove(key);
                    return pushMessage.Endpoint;//直接返回响应。
                }

                // A null connection counts as connected, so without an attached Connection2 the
                // loop ends only on a reply or on timeout.
                bool connected = this.connection == null ? true : ((Connection2)this.connection).Connected;
                if (!connected)
                {
                    throw new System.Exception("PickupResponse 异常出错。已经退出循环。帐务会删除本方法");
                }

                // With TimeoutSec at 0 or less there is no time limit; only a reply or a lost
                // connection ends the wait.
                if (this.TimeoutSec > 0)
                {
                    TimeSpan timeSpan = DateTime.Now - startTime;
                    if (timeSpan.TotalSeconds >= this.TimeoutSec)
                    {
                        throw new TimeoutException("在等待响应消息超时。");
                    }
                }

                if (isUIThread)
                {
                    WindowsHelper.DoWindowsEvents();
                }
                // Polls every 5 ms, so a parked reply is picked up within a few milliseconds of
                // arriving.
                Thread.Sleep(5);
            }
        }        

        #region IDisposable 成员

        /// <summary>
        /// 停止检测引擎。
        /// </summary>
        public void Dispose()
        {
            if (this.detectEngine != null)
            {
                ((BaseCycleEngine)this.detectEngine).Stop();
            }
        }

        #endregion                         

        #region IEngineActor 成员

        /// <summary>
        /// 检测集合中的呆滞对象。
        /// </summary>
        /// <returns></returns>
        public bool EngineAction()
        {
            //先删除推送消息集合中的呆滞项。
            DateTime now = DateTime.Now;
            if (this.pushedMsgManager.Count > 0)
            {
                TimeSpan timeSpan;
                foreach (SessionToken item in this.pushedMsgManager.GetAll())
                {
                    timeSpan = now - item.LastSeen;
                    // With a threshold of 5, replies older than 5000 ms are dropped, so a parked
                    // reply lives roughly 5 to 6 seconds.
                    if (timeSpan.TotalMilliseconds > this.detectThreshold * 1000 )
                    {
                        this.pushedMsgManager.Remove(item.Key);
                    }
                }
            }


            if (this.waitObjectManager.Count > 0)
            {
                //开始检测
                now = DateTime.Now;
                TimeSpan timeSpan;
                List<Notification> list = this.waitObjectManager.GetAll();
                foreach (Notification item in list)
                {
                    timeSpan = now - item.Timestamp;
                    if (this.TimeoutSec > 0 && timeSpan.TotalMilliseconds > this.TimeoutSec * 1000)
                    {
                        this.waitObjectManager.Remove(item.Key);
                        if (item.Source != null)
                        {
                            // A timed-out callback receives the exception and a null message.
                            item.Source.Invoke(new System.TimeoutException("在等待响应消息超时。"), null, item.Context);
                        }
                    }
                }
            }
            // Returning true keeps the engine cycling.
            return true;
        }

        #endregion


    }
}
