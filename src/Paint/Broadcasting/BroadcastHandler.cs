using System;
using System.Collections.Generic;
using ESBasic;
using ESBasic.ObjectManagement.Managers;
using SOLTADEX.Communication.Plus.Application.CustomizeInfo;
using SOLTADEX.Communication.Plus.Application;
using SOLTADEX.Paint.Messages;
using Broadcasting;
using CTYNoQ3Deio7eapSpvL;
using Handlers3;
using PaintWorkSync;
using Serialization;

namespace Paint.Broadcasting
{
    class BroadcastHandler : IRequestHandler, IInformationHandler
    {
        private object informationManager; //类型：BaseInformationTypes

        private ObjectManager<string, WorkSyncHandler> groupManager = null;

        public BroadcastHandler(WBBroadcastTypes infoManager)
        {
            this.groupManager = new ObjectManager<string, WorkSyncHandler>();
            this.informationManager = infoManager;
        }

        public void Bind(IGroupChat sender)
        {
            sender.BroadcastReceived += new CbGeneric<string, string, int, byte[]>(this.OnInformation);
        }

        public void SetGroupChat(IGroupChat sender)
        {
            this.Bind(sender);
        }

        private void OnInformation(string CustomerID, string groupID, int informationType, byte[] informationBuffer)
        {
            WorkSyncHandler group = this.groupManager.Get(groupID);

            // Messages for a group with no registered handler are dropped silently.
            if (group != null)
            {
                group.ProcessInformation(CustomerID, informationType, informationBuffer);
            }
        }
    
        public void AddHandler(string groupID, WorkSyncHandler group)
        {
            this.groupManager.Add(groupID, group);
        }

        public void RemoveHandler(string gid)
        {
            this.groupManager.Remove(gid);
        }

        #region IInformationHandler 成员


        public bool CanHandle(int informationType)
        {
            // The cast relies on the constructor having stored a WBBroadcastTypes.
            return ((WBBroadcastTypes)this.informationManager).Contains(informationType);
        }

        public void HandleInformation(string CustomerID, int informationType, byte[] informationBuffer)
        {
            // Only work responses are routed; other types CanHandle accepts fall through and are
            // ignored.
            if (((WBBroadcastTypes)this.informationManager).GetWork == informationType)
            {
                ResponseWorkContract Re = MessageSerializer.Deserialize<ResponseWorkContract>(informationBuffer, 0);
                WorkSyncHandler group = null;
                // With no group named, the response goes to the sole registered group; with none
                // or several registered it is dropped.
                if (Re.GroupID != null)
                {
                    group = this.groupManager.Get(Re.GroupID);
                }
                else if (this.groupManager.Count == 1)
                {
                    group = this.groupManager.GetAll()[0];
                }
                if (group != null)
                {
                    // The raw buffer is forwarded, so the group handler deserializes it again.
                    group.ProcessInformation(CustomerID, informationType, informationBuffer);
                }
                return;
            }
        }

        public byte[] HandleQuery(string CustomerID, int informationType, byte[] informationBuffer)
        {
            // Queries always get null.
            return null;
        }

        #endregion
    }
}
