using BlobAssembly;
using GroupChat2;
using CTYNoQ3Deio7eapSpvL;
using ObjectSerialization;
using SOLTADEX.Communication.Plus.Raid.DynamicGroup;
using Serialization3;

namespace DynamicGroupHandlers
{
    class DynamicGroupInformationHandler : Handlers3.IRequestHandler, IInformationHandler
    {
        /// <summary>
        /// Kept for the handler's lifetime because fragments arrive in separate calls and must be
        /// joined across them.
        /// </summary>
        private BlobAssembler m_blobAssembler;
        private GroupSession m_groupSession;
        private GroupInfoTypes m_infoTypes;

        public DynamicGroupInformationHandler()
        {
            m_blobAssembler = new BlobAssembler();
            m_infoTypes = new GroupInfoTypes();
        }

        public GroupInfoTypes GetInfoTypes()
        {
            return m_infoTypes;
        }

        /// <summary>
        /// Replacing the set changes both CanHandle and which branch each type reaches.
        /// </summary>
        public void SetInfoTypes(GroupInfoTypes infoTypes)
        {
            m_infoTypes = infoTypes;
        }

        public void BindEventSink(GroupSession groupSession)
        {
            m_groupSession = groupSession;
        }

        private static IObjectSerializer GetSerializerInstance()
        {
            return PropertySerializer.GetInstance();
        }

        #region IInformationHandler 成员

        public bool CanHandle(int informationType)
        {
            return m_infoTypes.Contains(informationType);
        }

        /// <summary>
        /// BindEventSink must run before any handled type arrives, or the session call throws
        /// NullReferenceException. Types that CanHandle accepts but no branch matches are silently
        /// ignored.
        /// </summary>
        public void HandleInformation(string serverName, int informationType, byte[] information)
        {
            if (informationType == m_infoTypes.SomeoneJoinGroupNotify)
            {
                GroupNotifyContract groupNotifyContract =
                    GetSerializerInstance().Deserialize<GroupNotifyContract>(information, 0);
                m_groupSession.AddGroupmate(
                    groupNotifyContract.GroupID,
                    groupNotifyContract.MemberID);
            }
            else if (informationType == m_infoTypes.SomeoneQuitGroupNotify)
            {
                GroupNotifyContract groupNotifyContract =
                    GetSerializerInstance().Deserialize<GroupNotifyContract>(information, 0);
                m_groupSession.RemoveGroupmate(
                    groupNotifyContract.GroupID,
                    groupNotifyContract.MemberID);
            }
            else if (informationType == m_infoTypes.GroupmateOfflineNotify)
            {
                UserContract userContract =
                    GetSerializerInstance().Deserialize<UserContract>(information, 0);
                m_groupSession.NotifyGroupmateOffline(
                    userContract.UserID);
            }
            else if (informationType == m_infoTypes.BroadcastAudioByServer)
            {
                BroadcastAudioContract broadcastContract =
                    GetSerializerInstance().Deserialize<BroadcastAudioContract>(information, 0);
                m_groupSession.RaiseBroadcastAudioReceived(broadcastContract.BroadcasterID,
                                                    broadcastContract.GroupID,
                                                    broadcastContract.Data);
            }
            else if (informationType == m_infoTypes.Broadcast || informationType == m_infoTypes.BroadcastByServer)
            {
                BroadcastContract broadcastContract =
                    GetSerializerInstance().Deserialize<BroadcastContract>(information, 0);
                // A broadcaster ID equal to this string-table entry is passed on as a null sender,
                // so listeners see the message as having no sender.
                string broadcasterID = (string)broadcastContract.BroadcasterID == (string)Resources3.StringTable.GetString(152308)
                    ? null
                    : broadcastContract.BroadcasterID;
                m_groupSession.RaiseBroadcastReceived(
                    broadcasterID,
                    broadcastContract.GroupID,
                    broadcastContract.InformationType,
                    broadcastContract.Content);
            }
            else if (informationType == m_infoTypes.BroadcastBlob || informationType == m_infoTypes.BroadcastBlobByServer)
            {
                BlobFragmentContract blobContract =
                    GetSerializerInstance().Deserialize<BlobFragmentContract>(information, 0);
                Information info = m_blobAssembler.AssembleBlob(blobContract.SourceUserID, blobContract.DestUserID, blobContract);
                // Null means no complete message has been assembled yet. Nothing is raised for
                // this fragment.
                if (info == null)
                {
                    return;
                }
                string attach = (string)blobContract.SourceUserID == (string)Resources3.StringTable.GetString(152308)
                    ? null
                    : blobContract.SourceUserID;
                // The group ID comes from the assembled message's DestID, not from the fragment.
                m_groupSession.RaiseBroadcastReceivedAlt(
                    attach,
                    info.DestID,
                    info.InformationType,
                    info.Content);
            }
        }

        /// <summary>
        /// No queries are answered; the result is always null.
        /// </summary>
        public byte[] HandleQuery(string serverName, int informationType, byte[] information)
        {
            return null;
        }

        #endregion
    }
}
