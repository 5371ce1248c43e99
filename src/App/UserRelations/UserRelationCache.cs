using System;
using System.Collections.Generic;

using ESBasic;
using ESBasic.Collections;

using PeerSessions;
using Closing;
using BYWPF8808Qcs1lINY2c;

namespace App.UserRelations
{
    /// <summary>
    /// 用户关系缓存。用户断开连接时，将其从所有关系中清除。
    /// </summary>
    internal class UserRelationCache : NetworkConfigInfo
    {
        #region 类变量

        public event CbGeneric<string> UserDisconnected;

        /// <summary>
        /// Maps a user to the sorted set of related users. The map is kept symmetric: B is in A's
        /// set exactly when A is in B's.
        /// </summary>
        private SortedArray<string, SortedArray<string>> relations;
        #endregion 
 
        #region 构造函数

        public UserRelationCache()
        {
            this.relations = new SortedArray<string, SortedArray<string>>();
        }

        public void SubscribeDisconnects(HHBUgYw30BcMLIXyDgn.ChatClient6 client)
        {
            client.SomeOneDisconnected += new CbGeneric<PeerSession, CloseReason>(client_SomeOneDisconnected);
        }

        #endregion
        #region 外联接口
        public List<string> GetMembers(string selfUserID, string tag)
        {
            if (!this.relations.ContainsKey(selfUserID))
            {
                // An unknown user gets a new empty list, never null.
                return new List<string>();
            }
            return this.relations[selfUserID].GetAll();
        }

        /// <summary>
        /// 添加双向关系。
        /// </summary>
        public void AddRelation(string userIDA, string userIDB)
        {
            // Self-relations and null IDs are ignored. The Contains checks below keep duplicates
            // out.
            if (userIDA == userIDB || userIDA == null || userIDB == null)
            {
                return;
            }
            if (!this.relations.ContainsKey(userIDA))
            {
                this.relations.Add(userIDA, new SortedArray<string>());
            }
            if (!this.relations[userIDA].Contains(userIDB))
            {
                this.relations[userIDA].Add(userIDB);
            }
            //双向
            if (!this.relations.ContainsKey(userIDB))
            {
                this.relations.Add(userIDB, new SortedArray<string>());
            }
            if (!this.relations[userIDB].Contains(userIDA))
            {
                this.relations[userIDB].Add(userIDA);
            }
        }

        #endregion

        #region 事件处理
        /// <summary>
        /// 连接断开时的事件处理：将该用户的关系从这里清除
        /// </summary>
        private void client_SomeOneDisconnected(PeerSession session, CloseReason reason)
        {
            // Only the user ID is used; the close reason is dropped.
            this.SomeOneDisconnected(session.UserID);
        }


        #endregion

        #region Help
        /// <summary>
        /// 当userID的连接关闭时调用该函数。
        /// </summary>
        /// <param name="userID"></param>
        private void SomeOneDisconnected(string userID)
        {
            if (this.relations.ContainsKey(userID))
            {
                // Removing the user's own entry and then sweeping the user out of every other set
                // keeps the map symmetric. For an unknown user, only the sweep runs.
                this.relations.RemoveByKey(userID); //Self.
            }
            foreach (SortedArray<string> arrayList in this.relations.GetAllValueList())
            {
                arrayList.Remove(userID); //双向删除
            }
        }
        #endregion
    }
}
