// Stands in for the lost request/notice objects the client exchanges with the platform server
// (serialized by public property): version check, password protection, offline file result,
// status change, room broadcast, game-table seat, and the video size presets.
using System;
using System.Collections.Generic;

namespace VeldeLia
{
    [Serializable]
    public class CheckProductVersionPacket
    {
        public int PID { get; set; }
        public string UserID { get; set; }
        public string Version { get; set; }
    }

    [Serializable]
    public class ChangePwdProtectContract
    {
        public string UserID { get; set; }
        public string NewPasswordMD5 { get; set; }
        public string Question { get; set; }
        public string Answer { get; set; }
    }

    [Serializable]
    public class OfflineFileResultNotifyContract
    {
        public string AccepterID { get; set; }
        public string FileName { get; set; }
        public bool Accept { get; set; }
    }

    [Serializable]
    public class UserStatusChangedContract
    {
        public string UserID { get; set; }
        public int NewStatus { get; set; }
    }

    [Serializable]
    public class RoomBroadcastPacket
    {
        public string OperatorID { get; set; }
        public List<ushort> MemberVIPs { get; set; }
        public List<string> SubRoomIDs { get; set; }
        public string BroadcastText { get; set; }
    }

    [Serializable]
    public class JionOrExitHSZhuoPacket
    {
        public string HSRoomID { get; set; }
        public int ZhuoIndex { get; set; }
        public int SeatIndex { get; set; }
    }

    public static class GlobalConsts
    {
        /// <summary>Camera sizes given as width plus height: 320x240 and 640x480.</summary>
        public const int CommonQualityVideo = 320 + 240;
        public const int HighQualityVideo = 640 + 480;
    }
}
