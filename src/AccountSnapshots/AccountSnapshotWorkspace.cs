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
        private System.ComponentModel.IContainer engineHandle;
        private object cachedSessionKey;
        private CCWin.SkinControl.SkinLabel averageBalance;
        private object lastLoginStamp;
        private CCWin.SkinControl.SkinButton retryCountTotal;
        private object accountStatusText;
        private CCWin.SkinControl.SkinLabel feeAmount;
        private object sessionTimeoutSeconds;
        private object reservedLabel;
        private CCWin.SkinControl.SkinLabel balanceText;
        private object pendingOrderCount;
        private object clientVersionText;
        private object depositTotal;
        private object withdrawalTotal;
        private CCWin.SkinControl.SkinLabel userDisplayName;
        private CCWin.SkinControl.SkinLabel accountTierName;
        private object lastTransactionDate;
        private CCWin.SkinControl.SkinLabel loginAttemptCount;
        private object ipAddressText;
        private CCWin.SkinControl.SkinLabel errorMessageText;
        private CCWin.SkinControl.SkinLabel reportTimestamp;
        private CCWin.SkinControl.SkinLabel creationDate;
        private object marginRatio;
        private object dailyLimitAmount;
        private System.Windows.Forms.LinkLabel accountNumberText;
        private object interestRateText;
        private object overdraftLimit;
        private object branchCodeText;
        private CCWin.SkinControl.SkinLabel statementPageIndex;
        private object lockedBalance;
        private object trustScoreValue;
        private CCWin.SkinControl.SkinLabel sessionStartCount;
        private CCWin.SkinControl.SkinLabel rewardPointsText;
        private object securityLevelText;
        private object dividendTotal;
        private CCWin.SkinControl.SkinProgressBar pendingPaymentsText;
        private CCWin.SkinControl.SkinProgressBar transferLimitText;
        private CCWin.SkinControl.SkinProgressBar lastTransferAmount;
        private object taxYearText;
        private object regionTimeZone;
        private object customerSegmentText;
        private CCWin.SkinControl.SkinLabel lastErrorCode;
        private CCWin.SkinControl.SkinLabel generalCountText;
        private CCWin.SkinControl.SkinLabel auditTrailCount;
        private CCWin.SkinControl.SkinLabel lastAuditStamp;
        private CCWin.SkinControl.SkinLabel requestWindowCount;
        private CCWin.SkinControl.SkinLabel accountIdText;
        private CCWin.SkinControl.SkinLabel dailyLoginCount;
        private System.Windows.Forms.LinkLabel vaultKeyText;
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
        private CCWin.SkinControl.SkinPictureBox summaryText;
        private object exportFormatText;
        private object batchIdText;
        private CCWin.SkinControl.SkinLabel invoiceCountText;

        public AccountSnapshotWorkspace()
        {
            InitializeComponent();
            if (DesignMode || this.GetCurrentSession() == null)
            {
                return;
            }
            // Every account reply (OnSessionRefreshed asks for one) comes through SubmitIfEligible;
            // Dispose removes this listener. The account the session already holds is shown at once.
            this.GetCurrentSession().AddAccountUpdatedListener(new ESBasic.CbGeneric<AccountInfo>(SubmitIfEligible));
            if (this.AccountInfo != null && this.GetCurrentUser() != null)
            {
                SubmitIfEligible(this.AccountInfo);
            }
        }

        // The designer part is lost: the value labels, the three balance bars, the head image,
        // the profile and password links and the refresh button, in two columns of rows.
        private void InitializeComponent()
        {
            this.engineHandle = new System.ComponentModel.Container();
            this.summaryText = new CCWin.SkinControl.SkinPictureBox();
            this.accountNumberText = new System.Windows.Forms.LinkLabel();
            this.vaultKeyText = new System.Windows.Forms.LinkLabel();
            this.retryCountTotal = new CCWin.SkinControl.SkinButton();
            this.lastTransferAmount = new CCWin.SkinControl.SkinProgressBar();
            this.transferLimitText = new CCWin.SkinControl.SkinProgressBar();
            this.pendingPaymentsText = new CCWin.SkinControl.SkinProgressBar();
            this.userDisplayName = new CCWin.SkinControl.SkinLabel();
            this.invoiceCountText = new CCWin.SkinControl.SkinLabel();
            this.accountTierName = new CCWin.SkinControl.SkinLabel();
            this.creationDate = new CCWin.SkinControl.SkinLabel();
            this.loginAttemptCount = new CCWin.SkinControl.SkinLabel();
            this.reportTimestamp = new CCWin.SkinControl.SkinLabel();
            this.errorMessageText = new CCWin.SkinControl.SkinLabel();
            this.averageBalance = new CCWin.SkinControl.SkinLabel();
            this.feeAmount = new CCWin.SkinControl.SkinLabel();
            this.balanceText = new CCWin.SkinControl.SkinLabel();
            this.statementPageIndex = new CCWin.SkinControl.SkinLabel();
            this.rewardPointsText = new CCWin.SkinControl.SkinLabel();
            this.sessionStartCount = new CCWin.SkinControl.SkinLabel();
            this.dailyLoginCount = new CCWin.SkinControl.SkinLabel();
            this.requestWindowCount = new CCWin.SkinControl.SkinLabel();
            this.auditTrailCount = new CCWin.SkinControl.SkinLabel();
            this.accountIdText = new CCWin.SkinControl.SkinLabel();
            this.lastAuditStamp = new CCWin.SkinControl.SkinLabel();
            this.generalCountText = new CCWin.SkinControl.SkinLabel();
            this.lastErrorCode = new CCWin.SkinControl.SkinLabel();
            this.SuspendLayout();

            this.summaryText.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.summaryText.Location = new System.Drawing.Point(10, 10);
            this.summaryText.Size = new System.Drawing.Size(64, 64);
            this.Controls.Add(this.summaryText);
            this.PlaceAt(this.userDisplayName, 90, 10);
            this.PlaceAt(this.accountTierName, 90, 34);
            this.PlaceAt(this.accountNumberText, 90, 58);
            this.PlaceAt(this.vaultKeyText, 240, 58);

            // Left column: user and money; right column: task counts and ratings.
            System.Windows.Forms.Control[] left = { this.invoiceCountText, this.creationDate, this.loginAttemptCount, this.reportTimestamp, this.errorMessageText, this.averageBalance, this.feeAmount, this.balanceText, this.lastTransferAmount, this.transferLimitText, this.pendingPaymentsText };
            System.Windows.Forms.Control[] right = { this.statementPageIndex, this.rewardPointsText, this.sessionStartCount, this.dailyLoginCount, this.requestWindowCount, this.auditTrailCount, this.accountIdText, this.lastAuditStamp, this.generalCountText, this.lastErrorCode };
            for (int i = 0; i < left.Length; i++) this.PlaceAt(left[i], 10, 90 + i * 28);
            for (int i = 0; i < right.Length; i++) this.PlaceAt(right[i], 260, 90 + i * 28);
            this.retryCountTotal.Size = new System.Drawing.Size(100, 26);
            this.PlaceAt(this.retryCountTotal, 260, 90 + right.Length * 28);

            this.accountNumberText.Click += new EventHandler(this.OnEngineRequested);
            this.vaultKeyText.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnLinkLabelClicked);
            this.retryCountTotal.Click += new EventHandler(this.OnSessionRefreshed);

            // Each control is named after its field; labels, links and the button show that name
            // until the account data replaces the value texts.
            foreach (System.Reflection.FieldInfo f in typeof(AccountSnapshotWorkspace).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
            {
                Control c = f.GetValue(this) as Control;
                if (c == null) continue;
                c.Name = f.Name;
                if (c is Label || c is ButtonBase) c.Text = f.Name;
            }
            this.Name = "AccountSnapshotWorkspace";
            this.Size = new System.Drawing.Size(520, 440);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void PlaceAt(Control c, int x, int y)
        {
            if (c is Label) c.AutoSize = true;
            else if (c is ProgressBar) c.Size = new System.Drawing.Size(200, 18);
            c.Location = new System.Drawing.Point(x, y);
            this.Controls.Add(c);
        }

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
            if (a && ObtainSessionObject() != null) this.GetCurrentSession().RemoveAccountUpdatedListener(new ESBasic.CbGeneric<AccountInfo>(SubmitIfEligible));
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
