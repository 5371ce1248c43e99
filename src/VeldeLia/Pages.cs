// Stands in for the lost paging objects of the platform's list screens, shaped like TaskArbitrationPage:
// the query (page, size, time range, user, key, filters) goes out, the same object comes back with TotalCount and the rows.
// The pages searched by a typed-in key carry the user as the number parsed from that key.
using System;
using System.Collections.Generic;

namespace VeldeLia
{
    /// <summary>The query's page and, on the way back, how many rows there are in all.</summary>
    [Serializable]
    public class PageBase
    {
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public int TotalCount { get; set; }
    }

    /// <summary>A page of the rows of a time range.</summary>
    [Serializable]
    public class TimedPage : PageBase
    {
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
    }

    [Serializable]
    public class TaskPage : TimedPage
    {
        public string UserID { get; set; }
        public string Key { get; set; }
        public bool IsBuyser { get; set; }
        public bool IsFinished { get; set; }
        public bool IsTimerRefresh { get; set; }
        public TaskPlatform TaskPlatform { get; set; }
        public List<Task> Tasks { get; set; }
    }

    [Serializable]
    public class OtherTaskPage : TimedPage
    {
        public string UserID { get; set; }
        public bool IsBuyser { get; set; }
        public bool IsFinished { get; set; }
        public List<OtherTask> Tasks { get; set; }
    }

    [Serializable]
    public class HSTaskPage : TimedPage
    {
        public string UserID { get; set; }
        public List<HSTask> Tasks { get; set; }
    }

    [Serializable]
    public class DisputeTaskPage : TimedPage
    {
        public List<DisputeTask> Tasks { get; set; }
    }

    [Serializable]
    public class ReleasedTaskPage : TimedPage
    {
        public string UserID { get; set; }
        public bool IsMy { get; set; }
        public AccountLevel AccountLevel { get; set; }
        public TaskEquipment TaskEquipment { get; set; }
        public TaskPayMethods TaskPayMethods { get; set; }
        public TaskPlatform TaskPlatform { get; set; }
        public List<ReleaseTask> ReleaseTasks { get; set; }
    }

    [Serializable]
    public class OtherReleasedTaskPage : TimedPage
    {
        public string UserID { get; set; }
        public bool IsMy { get; set; }
        public TaskEquipment TaskEquipment { get; set; }
        public List<OtherReleaseTask> ReleaseTasks { get; set; }
    }

    [Serializable]
    public class OtherReleasedTaskTempPage : TimedPage
    {
        public string UserID { get; set; }
        public List<OtherReleaseTaskTemp> ReleaseTasks { get; set; }
    }

    [Serializable]
    public class UserPowerInfoPage : TimedPage
    {
        public uint UserID { get; set; }
        public string Key { get; set; }
        public UPISeachType UPISeachType { get; set; }
        public List<UserPowerInfo> UserPowerInfos { get; set; }
    }

    [Serializable]
    public class RechargePage : TimedPage
    {
        public string UserID { get; set; }
        public List<RechargeRecord> RechargeRecords { get; set; }
    }

    [Serializable]
    public class WithdrawCashRecordPage : TimedPage
    {
        public string UserID { get; set; }
        public List<WithdrawCashRecord> WithdrawCashRecords { get; set; }
    }

    [Serializable]
    public class LoginRecordPage : TimedPage
    {
        public string UserID { get; set; }
        public List<LoginRecord> LoginRecords { get; set; }
    }

    [Serializable]
    public class UserOpLogPage : TimedPage
    {
        public uint UserID { get; set; }
        public string Key { get; set; }
        public bool IsMgr { get; set; }
        public List<UserOPLog> UserOPLogs { get; set; }
    }

    [Serializable]
    public class RoomFCLogPage : TimedPage
    {
        public string RoomID { get; set; }
        public List<RoomFCLog> RoomFCLogs { get; set; }
    }

    [Serializable]
    public class UserFCLogPage : TimedPage
    {
        public string UserID { get; set; }
        public List<UserFCLog> UserFCLogs { get; set; }
    }

    [Serializable]
    public class HelperDouInfoPage : TimedPage
    {
        public string UserID { get; set; }
        public List<HelperDouLog> HelperDouLogs { get; set; }
    }

    [Serializable]
    public class SubCertInfoPage : TimedPage
    {
        public string UserID { get; set; }
        public string RoomID { get; set; }
        public string CertID { get; set; }
        public bool IsVerfyter { get; set; }
        public List<SubCertInfo> SubCertInfos { get; set; }
    }

    [Serializable]
    public class WaitVerifyPage : TimedPage
    {
        public uint UserID { get; set; }
        public string Key { get; set; }
        public List<WaitVerifyInfo> WaitVerifyInfos { get; set; }
    }

    [Serializable]
    public class UserAlarmListPage : PageBase
    {
        public uint UserID { get; set; }
        public string Key { get; set; }
        public List<UserAlarmList> UserAlarmLists { get; set; }
    }

    [Serializable]
    public class UserBlackListPage : PageBase
    {
        public uint UserID { get; set; }
        public string Key { get; set; }
        public List<UserBlackList> UserBlackLists { get; set; }
    }

    [Serializable]
    public class UserWhiteListPage : PageBase
    {
        public uint UserID { get; set; }
        public string Key { get; set; }
        public List<UserWhiteList> UserWhiteLists { get; set; }
    }

    [Serializable]
    public class ForbidLogPage : PageBase
    {
        public string UserID { get; set; }
        public string RoomID { get; set; }
        public List<ForbidLog> ForbidLogs { get; set; }
    }

    public partial class ReleasedTaskTempPage
    {
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public int TotalCount { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public List<ReleaseTaskTemp> ReleaseTasks { get; set; }
    }
}
