namespace DoudizhuTable
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class DoudizhuSeatPanel : CCWin.SkinControl.SkinPanel
    {
        private CCWin.SkinControl.SkinPictureBox psPhoto;
        private CCWin.SkinControl.SkinLabel psNick;
        private CCWin.SkinControl.SkinLabel skinLabel1;
        private CCWin.SkinControl.SkinPanel skinPanel1;
        private CCWin.SkinControl.SkinPanel skinPanel2;
        private CCWin.SkinControl.SkinButton skinButton1;
        private CCWin.SkinControl.SkinPictureBox skinPictureBox1;
        private VeldeLia.DDZUserItem user;
        private Packets2.PageView view;
        private VeldeLia.DDZZhuoItem table;

        public DoudizhuSeatPanel()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.skinLabel1 = new CCWin.SkinControl.SkinLabel();
            this.psNick = new CCWin.SkinControl.SkinLabel();
            this.psPhoto = new CCWin.SkinControl.SkinPictureBox();
            this.skinPictureBox1 = new CCWin.SkinControl.SkinPictureBox();
            this.skinPanel1 = new CCWin.SkinControl.SkinPanel();
            this.skinPanel2 = new CCWin.SkinControl.SkinPanel();
            this.skinButton1 = new CCWin.SkinControl.SkinButton();
            ((System.ComponentModel.ISupportInitialize) this.psPhoto).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.skinPictureBox1).BeginInit();
            this.skinPanel1.SuspendLayout();
            this.skinPanel2.SuspendLayout();
            base.SuspendLayout();
            this.skinLabel1.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel1.AutoSize = true;
            this.skinLabel1.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel1.BorderColor = System.Drawing.Color.White;
            this.skinLabel1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.skinLabel1.ForeColor = System.Drawing.Color.White;
            this.skinLabel1.Location = new System.Drawing.Point(7, 87);
            this.skinLabel1.Name = "skinLabel1";
            this.skinLabel1.Size = new System.Drawing.Size(0, 17);
            this.skinLabel1.TabIndex = 0;
            this.psNick.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.psNick.AutoSize = true;
            this.psNick.BackColor = System.Drawing.Color.Transparent;
            this.psNick.BorderColor = System.Drawing.Color.White;
            this.psNick.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.psNick.ForeColor = System.Drawing.Color.Red;
            this.psNick.Location = new System.Drawing.Point(7, 202);
            this.psNick.Name = "psNick";
            this.psNick.Size = new System.Drawing.Size(0, 19);
            this.psNick.TabIndex = 0;
            this.psPhoto.BackColor = System.Drawing.Color.Transparent;
            this.psPhoto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.psPhoto.Location = new System.Drawing.Point(5, 3);
            this.psPhoto.Name = "psPhoto";
            this.psPhoto.Size = new System.Drawing.Size(99, 104);
            this.psPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.psPhoto.TabIndex = 1;
            this.psPhoto.TabStop = false;
            this.skinPictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.skinPictureBox1.Image = VeldeLia.Properties.Resources.BitmapResource25();
            this.skinPictureBox1.Location = new System.Drawing.Point(44, 44);
            this.skinPictureBox1.Name = "skinPictureBox1";
            this.skinPictureBox1.Size = new System.Drawing.Size(60, 60);
            this.skinPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.skinPictureBox1.TabIndex = 2;
            this.skinPictureBox1.TabStop = false;
            this.skinPanel1.BackColor = System.Drawing.Color.Transparent;
            this.skinPanel1.BackgroundImage = VeldeLia.Properties.Resources.BitmapResource28();
            this.skinPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.skinPanel1.Controls.Add(this.skinPictureBox1);
            this.skinPanel1.Controls.Add(this.psPhoto);
            this.skinPanel1.Controls.Add(this.psNick);
            this.skinPanel1.Controls.Add(this.skinLabel1);
            this.skinPanel1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinPanel1.DownBack = null;
            this.skinPanel1.Location = new System.Drawing.Point(1, 1);
            this.skinPanel1.MouseBack = null;
            this.skinPanel1.Name = "skinPanel1";
            this.skinPanel1.NormlBack = null;
            this.skinPanel1.Size = new System.Drawing.Size(107, 107);
            this.skinPanel1.TabIndex = 3;
            this.skinPanel2.BackColor = System.Drawing.Color.Transparent;
            this.skinPanel2.Controls.Add(this.skinButton1);
            this.skinPanel2.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinPanel2.DownBack = null;
            this.skinPanel2.Location = new System.Drawing.Point(1, 108);
            this.skinPanel2.MouseBack = null;
            this.skinPanel2.Name = "skinPanel2";
            this.skinPanel2.NormlBack = null;
            this.skinPanel2.Size = new System.Drawing.Size(107, 37);
            this.skinPanel2.TabIndex = 4;
            this.skinButton1.BackColor = System.Drawing.Color.Transparent;
            this.skinButton1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton1.DownBack = null;
            this.skinButton1.InheritColor = false;
            this.skinButton1.Location = new System.Drawing.Point(41, 6);
            this.skinButton1.MouseBack = null;
            this.skinButton1.Name = "skinButton1";
            this.skinButton1.NormlBack = null;
            this.skinButton1.Size = new System.Drawing.Size(63, 23);
            this.skinButton1.TabIndex = 1;
            this.skinButton1.Text = "READY";
            this.skinButton1.UseVisualStyleBackColor = false;
            this.skinButton1.Click += new System.EventHandler(this.OnReadyClick);
            this.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.DownBack = null;
            this.MouseBack = null;
            this.NormlBack = null;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.skinPanel2);
            this.Controls.Add(this.skinPanel1);
            this.Location = new System.Drawing.Point(241, 374);
            this.Name = Resources3.StringTable.GetString(30794);
            this.Size = new System.Drawing.Size(113, 151);
            ((System.ComponentModel.ISupportInitialize) this.psPhoto).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.skinPictureBox1).EndInit();
            this.skinPanel1.ResumeLayout(false);
            this.skinPanel1.PerformLayout();
            this.skinPanel2.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        public VeldeLia.DDZUserItem User
        {
            get
            {
                return this.user;
            }
            set
            {
                // Every control is cleared before the new user is applied, so a reused panel never
                // keeps the previous occupant's avatar, nick, marker or ready button; a null user
                // leaves the panel blank.
                this.user = value;
                this.psPhoto.Image = null;
                this.skinLabel1.Text = string.Empty;
                this.psNick.Text = string.Empty;
                this.skinPictureBox1.Visible = false;
                this.skinPanel2.Visible = false;
                if (this.user == null)
                {
                    return;
                }
                this.psPhoto.Image = ClientCore.ClientState.LoadAvatar(this.user.HeadIndex);
                // For every state except Working, View must already be set before User is
                // assigned, because these branches read it.
                switch (this.user.DDZState)
                {
                    case VeldeLia.DDZState.Working:
                        this.skinPictureBox1.Visible = false;
                        break;
                    case VeldeLia.DDZState.None:
                        this.skinPictureBox1.Visible = false;
                        // The ready button appears only for a player who has not yet readied and
                        // who sits at the local player's position.
                        if (this.user.SeatIndex == this.View.GetPosition())
                        {
                            this.skinPanel2.Visible = true;
                        }
                        break;
                    case VeldeLia.DDZState.Finished:
                        this.skinPictureBox1.Image = VeldeLia.Properties.Resources.BitmapResource24();
                        this.skinPictureBox1.Visible = true;
                        this.View.GetNextIndex();
                        break;
                    case VeldeLia.DDZState.Readyed:
                        this.skinPictureBox1.Image = VeldeLia.Properties.Resources.BitmapResource25();
                        this.skinPictureBox1.Visible = true;
                        this.View.GetNextIndex();
                        break;
                }
                this.skinLabel1.Text = this.user.Nick;
            }
        }

        private void OnReadyClick(object a, System.EventArgs b)
        {
            // With no account the click does nothing and no message is sent.
            if (this.Account == null)
            {
                return;
            }
            VeldeLia.SetDDZStatePacket c = new VeldeLia.SetDDZStatePacket();
            c.DDZState = VeldeLia.DDZState.Readyed;
            // The seat comes from View, not from the displayed user, so the message always names
            // the local player's seat.
            c.SeatIndex = this.View.GetPosition();
            this.SendState(c);
        }

        private void SendState(VeldeLia.SetDDZStatePacket a)
        {
            // Table must be set before a click; it supplies the table and room the ready state
            // applies to.
            a.ZhuoIndex = this.Table.ZhuoIndex;
            a.DDZRoomID = this.Table.DDZRoomID;
            var ins = RoomCommands.RoomCommandHandler.GetInstance();
            var type = System.Type.GetTypeFromHandle(Reflection3.TypeHandleResolver.ResolveHandle(33555396));
            ins.SendSerialized(type, a, 253);
        }

        public VeldeLia.AccountInfo Account
        {
            get
            {
                // Read from the shared handler on every access, never cached on the panel.
                var ins = RoomCommands.RoomCommandHandler.GetInstance();
                return (VeldeLia.AccountInfo) ins.AccountInfo;
            }
        }

        public VeldeLia.TBUser CurrentUser
        {
            get
            {
                return (VeldeLia.TBUser) RoomCommands.RoomCommandHandler.GetInstance().GetCurrentUser();
            }
        }

        public Packets2.PageView View
        {
            get
            {
                return this.view;
            }
            set
            {
                this.view = value;
            }
        }

        public VeldeLia.DDZZhuoItem Table
        {
            get
            {
                return this.table;
            }
            set
            {
                this.table = value;
            }
        }
    }
}
