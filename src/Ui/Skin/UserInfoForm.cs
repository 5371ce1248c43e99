using System;
using System.Windows.Forms;
using CCWin.SkinControl;
using VeldeLia;
using ClientCore;
using VeldeLia.Properties;
using System.Drawing;
using Resources3;
using Forms2;

namespace Ui.Skin
{
    internal class UserInfoForm : SkinFormBase
    {
        private object notifyTimer;
        private object closeTimer;
        private object confirmHandler;
        private object components;
        private object avatarPictureBox;
        private object userLabel;
        private object infoLabel;
        private object confirmButton;
        private object hiddenButton;
        private TBUser currentUser;
        private static System.Threading.TimerCallback notifyTimerCallback;

        public UserInfoForm()
        {
            InitializeComponent();
            // Both timers start stopped; OnLoad sets their due times and OnClosed stops and disposes them.
            if (notifyTimerCallback == null)
            {
                notifyTimerCallback = new System.Threading.TimerCallback(NotifyTimer_Tick);
            }
            this.notifyTimer = new System.Threading.Timer(notifyTimerCallback, null, -1, -1);
            this.closeTimer = new System.Threading.Timer(new System.Threading.TimerCallback(this.CloseTimer_Tick), null, -1, -1);
        }

        protected override void OnClosed(EventArgs a)
        {
            // Errors while stopping the timers are ignored so that base.OnClosed always runs.
            try
            {
                // A due time and period of -1 (Timeout.Infinite) stop each timer before it is
                // disposed, so no callback is queued against a closing form.
                ChangeTimer(this.notifyTimer, -1, -1);
                DisposeTimer(this.notifyTimer);
                ChangeTimer(this.closeTimer, -1, -1);
                DisposeTimer(this.closeTimer);
            }
            catch
            {
            }
            base.OnClosed(a);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams a = base.CreateParams;
                // 134217728 is WS_EX_NOACTIVATE, so showing or clicking the popup never takes
                // focus from the active window. It is OR'd in so the styles from the base class
                // are kept.
                SetExStyle(a, GetExStyle(a) | 134217728);
                return a;
            }
        }

