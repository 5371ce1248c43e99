using System;
using ZenroNex.Data;

namespace VeldeLia
{
   /// <summary>
   /// Maps to the TSRoom table, keyed by RoomID.
   /// </summary>
   [Serializable]
    [Table(TableName = "TSRoom")]
    public class TSRoom
    {
        #region properties
         private string _roomID;
        [Column(IsPrimary = true, Name = "RoomID")]
        public string RoomID
        {
            get { return _roomID; }
            set { _roomID = value; }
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

        #endregion


        /// <summary>
        /// Only RoomID and Name start empty. CreatorID stays null until assigned.
        /// </summary>
        public TSRoom()
        {
            RoomID = "";
            Name = "";
        }
        
    }
}
