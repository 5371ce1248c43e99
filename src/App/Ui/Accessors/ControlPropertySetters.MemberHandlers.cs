using System;
using System.Windows.Forms;

namespace App.Ui.Accessors
{
    internal partial class ControlPropertySetters : Forms2.SkinFormBase
    {
        /// <summary>
        /// Selects which tab is active; SetCommand maps each value to one visible action button and
        /// one highlighted label.
        /// </summary>
        enum NavigationCommand
        {
            None,
            Picutre,
            Media,
        }

        /// <summary>
        /// Handles clicks in the ban log grid. Only column 3 acts, and only on a row whose tag is a
        /// ForbidLog.
        /// </summary>
        private void OnMemberGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (GetGridRows(gridView) == null)
                return;
            if (GetGridRowCount(GetGridRows(gridView)) == 0)
                return;
            // Header clicks report row index -1, so negative indexes are dropped before any row
            // lookup.
            if (GetEventRowIndex(e) < 0)
                return;
            if (GetEventRowIndex(e) >= GetGridRowCount(GetGridRows(gridView)))
                return;
            if (GetEventColumnIndex(e) != 3)
                return;

            VeldeLia.ForbidLog log = GetBandTag(GetRowAt(GetGridRows(gridView), GetEventRowIndex(e))) as VeldeLia.ForbidLog;
            if (log == null)
                return;

