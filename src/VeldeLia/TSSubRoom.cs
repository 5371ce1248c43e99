using System;
using ZenroNex.Data;

namespace VeldeLia
{
    /// <summary>
    /// Maps to the TSSubRoom table, keyed by SubRoomID. RoomID and ParentID are plain strings, and
    /// nothing here checks that they name existing rows.
    /// </summary>
    [Serializable]
    [Table(TableName = "TSSubRoom")]
    public class TSSubRoom
    {
         /// <summary>
         /// Only the password flag is set here. Every string starts null, and CreateTime starts at
         /// DateTime.MinValue unless assigned.
         /// </summary>
         public TSSubRoom()
        {
            this.IsNeedPassword = false;
        }

        #region properties
         private string _subRoomID;
        [Column(IsPrimary = true, Name = "SubRoomID")]
        public string SubRoomID
        {
            get { return _subRoomID; }
            set { _subRoomID = value; }
        }
         private string _roomID;
        [Column(IsPrimary = false, Name = "RoomID")]
        public string RoomID
        {
            get { return _roomID; }
            set { _roomID = value; }
        }
         private string _parentID;
        [Column(IsPrimary = false, Name = "ParentID")]
        public string ParentID
        {
            get { return _parentID; }
            set { _parentID = value; }
        }
        
        private string _name;
        /// <summary>
        /// 名字
        /// </summary>
        [Column(IsPrimary = false, Name = "Name")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

      private string _creatorID;
      [Column(IsPrimary = false, Name = "CreatorID")]
      public string CreatorID
      {
          get { return _creatorID; }
          set { _creatorID = value; }
      }

      private DateTime _createTime;
        [Column(IsPrimary = false, Name = "CreateTime")]
      public DateTime CreateTime
        {
            get { return _createTime; }
            set { _createTime = value; }
        }

        private bool _isNeedPassword;
        [Column(IsPrimary = false, Name = "IsNeedPassword")]
        public bool IsNeedPassword
        {
            get { return _isNeedPassword; }
            set { _isNeedPassword = value; }
        }

        /// <summary>
        /// Password is stored and returned exactly as given. IsNeedPassword is a separate column,
        /// and nothing here keeps the two consistent.
        /// </summary>
        private string _Password;
        [Column(IsPrimary = false, Name = "Password")]
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }



        #endregion

      
    }
}
