using System;
using ZenroNex.Data;
namespace VeldeLia
{
    #region 消息
    #region CreateRoomTouchReq

    /// <summary>
    /// Runtime formatters for [Serializable] types record private fields by name. Renaming a
    /// backing field in any of these messages stops peers built with the old type from reading it.
    /// </summary>
    [Serializable]
    public class CreateRoomTouchReq
    {
        private string _createID;

        public string CreateID
        {
            get { return _createID; }
            set { _createID = value; }
        }
     }
    #endregion

    #region CreateRoomTouchHResult
    [Serializable]
    public class CreateRoomTouchHResult
    {
        private string _createID;
        private string _roomID;
        private int _leftCount;
        public string CreateID
        {
            get { return _createID; }
            set { _createID = value; }
        }

        public string RoomID
        {
            get { return _roomID; }
            set { _roomID = value; }
        }

        public int LeftCount
        {
            get { return _leftCount; }
            set { _leftCount = value; }
        }
    }
    #endregion

    #region CreateRoomReq
    [Serializable]
    public class CreateRoomReq
    {
        private string _createID;

        public string CreateID
        {
            get { return _createID; }
            set { _createID = value; }
        }

        private string _roomID;

        public string RoomID
        {
            get { return _roomID; }
            set { _roomID = value; }
        }

        private string _roomName;

        public string RoomName
        {
            get { return _roomName; }
            set { _roomName = value; }
        }
    }
    #endregion
    
    #region CreateSubRoomReq
    [Serializable]
    public class CreateSubRoomReq
    {

        private string _createID;

        public string CreateID
        {
            get { return _createID; }
            set { _createID = value; }
        }

        private string _roomID;

        public string RoomID
        {
            get { return _roomID; }
            set { _roomID = value; }
        }

        private string _parentId;

        public string ParentID
        {
            get { return _parentId; }
            set { _parentId = value; }
        }
         

        private string _roomName;

        public string RoomName
        {
            get { return _roomName; }
            set { _roomName = value; }
        }

