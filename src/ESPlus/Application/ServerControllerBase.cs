using System;
using System.Collections.Generic;
using System.Threading;
using ChannelProvider;
using ESFramework;
using ESFramework.Server.UserManagement;
using ESPlus.Core;
using Messaging.Senders;
using PacketContract;
using UserContract = SOLTADEX.Communication.Plus.Application.Group.UserContract;

namespace ESPlus.Application
{
    // Own engine type: what the server's basic, friend and group controllers share: the message
    // type room they answer, the channel provider, sender and user managers they work with, and
    // the notice to a user's online contacts that the user came online or went offline.
    internal abstract class ServerControllerBase<TRoom> where TRoom : class, IMessageTypeRoom
    {
        protected TRoom room;
        protected IChannelProvider channelProvider;
        protected IMessageSender messageSender;
        protected IUserManager userManager;
        protected IPlatformUserManager platformUserManager;

        public void SetMessageTypeRoom(TRoom value) { this.room = value; }
        public void SetChannelProvider(IChannelProvider value) { this.channelProvider = value; }
        public void SetMessageSender(IMessageSender value) { this.messageSender = value; }
        public void SetUserManager(IUserManager value) { this.userManager = value; }
        public void SetPlatformUserManager(IPlatformUserManager value) { this.platformUserManager = value; }

        public bool CanProcess(int messageType)
        {
            return this.room.Contains(messageType);
        }

        /// <summary>
        /// Tells the online ones among the user's contacts (read when the notice goes out) that the
        /// user came online or went offline (messageType); on a pool thread when asked.
        /// </summary>
        protected void NotifyContacts(string userID, int messageType, bool onThread, Func<List<string>> contacts)
        {
            if (onThread)
            {
                ThreadPool.QueueUserWorkItem(delegate { this.NotifyContacts(userID, messageType, false, contacts); });
                return;
            }
            List<string> online = this.platformUserManager.SelectOnlineUserFrom(contacts());
            online.Remove(userID);
            if (online.Count > 0)
            {
                IPacketContract notice = this.channelProvider.ConnectChannel222<UserContract>(NetServer.SystemUserID, messageType, new UserContract(userID), NetServer.SystemUserID);
                this.messageSender.SendMessage(notice, online, ActionTypeOnChannelIsBusy.Continue);
            }
        }
    }
}
