using System;
using ZenroNex.Data;

namespace VeldeLia
{
    /// <summary>
    /// Maps to the Room table. The constants below hold the table and column names that the
    /// attributes use, so renaming a constant changes which column a property maps to.
    /// </summary>
    [Serializable]
    [Table(TableName = TableName)]
    public class Room
    {
        public const string TableName = "Room";
        public const String _RoomID = "RoomID";
        public const String _ExternalID = "ExternalID";
        public const String _CreatorID = "CreatorID";
        public const String _Name= "Name";
      public const String _CreateTime = "CreateTime";
        public const String _EffectiveCount = "EffectiveCount";
        public const String _EffectiveTime = "EffectiveTime";
        public const String _ReceptionRoomID = "ReceptionRoomID";
        public const String _IsShareSeller = "IsShareSeller";
        public const String _IsShareBuyer = "IsShareBuyer";

         /// <summary>
         /// String columns start as "" rather than null, and CreateTime starts at local time
         /// (DateTime.Now, not UTC) when the object is built. CreatorID and GroupID stay null until
         /// set.
         /// </summary>
         public Room()
        {
            RoomID = "";
            ExternalID = "";
            Name = "";
            CreateTime = DateTime.Now;
            IsShareSeller = false;
            IsShareBuyer = false;
            ReceptionRoomID = "";

        }

        /// <summary>
        /// Uses the same defaults as the parameterless constructor but keeps the given id. Keep
        /// both constructors in step when adding a field.
        /// </summary>
        public Room(string id)
        {
            RoomID = id;

            ExternalID = "";
            Name = "";
            CreateTime = DateTime.Now;
            IsShareSeller = false;
            IsShareBuyer = false;
            ReceptionRoomID = "";
        }

        #region properties
         private string _roomID;
        /// <summary>
        /// RoomID is the only primary-key column.
        /// </summary>
        [Column(IsPrimary = true, Name = _RoomID)]
        public string RoomID
        {
            get { return _roomID; }
            set { _roomID = value; }
        }
         private string _externalID;
        [Column(IsPrimary = false, Name = _ExternalID)]
        public string ExternalID
        {
            get { return _externalID; }
            set { _externalID = value; }
        }
        
        private string _name;
        /// <summary>
        /// 名字
        /// </summary>
        [Column(IsPrimary = false, Name = _Name)]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private DateTime _createTime;
        [Column(IsPrimary = false, Name = _CreateTime)]
        public DateTime CreateTime
        {
            get { return _createTime; }
            set { _createTime = value; }
        }

        private bool _isShareSeller;
        [Column(IsPrimary = false, Name = _IsShareSeller)]
        public bool IsShareSeller
        {
            get { return _isShareSeller; }
            set 
            {
                if (_isShareSeller != value)
                {
                    _isShareSeller = value;
                }
            }
        }

        private bool _isShareBuyer;
        [Column(IsPrimary = false, Name = _IsShareBuyer)]
        public bool IsShareBuyer
        {
            get { return _isShareBuyer; }
            set 
            {
                if (_isShareBuyer != value)
                {
                    _isShareBuyer = value;
                }
                
            }
        }


        int _extensionPercent;
        /// <summary>
        /// These column names are written as literals, not constants, and must match the table's
        /// spelling exactly, including IsTakeCarsh.
        /// </summary>
        [Column(IsPrimary = false, Name = "ExtensionPercent")]
        public int ExtensionPercent
        {
            get { return _extensionPercent; }
            set { _extensionPercent = value; }
        }
        bool _isTakeCarsh;
        [Column(IsPrimary = false, Name = "IsTakeCarsh")]
        public bool IsTakeCarsh
        {
            get { return _isTakeCarsh; }
            set { _isTakeCarsh = value; }
        }

        
        private string _creatorID;
        [Column(IsPrimary = false, Name = _CreatorID)]
        public string CreatorID
        {
            get { return _creatorID; }
            set
            {
                _creatorID = value;               
            }
        }

        string _groupID;
        [Column(IsPrimary = false, Name = "GroupID")]
        public string GroupID
        {
            get { return _groupID; }
            set { _groupID = value; }
        }

        bool _agreeToPay;
        [Column(IsPrimary = false, Name = "AgreeToPay")]
        public bool AgreeToPay
        {
            get { return _agreeToPay; }
            set { _agreeToPay = value; }
        }

        string _receptionRoomID;
        [Column(IsPrimary = false, Name = _ReceptionRoomID)]
        public string ReceptionRoomID
        {
            get { return _receptionRoomID; }
            set { _receptionRoomID = value; }
        }

        #endregion
    }
}