        private string _password;

        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }
    }
    #endregion

    #region DeleteSubRoomReq
    [Serializable]
    public class DeleteSubRoomReq
    {
        private string _operatorID;

        public string OperatorID
        {
            get { return _operatorID; }
            set { _operatorID = value; }
        }
        private string _roomID;

        public string RoomID
        {
            get { return _roomID; }
            set { _roomID = value; }
        }

        private string _subRoomID;

        public string SubRoomID
        {
            get { return _subRoomID; }
            set { _subRoomID = value; }
        }

         
    }
    #endregion  
    
    #region ChangeSubRoomInfoReq
    /// <summary>
    /// Every setting travels in one message. Any left unset go out as null, false or 0.
    /// </summary>
    [Serializable]
    public partial class ChangeSubRoomInfoReq
    {
        private string _operatorID;

        public string OperatorID
        {
            get { return _operatorID; }
            set { _operatorID = value; }
        }
        private string _roomID;

        public string RoomID
        {
            get { return _roomID; }
            set { _roomID = value; }
        }

        private string _subRoomID;

        public string SubRoomID
        {
            get { return _subRoomID; }
            set { _subRoomID = value; }
        }



        private string _subRoomPWD;

        public string SubRoomPWD
        {
            get { return _subRoomPWD; }
            set { _subRoomPWD = value; }
        }
        private bool _isOpenToVip;

        public bool IsOpenToVip
        {
            get { return _isOpenToVip; }
            set { _isOpenToVip = value; }
        }
        private string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private bool _isNoSendToAdmin;

        public bool IsNoSendToAdmin
        {
            get { return _isNoSendToAdmin; }
            set { _isNoSendToAdmin = value; }
        }


        private bool _isNoSendText;

        public bool IsNoSendText
        {
            get { return _isNoSendText; }
            set { _isNoSendText = value; }
        }

        private bool _isNoSendPic;

        public bool IsNoSendPic
        {
            get { return _isNoSendPic; }
            set { _isNoSendPic = value; }
        }

        private int _virtualPeopleNum;

        public int VirtualPeopleNum
        {
            get { return _virtualPeopleNum; }
            set { _virtualPeopleNum = value; }
        }

        private string _nickFormat;

        public string NickFormat
        {
            get { return _nickFormat; }
            set { _nickFormat = value; }
        }

        /// <summary>
        /// This field backs Notice. Serialization records this field name, so keep it as it stands.
        /// </summary>
        private string _notion;

        public string Notice
        {
            get { return _notion; }
            set { _notion = value; }
        }
        
    }
    #endregion        

    #region EvaluationRecords
    /// <summary>
    ///     数据库中的EvaluationRecords数据表
    /// </summary>
    [Serializable]
    [Table(TableName = TableName)]
    public class EvaluationRecords
    {
        /// <summary>
        /// Passed to the Table attribute. The column-name constants below repeat the literal names
        /// in the Column attributes, so a renamed column must be changed in both places.
        /// </summary>
        public const string TableName = "EvaluationRecords";
        /// <summary>
        ///     识别号
        /// </summary>
        public const string _ID = "ID";

        /// <summary>
        ///     UserID
        /// </summary>
        public const string _UserID = "UserID";

        /// <summary>
        ///     ValuatorID
        /// </summary>
        public const string _ValuatorID = "ValuatorID";
        /// <summary>
        ///     Score1
        /// </summary>
        public const string _Score1 = "Score1";
        /// <summary>
        ///     CreateTime
        /// </summary>
        public const string _CreateTime = "CreateTime";
        /// <summary>
        ///     Score2
        /// </summary>
        public const string _Score2 = "Score2";
        /// <summary>
        ///     Score3
        /// </summary>
        public const string _Score3 = "Score3";
        /// <summary>
        ///     Mark
        /// </summary>
        public const string _Mark = "Mark";
        /// <summary>
        /// ID is marked as an identity primary key, so the database generates the value. A newly
        /// constructed record holds 0 here.
        /// </summary>
        private long _iD;
        private string _userID;
        private string _valuatorID;
        private int _score1;
        private DateTime _createTime;
        private int _score2;
        private int _score3;
        private string _mark;

        /// <summary>
        /// Strings start as empty rather than null, and the scores start at 0. A record whose
        /// fields are never set carries those values.
        /// </summary>
        public EvaluationRecords()
        {
            this._valuatorID = "";
            this._userID = "";
            // DateTime.Now is local time with Kind Local. Records made on machines in different
            // time zones are not directly comparable.
            this._createTime = DateTime.Now;
            this._mark = "";
        }

        /// <summary>
        ///     ID
        /// </summary>
        [Column(IsPrimary = true, Name = "ID", IsIdentity = true)]
        public long ID
        {
            get { return _iD; }
            set { _iD = value; }
        }

        /// <summary>
        ///     UserID
        /// </summary>
        [Column(Name = "UserID")]
        public string UserID
        {
            get { return _userID; }
            set { _userID = value; }
        }

        /// <summary>
        ///     ValuatorID
        /// </summary>
        [Column(Name = "ValuatorID")]
        public string ValuatorID
        {
            get { return _valuatorID; }
            set { _valuatorID = value; }
        }

        /// <summary>
        ///     Score1
        /// </summary>
        [Column(Name = "Score1")]
        public int Score1
        {
            get { return _score1; }
            set { _score1 = value; }
        }

        /// <summary>
        ///     CreateTime
        /// </summary>
        [Column(Name = "CreateTime")]
        public DateTime CreateTime
        {
            get { return _createTime; }
            set { _createTime = value; }
        }

        /// <summary>
        ///     Score2
        /// </summary>
        [Column(Name = "Score2")]
        public int Score2
        {
            get { return _score2; }
            set { _score2 = value; }
        }

        /// <summary>
        ///     Score3
        /// </summary>
        [Column(Name = "Score3")]
        public int Score3
        {
            get { return _score3; }
            set { _score3 = value; }
        }

        /// <summary>
        ///     Mark
        /// </summary>
        [Column(Name = "Mark")]
        public string Mark
        {
            get { return _mark; }
            set { _mark = value; }
        }
        #endregion

    }
    #endregion
}
