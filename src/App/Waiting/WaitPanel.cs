using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CCWin.SkinControl;
using App.Waiting;

namespace App.Waiting
{
    class WaitPanel : SkinPanel
    {
        private Timer timer;
        private EventHandler completed;

        public WaitPanel()
        {
            timer = new Timer();
            timer.Tick += new EventHandler(HandleTimerTick);
            // This is 120000 ms, which is two minutes.
            timer.Interval = 120000;

            InitializeComponent();

            this.VisibleChanged += new EventHandler(HandleVisibleChanged);

        }

        public VeldeLia.WaitResult State { get; set; }

        public int Interval
        {
            get { return timer.Interval; }
            set { timer.Interval = value; }
        }

        public EventHandler Completed
        {
            get { return completed; }
            set
            {
                // The handler is attached to VisibleChanged, so it runs on both show and hide;
                // replacing it detaches the previous one first.
                if (completed != value)
                {
                    if (completed != null)
                    {
                        this.VisibleChanged -= completed;
                    }
                    completed = value;
                    this.VisibleChanged += completed;
                }
            }
        }

        public void BeginWait()
        {
            State = VeldeLia.WaitResult.Wait;
            timer.Start();
            this.Visible = true;
        }

        public bool TryFinishSuccess()
        {
            timer.Stop();
            // Returns true only if the panel was still visible, meaning no timeout or cancel had
            // already hidden it.
            State = VeldeLia.WaitResult.Success;
            if (this.Visible)
            {
                this.Visible = false;
                return true;
            }
            return false;
        }

        public void CancelWait()
        {
            timer.Stop();
            State = VeldeLia.WaitResult.Cancel;
            this.Visible = false;
        }

        private void HandleVisibleChanged(object sender, EventArgs e)
        {
            // Stops the timer however the panel gets hidden, including when Visible is set
            // directly.
            if (!this.Visible)
            {
                timer.Stop();
            }
        }

        void HandleTimerTick(object sender, EventArgs e)
        {
            // State is set before hiding so that the Completed handler sees TimeOut when the panel
            // becomes hidden.
            State = VeldeLia.WaitResult.TimeOut;
            this.Visible = false;
            timer.Stop();
        }

        protected override void OnSizeChanged(EventArgs e)
        {

            // Centres a 400x300 area and offsets within it. At 568x414 this gives (84+166, 57+320)
            // = (250, 377).
            cancelButton.Location = new Point((this.Width - 400) / 2 + 166, (this.Height - 300) / 2 + 320);
            base.OnSizeChanged(e);


        }

        private void HandleCancelClick(object sender, EventArgs e)
        {
            CancelWait();
        }

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.cancelButton = new CCWin.SkinControl.SkinButton();
            this.spinnerPictureBox = new CCWin.SkinControl.SkinPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.spinnerPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.Color.Transparent;
            this.cancelButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cancelButton.DownBack = null;
            this.cancelButton.ForeColorSuit = true;
            this.cancelButton.GlowColor = System.Drawing.Color.RoyalBlue;
            this.cancelButton.InheritColor = false;
            this.cancelButton.Location = new System.Drawing.Point(251, 347);
            this.cancelButton.MouseBack = null;
            this.cancelButton.Name = "LPxo4UWDdVXLdQZyE2I";
            this.cancelButton.NormlBack = null;
            this.cancelButton.Size = new System.Drawing.Size(75, 28);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "取 消";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.HandleCancelClick);
            // 
            // spinnerPictureBox
            // 
            this.spinnerPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.spinnerPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spinnerPictureBox.Image = global::VeldeLia.Properties.Resources.LoadBitmap04();
            this.spinnerPictureBox.Location = new System.Drawing.Point(0, 0);
            this.spinnerPictureBox.Name = Resources3.StringTable.GetString(14276);
            this.spinnerPictureBox.Size = new System.Drawing.Size(568, 414);
            this.spinnerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.spinnerPictureBox.TabIndex = 3;
            this.spinnerPictureBox.TabStop = false;
            // 
            // WaitPanel
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(cancelButton);
            this.Controls.Add(spinnerPictureBox);
            this.Name = "UCdbHE8JPZ1";
            this.Size = new System.Drawing.Size(568, 414);
            ((System.ComponentModel.ISupportInitialize)(this.spinnerPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CCWin.SkinControl.SkinButton cancelButton;
        private CCWin.SkinControl.SkinPictureBox spinnerPictureBox;

        #endregion
    }
}
