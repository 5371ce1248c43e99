using System.Collections.Generic;

namespace SOLTADEX.Communication.Plus.Application.Friends
{
    /// <summary>
    /// 请求好友列表相关
    /// </summary>
    public class ReqFriendsContract
    {              
        /// <summary>
        /// 是否只需要在线人员
        /// </summary>
        private bool _justOnline;
        public bool JustOnline
        {
            get { return _justOnline; }
            set { _justOnline = value; }
        }       
        /// <summary>
        /// 标签
        /// </summary>
        private string _tag;
        public string Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        /// <summary>
        /// By default only online contacts are asked for, with no tag.
        /// </summary>
        public ReqFriendsContract()
        {
            this._justOnline = true;
            this._tag = null;
        }

        public ReqFriendsContract(bool _justOnline, string _tag)
        {
            this._justOnline = _justOnline;
            this._tag = _tag;
        }
    }



    /// <summary>
    /// 型好友列表返回相关
    /// </summary>
    public  class ResFriendsContract
    {     
        /// <summary>
        /// 人员列表字符串集
        /// </summary>
        private List<string> _UserList;
        public List<string> UserList
        {
            get { return _UserList; }
            set { _UserList = value; }
        }

        /// <summary>
        /// Starts with an empty list, so UserList is not null unless set to null.
        /// </summary>
        public ResFriendsContract()
        {
            this._UserList = new List<string>();
        }

        /// <summary>
        /// Stores the caller's list itself rather than a copy, so later changes to it show in
        /// UserList. A null argument leaves UserList null.
        /// </summary>
        public ResFriendsContract(List<string> users)
        {
            this._UserList = new List<string>();
            this._UserList = users;
        }
    }
}
