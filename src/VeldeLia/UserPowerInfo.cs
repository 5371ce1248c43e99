namespace VeldeLia
{
    using System;
    using ZenroNex.Data;

    /// <summary>
    /// A user's permission record in a room; the UserPower column holds the flags as one combined
    /// value.
    /// </summary>
    [Table(TableName = "UserPowerInfo")]
    public class UserPowerInfo
    {
        /// <summary>
        /// 记录号
        /// </summary>
        [Column(IsPrimary = true, IsIdentity = true, Name = "AutoID")]
        public long AutoID { get; set; }

        [Column(IsPrimary = false, Name = "UserID")]
        public string UserID { get; set; }

        [Column(IsPrimary = false, Name = "RoomID")]
        public string RoomID { get; set; }

        /// <summary>
        /// 工作组id
        /// </summary>
        [Column(IsPrimary = false, Name = "GroupID")]
        public int GroupID { get; set; }

        /// <summary>
        /// 房间序号
        /// </summary>
        [Column(IsPrimary = false, Name = "UserNoInRoom")]
        public string UserNoInRoom { get; set; }

        [Column(IsPrimary = false, Name = "RoomNick")]
        public string RoomNick { get; set; }

        [Column(IsPrimary = false, Name = "CurNick")]
        public string CurNick { get; set; }

        [Column(IsPrimary = false, Name = "UserPower")]
        public UserPower UserPower { get; set; }

        [Column(IsPrimary = false, Name = "CreateTime")]
        public DateTime CreateTime { get; set; }

        [Column(IsPrimary = false, Name = "UpdateTime")]
        public DateTime UpdateTime { get; set; }

        [Column(IsPrimary = false, Name = "IsLock")]
        public bool IsLock { get; set; }

        #region 权限

        /// <summary>
        /// 判断用户是否具有管理权限
        /// </summary>
        public bool IsManager()
        {
            // Any one of these flags makes the user a manager, so their order does not change the
            // result; the plain SendTask and RecvTask flags do not count.
            if (this.Containt(UserPower.ManagerMgr)) return true;
            if (this.Containt(UserPower.ManagerSendTask)) return true;
            if (this.Containt(UserPower.ManagerRecvTask)) return true;
            if (this.Containt(UserPower.Recharge)) return true;
            if (this.Containt(UserPower.Verify)) return true;

            return this.Containt(UserPower.Admin);
        }

        #endregion 权限

        /// <summary>
        /// True only when every bit of the given flag is set in this record's UserPower.
        /// </summary>
        public bool Containt(UserPower up)
        {
            // Without this check a zero flag would match any value, since x & 0 is always 0; here
            // it matches only a record with no flags set.
            if (up == 0)
            {
                if ((int)this.UserPower == 0) return true;

                return false;
            }

            // Example: with UserPower 5 (bits 1 and 4), testing 4 gives 5 & 4 = 4, true; testing 2
            // gives 0, false.
            return (this.UserPower & up) == up;
        }

        public string GetPowerString()
        {
            string str = string.Empty;
            // Enum.GetValues returns values sorted by magnitude, so the text lists permissions in
            // that order.
            foreach (UserPower up in Enum.GetValues(typeof(UserPower)))
            {
                if (this.Containt(up))
                {
                    str = str + UserPowerInfo.GetPowerString(up);
                    // The separator follows every entry, the last one included.
                    str += Resources3.StringTable.GetString(175648);
                }
            }

            return str;
        }

        /// <summary>
        /// Only single enum members have their own text; a combined value falls through to the same
        /// text as None.
        /// </summary>
        public static string GetPowerString(UserPower up)
        {
            switch (up)
            {
                case UserPower.None: return Resources3.StringTable.GetString(10598);
                case UserPower.Recharge: return Resources3.StringTable.GetString(20668);
                case UserPower.SendTask: return Resources3.StringTable.GetString(175670);
                case UserPower.RecvTask: return Resources3.StringTable.GetString(23064);
                case UserPower.Verify: return Resources3.StringTable.GetString(23470);
                case UserPower.SendLL: return Resources3.StringTable.GetString(175712);
                case UserPower.RecvLL: return Resources3.StringTable.GetString(175698);
                case UserPower.SendJD: return Resources3.StringTable.GetString(175688);
                case UserPower.RecvJD: return Resources3.StringTable.GetString(175678);
                case UserPower.NotSendAdvanceTask: return Resources3.StringTable.GetString(22872);
                case UserPower.RecvAdvanceTask: return Resources3.StringTable.GetString(22984);
                case UserPower.ManagerMgr: return Resources3.StringTable.GetString(23136);
                case UserPower.ManagerRecvTask: return Resources3.StringTable.GetString(23230);
                case UserPower.ManagerSendTask: return Resources3.StringTable.GetString(175654);
                case UserPower.Admin: return Resources3.StringTable.GetString(10590);
                default: break;
            }

            return Resources3.StringTable.GetString(10598);
        }

        /// <summary>
        /// Same listing as the instance version, but for any given value.
        /// </summary>
        public static string GetPowerStringMutil(UserPower up)
        {
            string str = string.Empty;
            foreach (UserPower up2 in Enum.GetValues(typeof(UserPower)))
            {
                if (UserPowerInfo.Containt(up, up2))
                {
                    str = str + UserPowerInfo.GetPowerString(up2);
                    str += Resources3.StringTable.GetString(175648);
                }
            }

            return str;
        }

        /// <summary>
        /// Same rule as the instance Containt: sup is the flag sought within up.
        /// </summary>
        public static bool Containt(UserPower up, UserPower sup)
        {
            if (sup == 0)
            {
                if (up == 0) return true;

                return false;
            }

            return (up & sup) == sup;
        }
    }
}
