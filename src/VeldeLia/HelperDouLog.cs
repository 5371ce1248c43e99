using System;

namespace VeldeLia
{
    /// <summary>
    /// One bean change per row, mapped to the HelperDouLog table. AutoID is an identity column, so
    /// it stays 0 until the database assigns it.
    /// </summary>
    [Serializable]
    [ZenroNex.Data.Table(TableName = "HelperDouLog")]
    public class HelperDouLog
    {
        private long autoID = 0;
        [ZenroNex.Data.Column(IsPrimary = true, IsIdentity = true, Name = "AutoID")]
        public long AutoID
        {
            get { return autoID; }
            set { autoID = value; }
        }
        private string userID = string.Empty;
        [ZenroNex.Data.Column(IsPrimary = false, Name = "UserID")]
        public string UserID
        {
            get { return userID; }
            set { userID = value; }
        }
        private string toUserID = string.Empty;
        [ZenroNex.Data.Column(IsPrimary = false, Name = "ToUserID")]
        public string ToUserID
        {
            get { return toUserID; }
            set { toUserID = value; }
        }
        private string roomID = string.Empty;
        [ZenroNex.Data.Column(IsPrimary = false, Name = "RoomID")]
        public string RoomID
        {
            get { return roomID; }
            set { roomID = value; }
        }
        private int douCount = 0;
        [ZenroNex.Data.Column(IsPrimary = false, Name = "DouCount")]
        public int DouCount
        {
            get { return douCount; }
            set { douCount = value; }
        }
        private DouType douType = DouType.None;
        [ZenroNex.Data.Column(IsPrimary = false, Name = "DouType")]
        public DouType DouType
        {
            get { return douType; }
            set { douType = value; }
        }
        /// <summary>
        /// Set to local time when the object is built, not when the row is inserted. Loaded rows
        /// overwrite it through the setter.
        /// </summary>
        private DateTime createTime = System.DateTime.Now;

        [ZenroNex.Data.Column(IsPrimary = false, Name = "CreateTime")]
        public DateTime CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }

        /// <summary>
        /// The sign of DouCount picks the label variant. A zero count is not positive, so it gets
        /// the second label.
        /// </summary>
        public string GetStrDouType()
        {
            return GetStrDouType(this.DouType, DouCount > 0);
        }

        /// <summary>
        /// Only ChongZhi, ForcedCancel and Arbitration read isda. Every other kind ignores it.
        /// </summary>
        public static string GetStrDouType(DouType dtyp, bool isda)
        {
            switch (dtyp)
            {
                case DouType.FaDan: return "发单听";
                case DouType.JieDan: return "解单";
                case DouType.ChongZhi: return isda ? "体制内赠送" : "体制外赠送";
                case DouType.HuShua: return "滑刷";
                case DouType.CancelFaDan: return "取发单听";
                case DouType.CancelJieDan: return "取接单听";
                case DouType.ForcedCancel: return isda ? "体制内扣除" : "取消覆盖扣除";
                case DouType.GameJinBiToDou: return "游戏金币转为听豆";
                case DouType.ToGameJinBi: return "听豆转为游戏金币";
                case DouType.SysFanDou: return "平台返豆";
                case DouType.HongBaoTask: return "红包任务";
                case DouType.Arbitration:
                    {
                        return isda ? "仲裁收取" : "仲裁赔付";
                    }
            }
            // DouType.None and any kind without a case above fall through to this label.
            return "充值";
        }

    }
}
