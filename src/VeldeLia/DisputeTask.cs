using System;
using ZenroNex.Data;

namespace VeldeLia
{
    /// <summary>
    /// Buyer and seller each carry their own task state and room state, so the two sides of one
    /// TaskID can be in different states.
    /// </summary>
    [TableAttribute(TableName = "DisputeTask")]
    [Serializable]
    public class DisputeTask
    {
        [ColumnAttribute(IsPrimary = true, IsIdentity = true, Name = "AutoID")]
        public long AutoID { get; set; } //自增

        [ColumnAttribute(IsPrimary = false, Name = "TaskID")]
        public long TaskID { get; set; } //AL任务ID


        [ColumnAttribute(IsPrimary = false, Name = "BuyerID")]
        public string BuyerID { get; set; }
        [ColumnAttribute(IsPrimary = false, Name = "BuyerState")]
        public DisputeTaskState BuyerState { get; set; }
        [ColumnAttribute(IsPrimary = false, Name = "BuyerRoomID")]
        public string BuyerRoomID { get; set; }
        [ColumnAttribute(IsPrimary = false, Name = "BuyerRoomState")]
        public DisputeTaskState BuyerRoomState { get; set; }

        /// <summary>
        /// These columns keep the Seler spelling; the Name values must match the stored column
        /// names.
        /// </summary>
        [ColumnAttribute(IsPrimary = false, Name = "SelerID")]
        public string SelerID { get; set; }
        [ColumnAttribute(IsPrimary = false, Name = "SelerState")]
        public DisputeTaskState SelerState { get; set; }
        [ColumnAttribute(IsPrimary = false, Name = "SelerRoomID")]
        public string SelerRoomID { get; set; }
        [ColumnAttribute(IsPrimary = false, Name = "SelerRoomState")]
        public DisputeTaskState SelerRoomState { get; set; }

        [ColumnAttribute(IsPrimary = false, Name = "CreateTime")]
        public DateTime CreateTime { get; set; }//创建时间
    }
}