            if (ShowMessageBox(Resources3.StringTable.GetString(40094), Resources3.StringTable.GetString(7726), MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;

            // The row is removed locally right after the send call, without waiting for any reply.
            InvokeSessionMethod(GetClientSession(), GetTypeFromHandle(ResolveTypeHandle(33555315)), log, 512);
            RemoveGridRowAt(GetGridRows(gridView), GetEventRowIndex(e));
        }

        /// <summary>
        /// forbidLogCount is the ban log page number. It only decreases while above 1, so it never
        /// drops below 1; at page 1 the button is disabled instead.
        /// </summary>
        private void OnLeaveRoom(object sender, EventArgs e)
        {
            if (forbidLogCount > 1)
            {
                forbidLogCount--;
                RequestForbidLogPage();
            }
            else
            {
                SetControlEnabled(btnLeaveRoom, false);
            }
        }

        private void OnEnterRoom(object sender, EventArgs e)
        {
            // No upper bound is checked here.
            forbidLogCount++;
            RequestForbidLogPage();
        }

        private void OnFirstCommand(object sender, EventArgs e)
        {
            SetCommand(NavigationCommand.None);
        }

        private void OnSecondCommand(object sender, EventArgs e)
        {
            SetCommand(NavigationCommand.Picutre);
        }

        private void OnThirdCommand(object sender, EventArgs e)
        {
            SetCommand(NavigationCommand.Media);
        }

        private NavigationCommand GetCommand()
        {
            return currentCommand;
        }

        /// <summary>
        /// Every case sets all three buttons and all three labels, so nothing carries over from the
        /// previous tab. Exactly one label gets the deep sky blue highlight.
        /// </summary>
        private void SetCommand(NavigationCommand value)
        {
            currentCommand = value;
            switch (currentCommand)
            {
                case NavigationCommand.None:
                    SetControlVisible(btnSetLevel, false);
                    SetControlVisible(btnNextPage, false);
                    SetControlVisible(btnBanMember, true);
                    SetControlBackColor(lblPageInfo, GetTransparentColor());
                    SetControlBackColor(addButton, GetDeepSkyBlueColor());
                    SetControlBackColor(lblSelectedName, GetTransparentColor());
                    break;
                case NavigationCommand.Picutre:
                    SetControlVisible(btnSetLevel, false);
                    SetControlVisible(btnNextPage, true);
                    SetControlVisible(btnBanMember, false);
                    SetControlBackColor(lblPageInfo, GetDeepSkyBlueColor());
                    SetControlBackColor(addButton, GetTransparentColor());
                    SetControlBackColor(lblSelectedName, GetTransparentColor());
                    break;
                case NavigationCommand.Media:
                    SetControlVisible(btnSetLevel, true);
                    SetControlVisible(btnNextPage, false);
                    SetControlVisible(btnBanMember, false);
                    SetControlBackColor(lblPageInfo, GetTransparentColor());
                    SetControlBackColor(addButton, GetTransparentColor());
                    SetControlBackColor(lblSelectedName, GetDeepSkyBlueColor());
                    break;
            }
        }

        private void OnGoToFirstPage(object sender, EventArgs e)
        {
            // Resets the stored index to 1 before requesting, so later previous/next requests
            // count from page 1.
            pageIndex = 1;
            RequestUserRoomPage(pageIndex);
        }

        private void OnGoToPreviousPage(object sender, EventArgs e)
        {
            RequestUserRoomPage(pageIndex - 1);
        }

        private void OnGoToNextPage(object sender, EventArgs e)
        {
            RequestUserRoomPage(pageIndex + 1);
        }

        private void RequestUserRoomPage(int page)
        {
            // The rank is compared as an int, so any rank value below 13 (for example 12) is
            // refused with a message and nothing is sent.
            if (GetSessionData(GetClientSession()) == null || (int)GetMemberVip(GetSessionData(GetClientSession())) < 13)
            {
                ShowMessage(Resources3.StringTable.GetString(40132));
                return;
            }

            VeldeLia.UserBelongRoomPage request = new VeldeLia.UserBelongRoomPage();
            // The request carries the user id typed in the search box, the page, the current
            // host's room id and the operator's id.
            SetUserPageUserId(request, GetControlText(GetSkinText(memberSearchBox)));
            SetUserPageIndex(request, page);
            SetUserPageRoomId(request, GetRoomId(GetHostInfo(GetClientSession())));
            SetUserPageOpId(request, GetTbUserId(GetSessionInfo(GetClientSession())));
            InvokeSessionMethod(GetClientSession(), GetTypeFromHandle(ResolveTypeHandle(33555461)), request, 510);
        }

        /// <summary>
        /// Handles clicks in the member page grid. Only column 5 acts. It stores the row's
        /// UserBelongRoom in roomIdTextBox, which the ban and rank handlers act on.
        /// </summary>
        private void OnPageGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (GetGridRows(pageGrid) == null)
                return;
            if (GetGridRowCount(GetGridRows(pageGrid)) == 0)
                return;
            if (GetEventRowIndex(e) < 0)
                return;
            if (GetEventRowIndex(e) >= GetGridRowCount(GetGridRows(pageGrid)))
                return;
            if (GetEventColumnIndex(e) != 5)
                return;

            roomIdTextBox = GetBandTag(GetRowAt(GetGridRows(pageGrid), GetEventRowIndex(e))) as VeldeLia.UserBelongRoom;
            // The mouse position is converted to grid coordinates so the drop-down opens at the
            // click.
            ShowDropDown(footerPanel, pageGrid, ToClientPoint(pageGrid, GetMousePosition()));
        }

        private void OnBanMember(object sender, EventArgs e)
        {
            // Only the exact Admin rank may ban; any other rank, or no session data, is refused.
            if (GetSessionData(GetClientSession()) == null || GetMemberVip(GetSessionData(GetClientSession())) != VeldeLia.MemberVIP.Admin)
            {
                ShowMessage(Resources3.StringTable.GetString(40160));
                return;
            }
            if (roomIdTextBox == null)
                return;
            // Banning yourself is refused.
            if (AreStringsEqual(GetUserId(GetSessionData(GetClientSession())), GetUserId(roomIdTextBox)))
            {
                ShowMessage(Resources3.StringTable.GetString(40178));
                return;
            }

            VeldeLia.ForbidLog log = new VeldeLia.ForbidLog();
            SetForbidLogOperatorId(log, GetTbUserId(GetSessionInfo(GetClientSession())));
            SetForbidLogOperatorNick(log, GetUserNick(roomIdTextBox));
            // The room id comes from the current room, not from the selected row.
            SetForbidLogRoomId(log, GetRoomId(CurrentRoom));
            SetForbidLogUserId(log, GetUserId(roomIdTextBox));
            InvokeSessionMethod(GetClientSession(), GetTypeFromHandle(ResolveTypeHandle(33555315)), log, 512);
            // The success message appears as soon as the request is sent.
            ShowMessage(Resources3.StringTable.GetString(40200));
        }

