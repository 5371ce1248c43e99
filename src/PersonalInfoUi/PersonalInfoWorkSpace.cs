using System;
using System.Drawing;
using System.Windows.Forms;
using App.UserProfile;
using PasswordProtectForms;
using PasswordRecovery;
using Resources3;
using Bootstrap5;
using ESPlus.Rapid;
using ESBasic;
using VeldeLia.TaskCtrls;
using VeldeLia;
using RoomCommands;
using SessionStore;

namespace PersonalInfoUi
{
    /// <summary>
    /// 个人信息查看与设定
    /// </summary>
    internal class PersonalInfoWorkSpace : WorkSpace
    {
        public PersonalInfoWorkSpace()
        {
            InitializeComponent();
            Session.AddPacketReceivedListener(new CbGeneric<string, int, byte[]>(HandleServerMessage));
        }

        /// <summary>
        /// editPanel and infoPanel both sit at (3, 30) and overlap. editPanel is added to this
        /// control's Controls first, so it is in front in z-order. Only Visible decides which panel
        /// the user sees, so every path that shows one panel hides the other.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CCWin.SkinControl.SkinPanel infoPanel;
        private CCWin.SkinControl.SkinPanel namePanel;
        private CCWin.SkinControl.SkinLabel userNameLabel;
        private System.Windows.Forms.LinkLabel editUserInfoLinkLabel;
        private CCWin.SkinControl.SkinLabel aliPayUserNameValueLabel;
        private CCWin.SkinControl.SkinLabel aliPayAccountValueLabel;
        private CCWin.SkinControl.SkinLabel qqValueLabel;
        private CCWin.SkinControl.SkinLabel signatureValueLabel;
        private CCWin.SkinControl.SkinLabel phoneValueLabel;
        private CCWin.SkinControl.SkinLabel userIdValueLabel;
        private CCWin.SkinControl.SkinLabel aliPayUserNameCaptionLabel;
        private CCWin.SkinControl.SkinLabel aliPayAccountCaptionLabel;
        private CCWin.SkinControl.SkinLabel qqCaptionLabel;
        private CCWin.SkinControl.SkinLabel signatureCaptionLabel;
        private CCWin.SkinControl.SkinLabel phoneCaptionLabel;
        private CCWin.SkinControl.SkinLabel nameCaptionLabel;
        private CCWin.SkinControl.SkinLabel userIdCaptionLabel;
        private CCWin.SkinControl.SkinPanel editPanel;
        private CCWin.SkinControl.SkinLabel aliPayUserNameEditCaptionLabel;
        private CCWin.SkinControl.SkinLabel qqEditCaptionLabel;
        private CCWin.SkinControl.SkinLabel aliPayAccountEditCaptionLabel;
        private CCWin.SkinControl.SkinLabel phoneEditCaptionLabel;
        private CCWin.SkinControl.SkinTextBox aliPayAccountTextBox;
        private CCWin.SkinControl.SkinTextBox qqTextBox;
        private CCWin.SkinControl.SkinTextBox addressTextBox;
        private CCWin.SkinControl.SkinTextBox aliPayUserNameTextBox;
        private CCWin.SkinControl.SkinButton saveButton;
        private CCWin.SkinControl.SkinTextBox phoneTextBox;
        private CCWin.SkinControl.SkinLabel addressCaptionLabel;
        private CCWin.SkinControl.SkinLabel editHintLabel;
        private CCWin.SkinControl.SkinButton passwordProtectButton;
        private CCWin.SkinControl.SkinButton passwordRecoveryButton;

        /// <summary>
        /// Handles messages for this page that carry a type number and a byte payload. Type 30
        /// switches back to the read-only view and reloads it. Type 29 carries UTF-8 text that is
        /// shown in a message box. Any other type is ignored, and sourceUserId is not read.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HandleServerMessage(string sourceUserId, int informationType, byte[] info)
        {
            // The panels switch here, when this message arrives, and not when the user presses
            // save. The edit panel therefore stays up until a type-30 message comes in.
            if (informationType == 30)
            {
                SetVisible(editPanel, false);
                SetVisible(infoPanel, true);
                LoadPersonalInfo();
                return;
            }
            if (informationType == 29)
            {
                // info must not be null for type 29, because Encoding.GetString throws
                // ArgumentNullException on a null array. Malformed UTF-8 does not throw, since
                // Encoding.UTF8 replaces bad sequences with U+FFFD. The same value 29 is passed to
                // SendSerialized in OnSaveButtonClick.
                string message = (string)DecodeBytes(GetUtf8Encoding(), info);
                ShowMessage(message);
            }
        }

        /// <summary>
        /// Picks the panel to show, then lets the base class raise Load.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnLoad(EventArgs e)
        {
            // Skipped in the designer, so the designer never reaches
            // RoomCommandHandler.GetInstance() through the Session property.
            if (!DesignMode)
            {
                // No record, or a record whose UserID is null or empty, opens the edit form. In
                // that case LoadPersonalInfo is not called, so the value labels keep their empty
                // default text. PersonalInfo is read from the session twice in this condition.
                if (PersonalInfo == null || IsNullOrEmpty(GetUserId(PersonalInfo)))
                {
                    SetVisible(editPanel, true);
                    SetVisible(infoPanel, false);
                }
                else
                {
                    SetVisible(editPanel, false);
                    SetVisible(infoPanel, true);
                    LoadPersonalInfo();
                }
            }
            // base.OnLoad raises the Load event last. Load handlers therefore see the panel
            // already chosen and the labels already filled.
            CallBaseOnLoad(this, e);
        }

        /// <summary>
        /// Copies the current user and personal record into the value labels. Both TbUser and
        /// PersonalInfo must be non-null, because the getter helpers cast and dereference them
        /// without checks. ID, name and signature come from TbUser, and phone, QQ and both AliPay
        /// fields come from PersonalInfo. Addr is not displayed.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LoadPersonalInfo()
        {
            SetControlText(userIdValueLabel, GetTbUserId(TbUser));
            SetControlText(userNameLabel, GetTbUserName(TbUser));
            // Must run after userNameLabel's text is set. That label is AutoSize, so its Right
            // edge moves with the name length. Example: at X = 3 and 60 px wide, Right is 63, so
            // the link goes to X = 73 on the same Top. This replaces the design-time location (9,
            // 0).
            SetLocation(editUserInfoLinkLabel, new Point(GetRight(userNameLabel) + 10, GetTop(userNameLabel)));
            SetControlText(aliPayAccountValueLabel, GetAliPayAccount(PersonalInfo));
            SetControlText(aliPayUserNameValueLabel, GetAliPayUserName(PersonalInfo));
            SetControlText(phoneValueLabel, GetPhoneNum(PersonalInfo));
            SetControlText(signatureValueLabel, GetSignature(TbUser));
            SetControlText(qqValueLabel, GetQQ(PersonalInfo));
        }

        /// <summary>
        /// Keeps exactly one of the two password buttons visible. Both share location (75, 301) and
        /// tab index 41. Until this method runs, both keep the default Visible = true and overlap.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateAccountState()
        {
            // When PersonalInfo is null, this calls RequestLeaveQueue on the session through the
            // RefreshSession helper. The button choice below runs in either case.
            if (PersonalInfo == null)
            {
                RefreshSession(Session);
            }
            // A null result from GetUserPwdProtect shows the recovery button. Any non-null result
            // shows the protect button.
            if (GetSessionKey(Session) == null)
            {
                SetVisible(passwordRecoveryButton, true);
                SetVisible(passwordProtectButton, false);
            }
            else
            {
                SetVisible(passwordRecoveryButton, false);
                SetVisible(passwordProtectButton, true);
            }
        }

