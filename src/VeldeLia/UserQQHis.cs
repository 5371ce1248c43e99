using System;
using ZenroNex.Data;

namespace VeldeLia
{
    [Serializable]
    [Table(TableName="UserQQHis")]
    public class UserQQHis
    {
        public UserQQHisLog CreateUserQQHisLog()
        {
            UserQQHisLog log = new UserQQHisLog();
            log.UserID = UserID;
            log.QQ = QQ;
            log.Password = Password;
            log.PasswordMD5 = PasswordMD5;
            log.CreateTime = CreateTime;

            return log;
        }

        long _ID;
        [Column(IsPrimary=true,IsIdentity=true,Name="ID")]
		public long ID
		{
			get { return _ID; }
			set { _ID=value; }
		}

        string _UserID;
        [Column(IsPrimary = false, Name = "UserID")]
		public string UserID
		{
			get { return _UserID; }
			set { _UserID=value; }
		}

        uint _QQ;
        [Column(IsPrimary = false, Name = "QQ")]
		public uint QQ
		{
			get { return _QQ; }
			set { _QQ=value; }
		}

        string _PasswordMD5;
        [Column(IsPrimary = false, Name = "PasswordMD5")]
		public string PasswordMD5
		{
			get { return _PasswordMD5; }
			set { _PasswordMD5=value; }
		}

        string _Password;
        [Column(IsPrimary = false, Name = "Password")]
		public string Password
		{
			get { return _Password; }
			set { _Password=value; }
		}

        DateTime _CreateTime;
        [Column(IsPrimary = false, Name = "CreateTime")]
		public DateTime CreateTime
		{
			get { return _CreateTime; }
			set { _CreateTime=value; }
		}

		public UserQQHis()
		{
		}
	}

    [Serializable]
    [Table(TableName = "UserQQHisLog")]
    public class UserQQHisLog
    {
        long _ID;
        [Column(IsPrimary = true, IsIdentity = true, Name = "ID")]
        public long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        string _UserID;
        [Column(IsPrimary = false, Name = "UserID")]
        public string UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        uint _QQ;
        [Column(IsPrimary = false, Name = "QQ")]
        public uint QQ
        {
            get { return _QQ; }
            set { _QQ = value; }
        }

        string _PasswordMD5;
        [Column(IsPrimary = false, Name = "PasswordMD5")]
        public string PasswordMD5
        {
            get { return _PasswordMD5; }
            set { _PasswordMD5 = value; }
        }

        string _Password;
        [Column(IsPrimary = false, Name = "Password")]
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

        DateTime _CreateTime;
        [Column(IsPrimary = false, Name = "CreateTime")]
        public DateTime CreateTime
        {
            get { return _CreateTime; }
            set { _CreateTime = value; }
        }

        public UserQQHisLog()
        {
        }
    }
}
