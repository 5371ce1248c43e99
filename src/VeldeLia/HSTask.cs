using System;
using ZenroNex.Data;

namespace VeldeLia
{
    /// <summary>
    /// Maps this class to the HSTask table. Serializable lets whole rows be copied by .NET
    /// serialization, so renaming or retyping a property also changes that serialized form.
    /// </summary>
    [ZenroNex.Data.Table(TableName = "HSTask")]
    [Serializable]
    public class HSTask
    {
        /// <summary>
        /// Every string column starts as an empty string rather than null, so an unused seller slot
        /// reads as empty. Prices start at 0 and the four states at the TaskState default value.
        /// </summary>
        public HSTask() { HSRoomID = string.Empty; SelerID1 = string.Empty; SelerID2 = string.Empty; SelerID3 = string.Empty; SelerID4 = string.Empty; TBAccount1 = string.Empty; TBAccount2 = string.Empty; TBAccount3 = string.Empty; TBAccount4 = string.Empty; Title1 = string.Empty; Title2 = string.Empty; Title3 = string.Empty; Title4 = string.Empty;
            // Stamped from the local clock when the object is built, not UTC.
            CreateTime = DateTime.Now;
        }

        /// <summary>
        /// Identity key: it stays 0 on a new object until the database assigns it.
        /// </summary>
        [ZenroNex.Data.Column(IsPrimary = true, IsIdentity = true, Name = "TaskID")]
        public long TaskID { get; set; }

        //任务归属哪个群.
        [ZenroNex.Data.Column(IsPrimary = false, Name = "HSRoomID")]
        public string HSRoomID { get; set; }

        /// <summary>
        /// Not set by the constructor, so a new task holds 0 here.
        /// </summary>
        [ZenroNex.Data.Column(IsPrimary = false, Name = "ZhuoIndex")]
        public int ZhuoIndex { get; set; }

        //第1个杂货店小二.
        [ZenroNex.Data.Column(IsPrimary = false, Name = "SelerID1")]
        public string SelerID1 { get; set; }

        //第1个杂货店小二的状态.
        [ZenroNex.Data.Column(IsPrimary = false, Name = "Seler1State")]
        public TaskState Seler1State { get; set; }

        //第1个杂货店小二的 淘宝号.
        [ZenroNex.Data.Column(IsPrimary = false, Name = "TBAccount1")]
        public string TBAccount1 { get; set; }

        //产品标题.
        [ZenroNex.Data.Column(IsPrimary = false, Name = "Title1")]
        public string Title1 { get; set; }

        //产品的价格.
        [ZenroNex.Data.Column(IsPrimary = false, Name = "Seler1Price")]
        public decimal Seler1Price { get; set; }

        //第2个杂货店小二.
        [ZenroNex.Data.Column(IsPrimary = false, Name = "SelerID2")]
        public string SelerID2 { get; set; }

        //第2个杂货店小二的 淘宝号.
        [ZenroNex.Data.Column(IsPrimary = false, Name = "TBAccount2")]
        public string TBAccount2 { get; set; }

        //产品标题.
        [ZenroNex.Data.Column(IsPrimary = false, Name = "Title2")]
        public string Title2 { get; set; }

        //第2个杂货店小二的状态.
        [ZenroNex.Data.Column(IsPrimary = false, Name = "Seler2State")]
        public TaskState Seler2State { get; set; }

        //产品的价格.
        [ZenroNex.Data.Column(IsPrimary = false, Name = "Seler2Price")]
        public decimal Seler2Price { get; set; }

        //第3个杂货店小二.
        [ZenroNex.Data.Column(IsPrimary = false, Name = "SelerID3")]
        public string SelerID3 { get; set; }

        //第3个杂货店小二的 淘宝号.
        [ZenroNex.Data.Column(IsPrimary = false, Name = "TBAccount3")]
        public string TBAccount3 { get; set; }

        //产品标题.
        [ZenroNex.Data.Column(IsPrimary = false, Name = "Title3")]
        public string Title3 { get; set; }

        //第3个杂货店小二的状态.
        [ZenroNex.Data.Column(IsPrimary = false, Name = "Seler3State")]
        public TaskState Seler3State { get; set; }

        //产品的价格.
        [ZenroNex.Data.Column(IsPrimary = false, Name = "Seler3Price")]
        public decimal Seler3Price { get; set; }

        //第4个杂货店小二.
        [ZenroNex.Data.Column(IsPrimary = false, Name = "SelerID4")]
        public string SelerID4 { get; set; }

        //第4个杂货店小二的 淘宝号.
        [ZenroNex.Data.Column(IsPrimary = false, Name = "TBAccount4")]
        public string TBAccount4 { get; set; }

        //产品标题.
        [ZenroNex.Data.Column(IsPrimary = false, Name = "Title4")]
        public string Title4 { get; set; }

        //第4个杂货店小二的状态.
        [ZenroNex.Data.Column(IsPrimary = false, Name = "Seler4State")]
        public TaskState Seler4State { get; set; }

        //产品的价格.
        [ZenroNex.Data.Column(IsPrimary = false, Name = "Seler4Price")]
        public decimal Seler4Price { get; set; }

        //创建时间.
        [ZenroNex.Data.Column(IsPrimary = false, Name = "CreateTime")]
        public DateTime CreateTime { get; set; }
    }
}
