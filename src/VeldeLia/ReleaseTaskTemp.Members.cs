using System;

using ZenroNex.Data;
using System.Data.SqlClient;
using System.Data.Common;

namespace VeldeLia
{
    /// <summary>
    /// 发布任务模板
    /// </summary>
    [Serializable]
    [Table(TableName = ReleaseTaskTemp.TableName)]
    public partial class ReleaseTaskTemp
    {
        /// <summary>
        /// These constants are also the names given to the Column attributes, so renaming one
        /// changes which database column the property maps to.
        /// </summary>
        public const string TableName = "ReleaseTaskTemp";
        public const string _TaskID = "ID";
        public const string _TaskPayMethods = "TaskPayMethods";
        public const string _TaskEquipment = "TaskEquipment";
        public const string _TaskPlatform = "TaskPlatform";
        public const string _CreatorID = "CreatorID";
        public const string _Name = "Name";
        public const string _CreateTime = "CreateTime";
        public const string _Money = "Money";
        public const string _ShopPrice = "ShopPrice";
        public const string _TaskRequrie = "TaskRequrie";
        public const string _Remark = "Remark";
        public const string _AccountLevel = "AccountLevel";
        public const string _LimitAddress = "LimitAddress";
        public const string _MaxTasksOfDay = "MaxTasksOfDay";
        public const string _MaxTasksOfWeek = "MaxTasksOfWeek";
        public const string _MaxTasksOfMonth = "MaxTasksOfMonth";
        public const string _GoodsCount = "GoodsCount";

        #region 构造方法

        /// <summary>
        /// Defaults are one item, prices of 0.1, an AddedMoney of 0.1 and the local creation time.
        /// Comment is left null, unlike the other strings.
        /// </summary>
        public ReleaseTaskTemp()
        {
            this.CreatorID = "";
            this.CreateTime = DateTime.Now;
            this.GoodsCount = 1;
            this.Name = "";
            this.AccountLevel = AccountLevel.None;
            this.LimitAddress = string.Empty;
            this.Money = 0.1m;
            this.ShopPrice = 0.1m;
            this.AddedMoney = 0.1m;
            this.Remark = string.Empty;
        }
        #endregion


        long _ID;

        /// <summary>
        /// 任务的ID
        /// </summary>
        [Column(IsPrimary = true, IsIdentity = true, Name = _TaskID)]
        public long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        TaskPayMethods m_TaskPayMethods;
        /// <summary>
        /// 支付方式
        /// </summary>
        [Column(IsPrimary = false, Name = _TaskPayMethods)]
        public TaskPayMethods TaskPayMethods
        {
            get { return m_TaskPayMethods; }
            set { m_TaskPayMethods = value; }
        }
        TaskEquipment m_TaskEquipment;

        /// <summary>
        /// 设备
        /// </summary>
        [Column(IsPrimary = false, Name = _TaskEquipment)]
        public TaskEquipment TaskEquipment
        {
            get { return m_TaskEquipment; }
            set { m_TaskEquipment = value; }
        }
        string m_Name;

        /// <summary>
        /// 任务名称
        /// </summary>
        [Column(IsPrimary = false, Name = _Name)]
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        string m_CreatorID;

        /// <summary>
        /// 创建者ID
        /// </summary>
        [Column(IsPrimary = false, Name = _CreatorID)]
        public string CreatorID
        {
            get { return m_CreatorID; }
            set { m_CreatorID = value; }
        }

        DateTime m_CreateTime;
        /// <summary>
        /// 创建时间
        /// </summary>
        [Column(IsPrimary = false, Name = _CreateTime)]
        public DateTime CreateTime
        {
            get { return m_CreateTime; }
            set { m_CreateTime = value; }
        }

        TaskPlatform m_TaskPlatform;
        /// <summary>
        /// 任务平台
        /// </summary>
        [Column(IsPrimary = false, Name = _TaskPlatform)]
        public TaskPlatform TaskPlatform
        {
            get { return m_TaskPlatform; }
            set { m_TaskPlatform = value; }
        }