        protected override void OnLoad(EventArgs a)
        {
            int b = default(int), c = default(int);
            // Any exception here also skips base.OnLoad, so the Load event is not raised.
            try
            {
                if (this.CurrentUser == null)
                    CloseWindow(this);
                // The first sound plays after 800 ms and then every 2000 ms until the form closes.
                ChangeTimer(this.notifyTimer, 800, 2000);
                // This fires once after 60000 ms. Closing the form stops it before its 60000 ms
                // period comes round again.
                ChangeTimer(this.closeTimer, 60000, 60000);
                if (this.CurrentUser != null)
                {
                    SetControlText(this.userLabel, FormatText(Resources3.StringTable.GetString(7442), GetUserName(this.CurrentUser), GetUserId(this.CurrentUser)));
                    // When the user belongs to a room, this text replaces the name and ID text set
                    // just above.
                    if (GetCurrentRoom(this.CurrentUser) != null)
                        SetControlText(this.userLabel, FormatText(Resources3.StringTable.GetString(26840), GetUserNick(GetCurrentRoom(this.CurrentUser)), GetRoomId(GetCurrentRoom(this.CurrentUser))));
                }
                // The working area leaves out the taskbar. For example, a 1920x1040 area and a
                // 270x200 form put the form at (1650, 840).
                Rectangle rectangle = GetWorkingArea(GetPrimaryScreen());
                b = rectangle.Width - GetControlWidth(this);
                rectangle = GetWorkingArea(GetPrimaryScreen());
                c = rectangle.Height - GetControlHeight(this);
                SetFormLocation(this, new Point(b, c));
                base.OnLoad(a);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 当前登陆的用户
        /// </summary>
        public TBUser CurrentUser
        {
            get
            {
                return this.currentUser;
            }
            // Set this before the form loads. OnLoad reads it once, and later changes are not
            // shown.
            set
            {
                this.currentUser = value;
            }
        }

        private void ConfirmButton_Click(object a, EventArgs b)
        {
            // An exception from the handler is ignored so the popup always closes after a confirm.
            try
            {
                if (this.confirmHandler != null)
                    RaiseHandler(this.confirmHandler, this, b);
            }
            catch
            {
            }
            CloseWindow(this);
        }

        private void HiddenButton_Click(object a, EventArgs b)
        {
        }

        protected override void Dispose(bool a)
        {
            // Only managed components are released, and only when disposing. On the finalizer path
            // (a is false) they are left alone.
            if (a && this.components != null)
                DisposeObject(this.components);
            base.Dispose(a);
        }

        /// <summary>
        /// BeginInit and EndInit on the picture box, and SuspendLayout and ResumeLayout on the
        /// form, bracket all property changes so layout runs once at the end. AutoScaleMode.Font
        /// with 6x12 dimensions scales the fixed pixel positions when the system font differs. The
        /// hidden button is added but never made visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.avatarPictureBox = new SkinPictureBox();
            this.userLabel = new SkinLabel();
            this.infoLabel = new SkinLabel();
            this.confirmButton = new SkinButton();
            this.hiddenButton = new SkinButton();
            BeginInitialize(this.avatarPictureBox);
            SuspendControlLayout(this);
            SetBackColor(this.avatarPictureBox, GetTransparentColor());
            SetPictureImage(this.avatarPictureBox, LoadAvatarImage());
            SetControlLocation(this.avatarPictureBox, new Point(22, 49));
            SetControlName(this.avatarPictureBox, Resources3.StringTable.GetString(14276));
            SetControlSize(this.avatarPictureBox, new Size(65, 63));
            SetPictureSizeMode(this.avatarPictureBox, PictureBoxSizeMode.Zoom);
            SetPictureTabIndex(this.avatarPictureBox, 0);
            SetPictureTabStop(this.avatarPictureBox, false);
            SetLabelTextStyle(this.userLabel, ArtTextStyle.None);
            SetAutoSize(this.userLabel, true);
            SetBackColor(this.userLabel, GetTransparentColor());
            SetLabelBorderColor(this.userLabel, GetWhiteColor());
            SetControlFont(this.userLabel, new Font(Resources3.StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134));
            SetControlLocation(this.userLabel, new Point(94, 49));
            SetControlName(this.userLabel, Resources3.StringTable.GetString(26866));
            SetControlSize(this.userLabel, new Size(56, 17));
            SetControlTabIndex(this.userLabel, 1);
            SetControlText(this.userLabel, Resources3.StringTable.GetString(26892));
            SetLabelTextStyle(this.infoLabel, ArtTextStyle.None);
            SetAutoSize(this.infoLabel, true);
            SetBackColor(this.infoLabel, GetTransparentColor());
            SetLabelBorderColor(this.infoLabel, GetWhiteColor());
            SetControlFont(this.infoLabel, new Font(Resources3.StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134));
            SetControlLocation(this.infoLabel, new Point(94, 80));
            SetControlName(this.infoLabel, Resources3.StringTable.GetString(1026));
            SetControlSize(this.infoLabel, new Size(92, 17));
            SetControlTabIndex(this.infoLabel, 1);
            SetControlText(this.infoLabel, Resources3.StringTable.GetString(26904));
            SetBackColor(this.confirmButton, GetTransparentColor());
            SetButtonState(this.confirmButton, CCWin.SkinClass.ControlState.Normal);
            SetButtonDownImage(this.confirmButton, null);
            SetControlLocation(this.confirmButton, new Point(114, 122));
            SetButtonHoverImage(this.confirmButton, null);
            SetControlName(this.confirmButton, Resources3.StringTable.GetString(14822));
            SetButtonNormalImage(this.confirmButton, null);
            SetControlSize(this.confirmButton, new Size(90, 30));
            SetControlTabIndex(this.confirmButton, 2);
            SetControlText(this.confirmButton, Resources3.StringTable.GetString(25790));
            SetButtonVisualStyle(this.confirmButton, true);
            AddClickHandler(this.confirmButton, new EventHandler(this.ConfirmButton_Click));
            SetBackColor(this.hiddenButton, GetTransparentColor());
            SetButtonState(this.hiddenButton, CCWin.SkinClass.ControlState.Normal);
            SetButtonDownImage(this.hiddenButton, null);
            SetControlLocation(this.hiddenButton, new Point(7, 147));
            SetButtonHoverImage(this.hiddenButton, null);
            SetControlName(this.hiddenButton, Resources3.StringTable.GetString(26922));
            SetButtonNormalImage(this.hiddenButton, null);
            SetControlSize(this.hiddenButton, new Size(65, 23));
            SetControlTabIndex(this.hiddenButton, 2);
            SetControlText(this.hiddenButton, Resources3.StringTable.GetString(16812));
            SetButtonVisualStyle(this.hiddenButton, true);
            SetControlVisible(this.hiddenButton, false);
            AddClickHandler(this.hiddenButton, new EventHandler(this.HiddenButton_Click));
            SetAutoScaleDimensions(this, new SizeF(6f, 12f));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(262, 164));
            AddControl(GetControls(this), this.hiddenButton);
            AddControl(GetControls(this), this.confirmButton);
            AddControl(GetControls(this), this.infoLabel);
            AddControl(GetControls(this), this.userLabel);
            AddControl(GetControls(this), this.avatarPictureBox);
            SetFormName(this, Resources3.StringTable.GetString(26944));
            SetFormShowIcon(this, false);
            SetFormShowInTaskbar(this, false);
            SetFormStartPosition(this, FormStartPosition.Manual);
            SetControlText(this, Resources3.StringTable.GetString(7726));
            SetFormTopMost(this, true);
            EndInitialize(this.avatarPictureBox);
            ResumeControlLayout(this, false);
            PerformControlLayout(this);
        }

