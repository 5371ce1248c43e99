using System;
using ZenroNex.Data;

namespace VeldeLia
{
    [Serializable]
    [Table(TableName="PayOutRecord")]
    public class WithdrawCashRecord
    {
        int _TradeID;
        [Column(IsPrimary=true,IsIdentity=true,Name="TradeID")]
		public int TradeID
		{
			get { return _TradeID; }
			set { _TradeID=value; }
		}

        string _TradeNum;
        [Column(IsPrimary = true, Name = "TradeNum")]
        public string TradeNum
		{
			get { return _TradeNum; }
			set { _TradeNum=value; }
		}

        string _UserID;
        [Column(IsPrimary = false, Name = "UserID")]
		public string UserID
		{
			get { return _UserID; }
			set { _UserID=value; }
		}

        string _AliPayAcount;
        [Column(IsPrimary = false, Name = "AliPayAcount")]
		public string AliPayAcount
		{
			get { return _AliPayAcount; }
			set { _AliPayAcount=value; }
		}

        string _AliPayUserName;
        [Column(IsPrimary = false, Name = "AliPayUserName")]
        public string AliPayUserName
        {
            get { return _AliPayUserName; }
            set { _AliPayUserName = value; }
        }

        decimal _Money;
        [Column(IsPrimary = false, Name = "Money")]
		public decimal Money
		{
			get { return _Money; }
			set { _Money=value; }
		}
        
        DateTime _CreateTime;
        [Column(IsPrimary = false, Name = "CreateTime")]
		public DateTime CreateTime
		{
			get { return _CreateTime; }
			set { _CreateTime=value; }
		}
		
		DateTime _FinishedTime;
        [Column(IsPrimary = false, Name = "FinishedTime")]
		public DateTime FinishedTime
		{
			get { return _FinishedTime; }
			set { _FinishedTime=value; }
		}

        bool _State;
        [Column(IsPrimary = false, Name = "State")]
		public bool State
		{
			get { return _State; }
			set { _State=value; }
		}

        public WithdrawCashRecord()
        {
        }
    }
}
