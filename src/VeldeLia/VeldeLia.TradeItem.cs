using System;
using ZenroNex.Data;
using ZenroNex;

namespace VeldeLia
{
	/// <summary>
	/// 卖家获取的全数据
	/// </summary>
	[Serializable]
	[Table(TableName = "TradeItem")]
	public class TradeItem
    {
        #region 属性
        int _TaskID;
        string _Account;
        string _CreateTime;
        string _TradeNo;
        string _Title;
        string _Price;
        string _ActualFee;
        string _TradeState;
        string _SelerNick;
        string _ShopName;
        string _Operations;
        int _Rate;
        string _SelerRoomNick;
        string _SelerQQ;
        float _DianFu;
        float _YongJin;
        float _YingShou;
        string _HuiKuanType;
        bool _IsHuiKuan;
        string _Remark;
        string _BuyerQQ;
        string _BuyerRoomID;
        string _SelerRoomID;

        /// <summary>
        /// TaskID is the only column marked as the primary key of the TradeItem table.
        /// </summary>
        [Column(IsPrimary = true, Name = "TaskID")]
        public int TaskID
        {
            get { return _TaskID; }
            set { _TaskID = value; }
        }

        [Column(IsPrimary = false, Name = "Account")]
        public string Account
        {
            get { return _Account; }
            set { _Account = value; }
        }

        [Column(IsPrimary = false, Name = "CreateTime")]
        public string CreateTime
        {
            get { return _CreateTime; }
            set { _CreateTime = value; }
        }

        [Column(IsPrimary = false, Name = "TradeNo")]
        public string TradeNo
        {
            get { return _TradeNo; }
            set { _TradeNo = value; }
        }

        [Column(IsPrimary = false, Name = "Title")]
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }

        /// <summary>
        /// Price and ActualFee are kept as text, while DianFu, YongJin and YingShou are floats, so
        /// amounts here and in those fields are not directly comparable.
        /// </summary>
        [Column(IsPrimary = false, Name = "Price")]
        public string Price
        {
            get { return _Price; }
            set { _Price = value; }
        }

        [Column(IsPrimary = false, Name = "ActualFee")]
        public string ActualFee
        {
            get { return _ActualFee; }
            set { _ActualFee = value; }
        }

        [Column(IsPrimary = false, Name = "TradeState")]
        public string TradeState
        {
            get { return _TradeState; }
            set { _TradeState = value; }
        }

        [Column(IsPrimary = false, Name = "SelerNick")]
        public string SelerNick
        {
            get { return _SelerNick; }
            set { _SelerNick = value; }
        }

        [Column(IsPrimary = false, Name = "ShopName")]
        public string ShopName
        {
            get { return _ShopName; }
            set { _ShopName = value; }
        }

        [Column(IsPrimary = false, Name = "Operations")]
        public string Operations
        {
            get { return _Operations; }
            set { _Operations = value; }
        }

        /// <summary>
        /// GetLevel maps this credit score to a level name, and ranges start at 4.
        /// </summary>
        [Column(IsPrimary = false, Name = "Rate")]
        public int Rate
        {
            get { return _Rate; }
            set { _Rate = value; }
        }

        [Column(IsPrimary = false, Name = "SelerRoomNick")]
        public string SelerRoomNick
        {
            get { return _SelerRoomNick; }
            set { _SelerRoomNick = value; }
        }

        [Column(IsPrimary = false, Name = "SelerQQ")]
        public string SelerQQ
        {
            get { return _SelerQQ; }
            set { _SelerQQ = value; }
        }

        [Column(IsPrimary = false, Name = "DianFu")]
        public float DianFu
        {
            get { return _DianFu; }
            set { _DianFu = value; }
        }

        [Column(IsPrimary = false, Name = "YongJin")]
        public float YongJin
        {
            get { return _YongJin; }
            set { _YongJin = value; }
        }

        [Column(IsPrimary = false, Name = "YingShou")]
        public float YingShou
        {
            get { return _YingShou; }
            set { _YingShou = value; }
        }

        [Column(IsPrimary = false, Name = "HuiKuanType")]
        public string HuiKuanType
        {
            get { return _HuiKuanType; }
            set { _HuiKuanType = value; }
        }

        [Column(IsPrimary = false, Name = "IsHuiKuan")]
        public bool IsHuiKuan
        {
            get { return _IsHuiKuan; }
            set { _IsHuiKuan = value; }
        }

        [Column(IsPrimary = false, Name = "Remark")]
        public string Remark
        {
            get { return _Remark; }
            set { _Remark = value; }
        }

        [Column(IsPrimary = false, Name = "BuyerQQ")]
        public string BuyerQQ
        {
            get { return _BuyerQQ; }
            set { _BuyerQQ = value; }
        }