        decimal m_Money;
        /// <summary>
        /// 任务金额（卖家需要支付的金额）
        /// </summary>
        [Column(IsPrimary = false, Name = _Money)]
        public decimal Money
        {
            get { return m_Money; }
            set { m_Money = value; }
        }

        /// <summary>
        /// 等级加价
        /// </summary>
        [Column(IsPrimary = false, Name = "AddedMoney")]
        public decimal AddedMoney { get;set;}

        /// <summary>
        /// 接单买手数量
        /// </summary>
        [Column(IsPrimary = false, Name = "BuyersCount")]
        public int BuyersCount { get; set; }

        decimal m_ShopPrice;
        /// <summary>
        /// 每件商品的购物金额
        /// </summary>
        [Column(IsPrimary = false, Name = _ShopPrice)]
        public decimal ShopPrice
        {
            get { return m_ShopPrice; }
            set { m_ShopPrice = value; }
        }

        TaskRequrie m_TaskRequrie;
        /// <summary>
        /// 任务要求
        /// </summary>
        [Column(IsPrimary = false, Name = _TaskRequrie)]
        public TaskRequrie TaskRequrie
        {
            get { return m_TaskRequrie; }
            set { m_TaskRequrie = value; }
        }

        string m_Remark;
        /// <summary>
        /// 简介
        /// </summary>
        [Column(IsPrimary = false, Name = _Remark)]
        public string Remark
        {
            get { return m_Remark; }
            set { m_Remark = value; }
        }


        string _Comment;
        /// <summary>
        /// 发布任务时附加的备注
        /// </summary>
        [Column(IsPrimary = false, Name = "Comment")]
        public string Comment
        {
            get { return _Comment; }
            set { _Comment = value; }
        }

        AccountLevel m_AccountLevel;

        /// <summary>
        /// 允许操作的账号级别
        /// </summary>
        [Column(IsPrimary = false, Name = _AccountLevel)]
        public AccountLevel AccountLevel
        {
            get { return m_AccountLevel; }
            set { m_AccountLevel = value; }
        }
        string m_LimitAddress;
        /// <summary>
        /// 允许操作的账号地区
        /// </summary>
        [Column(IsPrimary = false, Name = _LimitAddress)]
        public string LimitAddress
        {
            get { return m_LimitAddress; }
            set { m_LimitAddress = value; }
        }

        int m_MaxTasksOfDay;
        /// <summary>
        /// 单个账号每天的任务限制
        /// </summary>
        [Column(IsPrimary = false, Name = _MaxTasksOfDay)]
        public int MaxTasksOfDay
        {
            get { return m_MaxTasksOfDay; }
            set { m_MaxTasksOfDay = value; }
        }

        int m_MaxTasksOfWeek;
        /// <summary>
        /// 单个账号每周的任务限制
        /// </summary>
        [Column(IsPrimary = false, Name = _MaxTasksOfWeek)]
        public int MaxTasksOfWeek
        {
            get { return m_MaxTasksOfWeek; }
            set { m_MaxTasksOfWeek = value; }
        }

        int m_MaxTasksOfMonth;
        /// <summary>
        /// 单个账号每月的任务限制
        /// </summary>
        [Column(IsPrimary = false, Name = _MaxTasksOfMonth)]
        public int MaxTasksOfMonth
        {
            get { return m_MaxTasksOfMonth; }
            set { m_MaxTasksOfMonth = value; }
        }

        int m_GoodsCount;
        /// <summary>
        /// 商品购买数量
        /// </summary>
        [Column(IsPrimary = false, Name = _GoodsCount)]
        public int GoodsCount
        {
            get { return m_GoodsCount; }
            set { m_GoodsCount = value; }
        }


        int _Scroe;
        /// <summary>
        /// 信誉积分
        /// </summary>
        [Column(IsPrimary = false, Name = "Scroe")]
        public int Scroe
        {
            get { return _Scroe; }
            set { _Scroe = value; }
        }


