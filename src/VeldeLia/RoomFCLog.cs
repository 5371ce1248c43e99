using System;
using ZenroNex.Data;
using System.Xml.Serialization;
using ESBasic.ObjectManagement.Managers;
using ESBasic;

namespace VeldeLia
{
    [Serializable]
    [Table(TableName = "RoomFCLog")]
    public class RoomFCLog
    {
        private long autoID;
        /// <summary>
        /// This is the identity primary key, so the database assigns AutoID and a value set before
        /// the row is stored is not the key it gets.
        /// </summary>
        [Column(IsPrimary = true, IsIdentity = true, Name = "AutoID")]
        public long AutoID
        {
            get { return autoID; }
            set { autoID = value; }
        }

        private long taskID;
        [Column(IsPrimary = false, Name = "TaskID")]
        public long TaskID
        {
            get { return taskID; }
            set { taskID = value; }
        }

        private string roomID;
        [Column(IsPrimary = false, Name = "RoomID")]
        public string RoomID
        {
            get { return roomID; }
            set { roomID = value; }
        }

        private string buyerRoomID;
        [Column(IsPrimary = false, Name = "BuyerRoomID")]
        public string BuyerRoomID
        {
            get { return buyerRoomID; }
            set { buyerRoomID = value; }
        }

        


        private string buyerID;
        [Column(IsPrimary = false, Name = "BuyerID")]
        public string BuyerID
        {
            get { return buyerID; }
            set { buyerID = value; }
        }

        private string buyerNick;
        [Column(IsPrimary = false, Name = "BuyerNick")]
        public string BuyerNick
        {
            get { return buyerNick; }
            set { buyerNick = value; }
        }

        private string selerID;
        [Column(IsPrimary = false, Name = "SelerID")]
        public string SelerID
        {
            get { return selerID; }
            set { selerID = value; }
        }

        private string selerRoomID;
        [Column(IsPrimary = false, Name = "SelerRoomID")]
        public string SelerRoomID
        {
            get { return selerRoomID; }
            set { selerRoomID = value; }
        }

        private string selerNick;
        [Column(IsPrimary = false, Name = "SelerNick")]
        public string SelerNick
        {
            get { return selerNick; }
            set { selerNick = value; }
        }

  
        private DateTime createTime;
        [Column(IsPrimary = false, Name = "CreateTime")]
        public DateTime CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }

        /// <summary>
        /// Money and FCMoney are decimal so amounts keep exact base-10 values without binary
        /// floating-point rounding.
        /// </summary>
        private decimal money;
        [Column(IsPrimary = false, Name = "Money")]
        public decimal Money
        {
            get { return money; }
            set { money = value; }
        }

        private decimal fCMoney;
        [Column(IsPrimary = false, Name = "FCMoney")]
        public decimal FCMoney
        {
            get { return fCMoney; }
            set { fCMoney = value; }
        }


        public RoomFCLog()
        {
            // This stamps local machine time at construction, not at save, so a log built long
            // before it is stored keeps the earlier time. Any instance made here keeps this time
            // unless CreateTime is assigned afterwards.
            this.createTime = DateTime.Now;
        }


    }
}
