namespace A73DIxdJFioPO0gsLrm
{
    /// <summary>
    /// Top-most notice dialog for a print task. It plays a ring when shown, displays the current
    /// task or else the secondary task, and closes itself on load when neither is set.
    /// </summary>
    internal class PrintServerNotifyForm : Forms2.SkinFormBase
    {
        private System.EventHandler okClicked;
        private System.ComponentModel.IContainer components;
        private CCWin.SkinControl.SkinPanel contentPanel;
        private CCWin.SkinControl.SkinLabel accountCaptionLabel;
        private CCWin.SkinControl.SkinLabel accountLabel;
        private CCWin.SkinControl.SkinLabel stateCaptionLabel;
        private CCWin.SkinControl.SkinLabel stateLabel;
        private ZenroNex.Controls.GifBox gifBox;
        private CCWin.SkinControl.SkinButton okButton;
        private CCWin.SkinControl.SkinLabel titleLabel;
        private VeldeLia.Task currentTask;
        private VeldeLia.OtherTask secondaryTask;

        public PrintServerNotifyForm()
        {
            InitializeComponent();
        }

        protected override void OnShown(System.EventArgs a)
        {
            // The ring plays before base.OnShown, so it sounds before any Shown handlers run.
            ClientCore.ClientState.PlayRingSound();
            base.OnShown(a);
        }

        protected override void OnLoad(System.EventArgs a)
        {
            // The current task takes precedence: if both tasks are set, the secondary task is
            // ignored. Labels are filled only here, so both setters must be called before the form
            // is first shown; later changes do not refresh the text.
            if (this.CurrentTask() != null)
            {
                this.accountLabel.Text = this.CurrentTask().TBAccount;
                this.stateLabel.Text = this.CurrentTask().GetTaskStateStr();
            }
            else if (this.SecondaryTask() != null)
            {
                // The secondary task supplies only a state string, so the account caption and
                // value are hidden rather than left showing their designer text.
                this.accountCaptionLabel.Visible = false;
                this.accountLabel.Visible = false;
                this.stateLabel.Text = this.SecondaryTask().GetTaskStateStr();
            }
            else
            {
                // Closing here leaves the dialog empty when neither task is set. base.OnLoad still
                // runs afterwards, so Load handlers fire even on this path.
                this.Close();
            }
            base.OnLoad(a);
        }

        public VeldeLia.Task CurrentTask()
        {
            return this.currentTask;
        }

        public void SetCurrentTask(VeldeLia.Task a)
        {
            this.currentTask = a;
        }

        public VeldeLia.OtherTask SecondaryTask()
        {
            return this.secondaryTask;
        }

        public void SetSecondaryTask(VeldeLia.OtherTask a)
        {
            this.secondaryTask = a;
        }

        public void AddSaveHandler(System.EventHandler a)
        {
            this.okClicked = (System.EventHandler)CombineHandlers(this.okClicked, a);
        }

        private void okButton_Click(object a, System.EventArgs b)
        {
            if (this.okClicked != null)
            {
                // The listener is notified before Close, so it runs while the form is still open.
                // It receives this form as sender and the click's EventArgs. The null check covers
                // the case where nobody has subscribed.
                this.okClicked(this, b);
            }
            this.Close();
        }

