using System;
using VeldeLia;
using VeldeLia.TaskCtrls;
using System.Windows.Forms;

namespace ChatClient
{
    partial class ChatForm : WorkSpace
    {

        /// <summary>
        /// Most helpers here cast their object argument, so an argument of another type throws
        /// InvalidCastException. A null argument throws NullReferenceException once a member is
        /// read.
        /// </summary>
        internal static void SetControlVisible(object a, bool b)
        {
            ((Control)a).Visible = b;
        }

        internal static object GetSubItemDisplayName(object a)
        {
            return ((CCWin.SkinControl.ChatListSubItem)a).DisplayName;
        }

        internal static object GetCurrentSession()
        {
            // Every caller fetches the handler through GetInstance again rather than keeping a
            // copy.
            return RoomCommands.RoomCommandHandler.GetInstance();
        }

        internal static object GetSessionUser(object a)
        {
            return ((RoomCommands.RoomCommandHandler)a).GetUserBelongRoom2();
        }

        /// <summary>
        /// The result is an enum, but callers compare its int value with numeric levels such as 8
        /// and 13.
        /// </summary>
        internal static VeldeLia.MemberVIP GetUserMemberVip(object a)
        {
            return ((VeldeLia.UserBelongRoom)a).MemberVip;
        }

        internal static DialogResult ShowMessage(object a)
        {
            return MessageBox.Show((string)a);
        }

        internal static bool IsUserNoSendText(object a)
        {
            return ((VeldeLia.UserBelongRoom)a).IsNoSendText;
        }

        internal static object GetSessionAccountInfo(object a)
        {
            return ((RoomCommands.RoomCommandHandler)a).AccountInfo;
        }

        internal static void RefreshSession(object a)
        {
            ((RoomCommands.RoomCommandHandler)a).RequestAccountInfo();
        }

        internal static object GetSessionContext(object a)
        {
            return ((RoomCommands.RoomCommandHandler)a).GetSystemConfig();
        }

        internal static void ResetSession(object a)
        {
            ((RoomCommands.RoomCommandHandler)a).RemoveCachedEntry();
        }

        /// <summary>
        /// Despite its name, this only calls UpdateAccountState on the given personal info
        /// workspace.
        /// </summary>
        internal static void CloseEngine(object a)
        {
            ((PersonalInfoUi.PersonalInfoWorkSpace)a).UpdateAccountState();
        }

        internal static object GetSessionEngine(object a)
        {
            return ((RoomCommands.RoomCommandHandler)a).GetRapidEngine();
        }

        internal static object GetSessionTbUser(object a)
        {
            return ((RoomCommands.RoomCommandHandler)a).GetCurrentUser();
        }

        internal static object GetTbUserPasswordMd5(object a)
        {
            return ((VeldeLia.TBUser)a).PasswordMD5;
        }

        /// <summary>
        /// A null value counts as empty and yields true.
        /// </summary>
        internal static bool IsNullOrEmptyString(object a)
        {
            return string.IsNullOrEmpty((string)a);
        }

        /// <summary>
        /// This sets UserNameVisible on the password form, whatever the method name says.
        /// </summary>
        internal static void SetPassiveEngineState(object a, bool b)
        {
            ((UserAccount.ChangePasswordForm)a).UserNameVisible = b;
        }

        internal static void ShowControl(object a)
        {
            ((Control)a).Show();
        }

        /// <summary>
        /// This throws InvalidCastException when the object is not IDisposable.
        /// </summary>
        internal static void DisposeObject(object a)
        {
            ((IDisposable)a).Dispose();
        }
    }

}
