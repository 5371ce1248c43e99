using System.Collections.Generic;
using Diagnostics;
using ESPlus.Advanced;
using ESPlus.Application.Basic.Server;
using ESPlus.Application.CustomizeInfo;
using ESPlus.Application.Friends.Server;
using ESPlus.Application.Group.Server;

namespace HandlerWrappers
{
    // Own engine type, written from its callers: with diagnostics on, the server engine hands
    // this wrapper to its controllers in place of the application's handlers. It forwards every
    // call to the real handler (given later by SetInnerHandlers) and records each customize
    // information in the diagnostics viewer.
    internal class BasicHandlers : IBasicHandler, ICustomizeHandler, IGroupManager, IFriendsManager
    {
        private readonly CustomizeInfoViewer viewer = new CustomizeInfoViewer();
        private ICustomizeHandler customizeHandler;
        private IBasicHandler basicHandler;
        private IGroupManager groupManager;
        private IFriendsManager friendsManager;

        public CustomizeInfoViewer GetDiagnosticsViewer()
        {
            return this.viewer;
        }

        public CustomizeInfoViewer GetInfoViewer()
        {
            return this.viewer;
        }

        public void SetInnerHandlers(ICustomizeHandler customize, IBasicHandler basic, IGroupManager group, IFriendsManager friends)
        {
            this.customizeHandler = customize;
            this.basicHandler = basic;
            this.groupManager = group;
            this.friendsManager = friends;
        }

        public void SetTargets(ICustomizeHandler customize, IBasicHandler basic, IGroupManager group, IFriendsManager friends)
        {
            this.SetInnerHandlers(customize, basic, group, friends);
        }

        public bool VerifyUser(string systemToken, string userID, string password, out string failureCause)
        {
            if (this.basicHandler == null)
            {
                failureCause = "The server is not ready.";
                return false;
            }
            return this.basicHandler.VerifyUser(systemToken, userID, password, out failureCause);
        }

        public void HandleInformation(string sourceUserID, int informationType, byte[] info)
        {
            int record = this.viewer.RegisterInfoRecord(informationType, InformationStyle.Common);
            bool failed = true;
            try
            {
                if (this.customizeHandler != null)
                {
                    this.customizeHandler.HandleInformation(sourceUserID, informationType, info);
                }
                failed = false;
            }
            finally
            {
                this.viewer.CommitCustomizeInfo(record, !failed);
            }
        }

        public byte[] HandleQuery(string sourceUserID, int informationType, byte[] info)
        {
            int record = this.viewer.RegisterInfoRecord(informationType, InformationStyle.Common);
            bool failed = true;
            try
            {
                byte[] result = this.customizeHandler == null ? null : this.customizeHandler.HandleQuery(sourceUserID, informationType, info);
                failed = false;
                return result;
            }
            finally
            {
                this.viewer.CommitCustomizeInfo(record, !failed);
            }
        }

        public List<string> GetGroupmates(string userID)
        {
            return this.groupManager == null ? new List<string>() : this.groupManager.GetGroupmates(userID);
        }

        public List<string> GetGroupMembers(string groupID)
        {
            return this.groupManager == null ? new List<string>() : this.groupManager.GetGroupMembers(groupID);
        }

        public List<string> GetFriendsList(string ownerID, string tag)
        {
            return this.friendsManager == null ? new List<string>() : this.friendsManager.GetFriendsList(ownerID, tag);
        }
    }
}
