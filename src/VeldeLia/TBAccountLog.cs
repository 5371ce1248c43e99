using System;


using ZenroNex.Data;

namespace VeldeLia
{
    [Table(TableName = "TBAccountLog")]
    public class TBAccountLog
    {
        [Column(IsPrimary = true, IsIdentity = true, Name = "ID")]
        public int ID { get; set; }

        [Column(IsPrimary = false, Name = "UserID")]
        public string UserID { get; set; }

        [Column(IsPrimary = false, Name = "Account")]
        public string Account { get; set; }

        [Column(IsPrimary = false, Name = "Password")]
        public string Password { get; set; }

        [Column(IsPrimary = false, Name = "DayTasks")]
        public int DayTasks { get; set; }

        [Column(IsPrimary = false, Name = "WeekTasks")]
        public int WeekTasks { get; set; }

        /// <summary>
        /// The column name is singular, unlike DayTasks and WeekTasks, so the mapped name must
        /// match the table as it stands.
        /// </summary>
        [Column(IsPrimary = false, Name = "MonthTask")]
        public int MonthTask { get; set; }

        [Column(IsPrimary = false, Name = "AccountLevel")]
        public TBAccountLevel AccountLevel { get; set; }

        [Column(IsPrimary = false, Name = "Rate")]
        public int Rate { get; set; }


        [Column(IsPrimary = false, Name = "UpdateTime")]
        public DateTime UpdateTime { get; set; }

        [Column(IsPrimary = false, Name = "VIP")]
        public int VIP { get; set; }

        [Column(IsPrimary = false, Name = "RegDate")]
        public string RegDate { get; set; }



        public TBAccountLog()
        {
        }


        /// <summary>
        /// Copies every TBAccount field except ID, which stays 0 because the identity column
        /// assigns it on insert. A field added to both classes must also be copied here, or the log
        /// row keeps its default. A null tbac throws NullReferenceException at the first read.
        /// </summary>
        public static TBAccountLog CreateTBAccountLog(TBAccount tbac)
        {
            TBAccountLog tbacLog = new TBAccountLog();
            tbacLog.Account = tbac.Account;
            tbacLog.Password = tbac.Password;
            tbacLog.AccountLevel = tbac.AccountLevel;
            tbacLog.DayTasks = tbac.DayTasks;
            tbacLog.MonthTask = tbac.MonthTask;
            tbacLog.Rate = tbac.Rate;
            tbacLog.RegDate = tbac.RegDate;
            tbacLog.UpdateTime = tbac.UpdateTime;
            tbacLog.UserID = tbac.UserID;
            tbacLog.VIP = tbac.VIP;
            tbacLog.WeekTasks = tbac.WeekTasks;

            return tbacLog;


        }
    }
}