        private static void NotifyTimer_Tick(object a)
        {
            // This runs on a thread-pool thread, where an unhandled exception would end the
            // process, so failures are dropped.
            try
            {
                RunBootstrap();
            }
            catch
            {
            }
        }

        private void CloseTimer_Tick(object a)
        {
            // Invoke throws once the handle is gone, for example when the form was already closed.
            // That is ignored here.
            try
            {
                // System.Threading.Timer calls back on a thread-pool thread, so Close has to be
                // marshalled to the UI thread. Invoke blocks until it has run.
                InvokeOnControl(this, new System.Threading.ThreadStart(this.CloseOnUiThread));
            }
            catch
            {
            }
        }

        private void CloseOnUiThread()
        {
            CloseWindow(this);
        }

        /// <summary>
        /// A value of -1 for b or c means Timeout.Infinite, which disables the due time or the
        /// period.
        /// </summary>
        internal static bool ChangeTimer(object a, int b, int c)
        {
            return ((System.Threading.Timer)a).Change(b, c);
        }

        internal static void DisposeTimer(object a)
        {
            ((System.Threading.Timer)a).Dispose();
        }

        internal static int GetExStyle(object a)
        {
            return ((System.Windows.Forms.CreateParams)a).ExStyle;
        }

        internal static void SetExStyle(object a, int b)
        {
            ((System.Windows.Forms.CreateParams)a).ExStyle = b;
        }

        internal static void CloseWindow(object a)
        {
            ((Form)a).Close();
        }

        internal static object GetUserName(object a)
        {
            return ((TBUser)a).Name;
        }

        internal static object GetUserId(object a)
        {
            return ((TBUser)a).UserID;
        }

        internal static object FormatText(object a, object b, object c)
        {
            return string.Format((string)a, b, c);
        }

        internal static void SetControlText(object a, object b)
        {
            ((Control)a).Text = (string)b;
        }

        internal static object GetCurrentRoom(object a)
        {
            return ((TBUser)a).CurrentBelongRoom;
        }

        internal static object GetUserNick(object a)
        {
            return ((UserBelongRoom)a).UserNick;
        }

        internal static object GetRoomId(object a)
        {
            return ((UserBelongRoom)a).RoomID;
        }

        internal static object GetPrimaryScreen()
        {
            return Screen.PrimaryScreen;
        }

        internal static Rectangle GetWorkingArea(object a)
        {
            return ((Screen)a).WorkingArea;
        }

        internal static int GetControlWidth(object a)
        {
            return ((Control)a).Width;
        }

        internal static int GetControlHeight(object a)
        {
            return ((Control)a).Height;
        }

        internal static void SetFormLocation(object a, Point b)
        {
            ((Form)a).Location = b;
        }

        internal static void RaiseHandler(object a, object b, object c)
        {
            ((System.EventHandler)a).Invoke(b, (System.EventArgs)c);
        }

        internal static object CombineDelegates(object a, object b)
        {
            return Delegate.Combine((System.Delegate)a, (System.Delegate)b);
        }

        internal static object RemoveDelegate(object a, object b)
        {
            return Delegate.Remove((System.Delegate)a, (System.Delegate)b);
        }

        internal static void DisposeObject(object a)
        {
            ((System.IDisposable)a).Dispose();
        }

        internal static void BeginInitialize(object a)
        {
            ((System.ComponentModel.ISupportInitialize)a).BeginInit();
        }

        internal static void SuspendControlLayout(object a)
        {
            ((Control)a).SuspendLayout();
        }

        internal static System.Drawing.Color GetTransparentColor()
        {
            return System.Drawing.Color.Transparent;
        }

        internal static void SetBackColor(object a, System.Drawing.Color b)
        {
            ((Control)a).BackColor = b;
        }

        internal static object LoadAvatarImage()
        {
            return Resources.LoadBitmap362();
        }