        protected override void Dispose(bool a)
        {
            // components is never created in InitializeComponent, so it can be null here. It is
            // disposed only on an explicit Dispose, not from the finalizer path.
            if (a && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(a);
        }

        /// <summary>
        /// StartPosition is Manual, so the caller must set Location before showing the form. The
        /// form also stays top-most and out of the taskbar.
        /// </summary>
        private void InitializeComponent()
        {
            this.contentPanel = new CCWin.SkinControl.SkinPanel();
            this.okButton = new CCWin.SkinControl.SkinButton();
            this.gifBox = new ZenroNex.Controls.GifBox();
            this.stateLabel = new CCWin.SkinControl.SkinLabel();
            this.accountLabel = new CCWin.SkinControl.SkinLabel();
            this.stateCaptionLabel = new CCWin.SkinControl.SkinLabel();
            this.titleLabel = new CCWin.SkinControl.SkinLabel();
            this.accountCaptionLabel = new CCWin.SkinControl.SkinLabel();
            this.contentPanel.SuspendLayout();
            this.SuspendLayout();
            this.contentPanel.BackColor = System.Drawing.Color.Transparent;
            this.contentPanel.Controls.Add(this.okButton);
            this.contentPanel.Controls.Add(this.gifBox);
            this.contentPanel.Controls.Add(this.stateLabel);
            this.contentPanel.Controls.Add(this.accountLabel);
            this.contentPanel.Controls.Add(this.stateCaptionLabel);
            this.contentPanel.Controls.Add(this.titleLabel);
            this.contentPanel.Controls.Add(this.accountCaptionLabel);
            this.contentPanel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.contentPanel.DownBack = null;
            this.contentPanel.Location = new System.Drawing.Point(7, 25);
            this.contentPanel.MouseBack = null;
            this.contentPanel.Name = Resources3.StringTable.GetString(25228);
            this.contentPanel.NormlBack = null;
            this.contentPanel.Size = new System.Drawing.Size(250, 135);
            this.contentPanel.TabIndex = 2;
            this.okButton.BackColor = System.Drawing.Color.Transparent;
            this.okButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.okButton.DownBack = null;
            this.okButton.InheritColor = false;
            this.okButton.Location = new System.Drawing.Point(163, 101);
            this.okButton.MouseBack = null;
            this.okButton.Name = Resources3.StringTable.GetString(25764);
            this.okButton.NormlBack = null;
            this.okButton.Size = new System.Drawing.Size(78, 25);
            this.okButton.TabIndex = 1;
            this.okButton.Text = Resources3.StringTable.GetString(25790);
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            this.gifBox.BorderColor = System.Drawing.Color.Transparent;
            this.gifBox.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.gifBox.Image = null;
            this.gifBox.Location = new System.Drawing.Point(0, 0);
            this.gifBox.Name = Resources3.StringTable.GetString(7864);
            this.gifBox.Size = new System.Drawing.Size(0, 0);
            this.gifBox.TabIndex = 2;
            this.stateLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.stateLabel.AutoSize = true;
            this.stateLabel.BackColor = System.Drawing.Color.Transparent;
            this.stateLabel.BorderColor = System.Drawing.Color.White;
            this.stateLabel.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.stateLabel.Location = new System.Drawing.Point(79, 71);
            this.stateLabel.Name = Resources3.StringTable.GetString(25798);
            this.stateLabel.Size = new System.Drawing.Size(56, 17);
            this.stateLabel.TabIndex = 1;
            this.stateLabel.Text = Resources3.StringTable.GetString(25484);
            this.accountLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.accountLabel.AutoSize = true;
            this.accountLabel.BackColor = System.Drawing.Color.Transparent;
            this.accountLabel.BorderColor = System.Drawing.Color.White;
            this.accountLabel.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.accountLabel.Location = new System.Drawing.Point(79, 45);
            this.accountLabel.Name = Resources3.StringTable.GetString(25552);
            this.accountLabel.Size = new System.Drawing.Size(54, 17);
            this.accountLabel.TabIndex = 1;
            this.accountLabel.Text = Resources3.StringTable.GetString(16864);
            this.stateCaptionLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.stateCaptionLabel.AutoSize = true;
            this.stateCaptionLabel.BackColor = System.Drawing.Color.Transparent;
            this.stateCaptionLabel.BorderColor = System.Drawing.Color.White;
            this.stateCaptionLabel.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.stateCaptionLabel.Location = new System.Drawing.Point(38, 71);
            this.stateCaptionLabel.Name = Resources3.StringTable.GetString(6624);
            this.stateCaptionLabel.Size = new System.Drawing.Size(35, 17);
            this.stateCaptionLabel.TabIndex = 0;
            this.stateCaptionLabel.Text = Resources3.StringTable.GetString(25818);
            this.titleLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.titleLabel.AutoSize = true;
            this.titleLabel.BackColor = System.Drawing.Color.Transparent;
            this.titleLabel.BorderColor = System.Drawing.Color.White;
            this.titleLabel.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.titleLabel.Location = new System.Drawing.Point(16, 17);
            this.titleLabel.Name = Resources3.StringTable.GetString(1026);
            this.titleLabel.Size = new System.Drawing.Size(104, 17);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = Resources3.StringTable.GetString(25828);
            this.accountCaptionLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.accountCaptionLabel.AutoSize = true;
            this.accountCaptionLabel.BackColor = System.Drawing.Color.Transparent;
            this.accountCaptionLabel.BorderColor = System.Drawing.Color.White;
            this.accountCaptionLabel.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.accountCaptionLabel.Location = new System.Drawing.Point(15, 45);
            this.accountCaptionLabel.Name = Resources3.StringTable.GetString(1060);
            this.accountCaptionLabel.Size = new System.Drawing.Size(59, 17);
            this.accountCaptionLabel.TabIndex = 0;
            this.accountCaptionLabel.Text = Resources3.StringTable.GetString(25848);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(262, 164);
            base.Controls.Add(this.contentPanel);
            base.Name = Resources3.StringTable.GetString(25862);
            base.ShowDrawIcon = false;
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = Resources3.StringTable.GetString(7726);
            base.TopMost = true;
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        internal static void StartApplication()
        {
            Bootstrap5.StartupHelper.Run2();
        }

        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        /// <summary>
        /// This only plays the ring sound, the same call OnShown makes; it loads nothing.
        /// </summary>
        internal static void PreloadResources()
        {
            ClientCore.ClientState.PlayRingSound();
        }

        /// <summary>
        /// Like the other helpers below, this casts its object argument directly, so a wrong type
        /// throws InvalidCastException and null throws NullReferenceException.
        /// </summary>
        internal static void CloseForm(object a)
        {
            ((System.Windows.Forms.Form)a).Close();
        }

        internal static void SetVisible(object a, bool b)
        {
            ((System.Windows.Forms.Control)a).Visible = b;
        }

        internal static object GetOtherTaskState(object a)
        {
            return ((VeldeLia.OtherTask)a).GetTaskStateStr();
        }

        internal static void SetText(object a, object b)
        {
            ((System.Windows.Forms.Control)a).Text = (string)b;
        }

        internal static object GetTaskAccount(object a)
        {
            return ((VeldeLia.Task)a).TBAccount;
        }

        internal static object GetTaskState(object a)
        {
            return ((VeldeLia.Task)a).GetTaskStateStr();
        }

        /// <summary>
        /// Unlike okButton_Click, this has no null check, so a null handler throws
        /// NullReferenceException.
        /// </summary>
        internal static void InvokeHandler(object a, object b, object c)
        {
            ((System.EventHandler)a).Invoke(b, (System.EventArgs)c);
        }

        /// <summary>
        /// Delegate.Combine returns the other argument when one is null, and null when both are
        /// null.
        /// </summary>
        internal static object CombineHandlers(object a, object b)
        {
            return System.Delegate.Combine((System.Delegate)a, (System.Delegate)b);
        }

        internal static object RemoveHandler(object a, object b)
        {
            // Delegate.Remove returns null once the last handler is removed, so callers must store
            // the result and expect null.
            return System.Delegate.Remove((System.Delegate)a, (System.Delegate)b);
        }

        internal static void DisposeObject(object a)
        {
            ((System.IDisposable)a).Dispose();
        }

        internal static void SuspendControlLayout(object a)
        {
            ((System.Windows.Forms.Control)a).SuspendLayout();
        }

        /// <summary>
        /// This is identical to SuspendControlLayout. Each Suspend call must be paired with a
        /// matching Resume call.
        /// </summary>
        internal static void SuspendFormLayout(object a)
        {
            ((System.Windows.Forms.Control)a).SuspendLayout();
        }

        internal static System.Drawing.Color GetTransparentColor()
        {
            return System.Drawing.Color.Transparent;
        }

        internal static void SetBackColor(object a, System.Drawing.Color b)
        {
            ((System.Windows.Forms.Control)a).BackColor = b;
        }

        internal static object GetControls(object a)
        {
            return ((System.Windows.Forms.Control)a).Controls;
        }

        internal static void AddControl(object a, object b)
        {
            ((System.Windows.Forms.Control.ControlCollection)a).Add((System.Windows.Forms.Control)b);
        }

        internal static void SetPanelControlState(object a, CCWin.SkinClass.ControlState b)
        {
            ((CCWin.SkinControl.SkinPanel)a).ControlState = b;
        }

        internal static void SetPanelDownBack(object a, object b)
        {
            ((CCWin.SkinControl.SkinPanel)a).DownBack = (System.Drawing.Image)b;
        }

        internal static void SetLocation(object a, System.Drawing.Point b)
        {
            ((System.Windows.Forms.Control)a).Location = b;
        }

        internal static void SetPanelMouseBack(object a, object b)
        {
            ((CCWin.SkinControl.SkinPanel)a).MouseBack = (System.Drawing.Image)b;
        }

        internal static void SetName(object a, object b)
        {
            ((System.Windows.Forms.Control)a).Name = (string)b;
        }

        internal static void SetPanelNormalBack(object a, object b)
        {
            ((CCWin.SkinControl.SkinPanel)a).NormlBack = (System.Drawing.Image)b;
        }

        internal static void SetSize(object a, System.Drawing.Size b)
        {
            ((System.Windows.Forms.Control)a).Size = b;
        }

        internal static void SetTabIndex(object a, int b)
        {
            ((System.Windows.Forms.Control)a).TabIndex = b;
        }

        internal static void SetButtonControlState(object a, CCWin.SkinClass.ControlState b)
        {
            ((CCWin.SkinControl.SkinButton)a).ControlState = b;
        }

        internal static void SetButtonDownBack(object a, object b)
        {
            ((CCWin.SkinControl.SkinButton)a).DownBack = (System.Drawing.Image)b;
        }

        internal static void SetInheritColor(object a, bool b)
        {
            ((CCWin.SkinControl.SkinButton)a).InheritColor = b;
        }

        internal static void SetButtonMouseBack(object a, object b)
        {
            ((CCWin.SkinControl.SkinButton)a).MouseBack = (System.Drawing.Image)b;
        }

        internal static void SetButtonNormalBack(object a, object b)
        {
            ((CCWin.SkinControl.SkinButton)a).NormlBack = (System.Drawing.Image)b;
        }

        internal static void SetUseVisualStyleBackColor(object a, bool b)
        {
            ((System.Windows.Forms.ButtonBase)a).UseVisualStyleBackColor = b;
        }

        internal static void AddClickHandler(object a, object b)
        {
            ((System.Windows.Forms.Control)a).Click += (System.EventHandler)b;
        }

        internal static void SetGifBorderColor(object a, System.Drawing.Color b)
        {
            ((ZenroNex.Controls.GifBox)a).BorderColor = b;
        }

        internal static object GetArrowCursor()
        {
            return System.Windows.Forms.Cursors.Arrow;
        }

        internal static void SetCursor(object a, object b)
        {
            ((System.Windows.Forms.Control)a).Cursor = (System.Windows.Forms.Cursor)b;
        }

        internal static void SetGifImage(object a, object b)
        {
            ((ZenroNex.Controls.GifBox)a).Image = (System.Drawing.Image)b;
        }

        internal static void SetLabelTextStyle(object a, CCWin.SkinControl.ArtTextStyle b)
        {
            ((CCWin.SkinControl.SkinLabel)a).ArtTextStyle = b;
        }

        internal static void SetAutoSize(object a, bool b)
        {
            ((System.Windows.Forms.Control)a).AutoSize = b;
        }

        internal static System.Drawing.Color GetWhiteColor()
        {
            return System.Drawing.Color.White;
        }

        internal static void SetLabelBorderColor(object a, System.Drawing.Color b)
        {
            ((CCWin.SkinControl.SkinLabel)a).BorderColor = b;
        }

        internal static void SetFont(object a, object b)
        {
            ((System.Windows.Forms.Control)a).Font = (System.Drawing.Font)b;
        }

        internal static void SetAutoScaleDimensions(object a, System.Drawing.SizeF b)
        {
            ((System.Windows.Forms.ContainerControl)a).AutoScaleDimensions = b;
        }

        internal static void SetAutoScaleMode(object a, System.Windows.Forms.AutoScaleMode b)
        {
            ((System.Windows.Forms.ContainerControl)a).AutoScaleMode = b;
        }

        internal static void SetClientSize(object a, System.Drawing.Size b)
        {
            ((System.Windows.Forms.Form)a).ClientSize = b;
        }

        internal static object GetFormControls(object a)
        {
            return ((System.Windows.Forms.Control)a).Controls;
        }

        internal static void SetComponentName(object a, object b)
        {
            ((System.Windows.Forms.Control)a).Name = (string)b;
        }

        internal static void SetShowDrawIcon(object a, bool b)
        {
            ((CCWin.CCSkinMain)a).ShowDrawIcon = b;
        }

        internal static void SetShowIcon(object a, bool b)
        {
            ((System.Windows.Forms.Form)a).ShowIcon = b;
        }

        internal static void SetShowInTaskbar(object a, bool b)
        {
            ((System.Windows.Forms.Form)a).ShowInTaskbar = b;
        }

        internal static void SetStartPosition(object a, System.Windows.Forms.FormStartPosition b)
        {
            ((System.Windows.Forms.Form)a).StartPosition = b;
        }

        internal static void SetTopMost(object a, bool b)
        {
            ((System.Windows.Forms.Form)a).TopMost = b;
        }

        internal static void ResumeControlLayout(object a, bool b)
        {
            ((System.Windows.Forms.Control)a).ResumeLayout(b);
        }

        internal static void PerformControlLayout(object a)
        {
            ((System.Windows.Forms.Control)a).PerformLayout();
        }

        internal static void ResumeFormLayout(object a, bool b)
        {
            ((System.Windows.Forms.Control)a).ResumeLayout(b);
        }
    }
}
