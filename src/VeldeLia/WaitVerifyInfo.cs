using System;
using ZenroNex.Data;

namespace VeldeLia
{
    [Table(TableName="WaitVerifyInfo")]
    public class WaitVerifyInfo
    {
        long _AutoID;
        [Column(IsPrimary=true,IsIdentity=true,Name="AutoID")]
		public long AutoID
		{
			get { return _AutoID; }
			set { _AutoID=value; }
		}

        string _UserID;
        [Column(IsPrimary = false, Name = "UserID")]
		public string UserID
		{
			get { return _UserID; }
			set { _UserID=value; }
		}

        string _RoomID;
        [Column(IsPrimary = false, Name = "RoomID")]
		public string RoomID
		{
			get { return _RoomID; }
			set { _RoomID=value; }
		}

        string _UserNoInRoom;
        [Column(IsPrimary = false, Name = "UserNoInRoom")]
		public string UserNoInRoom
		{
			get { return _UserNoInRoom; }
			set { _UserNoInRoom=value; }
		}

        int _GroupID;
        [Column(IsPrimary = false, Name = "GroupID")]
		public int GroupID
		{
			get { return _GroupID; }
			set { _GroupID=value; }
		}

        string _RoomNick;
        [Column(IsPrimary = false, Name = "RoomNick")]
        public string RoomNick
        {
            get { return _RoomNick; }
            set { _RoomNick = value; }
        }

        DateTime _CreateTime;
        [Column(IsPrimary = false, Name = "CreateTime")]
		public DateTime CreateTime
		{
			get { return _CreateTime; }
			set { _CreateTime=value; }
		}

        bool _IsOK;
        [Column(IsPrimary = false, Name = "IsOK")]
        public bool IsOK
        {
            get { return _IsOK; }
            set { _IsOK = value; }
        }
        
        
        public WaitVerifyInfo()
        {
        }
    }
}