        int _Complaint;
        /// <summary>
        /// 被投诉率
        /// </summary>
        [Column(IsPrimary = false, Name = "Complaint")]
        public int Complaint
        {
            get { return _Complaint; }
            set { _Complaint = value; }
        }


        int _Satisfaction;
        /// <summary>
        /// 满意率
        /// </summary>
        [Column(IsPrimary = false, Name = "Satisfaction")]
        public int Satisfaction
        {
            get { return _Satisfaction; }
            set { _Satisfaction = value; }
        }


        int _Gender;
        /// <summary>
        /// 性别要求
        /// </summary>
        [Column(IsPrimary = false, Name = "Gender")]
        public int Gender
        {
            get { return _Gender; }
            set { _Gender = value; }
        }

        int _MaxDay;
        /// <summary>
        /// 最大完成天数
        /// </summary>
        [Column(IsPrimary = false, Name = "MaxDay")]
        public int MaxDay{
            get { return _MaxDay; }
            set { _MaxDay = value; }
        }

        /// <summary>
        /// Not stored and not serialized, so it is null after construction or deserialization. It
        /// must be assigned before GetMoneyOfAccout, GetNeedMoney or GetAccountLevel run.
        /// </summary>
        [NonSerialized]
        public ShareGroupPrices GroupPrice;//分组费用

        /// <summary>
        /// Setting this id only stores it. GroupPrice is not reloaded to match, so the two can
        /// disagree until GroupPrice is assigned again.
        /// </summary>
        int _PeiceGroupID;
        /// <summary>
        /// 用于保存当前任务是跟那个分组类型
        /// </summary>
        [Column(IsPrimary = false, Name = "PeiceGroupID")]
        public int  PeiceGroupID
        {
            get { return _PeiceGroupID; }
            set {
                this._PeiceGroupID = value;
            }
        }

   
        bool _IsAllowSeler;

		/// <summary>
		/// 是否允许添加自己的
		/// </summary>		
        [Column(IsPrimary = false, Name = "IsAllowSeler")]
        public bool IsAllowSeler
        {
            get { return _IsAllowSeler; }
            set { _IsAllowSeler = value; }
        }
        /// <summary>
        /// Lists every level allowed by AccountLevel as its name followed by its fee, separated by
        /// semicolons. For example, a base fee of 3 with AddedMoney 0.5 gives "铜牌3.5". Returns an
        /// empty string when no level matches.
        /// </summary>
        public string GetAccountLevel()
        {
            string text = "";

            // A zero or negative surcharge is ignored rather than subtracted from each fee.
            if (this.AddedMoney <= 0)
            {
                foreach (int value in Enum.GetValues(typeof(AccountLevel)))
                {
                    AccountLevel al = (AccountLevel)value;
                    if (!ContantsAccountLevel(al))
                        continue;

                    text = text + GetAccountName(al) + GetNeedMoney(al).ToString() + ";";
                }
            }
            else
            {
                foreach (int value in Enum.GetValues(typeof(AccountLevel)))
                {
                    AccountLevel al = (AccountLevel)value;
                    if (!ContantsAccountLevel(al))
                        continue;

                    text = text + GetAccountName(al) + (this.GetNeedMoney(al) + this.AddedMoney).ToString() + ";";
                }
            }


            // Drops the trailing semicolon left by the last entry.
            if (string.IsNullOrEmpty(text))
                return text;
            else
                return text.Substring(0, text.Length - 1);
        }

        public string GetAccountName(AccountLevel al)
        {
            switch (al)
            {
                case AccountLevel.None:
                    return "未知";
                case AccountLevel.One:
                    return "铜牌";
                case AccountLevel.Two:
                    return "银牌";
                case AccountLevel.Three:
                    return "金牌";
                case AccountLevel.Four:
                    return "钻石";
                case AccountLevel.Five:
                    return "皇冠";
                case AccountLevel.Drill:
                    return "铜牌JY";
                case AccountLevel.DoubleDrill:
                    return "银牌JY";
                case AccountLevel.ThreeDrill:
                    return "金牌JY";
                case AccountLevel.FourDrill:
                    return "钻石JY";
                case AccountLevel.FileDrill:
                    return "皇冠JY";
            }

            return "未知";
        }

