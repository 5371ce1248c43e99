using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using ZenroNex;
using CCWin;
using CCWin.SkinControl;
using Resources3;
using ClientCore;

namespace UserInformation
{
    class UserInfoForm : Forms2.SkinFormBase, IUserInformationForm
    {
        private Point point;
        private bool mouseEntered;
        private IContainer components;
        private System.Windows.Forms.Timer timer1;
        private SkinPanel panelPhotoFrame;
        private SkinPanel iUser;
        private SkinLabel labelUnitTitle;
        private SkinLabel labelUserTitle;
        private SkinLabel labelUnit;
        private SkinLabel labelUser;
        private SkinLabel labelSigner;

        public UserInfoForm()
        {
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetUser(IUser user)
        {
            labelSigner.Text = user.Signature;
            labelUnit.Text = user.ID;
            labelUser.Text = user.Name;
            // The user must be a VeldeLia.TBUser, or this cast throws.
            iUser.BackgroundImage = ClientState.GetHeadImage((VeldeLia.TBUser)user);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UserInfoForm_Load(object sender, EventArgs e)
        {
            this.Location = point;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UserInfoForm_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            SolidBrush solidBrush = new SolidBrush(Color.FromArgb(100, 255, 255, 255));
            // Draws a translucent white band (alpha 100), 80 px tall and inset 1 px at the sides.
            // For a 279×181 form it covers x 1–277, y 78–157.
            graphics.FillRectangle(solidBrush, new Rectangle(new Point(1, this.Height - 103), new Size(this.Width - 2, 80)));
        }

        /// <summary>
        /// Runs every 500 ms, so a pass in and out between two ticks goes unnoticed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void timer1_Tick(object sender, EventArgs e)
        {
            Rectangle rectangle = Bounds;
            // Hides only after some tick has seen the cursor inside. Clearing the flag means the
            // next showing must be entered again before it can hide.
            if (!rectangle.Contains(Cursor.Position) && mouseEntered)
            {
                Hide();
                mouseEntered = false;
                return;
            }
            Rectangle rectangle2 = Bounds;
            if (rectangle2.Contains(Cursor.Position))
            {
                mouseEntered = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // This also disposes timer1, which was created in this container.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UserInfoForm));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelPhotoFrame = new SkinPanel();
            this.iUser = new SkinPanel();
            this.labelUnitTitle = new SkinLabel();
            this.labelUserTitle = new SkinLabel();
            this.labelUnit = new SkinLabel();
            this.labelUser = new SkinLabel();
            this.labelSigner = new SkinLabel();
            this.panelPhotoFrame.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // panelPhotoFrame
            // 
            this.panelPhotoFrame.BackColor = Color.Transparent;
            this.panelPhotoFrame.BackgroundImageLayout = ImageLayout.None;
            this.panelPhotoFrame.Controls.Add(this.iUser);
            this.panelPhotoFrame.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.panelPhotoFrame.DownBack = (Image)resources.GetObject(StringTable.GetString(16402));
            this.panelPhotoFrame.Location = new Point(4, 13);
            this.panelPhotoFrame.Margin = new Padding(0);
            this.panelPhotoFrame.MouseBack = (Image)resources.GetObject(StringTable.GetString(16434));
            this.panelPhotoFrame.Name = StringTable.GetString(6212);
            this.panelPhotoFrame.NormlBack = (Image)resources.GetObject(StringTable.GetString(16468));
            this.panelPhotoFrame.Palace = true;
            this.panelPhotoFrame.Size = new Size(57, 57);
            this.panelPhotoFrame.TabIndex = 136;
            // 
            // iUser
            // 
            this.iUser.BackColor = Color.Transparent;
            this.iUser.BackgroundImage = VeldeLia.Properties.Resources.LoadBitmap11();
            this.iUser.BackgroundImageLayout = ImageLayout.Stretch;
            this.iUser.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.iUser.DownBack = null;
            this.iUser.Location = new Point(2, 2);
            this.iUser.Margin = new Padding(0);
            this.iUser.MouseBack = null;
            this.iUser.Name = StringTable.GetString(16502);
            this.iUser.NormlBack = null;
            this.iUser.Radius = 4;
            this.iUser.Size = new Size(53, 53);
            this.iUser.TabIndex = 6;
            // 
            // labelUnitTitle
            // 
            this.labelUnitTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.labelUnitTitle.ArtTextStyle = ArtTextStyle.Anamorphosis;
            this.labelUnitTitle.BackColor = Color.Transparent;
            this.labelUnitTitle.BorderColor = Color.Black;
            this.labelUnitTitle.BorderSize = 4;
            this.labelUnitTitle.Font = new Font(StringTable.GetString(1276), 10f);
            this.labelUnitTitle.ForeColor = Color.White;
            this.labelUnitTitle.Location = new Point(65, 10);
            this.labelUnitTitle.Name = StringTable.GetString(1026);
            this.labelUnitTitle.Size = new Size(53, 20);
            this.labelUnitTitle.TabIndex = 102;
            this.labelUnitTitle.Text = StringTable.GetString(6564);
            // 
            // labelUserTitle
            // 
            this.labelUserTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.labelUserTitle.ArtTextStyle = ArtTextStyle.Anamorphosis;
            this.labelUserTitle.BackColor = Color.Transparent;
            this.labelUserTitle.BorderColor = Color.Black;
            this.labelUserTitle.BorderSize = 4;
            this.labelUserTitle.Font = new Font(StringTable.GetString(1276), 10f);
            this.labelUserTitle.ForeColor = Color.White;
            this.labelUserTitle.Location = new Point(65, 42);
            this.labelUserTitle.Name = StringTable.GetString(1060);
            this.labelUserTitle.Size = new Size(53, 20);
            this.labelUserTitle.TabIndex = 102;
            this.labelUserTitle.Text = StringTable.GetString(26972);
            // 
            // labelUnit
            // 
            this.labelUnit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.labelUnit.ArtTextStyle = ArtTextStyle.Anamorphosis;
            this.labelUnit.BackColor = Color.Transparent;
            this.labelUnit.BorderColor = Color.Black;
            this.labelUnit.BorderSize = 4;
            this.labelUnit.Font = new Font(StringTable.GetString(1276), 10f);
            this.labelUnit.ForeColor = Color.White;
            this.labelUnit.Location = new Point(110, 10);
            this.labelUnit.Name = StringTable.GetString(26982);
            this.labelUnit.Size = new Size(162, 20);
            this.labelUnit.TabIndex = 102;
            this.labelUnit.Text = StringTable.GetString(27010);
            // 
            // labelUser
            // 
            this.labelUser.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.labelUser.ArtTextStyle = ArtTextStyle.Anamorphosis;
            this.labelUser.BackColor = Color.Transparent;
            this.labelUser.BorderColor = Color.Black;
            this.labelUser.BorderSize = 4;
            this.labelUser.Font = new Font(StringTable.GetString(1276), 10f);
            this.labelUser.ForeColor = Color.White;
            this.labelUser.Location = new Point(110, 42);
            this.labelUser.Name = StringTable.GetString(27024);
            this.labelUser.Size = new Size(162, 20);
            this.labelUser.TabIndex = 102;
            this.labelUser.Text = StringTable.GetString(27056);
            // 
            // labelSigner
            // 
            this.labelSigner.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.labelSigner.ArtTextStyle = ArtTextStyle.Anamorphosis;
            this.labelSigner.BackColor = Color.Transparent;
            this.labelSigner.BorderColor = Color.Black;
            this.labelSigner.BorderSize = 4;
            this.labelSigner.Font = new Font(StringTable.GetString(1276), 10f);
            this.labelSigner.ForeColor = Color.White;
            this.labelSigner.Location = new Point(7, 81);
            this.labelSigner.Name = StringTable.GetString(27066);
            this.labelSigner.Size = new Size(257, 20);
            this.labelSigner.TabIndex = 102;
            this.labelSigner.Text = StringTable.GetString(27080);
            // 
            // UserInfoForm
            // 
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderPalace = VeldeLia.Properties.Resources.LoadBitmap122();
            this.ClientSize = new Size(279, 181);
            this.CloseDownBack = VeldeLia.Properties.Resources.LoadBitmap17();
            this.CloseMouseBack = VeldeLia.Properties.Resources.LoadBitmap18();
            this.CloseNormlBack = VeldeLia.Properties.Resources.LoadBitmap16();
            this.ControlBox = false;
            this.Controls.Add(this.labelUser);
            this.Controls.Add(this.panelPhotoFrame);
            this.Controls.Add(this.labelUserTitle);
            this.Controls.Add(this.labelUnit);
            this.Controls.Add(this.labelUnitTitle);
            this.Controls.Add(this.labelSigner);
            this.MaxDownBack = VeldeLia.Properties.Resources.LoadBitmap202();
            this.MaxMouseBack = VeldeLia.Properties.Resources.LoadBitmap212();
            this.MaxNormlBack = VeldeLia.Properties.Resources.LoadBitmap22();
            this.MiniDownBack = VeldeLia.Properties.Resources.LoadBitmap23();
            this.MiniMouseBack = VeldeLia.Properties.Resources.LoadBitmap242();
            this.MiniNormlBack = VeldeLia.Properties.Resources.LoadBitmap252();
            this.Mobile = MobileStyle.None;
            this.Name = StringTable.GetString(27100);
            this.RestoreDownBack = VeldeLia.Properties.Resources.LoadBitmap272();
            this.RestoreMouseBack = VeldeLia.Properties.Resources.LoadBitmap28();
            this.RestoreNormlBack = VeldeLia.Properties.Resources.LoadBitmap292();
            this.ShowBorder = false;
            this.ShowDrawIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.UserInfoForm_Load);
            this.Paint += new PaintEventHandler(this.UserInfoForm_Paint);
            this.panelPhotoFrame.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
