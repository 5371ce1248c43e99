using System;
using ZenroNex.Data;

namespace VeldeLia
{
    [Serializable]
    [Table(TableName="UserPwdProtect")]
    public class UserPwdProtect
    {
        string _UserID;
        [Column(IsPrimary=true,Name="UserID")]
		public string UserID
		{
			get { return _UserID; }
			set { _UserID=value; }
		}

        string _Question;
        [Column(IsPrimary = false, Name = "Question")]
		public string Question
		{
			get { return _Question; }
			set { _Question=value; }
		}

        string _Answer;
        [Column(IsPrimary = false, Name = "Answer")]
		public string Answer
		{
			get { return _Answer; }
			set { _Answer=value; }
		}

		public UserPwdProtect ()
		{
		}
    }
}
