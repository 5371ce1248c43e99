using System;
using ZenroNex.Data;

namespace VeldeLia
{
    /// <summary>
    /// 这是我发货出去的物品记录表
    /// </summary>
    [Serializable]
    [Table(TableName = "TradeItemSeler")]
    public class TradeItemSeler
    {
        #region 属性
        /// <summary>
        /// TaskID is the only column marked IsPrimary, so it identifies a record in the
        /// TradeItemSeler table. Every other property maps to the column named in its attribute.
        /// </summary>
        private int _TaskID;

        /// <summary> 
        /// 任务编号
        /// </summary> 
        [Column(IsPrimary = true, Name = "TaskID")]
        public int TaskID
        {

            get
            {
                return _TaskID;
            }
            set
            {
                _TaskID = value;
            }
        }

        private string _Account;

        /// <summary> 
        /// 用于发货的我的账号
        /// </summary> 
        [Column(IsPrimary = false, Name = "Account")]
        public string Account
        {

            get
            {
                return _Account;
            }
            set
            {
                _Account = value;
            }
        }

        /// <summary>
        /// The creation time is kept as text and never parsed in this class, so its format is
        /// whatever the writer stored.
        /// </summary>
        private string _CreateTime;

        /// <summary> 
        /// 交易创建时间
        /// </summary> 
        [Column(IsPrimary = false, Name = "CreateTime")]
        public string CreateTime
        {

            get
            {
                return _CreateTime;
            }
            set
            {
                _CreateTime = value;
            }
        }

        private string _TradeNo;

        /// <summary> 
        /// 交易单号
        /// </summary> 
        [Column(IsPrimary = false, Name = "TradeNo")]
        public string TradeNo
        {

            get
            {
                return _TradeNo;
            }
            set
            {
                _TradeNo = value;
            }
        }

        private string _Title;

        /// <summary> 
        /// 送单的标题
        /// </summary> 
        [Column(IsPrimary = false, Name = "Title")]
        public string Title
        {

            get
            {
                return _Title;
            }
            set
            {
                _Title = value;
            }
        }

        /// <summary>
        /// Price and ActualFee are kept as text, while DianFu, YongJin and YingShou are float.
        /// Nothing in this class converts between them.
        /// </summary>
        private string _Price;

        /// <summary> 
        /// 价格
        /// </summary> 
        [Column(IsPrimary = false, Name = "Price")]
        public string Price
        {

            get
            {
                return _Price;
            }
            set
            {
                _Price = value;
            }
        }

        private string _ActualFee;

        /// <summary> 
        /// 实际收款 
        /// </summary> 
        [Column(IsPrimary = false, Name = "ActualFee")]
        public string ActualFee
        {

            get
            {
                return _ActualFee;
            }
            set
            {
                _ActualFee = value;
            }
        }

        private string _TradeState;

        /// <summary> 
        /// 剩余时间 。等待卖家发货等文字
        /// </summary> 
        [Column(IsPrimary = false, Name = "TradeState")]
        public string TradeState
        {
            get
            {
                return _TradeState;
            }
            set
            {
                _TradeState = value;
            }
        }

        private string _SelerNick;

        /// <summary> 
        /// 发货者的昵称 
        /// </summary> 
        [Column(IsPrimary = false, Name = "SelerNick")]
        public string SelerNick
        {

            get
            {
                return _SelerNick;
            }
            set
            {
                _SelerNick = value;
            }
        }

        private string _ShopName;

        /// <summary> 
        /// 发货者的店铺名称
        /// </summary> 
        [Column(IsPrimary = false, Name = "ShopName")]
        public string ShopName
        {

            get
            {
                return _ShopName;
            }
            set
            {
                _ShopName = value;
            }
        }

        private string _Operations;

        /// <summary> 
        /// 相关操作。 如 联系客服 
        /// </summary> 
        [Column(IsPrimary = false, Name = "Operations")]
        public string Operations
        {

            get
            {
                return _Operations;
            }
            set
            {
                _Operations = value;
            }
        }

        /// <summary>
        /// GetLevel turns this score into a level text. Any value below 4, including zero and
        /// negatives, gets the lowest level.
        /// </summary>
        private int _Rate;

        /// <summary> 
        /// 发货者的信用等级
        /// </summary> 
        [Column(IsPrimary = false, Name = "Rate")]
        public int Rate
        {

            get
            {
                return _Rate;
            }
            set
            {
                _Rate = value;
            }
        }

