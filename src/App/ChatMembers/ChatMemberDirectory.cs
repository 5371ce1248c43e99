using System;
using System.Collections.Generic;
using System.Threading;
using ESBasic;
using ESBasic.Collections;
using ESBasic.ObjectManagement.Managers;
using SOLTADEX.Contracts;

namespace App.ChatMembers
{
    internal class ChatMemberDirectory
    {
        private ListenerControl.IListener listener;

        private ObjectManager<string, SortedArray<string>> audioMembers;//语音聊天记录
        private ObjectManager<string, SortedArray<string>> videoMembers;//视频聊天记录
        /// <summary>
        /// Audio and video use separate locks, so work on one kind never waits on the other.
        /// </summary>
        private Object audioLock = new Object();
        private Object videoLock = new Object();

        /// <summary>
        /// Arguments are the group id, the user id, the member list after the change, and the chat
        /// type.
        /// </summary>
        private event CbGeneric<string, string, List<string>, ChatType> MemberJoined;
        private event CbGeneric<string, string, List<string>, ChatType> MemberLeft;

        public ChatMemberDirectory()
        {
            this.audioMembers = new ObjectManager<string, SortedArray<string>>();
            this.videoMembers = new ObjectManager<string, SortedArray<string>>();
        }

        /// <summary>
        /// Subscribes to join notifications.
        /// </summary>
        public void AddMembershipChangedHandler(CbGeneric<string, string, List<string>, ChatType> handler)
        {
            this.MemberJoined += handler;
        }

        public void RemoveMembershipChangedHandler(CbGeneric<string, string, List<string>, ChatType> handler)
        {
            this.MemberJoined -= handler;
        }

        /// <summary>
        /// Subscribes to leave notifications, including those raised when a user disconnects.
        /// </summary>
        public void AddMembershipSyncHandler(CbGeneric<string, string, List<string>, ChatType> handler)
        {
            this.MemberLeft += handler;
        }

        public void RemoveMembershipSyncHandler(CbGeneric<string, string, List<string>, ChatType> handler)
        {
            this.MemberLeft -= handler;
        }

        public void BindSession(ListenerControl.IListener a)
        {
            this.listener = a;
            this.listener.Status().SomeOneDisconnected += new CbGeneric<PeerSessions.PeerSession, Closing.CloseReason>(this.OnSomeOneDisconnected);
        }

        private void OnSomeOneDisconnected(PeerSessions.PeerSession a, Closing.CloseReason b)
        {
            // A disconnected user is removed from both audio and video groups, each with its own
            // leave notifications.
            this.RemoveFromAllGroups(a.UserID, ChatType.Audio);
            this.RemoveFromAllGroups(a.UserID, ChatType.Video);
        }

        private void RemoveFromAllGroups(string a, ChatType b)
        {
            // Notifications are collected here and raised only after the lock is released, so
            // handlers never run while it is held.
            Dictionary<string, List<string>> dictionary = new Dictionary<string, List<string>>();
            Object obj = (b == ChatType.Audio) ? this.audioLock : this.videoLock;
            ObjectManager<string, SortedArray<string>> objectManager = (b == ChatType.Audio) ? this.audioMembers : this.videoMembers;
            Monitor.Enter(obj);
            try
            {
                foreach (string text in objectManager.GetKeyList())
                {
                    SortedArray<string> sortedArray = objectManager.Get(text);
                    if (!sortedArray.Contains(a))
                    {
                        continue;
                    }
                    sortedArray.Remove(a);
                    if (sortedArray.Count == 0)
                    {
                        // An emptied group is dropped, but its leave notification is still sent
                        // with an empty member list.
                        objectManager.Remove(text);
                    }
                    dictionary.Add(text, sortedArray.GetAllReadonly());
                }
            }
            finally
            {
                Monitor.Exit(obj);
            }
            if (this.MemberLeft != null)
            {
                foreach (KeyValuePair<string, List<string>> current in dictionary)
                {
                    this.MemberLeft(current.Key, a, current.Value, b);
                }
            }
        }

        public List<string> JoinGroup(string a, string b, ChatType c)
        {
            // Null user or group ids change nothing and return an empty list.
            if (a == null || b == null)
            {
                return new List<string>();
            }
            bool flag = false;
            List<string> result = null;
            // Any ChatType other than Audio selects the video groups.
            Object obj = (c == ChatType.Audio) ? this.audioLock : this.videoLock;
            Monitor.Enter(obj);
            try
            {
                ObjectManager<string, SortedArray<string>> objectManager = (c == ChatType.Audio) ? this.audioMembers : this.videoMembers;
                SortedArray<string> sortedArray = objectManager.Get(b);
                // A group is created the first time someone joins it.
                if (sortedArray == null)
                {
                    sortedArray = new SortedArray<string>();
                    objectManager.Add(b, sortedArray);
                }
                // A repeated join raises no event and returns null.
                if (!(flag = sortedArray.Contains(a)))
                {
                    sortedArray.Add(a);
                    result = sortedArray.GetAllReadonly();
                }
            }
            finally
            {
                Monitor.Exit(obj);
            }
            if (!flag && this.MemberJoined != null)
            {
                this.MemberJoined(b, a, result, c);
            }
            return result;
        }

        public void LeaveGroup(string a, string b, ChatType c)
        {
            if (a == null || b == null)
            {
                return;
            }
            bool flag = false;
            List<string> result = null;
            Object obj = (c == ChatType.Audio) ? this.audioLock : this.videoLock;
            Monitor.Enter(obj);
            try
            {
                ObjectManager<string, SortedArray<string>> objectManager = (c == ChatType.Audio) ? this.audioMembers : this.videoMembers;
                SortedArray<string> sortedArray = objectManager.Get(b);
                if (sortedArray == null)
                {
                    // An unknown group returns here, and the finally block still releases the
                    // lock.
                    return;
                }
                if ((flag = sortedArray.Contains(a)))
                {
                    sortedArray.Remove(a);
                    // The list is taken after the removal, so the last member leaving reports an
                    // empty list.
                    result = sortedArray.GetAllReadonly();
                    if (sortedArray.Count == 0)
                    {
                        objectManager.Remove(b);
                    }
                }
            }
            finally
            {
                Monitor.Exit(obj);
            }
            if (flag && this.MemberLeft != null)
            {
                this.MemberLeft(b, a, result, c);
            }
        }

        public List<string> GetGroupMembers(ChatType a, string b)
        {
            // This read takes no lock and returns null for an unknown group.
            ObjectManager<string, SortedArray<string>> objectManager = (a == ChatType.Audio) ? this.audioMembers : this.videoMembers;
            SortedArray<string> sortedArray = objectManager.Get(b);
            List<string> result;
            if (sortedArray == null)
            {
                result = null;
            }
            else
            {
                result = sortedArray.GetAllReadonly();
            }
            return result;
        }
    }
}
