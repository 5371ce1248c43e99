using System.Collections.Generic;

namespace SOLTADEX.Communication.Plus.Application.Group
{
    /// <summary>
    /// 群组相关契约
    /// </summary>
    public class GroupContract
    {
        #region 属性

        /// <summary>
        /// 群组ID（群组的组织结构ID）
        /// </summary>
        private string _groupID;
        public string GroupID
        {
            get { return _groupID; }
            set { _groupID = value; }
        }

        #endregion

        /// <summary>
        /// GroupID stays null until it is set.
        /// </summary>
        public GroupContract()
        {
            this._groupID = null;
        }

        public GroupContract(string _groupID)
        {
            this._groupID = _groupID;
        }
    }

    /// <summary>
    /// 群组成员契约
    /// </summary>
    public class GroupmatesContract:Groupmates
    {
        public GroupmatesContract()
        {
        }

        /// <summary>
        /// Both lists are stored as passed, not copied, and null arguments stay null.
        /// </summary>
        public GroupmatesContract(List<string> online,List<string> offline)
        {
            this.OnlineGroupmates = online;
            this.OfflineGroupmates = offline;
        }
    }
}
