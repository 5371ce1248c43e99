using System;
using System.Collections.Generic;
using System.Net;
using ESBasic.Loggers;
using ESFramework;
using ESFramework.Server.UserManagement;
using Messaging.Senders;
using PacketContract;
using Resources3;
using Server.Nodes;
using ValueObserver;

namespace Messaging10
{
    /// <summary>
    /// 将消息发送给在线用户，找不到地址的用户交由派生类处理.
    /// </summary>
    internal class UserMessageSender : IMessageSender
    {
        private IUserManager userManager;
        private IServerNode udpTarget;
        private IValueObserver converter;
        protected IAgileLogger logger;

        /// <summary>
        /// 处理找不到地址的多个用户.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="actionTypeOnChannelIsBusy">用于指定当通道忙时的执行方法.</param>
        protected virtual void RouteUndelivered(IPacketContract message, IEnumerable<string> absentRouterUserIDs, bool isStream, ActionTypeOnChannelIsBusy actionTypeOnChannelIsBusy)
        {
        }

        /// <summary>
        /// 处理找不到地址的用户.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="actionTypeOnChannelIsBusy">用于指定当通道忙时的执行方法.</param>
        protected virtual bool RouteUndelivered(IPacketContract message, string destUserID, bool isStream, ActionTypeOnChannelIsBusy actionTypeOnChannelIsBusy)
        {
            // Returning false makes an unroutable user a failed send unless a derived class
            // handles it.
            return false;
        }

        /// <summary>
        /// 设置日志系统.
        /// </summary>
        public IAgileLogger Logger
        {
            set
            {
                // Null is replaced by a no-op logger, so the catch blocks can call Log without a
                // null check.
                this.logger = value == null ? new EmptyAgileLogger() : value;
            }
        }
        /// <summary>
        /// 设置用户管理系统.
        /// </summary>
        public IUserManager UserManager
        {
            set
            {
                this.userManager = value;
            }
        }

        /// <summary>
        /// 设置向终结点发送消息的服务端节点.
        /// </summary>
        public IServerNode EndPointSender
        {
            set
            {
                this.udpTarget = value;
            }
        }

        /// <summary>
        /// 设置发送前用于转换消息的对象.
        /// </summary>
        public IValueObserver MessageRouter
        {
            set
            {
                this.converter = value;
            }
        }

        /// <summary>
        /// 发送消息给消息头中的目标用户.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="actionTypeOnChannelIsBusy"></param>
        public bool SendMessage(IPacketContract message, ActionTypeOnChannelIsBusy actionTypeOnChannelIsBusy)
        {
            // The message is dereferenced outside any try, so a null message throws to the caller
            // instead of returning false.
            return this.SendMessage(message, message.Header.DestUserID, actionTypeOnChannelIsBusy);
        }

        /// <summary>
        /// 发送一条消息到多个好友
        /// </summary>
        /// <param name="message"></param>
        /// <param name="friendNameList"></param>
        /// <param name="actionTypeOnChannelIsBusy"></param>
        public void SendMessage(IPacketContract message, IEnumerable<string> friendNameList, ActionTypeOnChannelIsBusy actionTypeOnChannelIsBusy)
        {
            if (message == null || friendNameList == null)
            {
                return;
            }
            // The message is transformed once and the result is reused for every recipient. A null
            // result drops the whole batch without calling the hook. This call sits outside the
            // per-user try, so its exceptions reach the caller.
            IPacketContract dataMessage = this.converter.Transform(message);
            if (dataMessage == null)
            {
                return;
            }

            // Created lazily, so an empty list or one where every user has an address never
            // reaches the hook. An empty friendNameList still runs the transform but sends
            // nothing.
            List<string> list = null;
            foreach (string user in friendNameList)
            {
                // Each user has its own try, so one failed lookup or send does not stop the rest.
                // A user that throws is logged and is neither sent to nor passed to the hook.
                try
                {
                    IPEndPoint addr = this.userManager.GetUserAddress(user);
                    if (addr == null)
                    {
                        if (list == null)
                        {
                            list = new List<string>();
                        }
                        // Duplicate IDs are kept, so a repeated absent user reaches the hook more
                        // than once. A repeated present user is sent to more than once.
                        list.Add(user);
                    }
                    else
                    {
                        udpTarget.SendToEndPoint(addr, dataMessage, actionTypeOnChannelIsBusy);
                    }
                }
                catch (Exception ex)
                {
                    this.logger.Log(ex, StringTable.GetString(210010), ErrorLevel.Standard);
                }

            }

            if (list != null)
            {
                // The hook gets the original message, not the transformed one, so it can apply its
                // own conversion. It is called only when at least one user had no address, and
                // isStream is false on this synchronous path.
                this.RouteUndelivered(message, list, false, actionTypeOnChannelIsBusy);
            }
        }

        /// <summary>
        /// 发送消息到指定的终结点.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="dest"></param>
        public bool SendMessage(IPacketContract message, IPEndPoint dest, ActionTypeOnChannelIsBusy actionTypeOnChannelIsBusy)
        {
            bool toReturn;

            try
            {
                IPacketContract dataMessage = this.converter.Transform(message);

                if (dataMessage == null)
                {
                    return false;
                }

                toReturn = this.udpTarget.SendToEndPoint(dest, dataMessage, actionTypeOnChannelIsBusy);
            }
            catch (Exception ex)
            {
                this.logger.Log(ex, StringTable.GetString(210010), ErrorLevel.Standard);
                toReturn = false;
            }

            return toReturn;
        }

