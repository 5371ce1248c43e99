using System;
using System.Windows.Forms;

using VeldeLia;
using VeldeLia.TaskCtrls;
using ESPlus.Rapid;
using App.UserProfile;
using RoomCommands;
using UserAccount;

namespace AccountSnapshots
{
    internal partial class AccountSnapshotWorkspace : WorkSpace
    {
        private object engineHandle;
        private object cachedSessionKey;
        private object averageBalance;
        private object lastLoginStamp;
        private object retryCountTotal;
        private object accountStatusText;
        private object feeAmount;
        private object sessionTimeoutSeconds;
        private object reservedLabel;
        private object balanceText;
        private object pendingOrderCount;
        private object clientVersionText;
        private object depositTotal;
        private object withdrawalTotal;
        private object userDisplayName;
        private object accountTierName;
        private object lastTransactionDate;
        private object loginAttemptCount;
        private object ipAddressText;
        private object errorMessageText;
        private object reportTimestamp;
        private object creationDate;
        private object marginRatio;
        private object dailyLimitAmount;
        private object accountNumberText;
        private object interestRateText;
        private object overdraftLimit;
        private object branchCodeText;
        private object statementPageIndex;
        private object lockedBalance;
        private object trustScoreValue;
        private object sessionStartCount;
        private object rewardPointsText;
        private object securityLevelText;
        private object dividendTotal;
        private object pendingPaymentsText;
        private object transferLimitText;
        private object lastTransferAmount;
        private object taxYearText;
        private object regionTimeZone;
        private object customerSegmentText;
        private object lastErrorCode;
        private object generalCountText;
        private object auditTrailCount;
        private object lastAuditStamp;
        private object requestWindowCount;
        private object accountIdText;
        private object dailyLoginCount;
        private object vaultKeyText;
        private object statementDateText;
        private object reserveAmount;
        private object loanBalanceText;
        private object creditScoreText;
        private object ledgerVersion;
        private object loyaltyTierText;
        private object fxRateText;
        private object cardExpiryText;
        private object settlementCount;
        private object auditNoteText;
        private object summaryText;
        private object exportFormatText;
        private object batchIdText;
        private object invoiceCountText;

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="a"></param>
        private void SubmitIfEligible(AccountInfo a)
        {
            // Only account data for the signed-in user is shown; account info for any other user
            // id is ignored here.
            if (AreStringsEqual(GetAccountUserId(a), GetTbUserId(this.GetCurrentUser())))
            {
                CollectAccountSnapshot(a);
            }
        }

        /// <summary>
        /// 接口
        /// </summary>
        /// <param name="s"></param>
        /// <param name="size"></param>
        /// <param name="receivedBuffer"></param>
        private void EmptyStoreCallback(string s, int size, byte[] receivedBuffer)
        {

        }

        //主动刷新数据
        public void CollectAccountSnapshot(AccountInfo a)
        {
            // Any exception ends the refresh partway, so controls already set keep their new text
            // and the rest keep their old values.
            try
            {
                // The room nickname is preferred; when there is no membership or the nickname is
                // empty, the user's own display name is used.
                object membership = GetCurrentRoomMembership(this.GetCurrentUser());
                if (membership != null && !IsTextEmpty(GetMemberNickname(membership)))
                {
                    SetControlText(this.userDisplayName, GetMemberNickname(membership));
                }
                else
                {
                    SetControlText(this.userDisplayName, GetUserDisplayName(this.GetCurrentUser()));
                }

                SetControlText(this.invoiceCountText, GetPublishPoints(a).ToString());
                SetControlText(this.accountTierName, GetTbUserId(this.GetCurrentUser()));
                SetControlText(this.creationDate, GetUserCreateTime(this.GetCurrentUser()).ToString());
                SetControlText(this.loginAttemptCount, GetUserActiveDays(this.GetCurrentUser()).ToString());
                SetControlText(this.reportTimestamp, GetLastLoginTime(this.GetCurrentUser()).ToString());
                SetControlText(this.errorMessageText, GetLastLoginAddress(this.GetCurrentUser()));

                // The total balance is available plus frozen plus occupied capital, e.g. 100 + 20
                // + 5 shows 125.
                SetControlText(this.averageBalance, (GetMoneyAmount(a) + GetFrozenCapital(a) + GetOccupiedCapital(a)).ToString());
                // Funds not available to spend are frozen plus occupied capital, e.g. 20 + 5 shows
                // 25.
                SetControlText(this.feeAmount, (GetFrozenCapital(a) + GetOccupiedCapital(a)).ToString());
                SetControlText(this.balanceText, GetMoneyAmount(a).ToString());

                // Sent-task count first, then its friendly and forced cancellations; received
                // figures follow in the same order.
                SetControlText(this.statementPageIndex, GetSendTaskCount(a).ToString());
                SetControlText(this.rewardPointsText, GetSendFriendCancelCount(a).ToString());
                SetControlText(this.sessionStartCount, GetSendForceCancelCount(a).ToString());
                SetControlText(this.dailyLoginCount, GetReceiveTaskCount(a).ToString());
                SetControlText(this.requestWindowCount, GetReceiveFriendCancelCount(a).ToString());
                SetControlText(this.auditTrailCount, GetReceiveForceCancelCount(a).ToString());

                // Feedback ratings from very satisfied down to very poor.
                SetControlText(this.accountIdText, GetVerySatisfiedCount(a).ToString());
                SetControlText(this.lastAuditStamp, GetSatisfiedCount(a).ToString());
                SetControlText(this.generalCountText, GetGeneralCount(a).ToString());
                SetControlText(this.lastErrorCode, GetVeryPoorCount(a).ToString());

                // The two force balances and the auxiliary account value are shown as progress
                // values rather than text.
                SetProgressValue(this.lastTransferAmount, GetSendForceBalance(a));
                SetProgressValue(this.transferLimitText, GetReceiveForceBalance(a));
                SetProgressValue(this.pendingPaymentsText, GetAccountAuxValue(a));

                // The user's stored image payload becomes the background of this control.
                SetControlBackgroundImage(this.summaryText, ExtractPayload(this.GetCurrentUser()));
            }
            catch (Exception)
            {
            }
        }