        /// <summary>
        /// Opens the user-info dialog modally with the session's rapid engine, the GetSession
        /// result and the current user. GetSession must return a ChatEvent and GetCurrentUser a
        /// TBUser, or the casts throw InvalidCastException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnEditUserInfoLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            UserInfoForm form = new UserInfoForm((IRapidPassiveEngine)GetPassiveEngine(Session), (ChatEvent)GetEngineMode(Session), (TBUser)GetTbUser(Session));
            // A form shown with ShowDialog is not disposed when it closes. The finally block
            // disposes it, even if ShowDialog throws.
            try
            {
                ShowDialog6(form);
            }
            finally
            {
                if (form != null)
                {
                    DisposeObject(form);
                }
            }
        }

        /// <summary>
        /// Each read goes back to the session; the value is not cached in this class.
        /// </summary>
        public TBUser TbUser
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return (TBUser)GetTbUser(Session); }
        }

        /// <summary>
        /// Each read goes back to the session and can be null; OnLoad and UpdateAccountState test
        /// for that. LoadPersonalInfo does not.
        /// </summary>
        public VeldeLia.PersonalInfo PersonalInfo
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return (VeldeLia.PersonalInfo)GetPersonalInfo(Session); }
        }

        /// <summary>
        /// Every read calls RoomCommandHandler.GetInstance() again through CreateSession.
        /// </summary>
        public RoomCommandHandler Session
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return (RoomCommandHandler)CreateSession(); }
        }

        /// <summary>
        /// Builds a new PersonalInfo from the five edit boxes and sends it. The boxes are checked
        /// top to bottom as laid out: phone, QQ, AliPay account, AliPay user name, address. The
        /// check stops at the first empty box and shows that box's message. Nothing is sent unless
        /// all five are non-empty. Text made only of spaces passes, because only null or empty is
        /// rejected. UserID and any other fields keep the defaults of a new PersonalInfo.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSaveButtonClick(object sender, EventArgs e)
        {
            VeldeLia.PersonalInfo info = new VeldeLia.PersonalInfo();
            // The text is read from the inner SkinTxt box, not from the outer SkinTextBox.
            if (IsNullOrEmpty(GetText(GetSkinText(phoneTextBox))))
            {
                ShowMessage(StringTable.GetString(147082));
                return;
            }
            SetPhoneNum(info, GetText(GetSkinText(phoneTextBox)));
            if (IsNullOrEmpty(GetText(GetSkinText(qqTextBox))))
            {
                ShowMessage(StringTable.GetString(147106));
                return;
            }
            SetQQ(info, GetText(GetSkinText(qqTextBox)));
            if (IsNullOrEmpty(GetText(GetSkinText(aliPayAccountTextBox))))
            {
                ShowMessage(StringTable.GetString(147134));
                return;
            }
            SetAliPayAccount(info, GetText(GetSkinText(aliPayAccountTextBox)));
            if (IsNullOrEmpty(GetText(GetSkinText(aliPayUserNameTextBox))))
            {
                ShowMessage(StringTable.GetString(147164));
                return;
            }
            SetAliPayUserName(info, GetText(GetSkinText(aliPayUserNameTextBox)));
            if (IsNullOrEmpty(GetText(GetSkinText(addressTextBox))))
            {
                ShowMessage(StringTable.GetString(147204));
                return;
            }
            SetAddress(info, GetText(GetSkinText(addressTextBox)));
            // The Type argument is resolved at run time from a token through TypeHandleResolver.
            // The view is not switched here; that waits for a type-30 message in
            // HandleServerMessage.
            PostEngineCommand(Session, GetTypeFromHandle(GetTypeHandle(33555412)), info, 29);
        }

        /// <summary>
        /// Same modal show-then-dispose pattern as OnEditUserInfoLinkClicked.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnPasswordProtectButtonClick(object sender, EventArgs e)
        {
            PasswordProtectForm form = new PasswordProtectForm();
            try
            {
                ShowDialog6(form);
            }
            finally
            {
                if (form != null)
                {
                    DisposeObject(form);
                }
            }
        }

        /// <summary>
        /// Same modal show-then-dispose pattern as OnEditUserInfoLinkClicked.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnPasswordRecoveryButtonClick(object sender, EventArgs e)
        {
            PasswordRecoveryForm form = new PasswordRecoveryForm();
            try
            {
                ShowDialog6(form);
            }
            finally
            {
                if (form != null)
                {
                    DisposeObject(form);
                }
            }
        }

        /// <summary>
        /// components is disposed only on the disposing path. The RemovePacketReceivedListener call runs on both
        /// paths, before base.Dispose. It receives a new delegate for HandleServerMessage.
        /// Delegates built from the same method on the same instance compare equal, so this one
        /// equals any earlier delegate made from HandleServerMessage on this object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            Session.RemovePacketReceivedListener(new CbGeneric<string, int, byte[]>(HandleServerMessage));
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on the panels, the text boxes and this control before children are
        /// added and sized. Each is then resumed with false and laid out once with PerformLayout,
        /// so layout runs once per container rather than after every property set. Value labels
        /// start at size (0, 17) and grow with their text because AutoSize is on. The two password
        /// buttons are placed on top of each other; see UpdateAccountState.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            infoPanel = new CCWin.SkinControl.SkinPanel();
            passwordRecoveryButton = new CCWin.SkinControl.SkinButton();
            passwordProtectButton = new CCWin.SkinControl.SkinButton();
            namePanel = new CCWin.SkinControl.SkinPanel();
            userNameLabel = new CCWin.SkinControl.SkinLabel();
            editUserInfoLinkLabel = new System.Windows.Forms.LinkLabel();
            aliPayUserNameValueLabel = new CCWin.SkinControl.SkinLabel();
            aliPayAccountValueLabel = new CCWin.SkinControl.SkinLabel();
            qqValueLabel = new CCWin.SkinControl.SkinLabel();
            signatureValueLabel = new CCWin.SkinControl.SkinLabel();
            phoneValueLabel = new CCWin.SkinControl.SkinLabel();
            userIdValueLabel = new CCWin.SkinControl.SkinLabel();
            aliPayUserNameCaptionLabel = new CCWin.SkinControl.SkinLabel();
            aliPayAccountCaptionLabel = new CCWin.SkinControl.SkinLabel();
            qqCaptionLabel = new CCWin.SkinControl.SkinLabel();
            signatureCaptionLabel = new CCWin.SkinControl.SkinLabel();
            phoneCaptionLabel = new CCWin.SkinControl.SkinLabel();
            nameCaptionLabel = new CCWin.SkinControl.SkinLabel();
            userIdCaptionLabel = new CCWin.SkinControl.SkinLabel();
            editPanel = new CCWin.SkinControl.SkinPanel();
            editHintLabel = new CCWin.SkinControl.SkinLabel();
            saveButton = new CCWin.SkinControl.SkinButton();
            phoneTextBox = new CCWin.SkinControl.SkinTextBox();
            aliPayAccountTextBox = new CCWin.SkinControl.SkinTextBox();
            qqTextBox = new CCWin.SkinControl.SkinTextBox();
            addressTextBox = new CCWin.SkinControl.SkinTextBox();
            aliPayUserNameTextBox = new CCWin.SkinControl.SkinTextBox();
            addressCaptionLabel = new CCWin.SkinControl.SkinLabel();
            aliPayUserNameEditCaptionLabel = new CCWin.SkinControl.SkinLabel();
            qqEditCaptionLabel = new CCWin.SkinControl.SkinLabel();
            aliPayAccountEditCaptionLabel = new CCWin.SkinControl.SkinLabel();
            phoneEditCaptionLabel = new CCWin.SkinControl.SkinLabel();
            SuspendControlLayout(infoPanel);
            SuspendControlLayout(namePanel);
            SuspendControlLayout(editPanel);
            SuspendControlLayout(phoneTextBox);
            SuspendControlLayout(aliPayAccountTextBox);
            SuspendControlLayout(qqTextBox);
            SuspendControlLayout(addressTextBox);
            SuspendControlLayout(aliPayUserNameTextBox);
            SuspendFormLayout(this);
            // infoPanel
            SetBackColor(infoPanel, GetTransparentColor());
            AddControl(GetControls(infoPanel), passwordRecoveryButton);
            AddControl(GetControls(infoPanel), passwordProtectButton);
            AddControl(GetControls(infoPanel), namePanel);
            AddControl(GetControls(infoPanel), aliPayUserNameValueLabel);
            AddControl(GetControls(infoPanel), aliPayAccountValueLabel);
            AddControl(GetControls(infoPanel), qqValueLabel);
            AddControl(GetControls(infoPanel), signatureValueLabel);
            AddControl(GetControls(infoPanel), phoneValueLabel);
            AddControl(GetControls(infoPanel), userIdValueLabel);
            AddControl(GetControls(infoPanel), aliPayUserNameCaptionLabel);
            AddControl(GetControls(infoPanel), aliPayAccountCaptionLabel);
            AddControl(GetControls(infoPanel), qqCaptionLabel);
            AddControl(GetControls(infoPanel), signatureCaptionLabel);
            AddControl(GetControls(infoPanel), phoneCaptionLabel);
            AddControl(GetControls(infoPanel), nameCaptionLabel);
            AddControl(GetControls(infoPanel), userIdCaptionLabel);
            SetPanelState(infoPanel, CCWin.SkinClass.ControlState.Normal);
            SetPanelDownBack(infoPanel, null);
            SetLocation(infoPanel, new Point(3, 30));
            SetPanelMouseBack(infoPanel, null);
            SetControlName(infoPanel, StringTable.GetString(40372));
            SetPanelNormalBack(infoPanel, null);
            SetSize(infoPanel, new Size(640, 340));
            SetTabIndex(infoPanel, 17);
            // passwordRecoveryButton
            SetBackColor(passwordRecoveryButton, GetTransparentColor());
            SetButtonState(passwordRecoveryButton, CCWin.SkinClass.ControlState.Normal);
            SetButtonDownBack(passwordRecoveryButton, null);
            SetInheritColor(passwordRecoveryButton, false);
            SetLocation(passwordRecoveryButton, new Point(75, 301));
            SetButtonMouseBack(passwordRecoveryButton, null);
            SetControlName(passwordRecoveryButton, StringTable.GetString(147230));
            SetButtonNormalBack(passwordRecoveryButton, null);
            SetSize(passwordRecoveryButton, new Size(87, 23));
            SetTabIndex(passwordRecoveryButton, 41);
            SetControlText(passwordRecoveryButton, StringTable.GetString(147266));
            SetUseVisualStyle(passwordRecoveryButton, false);
            AddClickHandler(passwordRecoveryButton, new EventHandler(OnPasswordRecoveryButtonClick));
            // passwordProtectButton
            SetBackColor(passwordProtectButton, GetTransparentColor());
            SetButtonState(passwordProtectButton, CCWin.SkinClass.ControlState.Normal);
            SetButtonDownBack(passwordProtectButton, null);
            SetInheritColor(passwordProtectButton, false);
            SetLocation(passwordProtectButton, new Point(75, 301));
            SetButtonMouseBack(passwordProtectButton, null);
            SetControlName(passwordProtectButton, StringTable.GetString(147278));
            SetButtonNormalBack(passwordProtectButton, null);
            SetSize(passwordProtectButton, new Size(87, 23));
            SetTabIndex(passwordProtectButton, 41);
            SetControlText(passwordProtectButton, StringTable.GetString(147320));
            SetUseVisualStyle(passwordProtectButton, false);
            AddClickHandler(passwordProtectButton, new EventHandler(OnPasswordProtectButtonClick));
            // namePanel
            SetAutoSize(namePanel, true);
            SetBackColor(namePanel, GetTransparentColor());
            AddControl(GetControls(namePanel), userNameLabel);
            AddControl(GetControls(namePanel), editUserInfoLinkLabel);
            SetPanelState(namePanel, CCWin.SkinClass.ControlState.Normal);
            SetPanelDownBack(namePanel, null);
            SetLocation(namePanel, new Point(102, 68));
            SetMargin(namePanel, new Padding(5));
            SetPanelMouseBack(namePanel, null);
            SetControlName(namePanel, StringTable.GetString(47516));
            SetPanelNormalBack(namePanel, null);
            SetSize(namePanel, new Size(446, 26));
            SetTabIndex(namePanel, 30);
            // userNameLabel
            SetArtTextStyle(userNameLabel, CCWin.SkinControl.ArtTextStyle.None);
            SetAutoSize(userNameLabel, true);
            SetBackColor(userNameLabel, GetTransparentColor());
            SetBorderColor(userNameLabel, GetWhite());
            SetFont(userNameLabel, new Font(StringTable.GetString(1276), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))));
            SetLocation(userNameLabel, new Point(3, 0));
            SetControlName(userNameLabel, StringTable.GetString(30646));
            SetSize(userNameLabel, new Size(0, 17));
            SetTabIndex(userNameLabel, 0);
            // editUserInfoLinkLabel
            SetAutoSize(editUserInfoLinkLabel, true);
            SetLocation(editUserInfoLinkLabel, new Point(9, 0));
            SetControlName(editUserInfoLinkLabel, StringTable.GetString(147332));
            SetSize(editUserInfoLinkLabel, new Size(29, 12));
            SetTabIndex(editUserInfoLinkLabel, 1);
            SetTabStop(editUserInfoLinkLabel, true);
            SetControlText(editUserInfoLinkLabel, StringTable.GetString(15390));
            editUserInfoLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(OnEditUserInfoLinkClicked);
            // aliPayUserNameValueLabel
            SetArtTextStyle(aliPayUserNameValueLabel, CCWin.SkinControl.ArtTextStyle.None);
            SetAutoSize(aliPayUserNameValueLabel, true);
            SetBackColor(aliPayUserNameValueLabel, GetTransparentColor());
            SetBorderColor(aliPayUserNameValueLabel, GetWhite());
            SetFont(aliPayUserNameValueLabel, new Font(StringTable.GetString(1276), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))));
            SetLocation(aliPayUserNameValueLabel, new Point(101, 255));
            SetControlName(aliPayUserNameValueLabel, StringTable.GetString(147360));
            SetSize(aliPayUserNameValueLabel, new Size(0, 17));
            SetTabIndex(aliPayUserNameValueLabel, 24);
            // aliPayAccountValueLabel
            SetArtTextStyle(aliPayAccountValueLabel, CCWin.SkinControl.ArtTextStyle.None);
            SetAutoSize(aliPayAccountValueLabel, true);
            SetBackColor(aliPayAccountValueLabel, GetTransparentColor());
            SetBorderColor(aliPayAccountValueLabel, GetWhite());
            SetFont(aliPayAccountValueLabel, new Font(StringTable.GetString(1276), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))));
            SetLocation(aliPayAccountValueLabel, new Point(101, 218));
            SetControlName(aliPayAccountValueLabel, StringTable.GetString(147398));
            SetSize(aliPayAccountValueLabel, new Size(0, 17));
            SetTabIndex(aliPayAccountValueLabel, 25);
            // qqValueLabel
            SetArtTextStyle(qqValueLabel, CCWin.SkinControl.ArtTextStyle.None);
            SetAutoSize(qqValueLabel, true);
            SetBackColor(qqValueLabel, GetTransparentColor());
            SetBorderColor(qqValueLabel, GetWhite());
            SetFont(qqValueLabel, new Font(StringTable.GetString(1276), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))));
            SetLocation(qqValueLabel, new Point(101, 138));
            SetControlName(qqValueLabel, StringTable.GetString(147434));
            SetSize(qqValueLabel, new Size(0, 17));
            SetTabIndex(qqValueLabel, 26);
            // signatureValueLabel
            SetArtTextStyle(signatureValueLabel, CCWin.SkinControl.ArtTextStyle.None);
            SetAutoSize(signatureValueLabel, true);
            SetBackColor(signatureValueLabel, GetTransparentColor());
            SetBorderColor(signatureValueLabel, GetWhite());
            SetFont(signatureValueLabel, new Font(StringTable.GetString(1276), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))));
            SetLocation(signatureValueLabel, new Point(101, 175));
            SetControlName(signatureValueLabel, StringTable.GetString(147448));
            SetSize(signatureValueLabel, new Size(0, 17));
            SetTabIndex(signatureValueLabel, 27);
            // phoneValueLabel
            SetArtTextStyle(phoneValueLabel, CCWin.SkinControl.ArtTextStyle.None);
            SetAutoSize(phoneValueLabel, true);
            SetBackColor(phoneValueLabel, GetTransparentColor());
            SetBorderColor(phoneValueLabel, GetWhite());
            SetFont(phoneValueLabel, new Font(StringTable.GetString(1276), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))));
            SetLocation(phoneValueLabel, new Point(101, 100));
            SetControlName(phoneValueLabel, StringTable.GetString(147474));
            SetSize(phoneValueLabel, new Size(0, 17));
            SetTabIndex(phoneValueLabel, 28);
            // userIdValueLabel
            SetArtTextStyle(userIdValueLabel, CCWin.SkinControl.ArtTextStyle.None);
            SetAutoSize(userIdValueLabel, true);
            SetBackColor(userIdValueLabel, GetTransparentColor());
            SetBorderColor(userIdValueLabel, GetWhite());
            SetFont(userIdValueLabel, new Font(StringTable.GetString(1276), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))));
            SetLocation(userIdValueLabel, new Point(101, 29));
            SetControlName(userIdValueLabel, StringTable.GetString(145488));
            SetSize(userIdValueLabel, new Size(0, 17));
            SetTabIndex(userIdValueLabel, 29);
            // aliPayUserNameCaptionLabel
            SetArtTextStyle(aliPayUserNameCaptionLabel, CCWin.SkinControl.ArtTextStyle.None);
            SetAutoSize(aliPayUserNameCaptionLabel, true);
            SetBackColor(aliPayUserNameCaptionLabel, GetTransparentColor());
            SetBorderColor(aliPayUserNameCaptionLabel, GetWhite());
            SetFont(aliPayUserNameCaptionLabel, new Font(StringTable.GetString(1276), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))));
            SetLocation(aliPayUserNameCaptionLabel, new Point(27, 255));
            SetControlName(aliPayUserNameCaptionLabel, StringTable.GetString(20676));
            SetSize(aliPayUserNameCaptionLabel, new Size(68, 17));
            SetTabIndex(aliPayUserNameCaptionLabel, 17);
            SetControlText(aliPayUserNameCaptionLabel, StringTable.GetString(147500));
            // aliPayAccountCaptionLabel
            SetArtTextStyle(aliPayAccountCaptionLabel, CCWin.SkinControl.ArtTextStyle.None);
            SetAutoSize(aliPayAccountCaptionLabel, true);
            SetBackColor(aliPayAccountCaptionLabel, GetTransparentColor());
            SetBorderColor(aliPayAccountCaptionLabel, GetWhite());
            SetFont(aliPayAccountCaptionLabel, new Font(StringTable.GetString(1276), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))));
            SetLocation(aliPayAccountCaptionLabel, new Point(15, 218));
            SetControlName(aliPayAccountCaptionLabel, StringTable.GetString(14842));
            SetSize(aliPayAccountCaptionLabel, new Size(80, 17));
            SetTabIndex(aliPayAccountCaptionLabel, 18);
            SetControlText(aliPayAccountCaptionLabel, StringTable.GetString(147514));
            // qqCaptionLabel
            SetArtTextStyle(qqCaptionLabel, CCWin.SkinControl.ArtTextStyle.None);
            SetAutoSize(qqCaptionLabel, true);
            SetBackColor(qqCaptionLabel, GetTransparentColor());
            SetBorderColor(qqCaptionLabel, GetWhite());
            SetFont(qqCaptionLabel, new Font(StringTable.GetString(1276), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))));
            SetLocation(qqCaptionLabel, new Point(55, 138));
            SetControlName(qqCaptionLabel, StringTable.GetString(1060));
            SetSize(qqCaptionLabel, new Size(40, 17));
            SetTabIndex(qqCaptionLabel, 19);
            SetControlText(qqCaptionLabel, StringTable.GetString(147530));
            // signatureCaptionLabel
            SetArtTextStyle(signatureCaptionLabel, CCWin.SkinControl.ArtTextStyle.None);
            SetAutoSize(signatureCaptionLabel, true);
            SetBackColor(signatureCaptionLabel, GetTransparentColor());
            SetBorderColor(signatureCaptionLabel, GetWhite());
            SetFont(signatureCaptionLabel, new Font(StringTable.GetString(1276), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))));
            SetLocation(signatureCaptionLabel, new Point(27, 175));
            SetControlName(signatureCaptionLabel, StringTable.GetString(21524));
            SetSize(signatureCaptionLabel, new Size(68, 17));
            SetTabIndex(signatureCaptionLabel, 20);
            SetControlText(signatureCaptionLabel, StringTable.GetString(147540));
            // phoneCaptionLabel
            SetArtTextStyle(phoneCaptionLabel, CCWin.SkinControl.ArtTextStyle.None);
            SetAutoSize(phoneCaptionLabel, true);
            SetBackColor(phoneCaptionLabel, GetTransparentColor());
            SetBorderColor(phoneCaptionLabel, GetWhite());
            SetFont(phoneCaptionLabel, new Font(StringTable.GetString(1276), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))));
            SetLocation(phoneCaptionLabel, new Point(27, 100));
            SetControlName(phoneCaptionLabel, StringTable.GetString(7208));
            SetSize(phoneCaptionLabel, new Size(68, 17));
            SetTabIndex(phoneCaptionLabel, 21);
            SetControlText(phoneCaptionLabel, StringTable.GetString(147554));
            // nameCaptionLabel
            SetArtTextStyle(nameCaptionLabel, CCWin.SkinControl.ArtTextStyle.None);
            SetAutoSize(nameCaptionLabel, true);
            SetBackColor(nameCaptionLabel, GetTransparentColor());
            SetBorderColor(nameCaptionLabel, GetWhite());
            SetFont(nameCaptionLabel, new Font(StringTable.GetString(1276), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))));
            SetLocation(nameCaptionLabel, new Point(51, 67));
            SetControlName(nameCaptionLabel, StringTable.GetString(1026));
            SetSize(nameCaptionLabel, new Size(44, 17));
            SetTabIndex(nameCaptionLabel, 22);
            SetControlText(nameCaptionLabel, StringTable.GetString(21488));
            // userIdCaptionLabel
            SetArtTextStyle(userIdCaptionLabel, CCWin.SkinControl.ArtTextStyle.None);
            SetAutoSize(userIdCaptionLabel, true);
            SetBackColor(userIdCaptionLabel, GetTransparentColor());
            SetBorderColor(userIdCaptionLabel, GetWhite());
            SetFont(userIdCaptionLabel, new Font(StringTable.GetString(1276), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))));
            SetLocation(userIdCaptionLabel, new Point(38, 29));
            SetControlName(userIdCaptionLabel, StringTable.GetString(6624));
            SetSize(userIdCaptionLabel, new Size(57, 17));
            SetTabIndex(userIdCaptionLabel, 23);
            SetControlText(userIdCaptionLabel, StringTable.GetString(145510));
            // editPanel
            SetBackColor(editPanel, GetTransparentColor());
            AddControl(GetControls(editPanel), editHintLabel);
            AddControl(GetControls(editPanel), saveButton);
            AddControl(GetControls(editPanel), phoneTextBox);
            AddControl(GetControls(editPanel), aliPayAccountTextBox);
            AddControl(GetControls(editPanel), qqTextBox);
            AddControl(GetControls(editPanel), addressTextBox);
            AddControl(GetControls(editPanel), aliPayUserNameTextBox);
            AddControl(GetControls(editPanel), addressCaptionLabel);
            AddControl(GetControls(editPanel), aliPayUserNameEditCaptionLabel);
            AddControl(GetControls(editPanel), qqEditCaptionLabel);
            AddControl(GetControls(editPanel), aliPayAccountEditCaptionLabel);
            AddControl(GetControls(editPanel), phoneEditCaptionLabel);
            SetPanelState(editPanel, CCWin.SkinClass.ControlState.Normal);
            SetPanelDownBack(editPanel, null);
            SetLocation(editPanel, new Point(3, 30));
            SetPanelMouseBack(editPanel, null);
            SetControlName(editPanel, StringTable.GetString(147568));
            SetPanelNormalBack(editPanel, null);
            SetSize(editPanel, new Size(405, 316));
            SetTabIndex(editPanel, 18);
            // editHintLabel
            SetArtTextStyle(editHintLabel, CCWin.SkinControl.ArtTextStyle.None);
            SetAutoSize(editHintLabel, true);
            SetBackColor(editHintLabel, GetTransparentColor());
            SetBorderColor(editHintLabel, GetWhite());
            SetFont(editHintLabel, new Font(StringTable.GetString(1276), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134))));
            SetForeColor(editHintLabel, GetRed());
            SetLocation(editHintLabel, new Point(28, 12));
            SetControlName(editHintLabel, StringTable.GetString(14998));
            SetSize(editHintLabel, new Size(296, 17));
            SetTabIndex(editHintLabel, 41);
            SetControlText(editHintLabel, StringTable.GetString(147590));
            // saveButton
            SetBackColor(saveButton, GetTransparentColor());
            SetButtonState(saveButton, CCWin.SkinClass.ControlState.Normal);
            SetButtonDownBack(saveButton, null);
            SetInheritColor(saveButton, false);
            SetLocation(saveButton, new Point(119, 254));
            SetButtonMouseBack(saveButton, null);
            SetControlName(saveButton, StringTable.GetString(147642));
            SetButtonNormalBack(saveButton, null);
            SetSize(saveButton, new Size(75, 23));
            SetTabIndex(saveButton, 40);
            SetControlText(saveButton, StringTable.GetString(18444));
            SetUseVisualStyle(saveButton, false);
            AddClickHandler(saveButton, new EventHandler(OnSaveButtonClick));
            // phoneTextBox
            SetBackColor(phoneTextBox, GetTransparentColor());
            SetIcon(phoneTextBox, null);
            SetIconIsButton(phoneTextBox, false);
            SetIconMouseState(phoneTextBox, CCWin.SkinClass.ControlState.Normal);
            SetLocation(phoneTextBox, new Point(119, 45));
            SetMargin(phoneTextBox, new Padding(0));
            SetMinimumSize(phoneTextBox, new Size(28, 28));
            SetMouseBack(phoneTextBox, null);
            SetMouseState(phoneTextBox, CCWin.SkinClass.ControlState.Normal);
            SetControlName(phoneTextBox, StringTable.GetString(43274));
            SetNormalBack(phoneTextBox, null);
            SetPadding(phoneTextBox, new Padding(5));
            SetSize(phoneTextBox, new Size(198, 28));
            SetBorderStyle(GetSkinText(phoneTextBox), System.Windows.Forms.BorderStyle.None);
            SetDock(GetSkinText(phoneTextBox), System.Windows.Forms.DockStyle.Fill);
            SetFont(GetSkinText(phoneTextBox), new Font(StringTable.GetString(1276), 9.75F));
            SetLocation(GetSkinText(phoneTextBox), new Point(5, 5));
            SetControlName(GetSkinText(phoneTextBox), StringTable.GetString(7378));
            SetSize(GetSkinText(phoneTextBox), new Size(188, 18));
            SetTabIndex(GetSkinText(phoneTextBox), 0);
            SetWaterColor(GetSkinText(phoneTextBox), GetColorFromArgb(127, 127, 127));
            SetWaterText(GetSkinText(phoneTextBox), StringTable.GetString(43292));
            SetTabIndex(phoneTextBox, 39);
            // aliPayAccountTextBox
            SetBackColor(aliPayAccountTextBox, GetTransparentColor());
            SetIcon(aliPayAccountTextBox, null);
            SetIconIsButton(aliPayAccountTextBox, false);
            SetIconMouseState(aliPayAccountTextBox, CCWin.SkinClass.ControlState.Normal);
            SetLocation(aliPayAccountTextBox, new Point(119, 124));
            SetMargin(aliPayAccountTextBox, new Padding(0));
            SetMinimumSize(aliPayAccountTextBox, new Size(28, 28));
            SetMouseBack(aliPayAccountTextBox, null);
            SetMouseState(aliPayAccountTextBox, CCWin.SkinClass.ControlState.Normal);
            SetControlName(aliPayAccountTextBox, StringTable.GetString(147674));
            SetNormalBack(aliPayAccountTextBox, null);
            SetPadding(aliPayAccountTextBox, new Padding(5));
            SetSize(aliPayAccountTextBox, new Size(198, 28));
            SetBorderStyle(GetSkinText(aliPayAccountTextBox), System.Windows.Forms.BorderStyle.None);
            SetDock(GetSkinText(aliPayAccountTextBox), System.Windows.Forms.DockStyle.Fill);
            SetFont(GetSkinText(aliPayAccountTextBox), new Font(StringTable.GetString(1276), 9.75F));
            SetLocation(GetSkinText(aliPayAccountTextBox), new Point(5, 5));
            SetControlName(GetSkinText(aliPayAccountTextBox), StringTable.GetString(7378));
            SetSize(GetSkinText(aliPayAccountTextBox), new Size(188, 18));
            SetTabIndex(GetSkinText(aliPayAccountTextBox), 5);
            SetWaterColor(GetSkinText(aliPayAccountTextBox), GetColorFromArgb(127, 127, 127));
            SetWaterText(GetSkinText(aliPayAccountTextBox), StringTable.GetString(147694));
            SetTabIndex(aliPayAccountTextBox, 37);
            // qqTextBox
            SetBackColor(qqTextBox, GetTransparentColor());
            SetIcon(qqTextBox, null);
            SetIconIsButton(qqTextBox, false);
            SetIconMouseState(qqTextBox, CCWin.SkinClass.ControlState.Normal);
            SetLocation(qqTextBox, new Point(119, 84));
            SetMargin(qqTextBox, new Padding(0));
            SetMinimumSize(qqTextBox, new Size(28, 28));
            SetMouseBack(qqTextBox, null);
            SetMouseState(qqTextBox, CCWin.SkinClass.ControlState.Normal);
            SetControlName(qqTextBox, StringTable.GetString(147716));
            SetNormalBack(qqTextBox, null);
            SetPadding(qqTextBox, new Padding(5));
            SetSize(qqTextBox, new Size(198, 28));
            SetBorderStyle(GetSkinText(qqTextBox), System.Windows.Forms.BorderStyle.None);
            SetDock(GetSkinText(qqTextBox), System.Windows.Forms.DockStyle.Fill);
            SetFont(GetSkinText(qqTextBox), new Font(StringTable.GetString(1276), 9.75F));
            SetLocation(GetSkinText(qqTextBox), new Point(5, 5));
            SetControlName(GetSkinText(qqTextBox), StringTable.GetString(7378));
            SetSize(GetSkinText(qqTextBox), new Size(188, 18));
            SetTabIndex(GetSkinText(qqTextBox), 7);
            SetWaterColor(GetSkinText(qqTextBox), GetColorFromArgb(127, 127, 127));
            SetWaterText(GetSkinText(qqTextBox), StringTable.GetString(147728));
            SetTabIndex(qqTextBox, 38);
            // addressTextBox
            SetBackColor(addressTextBox, GetTransparentColor());
            SetIcon(addressTextBox, null);
            SetIconIsButton(addressTextBox, false);
            SetIconMouseState(addressTextBox, CCWin.SkinClass.ControlState.Normal);
            SetLocation(addressTextBox, new Point(119, 200));
            SetMargin(addressTextBox, new Padding(0));
            SetMinimumSize(addressTextBox, new Size(28, 28));
            SetMouseBack(addressTextBox, null);
            SetMouseState(addressTextBox, CCWin.SkinClass.ControlState.Normal);
            SetControlName(addressTextBox, StringTable.GetString(43324));
            SetNormalBack(addressTextBox, null);
            SetPadding(addressTextBox, new Padding(5));
            SetSize(addressTextBox, new Size(198, 28));
            SetBorderStyle(GetSkinText(addressTextBox), System.Windows.Forms.BorderStyle.None);
            SetDock(GetSkinText(addressTextBox), System.Windows.Forms.DockStyle.Fill);
            SetFont(GetSkinText(addressTextBox), new Font(StringTable.GetString(1276), 9.75F));
            SetLocation(GetSkinText(addressTextBox), new Point(5, 5));
            SetControlName(GetSkinText(addressTextBox), StringTable.GetString(7378));
            SetSize(GetSkinText(addressTextBox), new Size(188, 18));
            SetTabIndex(GetSkinText(addressTextBox), 0);
            SetWaterColor(GetSkinText(addressTextBox), GetColorFromArgb(127, 127, 127));
            SetWaterText(GetSkinText(addressTextBox), StringTable.GetString(43340));
            SetTabIndex(addressTextBox, 35);
            // aliPayUserNameTextBox
            SetBackColor(aliPayUserNameTextBox, GetTransparentColor());
            SetIcon(aliPayUserNameTextBox, null);
            SetIconIsButton(aliPayUserNameTextBox, false);
            SetIconMouseState(aliPayUserNameTextBox, CCWin.SkinClass.ControlState.Normal);
            SetLocation(aliPayUserNameTextBox, new Point(119, 161));
            SetMargin(aliPayUserNameTextBox, new Padding(0));
            SetMinimumSize(aliPayUserNameTextBox, new Size(28, 28));
            SetMouseBack(aliPayUserNameTextBox, null);
            SetMouseState(aliPayUserNameTextBox, CCWin.SkinClass.ControlState.Normal);
            SetControlName(aliPayUserNameTextBox, StringTable.GetString(40866));
            SetNormalBack(aliPayUserNameTextBox, null);
            SetPadding(aliPayUserNameTextBox, new Padding(5));
            SetSize(aliPayUserNameTextBox, new Size(198, 28));
            SetBorderStyle(GetSkinText(aliPayUserNameTextBox), System.Windows.Forms.BorderStyle.None);
            SetDock(GetSkinText(aliPayUserNameTextBox), System.Windows.Forms.DockStyle.Fill);
            SetFont(GetSkinText(aliPayUserNameTextBox), new Font(StringTable.GetString(1276), 9.75F));
            SetLocation(GetSkinText(aliPayUserNameTextBox), new Point(5, 5));
            SetControlName(GetSkinText(aliPayUserNameTextBox), StringTable.GetString(7378));
            SetSize(GetSkinText(aliPayUserNameTextBox), new Size(188, 18));
            SetTabIndex(GetSkinText(aliPayUserNameTextBox), 0);
            SetWaterColor(GetSkinText(aliPayUserNameTextBox), GetColorFromArgb(127, 127, 127));
            SetWaterText(GetSkinText(aliPayUserNameTextBox), StringTable.GetString(147756));
            SetTabIndex(aliPayUserNameTextBox, 36);
            // addressCaptionLabel
            SetArtTextStyle(addressCaptionLabel, CCWin.SkinControl.ArtTextStyle.None);
            SetAutoSize(addressCaptionLabel, true);
            SetBackColor(addressCaptionLabel, GetTransparentColor());
            SetBorderColor(addressCaptionLabel, GetWhite());
            SetFont(addressCaptionLabel, new Font(StringTable.GetString(1276), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))));
            SetLocation(addressCaptionLabel, new Point(34, 203));
            SetControlName(addressCaptionLabel, StringTable.GetString(14962));
            SetSize(addressCaptionLabel, new Size(80, 17));
            SetTabIndex(addressCaptionLabel, 31);
            SetControlText(addressCaptionLabel, StringTable.GetString(147778));
            // aliPayUserNameEditCaptionLabel
            SetArtTextStyle(aliPayUserNameEditCaptionLabel, CCWin.SkinControl.ArtTextStyle.None);
            SetAutoSize(aliPayUserNameEditCaptionLabel, true);
            SetBackColor(aliPayUserNameEditCaptionLabel, GetTransparentColor());
            SetBorderColor(aliPayUserNameEditCaptionLabel, GetWhite());
            SetFont(aliPayUserNameEditCaptionLabel, new Font(StringTable.GetString(1276), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))));
            SetLocation(aliPayUserNameEditCaptionLabel, new Point(46, 164));
            SetControlName(aliPayUserNameEditCaptionLabel, StringTable.GetString(21418));
            SetSize(aliPayUserNameEditCaptionLabel, new Size(68, 17));
            SetTabIndex(aliPayUserNameEditCaptionLabel, 31);
            SetControlText(aliPayUserNameEditCaptionLabel, StringTable.GetString(147500));
            // qqEditCaptionLabel
            SetArtTextStyle(qqEditCaptionLabel, CCWin.SkinControl.ArtTextStyle.None);
            SetAutoSize(qqEditCaptionLabel, true);
            SetBackColor(qqEditCaptionLabel, GetTransparentColor());
            SetBorderColor(qqEditCaptionLabel, GetWhite());
            SetFont(qqEditCaptionLabel, new Font(StringTable.GetString(1276), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))));
            SetLocation(qqEditCaptionLabel, new Point(74, 88));
            SetControlName(qqEditCaptionLabel, StringTable.GetString(20734));
            SetSize(qqEditCaptionLabel, new Size(40, 17));
            SetTabIndex(qqEditCaptionLabel, 33);
            SetControlText(qqEditCaptionLabel, StringTable.GetString(147530));
            // aliPayAccountEditCaptionLabel
            SetArtTextStyle(aliPayAccountEditCaptionLabel, CCWin.SkinControl.ArtTextStyle.None);
            SetAutoSize(aliPayAccountEditCaptionLabel, true);
            SetBackColor(aliPayAccountEditCaptionLabel, GetTransparentColor());
            SetBorderColor(aliPayAccountEditCaptionLabel, GetWhite());
            SetFont(aliPayAccountEditCaptionLabel, new Font(StringTable.GetString(1276), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))));
            SetLocation(aliPayAccountEditCaptionLabel, new Point(34, 125));
            SetControlName(aliPayAccountEditCaptionLabel, StringTable.GetString(21558));
            SetSize(aliPayAccountEditCaptionLabel, new Size(80, 17));
            SetTabIndex(aliPayAccountEditCaptionLabel, 32);
            SetControlText(aliPayAccountEditCaptionLabel, StringTable.GetString(147514));
            // phoneEditCaptionLabel
            SetArtTextStyle(phoneEditCaptionLabel, CCWin.SkinControl.ArtTextStyle.None);
            SetAutoSize(phoneEditCaptionLabel, true);
            SetBackColor(phoneEditCaptionLabel, GetTransparentColor());
            SetBorderColor(phoneEditCaptionLabel, GetWhite());
            SetFont(phoneEditCaptionLabel, new Font(StringTable.GetString(1276), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))));
            SetLocation(phoneEditCaptionLabel, new Point(46, 50));
            SetControlName(phoneEditCaptionLabel, StringTable.GetString(20820));
            SetSize(phoneEditCaptionLabel, new Size(68, 17));
            SetTabIndex(phoneEditCaptionLabel, 34);
            SetControlText(phoneEditCaptionLabel, StringTable.GetString(147554));
            // PersonalInfoWorkSpace
            SetAutoScaleDimensions(this, new SizeF(6F, 12F));
            SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font);
            AddControl(GetChildControls(this), editPanel);
            AddControl(GetChildControls(this), infoPanel);
            SetFormName(this, StringTable.GetString(147794));
            SetFormSize(this, new Size(668, 573));
            ResumeControlLayout(infoPanel, false);
            PerformControlLayout(infoPanel);
            ResumeControlLayout(namePanel, false);
            PerformControlLayout(namePanel);
            ResumeControlLayout(editPanel, false);
            PerformControlLayout(editPanel);
            ResumeControlLayout(phoneTextBox, false);
            PerformControlLayout(phoneTextBox);
            ResumeControlLayout(aliPayAccountTextBox, false);
            PerformControlLayout(aliPayAccountTextBox);
            ResumeControlLayout(qqTextBox, false);
            PerformControlLayout(qqTextBox);
            ResumeControlLayout(addressTextBox, false);
            PerformControlLayout(addressTextBox);
            ResumeControlLayout(aliPayUserNameTextBox, false);
            PerformControlLayout(aliPayUserNameTextBox);
            ResumeFormLayout(this, false);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void StartModule()
        {
            Bootstrap5.StartupHelper.Run2();
        }

        /// <summary>
        /// Returns GetInstance() on every call; nothing is stored here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateSession()
        {
            return global::RoomCommands.RoomCommandHandler.GetInstance();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetVisible(object a, bool b)
        {
            ((global::System.Windows.Forms.Control)a).Visible = b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUtf8Encoding()
        {
            return global::System.Text.Encoding.UTF8;
        }

        /// <summary>
        /// a must be an Encoding and b a byte array, or the casts throw. A null array makes
        /// GetString throw ArgumentNullException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object DecodeBytes(object a, object b)
        {
            return ((global::System.Text.Encoding)a).GetString((byte[])b);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Windows.Forms.DialogResult ShowMessage(object a)
        {
            return global::System.Windows.Forms.MessageBox.Show((string)a);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUserId(object a)
        {
            return ((global::VeldeLia.PersonalInfo)a).UserID;
        }

        /// <summary>
        /// A null argument passes the cast and counts as empty. A non-string argument throws
        /// InvalidCastException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmpty(object a)
        {
            return string.IsNullOrEmpty((string)a);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void CallBaseOnLoad(object a, object b)
        {
            base.OnLoad((global::System.EventArgs)b);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTbUserId(object a)
        {
            return ((global::VeldeLia.TBUser)a).UserID;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlText(object a, object b)
        {
            ((global::System.Windows.Forms.Control)a).Text = (string)b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTbUserName(object a)
        {
            return ((global::VeldeLia.TBUser)a).Name;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetRight(object a)
        {
            return ((global::System.Windows.Forms.Control)a).Right;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetTop(object a)
        {
            return ((global::System.Windows.Forms.Control)a).Top;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLocation(object a, global::System.Drawing.Point b)
        {
            ((global::System.Windows.Forms.Control)a).Location = b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAliPayAccount(object a)
        {
            return ((global::VeldeLia.PersonalInfo)a).AliPayAccount;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAliPayUserName(object a)
        {
            return ((global::VeldeLia.PersonalInfo)a).AliPayUserName;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPhoneNum(object a)
        {
            return ((global::VeldeLia.PersonalInfo)a).PhoneNum;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSignature(object a)
        {
            return ((global::VeldeLia.TBUser)a).Signature;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetQQ(object a)
        {
            return ((global::VeldeLia.PersonalInfo)a).QQ;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RefreshSession(object a)
        {
            ((global::RoomCommands.RoomCommandHandler)a).RequestLeaveQueue();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSessionKey(object a)
        {
            return ((global::RoomCommands.RoomCommandHandler)a).GetUserPwdProtect();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPassiveEngine(object a)
        {
            return ((global::RoomCommands.RoomCommandHandler)a).GetRapidEngine();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEngineMode(object a)
        {
            return ((global::RoomCommands.RoomCommandHandler)a).GetSession();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTbUser(object a)
        {
            return ((global::RoomCommands.RoomCommandHandler)a).GetCurrentUser();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Windows.Forms.DialogResult ShowDialog6(object a)
        {
            return ((global::System.Windows.Forms.Form)a).ShowDialog();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object a)
        {
            ((global::System.IDisposable)a).Dispose();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPersonalInfo(object a)
        {
            return ((global::RoomCommands.RoomCommandHandler)a).GetPersonalInfo();
        }

        /// <summary>
        /// SetWaterColor and SetWaterText cast this inner box to SkinWaterTextBox, so it must be
        /// one.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSkinText(object a)
        {
            return ((global::CCWin.SkinControl.SkinTextBox)a).SkinTxt;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetText(object a)
        {
            return ((global::System.Windows.Forms.Control)a).Text;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPhoneNum(object a, object b)
        {
            ((global::VeldeLia.PersonalInfo)a).PhoneNum = (string)b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetQQ(object a, object b)
        {
            ((global::VeldeLia.PersonalInfo)a).QQ = (string)b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAliPayAccount(object a, object b)
        {
            ((global::VeldeLia.PersonalInfo)a).AliPayAccount = (string)b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAliPayUserName(object a, object b)
        {
            ((global::VeldeLia.PersonalInfo)a).AliPayUserName = (string)b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAddress(object a, object b)
        {
            ((global::VeldeLia.PersonalInfo)a).Addr = (string)b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.RuntimeTypeHandle GetTypeHandle(int token)
        {
            return Reflection3.TypeHandleResolver.ResolveHandle(token);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Type GetTypeFromHandle(global::System.RuntimeTypeHandle a)
        {
            return global::System.Type.GetTypeFromHandle(a);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PostEngineCommand(object a, global::System.Type b, object c, int e)
        {
            ((global::RoomCommands.RoomCommandHandler)a).SendSerialized(b, c, e);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object a)
        {
            ((global::System.Windows.Forms.Control)a).SuspendLayout();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendFormLayout(object a)
        {
            ((global::System.Windows.Forms.Control)a).SuspendLayout();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color GetTransparentColor()
        {
            return global::System.Drawing.Color.Transparent;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object a, global::System.Drawing.Color b)
        {
            ((global::System.Windows.Forms.Control)a).BackColor = b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object a)
        {
            return ((global::System.Windows.Forms.Control)a).Controls;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControl(object a, object b)
        {
            ((global::System.Windows.Forms.Control.ControlCollection)a).Add((global::System.Windows.Forms.Control)b);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPanelState(object a, global::CCWin.SkinClass.ControlState b)
        {
            ((global::CCWin.SkinControl.SkinPanel)a).ControlState = b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPanelDownBack(object a, object b)
        {
            ((global::CCWin.SkinControl.SkinPanel)a).DownBack = (global::System.Drawing.Image)b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPanelMouseBack(object a, object b)
        {
            ((global::CCWin.SkinControl.SkinPanel)a).MouseBack = (global::System.Drawing.Image)b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object a, object b)
        {
            ((global::System.Windows.Forms.Control)a).Name = (string)b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPanelNormalBack(object a, object b)
        {
            ((global::CCWin.SkinControl.SkinPanel)a).NormlBack = (global::System.Drawing.Image)b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSize(object a, global::System.Drawing.Size b)
        {
            ((global::System.Windows.Forms.Control)a).Size = b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object a, int b)
        {
            ((global::System.Windows.Forms.Control)a).TabIndex = b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonState(object a, global::CCWin.SkinClass.ControlState b)
        {
            ((global::CCWin.SkinControl.SkinButton)a).ControlState = b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonDownBack(object a, object b)
        {
            ((global::CCWin.SkinControl.SkinButton)a).DownBack = (global::System.Drawing.Image)b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetInheritColor(object a, bool b)
        {
            ((global::CCWin.SkinControl.SkinButton)a).InheritColor = b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonMouseBack(object a, object b)
        {
            ((global::CCWin.SkinControl.SkinButton)a).MouseBack = (global::System.Drawing.Image)b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonNormalBack(object a, object b)
        {
            ((global::CCWin.SkinControl.SkinButton)a).NormlBack = (global::System.Drawing.Image)b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyle(object a, bool b)
        {
            ((global::System.Windows.Forms.ButtonBase)a).UseVisualStyleBackColor = b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object a, object b)
        {
            ((global::System.Windows.Forms.Control)a).Click += (global::System.EventHandler)b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object a, bool b)
        {
            ((global::System.Windows.Forms.Control)a).AutoSize = b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMargin(object a, global::System.Windows.Forms.Padding b)
        {
            ((global::System.Windows.Forms.Control)a).Margin = b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetArtTextStyle(object a, global::CCWin.SkinControl.ArtTextStyle b)
        {
            ((global::CCWin.SkinControl.SkinLabel)a).ArtTextStyle = b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color GetWhite()
        {
            return global::System.Drawing.Color.White;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBorderColor(object a, global::System.Drawing.Color b)
        {
            ((global::CCWin.SkinControl.SkinLabel)a).BorderColor = b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFont(object a, object b)
        {
            ((global::System.Windows.Forms.Control)a).Font = (global::System.Drawing.Font)b;
        }

        /// <summary>
        /// Casts to Label; LinkLabel derives from Label, so editUserInfoLinkLabel is accepted.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabStop(object a, bool b)
        {
            ((global::System.Windows.Forms.Label)a).TabStop = b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color GetRed()
        {
            return global::System.Drawing.Color.Red;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object a, global::System.Drawing.Color b)
        {
            ((global::System.Windows.Forms.Control)a).ForeColor = b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetIcon(object a, object b)
        {
            ((global::CCWin.SkinControl.SkinTextBox)a).Icon = (global::System.Drawing.Image)b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetIconIsButton(object a, bool b)
        {
            ((global::CCWin.SkinControl.SkinTextBox)a).IconIsButton = b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetIconMouseState(object a, global::CCWin.SkinClass.ControlState b)
        {
            ((global::CCWin.SkinControl.SkinTextBox)a).IconMouseState = b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMinimumSize(object a, global::System.Drawing.Size b)
        {
            ((global::System.Windows.Forms.Control)a).MinimumSize = b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMouseBack(object a, object b)
        {
            ((global::CCWin.SkinControl.SkinTextBox)a).MouseBack = (global::System.Drawing.Bitmap)b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMouseState(object a, global::CCWin.SkinClass.ControlState b)
        {
            ((global::CCWin.SkinControl.SkinTextBox)a).MouseState = b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNormalBack(object a, object b)
        {
            ((global::CCWin.SkinControl.SkinTextBox)a).NormlBack = (global::System.Drawing.Bitmap)b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPadding(object a, global::System.Windows.Forms.Padding b)
        {
            ((global::System.Windows.Forms.Control)a).Padding = b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBorderStyle(object a, global::System.Windows.Forms.BorderStyle b)
        {
            ((global::System.Windows.Forms.TextBoxBase)a).BorderStyle = b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDock(object a, global::System.Windows.Forms.DockStyle b)
        {
            ((global::System.Windows.Forms.Control)a).Dock = b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color GetColorFromArgb(int a, int b, int c)
        {
            return global::System.Drawing.Color.FromArgb(a, b, c);
        }

        /// <summary>
        /// Throws InvalidCastException if a is not a SkinWaterTextBox.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetWaterColor(object a, global::System.Drawing.Color b)
        {
            ((global::CCWin.SkinControl.SkinWaterTextBox)a).WaterColor = b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetWaterText(object a, object b)
        {
            ((global::CCWin.SkinControl.SkinWaterTextBox)a).WaterText = (string)b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object a, global::System.Drawing.SizeF b)
        {
            ((global::System.Windows.Forms.ContainerControl)a).AutoScaleDimensions = b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object a, global::System.Windows.Forms.AutoScaleMode b)
        {
            ((global::System.Windows.Forms.ContainerControl)a).AutoScaleMode = b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetChildControls(object a)
        {
            return ((global::System.Windows.Forms.Control)a).Controls;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormName(object a, object b)
        {
            ((global::System.Windows.Forms.Control)a).Name = (string)b;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormSize(object a, global::System.Drawing.Size b)
        {
            ((global::System.Windows.Forms.Control)a).Size = b;
        }

        /// <summary>
        /// With false, pending layout is not performed on resume. That is why each call in
        /// InitializeComponent is followed by PerformControlLayout.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object a, bool b)
        {
            ((global::System.Windows.Forms.Control)a).ResumeLayout(b);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object a)
        {
            ((global::System.Windows.Forms.Control)a).PerformLayout();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object a, bool b)
        {
            ((global::System.Windows.Forms.Control)a).ResumeLayout(b);
        }
    }
}