        internal static void SetPictureImage(object a, object b)
        {
            ((PictureBox)a).Image = (System.Drawing.Image)b;
        }

        internal static void SetControlLocation(object a, System.Drawing.Point b)
        {
            ((Control)a).Location = b;
        }

        internal static void SetControlName(object a, object b)
        {
            ((Control)a).Name = (string)b;
        }

        internal static void SetControlSize(object a, System.Drawing.Size b)
        {
            ((Control)a).Size = b;
        }

        internal static void SetPictureSizeMode(object a, PictureBoxSizeMode b)
        {
            ((PictureBox)a).SizeMode = b;
        }

        internal static void SetPictureTabIndex(object a, int b)
        {
            ((PictureBox)a).TabIndex = b;
        }

        internal static void SetPictureTabStop(object a, bool b)
        {
            ((PictureBox)a).TabStop = b;
        }

        internal static void SetLabelTextStyle(object a, ArtTextStyle b)
        {
            ((SkinLabel)a).ArtTextStyle = b;
        }

        internal static void SetAutoSize(object a, bool b)
        {
            ((Control)a).AutoSize = b;
        }

        internal static System.Drawing.Color GetWhiteColor()
        {
            return System.Drawing.Color.White;
        }

        internal static void SetLabelBorderColor(object a, System.Drawing.Color b)
        {
            ((SkinLabel)a).BorderColor = b;
        }

        internal static void SetControlFont(object a, object b)
        {
            ((Control)a).Font = (System.Drawing.Font)b;
        }

        internal static void SetControlTabIndex(object a, int b)
        {
            ((Control)a).TabIndex = b;
        }

        internal static void SetButtonState(object a, CCWin.SkinClass.ControlState b)
        {
            ((SkinButton)a).ControlState = b;
        }

        internal static void SetButtonDownImage(object a, object b)
        {
            ((SkinButton)a).DownBack = (System.Drawing.Image)b;
        }

        internal static void SetButtonHoverImage(object a, object b)
        {
            ((SkinButton)a).MouseBack = (System.Drawing.Image)b;
        }

        internal static void SetButtonNormalImage(object a, object b)
        {
            ((SkinButton)a).NormlBack = (System.Drawing.Image)b;
        }

        internal static void SetButtonVisualStyle(object a, bool b)
        {
            ((ButtonBase)a).UseVisualStyleBackColor = b;
        }

        internal static void AddClickHandler(object a, object b)
        {
            ((Control)a).Click += (EventHandler)b;
        }

        internal static void SetControlVisible(object a, bool b)
        {
            ((Control)a).Visible = b;
        }

        internal static void SetAutoScaleDimensions(object a, System.Drawing.SizeF b)
        {
            ((ContainerControl)a).AutoScaleDimensions = b;
        }

        internal static void SetAutoScaleMode(object a, AutoScaleMode b)
        {
            ((ContainerControl)a).AutoScaleMode = b;
        }

        internal static void SetClientSize(object a, System.Drawing.Size b)
        {
            ((System.Windows.Forms.Form)a).ClientSize = b;
        }

        internal static object GetControls(object a)
        {
            return ((Control)a).Controls;
        }

        internal static void AddControl(object a, object b)
        {
            ((Control.ControlCollection)a).Add((Control)b);
        }

        internal static void SetFormName(object a, object b)
        {
            ((Control)a).Name = (string)b;
        }

        internal static void SetFormShowIcon(object a, bool b)
        {
            ((Form)a).ShowIcon = b;
        }

        internal static void SetFormShowInTaskbar(object a, bool b)
        {
            ((Form)a).ShowInTaskbar = b;
        }

        internal static void SetFormStartPosition(object a, FormStartPosition b)
        {
            ((Form)a).StartPosition = b;
        }

        internal static void SetFormTopMost(object a, bool b)
        {
            ((Form)a).TopMost = b;
        }

        internal static void EndInitialize(object a)
        {
            ((System.ComponentModel.ISupportInitialize)a).EndInit();
        }

        internal static void ResumeControlLayout(object a, bool b)
        {
            ((Control)a).ResumeLayout(b);
        }

        internal static void PerformControlLayout(object a)
        {
            ((Control)a).PerformLayout();
        }

        internal static void RunBootstrap()
        {
            ClientState.PlayNotifySound();
        }

        internal static object InvokeOnControl(object a, object b)
        {
            // Control.Invoke runs the delegate synchronously on the thread that owns the handle.
            // It returns the delegate's result, which is null for a ThreadStart.
            return ((Control)a).Invoke((Delegate)b);
        }
    }
}
