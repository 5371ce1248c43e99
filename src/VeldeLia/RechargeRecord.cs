namespace VeldeLia
{
    using ZenroNex.Data;
    using System;
    using System.Runtime.CompilerServices;
    /// <summary>
    /// Marked Serializable, so binary serialization writes the private fields by name. Renaming a
    /// field breaks reading data that was written under the old name.
    /// </summary>
    [Serializable, Table(TableName="PayRecord")]
    public class RechargeRecord
    {
        private string tradeNum;
        /// <summary>
        /// The four DateTime fields start at DateTime.MinValue. A trade that has not been paid or
        /// finished keeps that value in TradePayTime or TradeFinishedTime until it is set.
        /// </summary>
        private DateTime tradeCreateTime;
        private DateTime tradePayTime;
        private DateTime tradeFinishedTime;
        private string userId;
        private string userName;
        private string remarks;
        /// <summary>
        /// decimal keeps the amount exact in base 10, so 0.1 plus 0.2 gives exactly 0.3 with no
        /// binary rounding. Changing it to double would bring rounding back.
        /// </summary>
        private decimal amcount;
        private string payAccount;
        private int state;
        private string payType;
        private DateTime createTime;

        /// <summary>
        /// TradeNum is the only column flagged primary. It is null until set.
        /// </summary>
        [Column(IsPrimary=true, Name="TradeNum")]
        public string TradeNum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.tradeNum;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.tradeNum = value;
            }
        }

        [Column(IsPrimary=false, Name="TradeCreateTime")]
        public DateTime TradeCreateTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.tradeCreateTime;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.tradeCreateTime = value;
            }
        }

        [Column(IsPrimary=false, Name="TradePayTime")]
        public DateTime TradePayTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.tradePayTime;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.tradePayTime = value;
            }
        }

        [Column(IsPrimary=false, Name="TradeFinishedTime")]
        public DateTime TradeFinishedTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.tradeFinishedTime;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.tradeFinishedTime = value;
            }
        }

        [Column(IsPrimary=false, Name="UserID")]
        public string UserID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.userId;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.userId = value;
            }
        }

        [Column(IsPrimary=false, Name="UserName")]
        public string UserName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.userName;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.userName = value;
            }
        }

        [Column(IsPrimary=false, Name="Remarks")]
        public string Remarks
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.remarks;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.remarks = value;
            }
        }

        /// <summary>
        /// The column is named Amcount. The Name string must match the table column as spelled.
        /// </summary>
        [Column(IsPrimary=false, Name="Amcount")]
        public decimal Amcount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.amcount;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.amcount = value;
            }
        }

        [Column(IsPrimary=false, Name="PayAccount")]
        public string PayAccount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.payAccount;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.payAccount = value;
            }
        }

        [Column(IsPrimary=false, Name="State")]
        public int State
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.state;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.state = value;
            }
        }

        [Column(IsPrimary=false, Name="PayType")]
        public string PayType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.payType;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.payType = value;
            }
        }

        [Column(IsPrimary=false, Name="CreateTime")]
        public DateTime CreateTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.createTime;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.createTime = value;
            }
        }
    }
}