        private string _BuyerRoomNick;

        /// <summary> 
        /// 买家的阿里旺旺昵称
        /// </summary> 
        [Column(IsPrimary = false, Name = "BuyerRoomNick")]
        public string BuyerRoomNick
        {

            get
            {
                return _BuyerRoomNick;
            }
            set
            {
                _BuyerRoomNick = value;
            }
        }

        private string _SelerQQ;

        /// <summary> 
        /// 发货者的QQ
        /// </summary> 
        [Column(IsPrimary = false, Name = "SelerQQ")]
        public string SelerQQ
        {

            get
            {
                return _SelerQQ;
            }
            set
            {
                _SelerQQ = value;
            }
        }

        private float _DianFu;

        [Column(IsPrimary = false, Name = "DianFu")]
        public float DianFu
        {

            get
            {
                return _DianFu;
            }
            set
            {
                _DianFu = value;
            }
        }

        private float _YongJin;

        /// <summary> 
        /// 用户收的佣金 
        /// </summary> 
        [Column(IsPrimary = false, Name = "YongJin")]
        public float YongJin
        {

            get
            {
                return _YongJin;
            }
            set
            {
                _YongJin = value;
            }
        }

        private float _YingShou;

        /// <summary> 
        /// 应收 
        /// </summary> 
        [Column(IsPrimary = false, Name = "YingShou")]
        public float YingShou
        {
            get
            {
                return _YingShou;
            }
            set
            {
                _YingShou = value;
            }
        }

        private string _HuiKuanType;

        /// <summary> 
        /// 回款的方式 oo余额，银行卡
        /// </summary> 
        [Column(IsPrimary = false, Name = "HuiKuanType")]
        public string HuiKuanType
        {
            get
            {
                return _HuiKuanType;
            }
            set
            {
                _HuiKuanType = value;
            }
        }

        private string _HuiKuanAccount;

        /// <summary>
        /// 回款账号 
        /// </summary>
        [Column(IsPrimary = false, Name = "HuiKuanAccount")]
        public string HuiKuanAccount
        {
            get
            {
                return _HuiKuanAccount;
            }
            set
            {
                _HuiKuanAccount = value;
            }
        }

        /// <summary>
        /// A new record starts with false until this is set.
        /// </summary>
        private bool _IsHuiKuan;

        /// <summary>
        /// 是否已经回款了
        /// </summary>
        [Column(IsPrimary = false, Name = "IsHuiKuan")]
        public bool IsHuiKuan
        {
            get
            {
                return _IsHuiKuan;
            }
            set
            {
                _IsHuiKuan = value;
            }
        }
  

        private string _Remark;

        /// <summary> 
        /// 备注
        /// </summary> 
        [Column(IsPrimary = false, Name = "Remark")]
        public string Remark
        {

            get
            {
                return _Remark;
            }
            set
            {
                _Remark = value;
            }
        }

        private string _BuyerQQ;

        /// <summary> 
        /// 买家QQ
        /// </summary> 
        [Column(IsPrimary = false, Name = "BuyerQQ")]
        public string BuyerQQ
        {

            get
            {
                return _BuyerQQ;
            }
            set
            {
                _BuyerQQ = value;
            }
        }

        private string _BuyerRoomID;

        /// <summary> 
        /// 买家阿里旺旺ID 。（不是昵称）
        /// </summary> 
        [Column(IsPrimary = false, Name = "BuyerRoomID")]
        public string BuyerRoomID
        {

            get
            {
                return _BuyerRoomID;
            }
            set
            {
                _BuyerRoomID = value;
            }
        }

        private string _SelerRoomID;

        /// <summary> 
        /// 卖家的阿里旺旺ID。（不是昵称）
        /// </summary> 
        [Column(IsPrimary = false, Name = "SelerRoomID")]
        public string SelerRoomID
        {

            get
            {
                return _SelerRoomID;
            }
            set
            {
                _SelerRoomID = value;
            }
        }


        private string _IP;

        /// <summary> 
        /// 收货人IP
        /// </summary> 
        [Column(IsPrimary = false, Name = "IP")]
        public string IP
        {

            get
            {
                return _IP;
            }
            set
            {
                _IP = value;
            }
        }

        private string _Phone;