        /// <summary>
        /// 发送消息给指定用户.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="destUserID"></param>
        public bool SendMessage(IPacketContract message, string destUserID, ActionTypeOnChannelIsBusy actionTypeOnChannelIsBusy)
        {
            try
            {
                IPacketContract dataMessage = this.converter.Transform(message);

                if (dataMessage == null)
                {
                    return false;
                }

                IPEndPoint dest = this.userManager.GetUserAddress(destUserID);
                if (dest == null)
                {
                    // The hook's result becomes this method's result. With the default hook, a
                    // user without an address counts as not delivered.
                    return this.RouteUndelivered(message, destUserID, false, actionTypeOnChannelIsBusy);
                }
                return this.udpTarget.SendToEndPoint(dest, dataMessage, actionTypeOnChannelIsBusy);
            }
            catch (Exception ex)
            {
                this.logger.Log(ex, StringTable.GetString(210010), ErrorLevel.Standard);
                return false;
            }
        }

        /// <summary>
        /// 异步发送消息给消息头中的目标用户.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="actionTypeOnChannelIsBusy">用于指定当通道忙时的执行方法.</param>
        public bool SendMessageOnBusy(IPacketContract message, ActionTypeOnChannelIsBusy actionTypeOnChannelIsBusy)
        {
            // Same as the synchronous form, but it routes through the asynchronous send to one
            // user.
            return this.SendMessageToAddress(message, message.Header.DestUserID, actionTypeOnChannelIsBusy);
        }

        /// <summary>
        /// 发送一条消息到多个好友
        /// </summary>
        /// <param name="message"></param>
        /// <param name="friendNameList"></param>
        /// <param name="actionTypeOnChannelIsBusy">用于指定当通道忙时的执行方法.</param>
        public void SendMessageToUsers(IPacketContract message, IEnumerable<string> friendNameList, ActionTypeOnChannelIsBusy actionTypeOnChannelIsBusy)
        {
            if (message == null || friendNameList == null)
            {
                return;
            }
            IPacketContract dataMessage = this.converter.Transform(message);
            if (dataMessage == null)
            {
                return;
            }
            List<string> list = null;
            foreach (string user in friendNameList)
            {
                try
                {
                    IPEndPoint addr = this.userManager.GetUserAddress(user);
                    if (addr == null)
                    {
                        if (list == null)
                        {
                            list = new List<string>();
                        }
                        list.Add(user);
                    }
                    else
                    {
                        udpTarget.SendToEndPointAsync(addr, dataMessage, actionTypeOnChannelIsBusy);
                    }
                }
                catch (Exception ex)
                {
                    // The asynchronous paths log with a different string table entry from the
                    // synchronous ones.
                    this.logger.Log(ex, StringTable.GetString(210102), ErrorLevel.Standard);
                }

            }
            if (list != null)
            {
                // Same as the synchronous batch, but isStream is true so the hook can tell the
                // asynchronous path apart.
                this.RouteUndelivered(message, list, true, actionTypeOnChannelIsBusy);
            }
        }

        /// <summary>
        /// 异步发送消息到指定的终结点.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="dest"></param>
        public bool SendMessageToEndPoint(IPacketContract message, IPEndPoint dest, ActionTypeOnChannelIsBusy actionTypeOnChannelIsBusy)
        {
            bool toReturn;

            try
            {
                IPacketContract dataMessage = this.converter.Transform(message);

                if (dataMessage == null)
                {
                    return false;
                }

                toReturn = this.udpTarget.SendToEndPointAsync(dest, dataMessage, actionTypeOnChannelIsBusy);
            }
            catch (Exception ex)
            {
                this.logger.Log(ex, StringTable.GetString(210102), ErrorLevel.Standard);
                toReturn = false;
            }

            return toReturn;
        }

        /// <summary>
        /// 异步发送消息给指定用户.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="destUserID"></param>
        /// <param name="actionTypeOnChannelIsBusy">用于指定当通道忙时的执行方法.</param>
        public bool SendMessageToAddress(IPacketContract message, string destUserID, ActionTypeOnChannelIsBusy actionTypeOnChannelIsBusy)
        {
            try
            {
                IPacketContract dataMessage = this.converter.Transform(message);

                if (dataMessage == null)
                {
                    return false;
                }

                IPEndPoint dest = this.userManager.GetUserAddress(destUserID);
                if (dest == null)
                {
                    return this.RouteUndelivered(message, destUserID, true, actionTypeOnChannelIsBusy);
                }
                return this.udpTarget.SendToEndPointAsync(dest, dataMessage, actionTypeOnChannelIsBusy);
            }
            catch (Exception ex)
            {
                this.logger.Log(ex, StringTable.GetString(210102), ErrorLevel.Standard);
                return false;
            }
        }

        public UserMessageSender()
        {
            // A default logger lets failures be logged before Logger is set. UserManager and
            // MessageRouter have no default, and using them unset throws.
            this.logger = new EmptyAgileLogger();
            // This stays null until EndPointSender is set. Until then, sends throw and the
            // single-target methods catch the exception and return false.
            this.udpTarget = null;
        }
    }
}