        private void OnEngineRequested(object a, EventArgs b)
        {
            // The profile dialog gets the engine, chat event and user from the same session; using
            // disposes it once the modal dialog closes.
            using (UserInfoForm c = new UserInfoForm((IRapidPassiveEngine)GetWrappedSnapshot(this.GetCurrentSession()), (SessionStore.ChatEvent)GetWrappedState(this.GetCurrentSession()), (TBUser)InvokeWrappedGetter(this.GetCurrentSession())))
            {
                ShowFormDialog(c);
            }
        }

        /// <summary>
        /// The session is fetched on every call and never cached in this class, so each read sees
        /// the current handler.
        /// </summary>
        public RoomCommandHandler GetCurrentSession() { return (RoomCommandHandler)ObtainSessionObject(); }
        public TBUser GetCurrentUser() { return (TBUser)InvokeWrappedGetter(this.GetCurrentSession()); }

        /// <summary>
        /// 账户属性
        /// </summary>
        public AccountInfo AccountInfo { get { return (AccountInfo)GetWrappedAccountInfo(this.GetCurrentSession()); } }

        private void OnSessionRefreshed(object a, EventArgs b)
        {
            // With no signed-in user there is nothing to refresh.
            if (this.GetCurrentUser() == null) return;
            RefreshWrappedState(this.GetCurrentSession());
        }

        private void OnLinkLabelClicked(object a, LinkLabelLinkClickedEventArgs b)
        {
            // The password dialog only needs the engine, and is disposed after it closes.
            using (ChangePasswordForm c = new ChangePasswordForm((IRapidPassiveEngine)GetWrappedSnapshot(this.GetCurrentSession())))
            {
                ShowFormDialog(c);
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="a"></param>
        protected override void Dispose(bool a)
        {
            // The engine handle is released only on explicit disposal, never from a finalizer
            // pass.
            if (a && this.engineHandle != null)
            {
                DisposeObject(this.engineHandle);
            }
            // The base class is disposed after this class's own handle, even when there was no
            // handle.
            base.Dispose(a);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object a, object b) { return (string)a == (string)b; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAccountUserId(object a) { return ((AccountInfo)a).UserID; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTbUserId(object a) { return ((TBUser)a).UserID; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentRoomMembership(object a) { return ((TBUser)a).CurrentBelongRoom; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMemberNickname(object a) { return ((UserBelongRoom)a).UserNick; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsTextEmpty(object a) { return string.IsNullOrEmpty((string)a); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlText(object a, object b) { ((Control)a).Text = (string)b; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUserDisplayName(object a) { return ((TBUser)a).Name; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetPublishPoints(object a) { return ((AccountInfo)a).FabuPoint; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DateTime GetUserCreateTime(object a) { return ((TBUser)a).CreateTime; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetUserActiveDays(object a) { return ((TBUser)a).ActiveDays; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DateTime GetLastLoginTime(object a) { return ((TBUser)a).LastLoginTime; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLastLoginAddress(object a) { return ((TBUser)a).LastLoginIP; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal GetMoneyAmount(object a) { return ((AccountInfo)a).AmountOfMoney; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal GetFrozenCapital(object a) { return ((AccountInfo)a).FrozenCapital; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal GetOccupiedCapital(object a) { return ((AccountInfo)a).OccupiedCapital; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSendTaskCount(object a) { return ((AccountInfo)a).SendTasks; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSendFriendCancelCount(object a) { return ((AccountInfo)a).SendFriendCancel; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSendForceCancelCount(object a) { return ((AccountInfo)a).SendForceCancel; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetReceiveTaskCount(object a) { return ((AccountInfo)a).RecvTasks; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetReceiveFriendCancelCount(object a) { return ((AccountInfo)a).RecvFriendCancel; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetReceiveForceCancelCount(object a) { return ((AccountInfo)a).RecvForceCancel; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetVerySatisfiedCount(object a) { return ((AccountInfo)a).VerySatisfied; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSatisfiedCount(object a) { return ((AccountInfo)a).Satisfied; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetGeneralCount(object a) { return ((AccountInfo)a).General; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetVeryPoorCount(object a) { return ((AccountInfo)a).VeryPoor; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSendForceBalance(object a) { return ((AccountInfo)a).GetSendForceBL(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetReceiveForceBalance(object a) { return ((AccountInfo)a).GetRecvForceBL(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetAccountAuxValue(object a) { return ((AccountInfo)a).GetManyiDu(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProgressValue(object a, int b) { ((ProgressBar)a).Value = b; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ExtractPayload(object a) { return ((TBUser)a).HeadImage; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlBackgroundImage(object a, object b) { ((Control)a).BackgroundImage = (System.Drawing.Image)b; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWrappedSnapshot(object a) { return ((RoomCommandHandler)a).GetRapidEngine(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWrappedState(object a) { return ((RoomCommandHandler)a).GetSession(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InvokeWrappedGetter(object a) { return ((RoomCommandHandler)a).GetCurrentUser(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object a) { return ((Form)a).ShowDialog(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ObtainSessionObject() { return RoomCommandHandler.GetInstance(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWrappedAccountInfo(object a) { return ((RoomCommandHandler)a).AccountInfo; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RefreshWrappedState(object a) { ((RoomCommandHandler)a).RequestAccountInfo(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object a) { ((IDisposable)a).Dispose(); }
    }
}
