// Stands in for the obfuscator's metadata-token resolver: each token src passes meant typeof(T) of the
// original assembly; T was read from its call site (the sent object's type, the form itself, ...).
using System;
using System.Collections.Generic;

namespace Reflection3
{
    internal static class TypeHandleResolver
    {
        public static RuntimeTypeHandle ResolveHandle(int token)
        {
            switch (token)
            {
                case 16777219: return typeof(string).TypeHandle;
                case 16777262: return typeof(List<>).TypeHandle;
                case 16777357: return typeof(Dictionary<,>).TypeHandle;
                case 16777359: return typeof(IList<>).TypeHandle;
                case 16778071: return typeof(IDictionary<,>).TypeHandle;
                case 33554466: return typeof(SkinDialogs.InputDialog).TypeHandle;
                case 33554468: return typeof(SkinnedDialogs.TextInputDialog).TypeHandle;
                case 33554493: return typeof(uNagEddbPMhPAv0sXer.InputDialog).TypeHandle;
                case 33554495: return typeof(App.UserPowers.UserPowerForm).TypeHandle;
                case 33554641: return typeof(TalkControls.TalkWorkspace).TypeHandle;
                case 33554967: return typeof(App.Shell.BrowserPanel).TypeHandle;
                case 33555169: return typeof(ZenroNex.Controls.ImageForm).TypeHandle;
                case 33555311: return typeof(VeldeLia.DisputeTask).TypeHandle;
                case 33555315: return typeof(VeldeLia.ForbidLog).TypeHandle;
                case 33555316: return typeof(VeldeLia.CertificatesInfo).TypeHandle;
                case 33555335: return typeof(VeldeLia.ChangeRoomInfoReq).TypeHandle;
                case 33555341: return typeof(VeldeLia.DeleteSubRoomReq).TypeHandle;
                case 33555350: return typeof(VeldeLia.IMPTask).TypeHandle;
                case 33555351: return typeof(VeldeLia.JionOrExitHSZhuoPacket).TypeHandle;
                case 33555354: return typeof(VeldeLia.JionRoomReq).TypeHandle;
                case 33555362: return typeof(VeldeLia.Microphone).TypeHandle;
                case 33555364: return typeof(VeldeLia.ModifyUserPwdProtect).TypeHandle;
                case 33555367: return typeof(VeldeLia.CheckProductVersionPacket).TypeHandle;
                case 33555374: return typeof(VeldeLia.ReleasedTaskTempPage).TypeHandle;
                case 33555375: return typeof(VeldeLia.OtherReleasedTaskTempPage).TypeHandle;
                case 33555378: return typeof(VeldeLia.DisputeTaskPage).TypeHandle;
                case 33555379: return typeof(VeldeLia.HSTaskPage).TypeHandle;
                case 33555380: return typeof(VeldeLia.ForbidLogPage).TypeHandle;
                case 33555381: return typeof(VeldeLia.SubCertInfoPage).TypeHandle;
                case 33555383: return typeof(VeldeLia.RoomFCLogPage).TypeHandle;
                case 33555385: return typeof(VeldeLia.UserOpLogPage).TypeHandle;
                case 33555386: return typeof(VeldeLia.UserPowerInfoPage).TypeHandle;
                case 33555388: return typeof(VeldeLia.WaitVerifyPage).TypeHandle;
                case 33555390: return typeof(VeldeLia.UserBlackListPage).TypeHandle;
                case 33555393: return typeof(VeldeLia.ScorePacket).TypeHandle;
                case 33555395: return typeof(VeldeLia.SetHSWorkStatePacket).TypeHandle;
                case 33555396: return typeof(VeldeLia.SetDDZStatePacket).TypeHandle;
                case 33555411: return typeof(VeldeLia.QueueSetting).TypeHandle;
                case 33555412: return typeof(VeldeLia.PersonalInfo).TypeHandle;
                case 33555413: return typeof(VeldeLia.ReleaseTask).TypeHandle;
                case 33555416: return typeof(VeldeLia.OtherReleaseTask).TypeHandle;
                case 33555418: return typeof(VeldeLia.ReleaseTaskTemp).TypeHandle;
                case 33555427: return typeof(VeldeLia.SetUserStateBool).TypeHandle;
                case 33555439: return typeof(VeldeLia.TalkModeSet).TypeHandle;
                case 33555455: return typeof(VeldeLia.TongJiRecvAndSendTasksPacket).TypeHandle;
                case 33555457: return typeof(VeldeLia.TradeItem).TypeHandle;
                case 33555458: return typeof(VeldeLia.TradeItemSeler).TypeHandle;
                case 33555461: return typeof(VeldeLia.UserBelongRoomPage).TypeHandle;
                case 33555462: return typeof(VeldeLia.UserQueue).TypeHandle;
                case 33555580: return typeof(SOLTADEX.Engine.DShow.Core.IBaseFilter).TypeHandle;
                case 33556550: return typeof(ESPlatform.Core.IApplicationService).TypeHandle;
                default: throw new ArgumentOutOfRangeException("token");
            }
        }
    }
}