        /// <summary> 
        /// 电话号码
        /// </summary> 
        [Column(IsPrimary = false, Name = "Phone")]
        public string Phone
        {

            get
            {
                return _Phone;
            }
            set
            {
                _Phone = value;
            }
        }

        private string _Addr;

        /// <summary> 
        /// 地址 
        /// </summary> 
        [Column(IsPrimary = false, Name = "Addr")]
        public string Addr
        {

            get
            {
                return _Addr;
            }
            set
            {
                _Addr = value;
            }
        }

        #endregion


        /// <summary>
        /// 获取当前的信用等级
        /// </summary>
        public string GetLevel()
        {
            // Bands are tested from the lowest upward and the first match wins, so each test only
            // needs an upper bound. Reordering the tests would let a wider band take scores meant
            // for a narrower band below it.
            if (Rate < 4)
            {
                return Resources3.StringTable.GetString(131104);
            }
            // Upper bounds are inclusive: a score of 10 still gets this band's text, and 11 moves
            // on to the next test.
            if (Rate <= 10)
            {
                return Resources3.StringTable.GetString(131112);
            }
            // For example, 40 returns this text and 41 the next one. Scores 4 to 10 never reach
            // this test.
            if (Rate <= 40)
            {
                return Resources3.StringTable.GetString(131120);
            }
            if (Rate <= 90)
            {
                return Resources3.StringTable.GetString(136686);
            }
            if (Rate <= 150)
            {
                return Resources3.StringTable.GetString(136694);
            }
            if (Rate <= 250)
            {
                return Resources3.StringTable.GetString(131140);
            }
            if (Rate <= 500)
            {
                return Resources3.StringTable.GetString(174876);
            }
            if (Rate <= 1000)
            {
                return Resources3.StringTable.GetString(174884);
            }
            if (Rate <= 2000)
            {
                return Resources3.StringTable.GetString(174892);
            }
            if (Rate <= 5000)
            {
                return Resources3.StringTable.GetString(174900);
            }
            if (Rate <= 10000)
            {
                return Resources3.StringTable.GetString(174908);
            }
            if (Rate <= 20000)
            {
                return Resources3.StringTable.GetString(175540);
            }
            if (Rate <= 50000)
            {
                return Resources3.StringTable.GetString(175550);
            }
            if (Rate <= 100000)
            {
                return Resources3.StringTable.GetString(175560);
            }
            if (Rate <= 200000)
            {
                return Resources3.StringTable.GetString(175570);
            }
            // Every score above 200000 shares this last text, up to int.MaxValue, because there is
            // no further bound.
            return Resources3.StringTable.GetString(175580);
        }

        /// <summary>
        /// 判断各个字段中是否包含关键字
        /// </summary>
        public bool ContainKey(string key)
        {
            // Fields are tried one by one and the search stops at the first hit, so their order
            // changes how many fields are read but not the result. Only these eleven text fields
            // are searched. Title, Phone, IP, TradeState, the remittance fields and the amounts
            // are never searched.
            if (FieldContains(Account, key))
            {
                return true;
            }
            if (FieldContains(BuyerQQ, key))
            {
                return true;
            }
            if (FieldContains(Remark, key))
            {
                return true;
            }
            if (FieldContains(SelerNick, key))
            {
                return true;
            }
            if (FieldContains(SelerQQ, key))
            {
                return true;
            }
            if (FieldContains(SelerRoomID, key))
            {
                return true;
            }
            if (FieldContains(BuyerRoomNick, key))
            {
                return true;
            }
            if (FieldContains(ShopName, key))
            {
                return true;
            }
            if (FieldContains(TradeNo, key))
            {
                return true;
            }
            if (FieldContains(BuyerRoomID, key))
            {
                return true;
            }
            // This is the last field, so its result is returned directly. It is false when none of
            // the fields matched.
            return FieldContains(Addr, key);
        }

        /// <summary>
        /// Matching uses string.Contains, which is ordinal and case-sensitive, so the key "abc"
        /// does not match "ABC". A null key throws ArgumentNullException as soon as a non-empty
        /// field is checked. An empty key matches every non-empty field.
        /// </summary>
        private bool FieldContains(string value, string key)
        {
            // A null or empty field counts as no match and is never passed to Contains. Records
            // with unfilled fields can therefore be searched without a null check at each call,
            // and an empty key finds nothing in them.
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }
            return value.Contains(key);
        }
    }
}