        [Column(IsPrimary = false, Name = "BuyerRoomID")]
        public string BuyerRoomID
        {
            get { return _BuyerRoomID; }
            set { _BuyerRoomID = value; }
        }

        [Column(IsPrimary = false, Name = "SelerRoomID")]
        public string SelerRoomID
        {
            get { return _SelerRoomID; }
            set { _SelerRoomID = value; }
        }

        /// <summary>
        /// 根据信用积分获取等级。
        /// </summary>
        public string GetLevel()
        {
            // A Rate below 4, including zero and negative values, matches no range and keeps this
            // default label. The ranges below run without gaps from 4 upward, so every Rate of 4
            // or more gets exactly one label; for example, a Rate of 95 falls in 91 to 150.
            string Level = "刷手信用等级";
            if (this.Rate >= 4 && this.Rate <= 10)
                Level = "一钻";
            else if (this.Rate >= 11 && this.Rate <= 40)
                Level = "三钻";
            else if (this.Rate >= 41 && this.Rate <= 90)
                Level = "二皇冠";
            else if (this.Rate >= 91 && this.Rate <= 150)
                Level = "三皇冠";
            else if (this.Rate >= 151 && this.Rate <= 250)
                Level = "一金冠";
            else if (this.Rate >= 251 && this.Rate <= 500)
                Level = "二金冠";
            else if (this.Rate >= 501 && this.Rate <= 1000)
                Level = "三金冠";
            else if (this.Rate >= 1001 && this.Rate <= 2000)
                Level = "一紫冠";
            else if (this.Rate >= 2001 && this.Rate <= 5000)
                Level = "二紫冠";
            else if (this.Rate >= 5001 && this.Rate <= 10000)
                Level = "三紫冠";
            else if (this.Rate >= 10001 && this.Rate <= 20000)
                Level = "一蓝冠";
            else if (this.Rate >= 20001 && this.Rate <= 50000)
                Level = "二蓝冠";
            else if (this.Rate >= 50001 && this.Rate <= 100000)
                Level = "三蓝冠";
            else if (this.Rate >= 100001 && this.Rate <= 200000)
                Level = "一钻石";
            else if (this.Rate > 200000)
                Level = "二钻石";
            // The last range has no upper bound, so even int.MaxValue returns the final label.
            return Level;
        }

        public bool ContainKey(string key)
        {
            // Fields are tested left to right, and the first match ends the search. Title, Price,
            // TradeState, Operations and the money fields are never searched. An empty key matches
            // any item with at least one non-empty searched field.
            return ContainsText(this.Remark, key) || ContainsText(this.BuyerQQ, key) || ContainsText(this.SelerQQ, key) || 
                ContainsText(this.Account, key) || ContainsText(this.ShopName, key) || ContainsText(this.TradeNo, key) || 
                ContainsText(this.SelerNick, key) || ContainsText(this.BuyerRoomID, key) || ContainsText(this.SelerRoomID, key) || 
                ContainsText(this.SelerRoomNick, key);
        }

        private bool ContainsText(string text, string key)
        {
            // A null or empty field never matches, even when the key is empty.
            if (string.IsNullOrEmpty(text))
                return false;

            // string.Contains compares ordinally and case-sensitively. A null key throws here once
            // any searched field is non-empty.
            return text.Contains(key);
        }

        public TradeItemSeler GetTradeItemSeler()
        {
            // Each call returns a new TradeItemSeler, filled one property at a time. A property
            // added to both classes is carried over only if it is also assigned in this list.
            TradeItemSeler tis = new TradeItemSeler();

            tis.Account = this.Account;
            tis.ActualFee = this.ActualFee;
            tis.BuyerQQ = this.BuyerQQ;
            tis.BuyerRoomID = this.BuyerRoomID;
            tis.CreateTime = this.CreateTime;
            tis.DianFu = this.DianFu;
            tis.HuiKuanType = this.HuiKuanType;
            tis.IsHuiKuan = this.IsHuiKuan;
            tis.Price = this.Price;
            tis.Operations = this.Operations;
            tis.Rate = this.Rate;
            tis.Remark = this.Remark;
            tis.SelerNick = this.SelerNick;
            tis.SelerQQ = this.SelerQQ;
            tis.SelerRoomID = this.SelerRoomID;
            tis.ShopName = this.ShopName;
            tis.TaskID = this.TaskID;
            tis.Title = this.Title;
            tis.TradeNo = this.TradeNo;
            tis.TradeState = this.TradeState;
            tis.YingShou = this.YingShou;
            tis.YongJin = this.YongJin;


            return tis;
        }
        #endregion
    }
}