        /// <summary>
        ///  某种账号级别的任务需要花的钱
        /// </summary>
        public decimal GetNeedMoney(AccountLevel level)
        {
            // Fee is the group price for the level, plus 1 on phone, plus 1 per extra item, plus
            // an advance-payment surcharge. Example: price 3, phone, 2 items and advance payment
            // with ShopPrice 650 gives 3 + 1 + 1 + 2 = 7.
            decimal total = 0;

            // The table price is a float converted to decimal, so the fee keeps only float
            // precision.
            total += (decimal)GetMoneyOfAccout(level);

            if (this.TaskEquipment == TaskEquipment.Phone)
            {
                total += 1;
            }

            //如果是多商品，额外加钱
            if (GoodsCount > 0)
            {
                // A GoodsCount of zero or less adds nothing, so it never lowers the fee.
                total += (GoodsCount - 1);
            }

            if (this.TaskPayMethods == TaskPayMethods.Advance)
            {
                // One unit is added for each started 200 above 300. A price of 500 adds 1, 501
                // adds 2, and 300 or less adds nothing.
                if (ShopPrice > 300)
                {
                    total += Math.Ceiling((ShopPrice - 300) / 200);
                }
            }

            return total;
        }

        /// <summary>
        /// Maps each level to a price table index from 0 to 10 in the order the cases are listed.
        /// Any value not listed falls back to 16 without reading the table.
        /// </summary>
        public float GetMoneyOfAccout(AccountLevel al)
        {
            AccountLevel finalAl = al;
            switch (finalAl)
            {
                case AccountLevel.None:
                    return GroupPrice.GetPrice(0);
                case AccountLevel.One:
                    return GroupPrice.GetPrice(1);
                case AccountLevel.Two:
                    return GroupPrice.GetPrice(2);
                case AccountLevel.Three:
                    return GroupPrice.GetPrice(3);
                case AccountLevel.Four:
                    return GroupPrice.GetPrice(4);
                case AccountLevel.Five:
                    return GroupPrice.GetPrice(5);
                case AccountLevel.Drill:
                    return GroupPrice.GetPrice(6);
                case AccountLevel.DoubleDrill:
                    return GroupPrice.GetPrice(7);
                case AccountLevel.ThreeDrill:
                    return GroupPrice.GetPrice(8);
                case AccountLevel.FourDrill:
                    return GroupPrice.GetPrice(9);
                case AccountLevel.FileDrill:
                    return GroupPrice.GetPrice(10);
            }


            return 16;
        }

        public string GetTaskRequrie()
        {
            string text = "";

            // Only this flag is turned into text. Other requirement flags produce nothing here,
            // and the result is empty when it is unset.
            if (ContantsTaskRequrie(TaskRequrie.RealNameAuthe))
            {
                text += "好/中评任务;";
            }

            if (string.IsNullOrEmpty(text))
                return text;
            else
                return text.Substring(0, text.Length - 1);
        }

        /// <summary>
        /// Flag test that is true only when every bit of al is also set in AccountLevel. A level
        /// whose value is zero always passes, so it is always listed.
        /// </summary>
        public bool ContantsAccountLevel(AccountLevel al)
        {
            return (AccountLevel & al) == al;
        }

        /// <summary>
        /// Same bit test as ContantsAccountLevel, applied to TaskRequrie.
        /// </summary>
        public bool ContantsTaskRequrie(TaskRequrie al)
        {
            return (TaskRequrie & al) == al;
        }

        bool _isDelete = false;
        /// <summary>
        /// 是否删除
        /// </summary>
        public bool IsDelete
        {
            get { return _isDelete; }
            set { _isDelete = value; }
        }

        public override string ToString()
        {
            return this.Name;
        }
    }
}
