using System;
using ZenroNex.Data;
using ESBasic;
using ESBasic.ObjectManagement;

namespace VeldeLia
{
    /// <summary>
    /// Request to put FriendID into the friend group named CatalogName.
    /// </summary>
    public class AddFriendContract
    {
        public AddFriendContract()
        {
        }

        public AddFriendContract(string friendID, string catalog)
        {
            this.FriendID = friendID;
            this.CatalogName = catalog;
        }

        public string FriendID { get; set; }
        public string CatalogName { get; set; }
    }


    public class ChangeCatalogContract
    {
        public ChangeCatalogContract()
        {
        }

        public ChangeCatalogContract(string oldName, string newName)
        {
            this.OldName = oldName;
            this.NewName = newName;
        }

        public string OldName { get; set; }
        public string NewName { get; set; }
    }

    public class MoveFriendToOtherCatalogContract
    {
        public MoveFriendToOtherCatalogContract()
        {
        }

        public MoveFriendToOtherCatalogContract(string friendID, string oldCatalog, string newCatalog)
        {
            this.FriendID = friendID;
            this.OldCatalog = oldCatalog;
            this.NewCatalog = newCatalog;
        }

        public string FriendID { get; set; }
        public string OldCatalog { get; set; }
        public string NewCatalog { get; set; }
    }

    /// <summary>
    /// Mapped to the AccountInfo table; UserID and RoomID are both marked primary, so together they
    /// form the key.
    /// </summary>
    [Serializable]
    [Table(TableName = "AccountInfo")]
    public partial class AccountInfo
    {
        [Column(IsPrimary = true, Name = "UserID")]
        public string UserID { get; set; }

        [Column(IsPrimary = false, Name = "AmountOfMoney")]
        public decimal AmountOfMoney { get; set; }

        [Column(IsPrimary = false, Name = "OccupiedCapital")]
        public decimal OccupiedCapital { get; set; }

        [Column(IsPrimary = false, Name = "FrozenCapital")]
        public decimal FrozenCapital { get; set; }

        [Column(IsPrimary = true, Name = "RoomID")]
        public string RoomID { get; set; }

        [Column(IsPrimary = false, Name = "GroupID")]
        public int GroupID { get; set; }


        [Column(IsPrimary = false, Name = "FabuPoint")]
        public int FabuPoint { get; set; }

        [Column(IsPrimary = false, Name = "SendTasks")]
        public int SendTasks { get; set; }

        [Column(IsPrimary = false, Name = "SendFriendCancel")]
        public int SendFriendCancel { get; set; }

        [Column(IsPrimary = false, Name = "SendForceCancel")]
        public int SendForceCancel { get; set; }

        [Column(IsPrimary = false, Name = "RecvTasks")]
        public int RecvTasks { get; set; }


        [Column(IsPrimary = false, Name = "RecvFriendCancel")]
        public int RecvFriendCancel { get; set; }

        [Column(IsPrimary = false, Name = "RecvForceCancel")]
        public int RecvForceCancel { get; set; }
        /// <summary>
        /// 非常满意
        /// </summary>
        [Column(IsPrimary = false, Name = "VerySatisfied")]
        public int VerySatisfied { get; set; }
        /// <summary>
        /// 满意
        /// </summary>
        [Column(IsPrimary = false, Name = "Satisfied")]
        public int Satisfied { get; set; }
        /// <summary>
        /// 一般
        /// </summary>
        [Column(IsPrimary = false, Name = "General")]
        public int General { get; set; }
        /// <summary>
        /// 差评
        /// </summary>
        [Column(IsPrimary = false, Name = "VeryPoor")]
        public int VeryPoor { get; set; }

        /// <summary>
        /// 获取用户信用度积分
        /// </summary>
        /// <returns></returns>
        public int GetManyiDu()
        {
            // Weighted average of ratings, where VerySatisfied counts 100, Satisfied 98, General
            // 95 and VeryPoor 90.
            int sum = 0;
            sum += this.VerySatisfied * 100;
            sum += this.Satisfied * 98;
            sum += this.General * 95;
            sum += this.VeryPoor*90;

            // With no ratings the sum is zero, so a full score of 100 is returned instead of
            // dividing by zero.
            if (sum <= 0)
            {
                return 100;
            }

            // Integer division truncates: 3 VerySatisfied and 1 General give 395 / 4 = 98.
            return sum / (this.VerySatisfied + this.Satisfied + this.General + this.VeryPoor);
        }

        public int GetSendForceBL()
        {
            // Only the task count is checked, so cancellations with zero tasks still yield 0.
            if (this.SendTasks > 0)
            {
                // Forced cancels as a whole percent of tasks plus both kinds of cancel: 8 tasks, 1
                // friend cancel and 1 forced cancel give 100 / 10 = 10.
                return this.SendForceCancel * 100 / (this.SendTasks +this.SendFriendCancel + this.SendForceCancel);
            }
            return 0;
        }

        public int GetRecvForceBL()
        {
            if (this.RecvTasks > 0)
            {
                // Same rule as the sent rate, applied to received tasks and cancels.
                return this.RecvForceCancel * 100 / (this.RecvTasks + this.RecvForceCancel + this.RecvFriendCancel);
            }
            return 0;
        }
    }

}