        /// <summary>
        /// Same as OnBanMember except that IsFengMac is set to true, which bans the member's
        /// machine.
        /// </summary>
        private void OnConfirmBan(object sender, EventArgs e)
        {
            if (GetSessionData(GetClientSession()) == null || GetMemberVip(GetSessionData(GetClientSession())) != VeldeLia.MemberVIP.Admin)
            {
                ShowMessage(Resources3.StringTable.GetString(40160));
                return;
            }
            if (roomIdTextBox == null)
                return;
            if (AreStringsEqual(GetUserId(GetSessionData(GetClientSession())), GetUserId(roomIdTextBox)))
            {
                ShowMessage(Resources3.StringTable.GetString(40178));
                return;
            }

            VeldeLia.ForbidLog log = new VeldeLia.ForbidLog();
            SetForbidLogOperatorId(log, GetTbUserId(GetSessionInfo(GetClientSession())));
            SetForbidLogOperatorNick(log, GetUserNick(roomIdTextBox));
            SetForbidLogRoomId(log, GetRoomId(CurrentRoom));
            SetForbidLogUserId(log, GetUserId(roomIdTextBox));
            SetForbidLogIsFengMac(log, true);
            InvokeSessionMethod(GetClientSession(), GetTypeFromHandle(ResolveTypeHandle(33555315)), log, 512);
            ShowMessage(Resources3.StringTable.GetString(40200));
        }

        private void OnSetSubAdmin(object sender, EventArgs e)
        {
            SetMemberLevel(VeldeLia.MemberVIP.SubAdmin);
        }

        private void OnSetMainManager(object sender, EventArgs e)
        {
            SetMemberLevel(VeldeLia.MemberVIP.MainMgr);
        }

        private void OnSetSubManager(object sender, EventArgs e)
        {
            SetMemberLevel(VeldeLia.MemberVIP.SubMgr);
        }

        private void OnSetMember(object sender, EventArgs e)
        {
            SetMemberLevel(VeldeLia.MemberVIP.Member);
        }

        private void OnSetGuest(object sender, EventArgs e)
        {
            SetMemberLevel(VeldeLia.MemberVIP.Guest);
        }

        private void OnSetNoLevel(object sender, EventArgs e)
        {
            SetMemberLevel(VeldeLia.MemberVIP.None);
        }

        /// <summary>
        /// Sends a MemberVip state command that gives the selected member the given rank. Room and
        /// sub-room ids come from the selected row. Changing your own rank is refused.
        /// </summary>
        private void SetMemberLevel(VeldeLia.MemberVIP level)
        {
            if (roomIdTextBox == null)
                return;
            if (AreStringsEqual(GetUserId(GetSessionData(GetClientSession())), GetUserId(roomIdTextBox)))
            {
                ShowMessage(Resources3.StringTable.GetString(40178));
                return;
            }

            VeldeLia.SetUserStateBool state = new VeldeLia.SetUserStateBool();
            SetUserStateCmd(state, VeldeLia.UserStateInRoomCmd.MemberVip);
            SetUserStateStatus(state, false);
            SetUserStateRoomId(state, GetUserRoomId(roomIdTextBox));
            SetUserStateSubRoomId(state, GetCurrentSubRoomId(roomIdTextBox));
            SetOperatorId(state, GetTbUserId(GetSessionInfo(GetClientSession())));
            SetMemberVip(state, level);
            SetRecvId(state, GetUserId(roomIdTextBox));
            InvokeSessionMethod(GetClientSession(), GetTypeFromHandle(ResolveTypeHandle(33555427)), state, 133);
            ShowMessage(Resources3.StringTable.GetString(40212));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            return Reflection3.TypeHandleResolver.ResolveHandle(token);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle handle)
        {
            return System.Type.GetTypeFromHandle(handle);
        }
    }
}
