namespace RoomMemberUi
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using CCWin.SkinClass;
    using CCWin.SkinControl;
    using ClientCore;
    using ESBasic;
    using ESPlus.Serialization;
    using Forms2;
    using ZenroNex.Caches;
    using VeldeLia;
    using VeldeLia.Properties;
    using Reflection3;
    using Resources3;
    using RoomCommands;

    internal class RoomMemberForm : SkinFormBase
    {
        private bool isWaiting;
        private IContainer components;
        private SkinPanel menuPanel;
        private SkinPanel listPanel;
        private DataGridView roomGrid;
        private SkinButton rightButton;
        private SkinButton leftButton;
        private SkinLabel listTabLabel;
        private SkinLabel infoTabLabel;
        private SkinPictureBox headPictureBox;
        private SkinLabel listTitleLabel;
        private SkinPanel infoPanel;
        private SkinLabel extraCaptionLabel;
        private SkinLabel extraLabel;
        private SkinLabel nickLabel;
        private SkinLabel nickCaptionLabel;
        private SkinLabel satisfactionCaptionLabel;
        private SkinLabel satisfactionLabel;
        private SkinLabel recvTasksCaptionLabel;
        private SkinLabel recvTasksLabel;
        private DataGridViewTextBoxColumn roomIdColumn;
        private DataGridViewImageColumn levelColumn;
        private DataGridViewTextBoxColumn ordersColumn;
        private DataGridViewTextBoxColumn nickColumn;
        private SkinComboBox genderComboBox;
        private SkinLabel genderCaptionLabel;
        private SkinButton saveButton;
        private UserBelongRoom currentUser;

        public RoomMemberForm()
        {
            InitializeComponent();
            RoomCommandHandler.GetInstance().AddPacketReceivedListener(new CbGeneric<string, int, byte[]>(this.OnPageReceived));
        }

        /// <summary>
        /// Fills the room grid from a room-list reply. Only message type 510 is handled, and only
        /// pages whose RoomID is null or empty; all others are ignored.
        /// </summary>
        private void OnPageReceived(string sourceId, int messageType, byte[] data)
        {
            if (messageType != 510)
            {
                return;
            }
            UserBelongRoomPage page = CompactPropertySerializer.Default.Deserialize<UserBelongRoomPage>(data, 0);
            if (page == null)
            {
                return;
            }
            if (!string.IsNullOrEmpty(page.RoomID))
            {
                return;
            }
            // Clearing first makes each accepted page replace the grid contents instead of
            // appending to them.
            this.roomGrid.Rows.Clear();
            foreach (UserBelongRoom room in page.UserBelongRooms)
            {
                DataGridViewRow dataGridViewRow = new DataGridViewRow();
                dataGridViewRow.CreateCells(this.roomGrid);
                // Cell indices 0 to 3 follow the Columns.AddRange order in InitializeComponent
                // (nick, room ID, level icon, orders). Reordering the columns there means changing
                // these indices too.
                dataGridViewRow.Cells[0].Value = room.UserNick;
                dataGridViewRow.Cells[1].Value = room.RoomID;
                dataGridViewRow.Cells[3].Value = room.Orders;
                // The icon variant depends on CurrentUser.Gender, not on the row, so every row
                // uses the same variant. A MemberVip value not listed here leaves the icon cell
                // null.
                switch (room.MemberVip)
                {
                    case MemberVIP.None:
                        dataGridViewRow.Cells[2].Value = (this.CurrentUser.Gender == 2) ? Resources.LoadBitmap222() : Resources.LoadBitmap21();
                        break;
                    case MemberVIP.Member:
                        dataGridViewRow.Cells[2].Value = (this.CurrentUser.Gender == 2) ? Resources.LoadBitmap29() : Resources.LoadMemberBitmap();
                        break;
                    case MemberVIP.Guest:
                        dataGridViewRow.Cells[2].Value = (this.CurrentUser.Gender == 2) ? Resources.LoadBitmap172() : Resources.LoadBitmap162();
                        break;
                    case MemberVIP.SubMgr:
                        dataGridViewRow.Cells[2].Value = (this.CurrentUser.Gender == 2) ? Resources.LoadBitmap27() : Resources.LoadBitmap262();
                        break;
                    case MemberVIP.MainMgr:
                        dataGridViewRow.Cells[2].Value = (this.CurrentUser.Gender == 2) ? Resources.LoadBitmap192() : Resources.LoadBitmap182();
                        break;
                    case MemberVIP.Admin:
                        dataGridViewRow.Cells[2].Value = (this.CurrentUser.Gender == 2) ? Resources.LoadBitmap152() : Resources.LoadBitmap142();
                        break;
                    case MemberVIP.SubAdmin:
                        dataGridViewRow.Cells[2].Value = (this.CurrentUser.Gender == 2) ? Resources.LoadBitmap25() : Resources.LoadBitmap24();
                        break;
                }
                this.roomGrid.Rows.Add(dataGridViewRow);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            try
            {
                // CurrentUser must be set before the form loads. Without it nothing is shown or
                // requested, and saving is hidden.
                if (this.CurrentUser != null)
                {
                    RoomCommandHandler handler = RoomCommandHandler.GetInstance();
                    // Own profile: data comes from the handler's session, and gender can be
                    // edited. Any other member: data comes from the user cache and GetAccountInfo,
                    // and saving is hidden.
                    if (this.CurrentUser.UserID == handler.GetCurrentUser().UserID)
                    {
                        this.headPictureBox.Image = (Image) ClientState.GetHeadImage(handler.GetCurrentUser());
                        if (handler.AccountInfo == null)
                        {
                            this.satisfactionLabel.Text = StringTable.GetString(1376);
                            this.recvTasksLabel.Text = StringTable.GetString(1388);
                        }
                        else
                        {
                            this.satisfactionLabel.Text = string.Format(StringTable.GetString(1364), handler.AccountInfo.GetManyiDu());
                            this.recvTasksLabel.Text = handler.AccountInfo.RecvTasks.ToString();
                        }
                        this.nickLabel.Text = this.CurrentUser.UserNick;
                        // Setting SelectedIndex raises SelectedIndexChanged, which enables
                        // saveButton. The next line must stay after it so that the button starts
                        // disabled. Gender must be 0 to 2, matching the three combo items.
                        this.genderComboBox.SelectedIndex = this.CurrentUser.Gender;
                        this.saveButton.Enabled = false;
                    }
                    else
                    {
                        this.saveButton.Visible = false;
                        TBUser user = handler.GetSession().GetUser(this.CurrentUser.UserID);
                        // A user missing from the cache keeps the default head image.
                        if (user != null)
                        {
                            this.headPictureBox.Image = ClientState.GetHeadImage(user);
                        }
                        AccountInfo userData = (AccountInfo) handler.GetAccountInfo(this.CurrentUser.UserID);
                        // Without account data, both labels keep the same placeholder text they
                        // were given in InitializeComponent.
                        if (userData == null)
                        {
                            this.satisfactionLabel.Text = StringTable.GetString(1376);
                            this.recvTasksLabel.Text = StringTable.GetString(1388);
                        }
                        else
                        {
                            this.satisfactionLabel.Text = string.Format(StringTable.GetString(1364), userData.GetManyiDu());
                            this.recvTasksLabel.Text = userData.RecvTasks.ToString();
                        }
                        this.nickLabel.Text = this.CurrentUser.UserNick;
                    }
                    UserBelongRoomPage obj = new UserBelongRoomPage();
                    obj.UserID = this.CurrentUser.UserID;
                    obj.PageIndex = 0;
                    // Requests the first page of rooms under type 510. OnPageReceived filters
                    // replies on that same type.
                    handler.SendSerialized(Type.GetTypeFromHandle(TypeHandleResolver.ResolveHandle(33555461)), obj, 510);
                }
                else
                {
                    this.saveButton.Visible = false;
                }
                // The form always opens on the info panel.
                this.IsWaiting = true;
            }
            catch
            {
            }
            // This runs outside the try block, so the base Load still happens even if any step
            // above throws.
            base.OnLoad(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            // Delegate equality compares target and method, so this new delegate matches one built
            // the same way.
            RoomCommandHandler.GetInstance().RemovePacketReceivedListener(new CbGeneric<string, int, byte[]>(this.OnPageReceived));
            base.OnClosed(e);
        }

        private void InfoTabLabel_Click(object sender, EventArgs e)
        {
            this.IsWaiting = true;
        }

        private void ListTabLabel_Click(object sender, EventArgs e)
        {
            this.IsWaiting = false;
        }

        private void RightButton_Click(object sender, EventArgs e)
        {
        }

        private void LeftButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// True shows infoPanel and highlights infoTabLabel. False shows listPanel and highlights
        /// listTabLabel.
        /// </summary>
        public bool IsWaiting
        {
            get
            {
                return this.isWaiting;
            }
            set
            {
                this.isWaiting = value;
                if (this.isWaiting)
                {
                    this.listTabLabel.BackColor = Color.Transparent;
                    this.infoTabLabel.BackColor = Color.DeepSkyBlue;
                    this.infoPanel.Visible = true;
                    this.listPanel.Visible = false;
                }
                else
                {
                    this.infoTabLabel.BackColor = Color.Transparent;
                    this.listTabLabel.BackColor = Color.DeepSkyBlue;
                    this.infoPanel.Visible = false;
                    this.listPanel.Visible = true;
                }
            }
        }

        public UserBelongRoom CurrentUser
        {
            get
            {
                return this.currentUser;
            }
            set
            {
                this.currentUser = value;
            }
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            RoomCommandHandler handler = RoomCommandHandler.GetInstance();
            // Only the member viewing their own profile may send a gender change.
            if (this.CurrentUser.UserID != handler.GetCurrentUser().UserID)
            {
                return;
            }
            SetUserStateBool state = new SetUserStateBool();
            state.Cmd = UserStateInRoomCmd.UserGener;
            state.Status = false;
            state.RoomID = handler.SubRoomSeting.RoomID;
            state.SubRoomID = handler.SubRoomSeting.SubRoomID;
            state.OperatorID = handler.GetCurrentUser().UserID;
            state.RecvID = handler.GetCurrentUser().UserID;
            // Sends the combo index, on the same 0 to 2 scale that OnLoad reads from
            // CurrentUser.Gender.
            state.Gener = this.genderComboBox.SelectedIndex;
            handler.SendSerialized(Type.GetTypeFromHandle(TypeHandleResolver.ResolveHandle(33555427)), state, 133);
            // Stays disabled until the selection changes again.
            this.saveButton.Enabled = false;
        }

        private void GenderComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.saveButton.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(RoomMemberForm));
            this.menuPanel = new SkinPanel();
            this.listTabLabel = new SkinLabel();
            this.infoTabLabel = new SkinLabel();
            this.headPictureBox = new SkinPictureBox();
            this.listPanel = new SkinPanel();
            this.listTitleLabel = new SkinLabel();
            this.rightButton = new SkinButton();
            this.leftButton = new SkinButton();
            this.roomGrid = new DataGridView();
            this.nickColumn = new DataGridViewTextBoxColumn();
            this.roomIdColumn = new DataGridViewTextBoxColumn();
            this.levelColumn = new DataGridViewImageColumn();
            this.ordersColumn = new DataGridViewTextBoxColumn();
            this.infoPanel = new SkinPanel();
            this.saveButton = new SkinButton();
            this.genderComboBox = new SkinComboBox();
            this.genderCaptionLabel = new SkinLabel();
            this.satisfactionCaptionLabel = new SkinLabel();
            this.satisfactionLabel = new SkinLabel();
            this.recvTasksCaptionLabel = new SkinLabel();
            this.recvTasksLabel = new SkinLabel();
            this.extraCaptionLabel = new SkinLabel();
            this.extraLabel = new SkinLabel();
            this.nickLabel = new SkinLabel();
            this.nickCaptionLabel = new SkinLabel();
            this.menuPanel.SuspendLayout();
            ((ISupportInitialize) this.headPictureBox).BeginInit();
            this.listPanel.SuspendLayout();
            ((ISupportInitialize) this.roomGrid).BeginInit();
            this.infoPanel.SuspendLayout();
            base.SuspendLayout();
            this.menuPanel.BackColor = Color.Transparent;
            this.menuPanel.Controls.Add(this.listTabLabel);
            this.menuPanel.Controls.Add(this.infoTabLabel);
            this.menuPanel.Controls.Add(this.headPictureBox);
            this.menuPanel.ControlState = ControlState.Normal;
            this.menuPanel.DownBack = null;
            this.menuPanel.Location = new Point(7, 43);
            this.menuPanel.MouseBack = null;
            this.menuPanel.Name = StringTable.GetString(7272);
            this.menuPanel.NormlBack = null;
            this.menuPanel.Size = new System.Drawing.Size(140, 341);
            this.menuPanel.TabIndex = 0;
            this.listTabLabel.ArtTextStyle = ArtTextStyle.None;
            this.listTabLabel.BackColor = Color.Transparent;
            this.listTabLabel.BorderColor = Color.White;
            this.listTabLabel.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.listTabLabel.Location = new Point(1, 185);
            this.listTabLabel.Name = StringTable.GetString(45758);
            this.listTabLabel.Size = new System.Drawing.Size(138, 23);
            this.listTabLabel.TabIndex = 1;
            this.listTabLabel.Text = StringTable.GetString(45788);
            this.listTabLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.listTabLabel.Click += new EventHandler(this.ListTabLabel_Click);
            this.infoTabLabel.ArtTextStyle = ArtTextStyle.None;
            this.infoTabLabel.BackColor = Color.DeepSkyBlue;
            this.infoTabLabel.BorderColor = Color.White;
            this.infoTabLabel.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.infoTabLabel.Location = new Point(3, 148);
            this.infoTabLabel.Name = StringTable.GetString(40342);
            this.infoTabLabel.Size = new System.Drawing.Size(137, 23);
            this.infoTabLabel.TabIndex = 1;
            this.infoTabLabel.Text = StringTable.GetString(40360);
            this.infoTabLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.infoTabLabel.Click += new EventHandler(this.InfoTabLabel_Click);
            this.headPictureBox.BackColor = Color.Transparent;
            this.headPictureBox.Location = new Point(6, 15);
            this.headPictureBox.Name = StringTable.GetString(14276);
            this.headPictureBox.Size = new System.Drawing.Size(124, 113);
            this.headPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.headPictureBox.TabIndex = 0;
            this.headPictureBox.TabStop = false;
            this.listPanel.BackColor = Color.Transparent;
            this.listPanel.Controls.Add(this.listTitleLabel);
            this.listPanel.Controls.Add(this.rightButton);
            this.listPanel.Controls.Add(this.leftButton);
            this.listPanel.Controls.Add(this.roomGrid);
            this.listPanel.ControlState = ControlState.Normal;
            this.listPanel.DownBack = null;
            this.listPanel.Location = new Point(150, 43);
            this.listPanel.MouseBack = null;
            this.listPanel.Name = StringTable.GetString(45800);
            this.listPanel.NormlBack = null;
            this.listPanel.Size = new System.Drawing.Size(480, 341);
            this.listPanel.TabIndex = 1;
            this.listTitleLabel.ArtTextStyle = ArtTextStyle.None;
            this.listTitleLabel.AutoSize = true;
            this.listTitleLabel.BackColor = Color.Transparent;
            this.listTitleLabel.BorderColor = Color.White;
            this.listTitleLabel.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.listTitleLabel.Location = new Point(4, 4);
            this.listTitleLabel.Name = StringTable.GetString(1026);
            this.listTitleLabel.Size = new System.Drawing.Size(77, 12);
            this.listTitleLabel.TabIndex = 2;
            this.listTitleLabel.Text = StringTable.GetString(40952);
            this.rightButton.BackColor = Color.Transparent;
            this.rightButton.ControlState = ControlState.Normal;
            this.rightButton.DownBack = null;
            this.rightButton.Location = new Point(413, 307);
            this.rightButton.MouseBack = null;
            this.rightButton.Name = StringTable.GetString(40968);
            this.rightButton.NormlBack = null;
            this.rightButton.Size = new System.Drawing.Size(39, 21);
            this.rightButton.TabIndex = 1;
            this.rightButton.Text = StringTable.GetString(40986);
            this.rightButton.UseVisualStyleBackColor = false;
            this.rightButton.Click += new EventHandler(this.RightButton_Click);
            this.leftButton.BackColor = Color.Transparent;
            this.leftButton.ControlState = ControlState.Normal;
            this.leftButton.DownBack = null;
            this.leftButton.Location = new Point(369, 307);
            this.leftButton.MouseBack = null;
            this.leftButton.Name = StringTable.GetString(40994);
            this.leftButton.NormlBack = null;
            this.leftButton.Size = new System.Drawing.Size(38, 21);
            this.leftButton.TabIndex = 1;
            this.leftButton.Text = StringTable.GetString(41016);
            this.leftButton.UseVisualStyleBackColor = false;
            this.leftButton.Click += new EventHandler(this.LeftButton_Click);
            this.roomGrid.AllowUserToAddRows = false;
            this.roomGrid.AllowUserToDeleteRows = false;
            this.roomGrid.AllowUserToOrderColumns = true;
            style.BackColor = Color.FromArgb(231, 246, 253);
            this.roomGrid.AlternatingRowsDefaultCellStyle = style;
            this.roomGrid.BackgroundColor = SystemColors.Window;
            this.roomGrid.BorderStyle = BorderStyle.Fixed3D;
            this.roomGrid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            style2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style2.BackColor = Color.FromArgb(0xf7, 0xf6, 0xef);
            style2.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style2.ForeColor = SystemColors.WindowText;
            style2.SelectionBackColor = SystemColors.Highlight;
            style2.SelectionForeColor = SystemColors.HighlightText;
            style2.WrapMode = DataGridViewTriState.True;
            this.roomGrid.ColumnHeadersDefaultCellStyle = style2;
            this.roomGrid.ColumnHeadersHeight = 26;
            this.roomGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.roomGrid.Columns.AddRange(new DataGridViewColumn[] { this.nickColumn, this.roomIdColumn, this.levelColumn, this.ordersColumn });
            style3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style3.BackColor = Color.White;
            style3.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style3.ForeColor = Color.Black;
            style3.SelectionBackColor = Color.FromArgb(59, 188, 240);
            style3.SelectionForeColor = Color.White;
            style3.WrapMode = DataGridViewTriState.False;
            this.roomGrid.DefaultCellStyle = style3;
            this.roomGrid.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.roomGrid.EnableHeadersVisualStyles = false;
            this.roomGrid.GridColor = SystemColors.GradientActiveCaption;
            this.roomGrid.Location = new Point(3, 26);
            this.roomGrid.Name = StringTable.GetString(45830);
            this.roomGrid.ReadOnly = true;
            this.roomGrid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.roomGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.roomGrid.RowTemplate.Height = 0x17;
            this.roomGrid.ShowEditingIcon = false;
            this.roomGrid.ShowRowErrors = false;
            this.roomGrid.Size = new System.Drawing.Size(479, 275);
            this.roomGrid.TabIndex = 0;
            this.nickColumn.HeaderText = StringTable.GetString(45860);
            this.nickColumn.Name = StringTable.GetString(41062);
            this.nickColumn.ReadOnly = true;
            this.nickColumn.Width = 160;
            this.roomIdColumn.HeaderText = StringTable.GetString(45872);
            this.roomIdColumn.Name = StringTable.GetString(41092);
            this.roomIdColumn.ReadOnly = true;
            this.levelColumn.HeaderText = StringTable.GetString(45884);
            this.levelColumn.Name = StringTable.GetString(41120);
            this.levelColumn.ReadOnly = true;
            this.levelColumn.Resizable = DataGridViewTriState.True;
            this.levelColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.levelColumn.Width = 60;
            this.ordersColumn.HeaderText = StringTable.GetString(45892);
            this.ordersColumn.Name = StringTable.GetString(41142);
            this.ordersColumn.ReadOnly = true;
            this.ordersColumn.Width = 80;
            this.infoPanel.BackColor = Color.Transparent;
            this.infoPanel.Controls.Add(this.saveButton);
            this.infoPanel.Controls.Add(this.genderComboBox);
            this.infoPanel.Controls.Add(this.genderCaptionLabel);
            this.infoPanel.Controls.Add(this.satisfactionCaptionLabel);
            this.infoPanel.Controls.Add(this.satisfactionLabel);
            this.infoPanel.Controls.Add(this.recvTasksCaptionLabel);
            this.infoPanel.Controls.Add(this.recvTasksLabel);
            this.infoPanel.Controls.Add(this.extraCaptionLabel);
            this.infoPanel.Controls.Add(this.extraLabel);
            this.infoPanel.Controls.Add(this.nickLabel);
            this.infoPanel.Controls.Add(this.nickCaptionLabel);
            this.infoPanel.ControlState = ControlState.Normal;
            this.infoPanel.DownBack = null;
            this.infoPanel.Location = new Point(150, 43);
            this.infoPanel.MouseBack = null;
            this.infoPanel.Name = StringTable.GetString(40372);
            this.infoPanel.NormlBack = null;
            this.infoPanel.Size = new System.Drawing.Size(480, 341);
            this.infoPanel.TabIndex = 1;
            this.saveButton.BackColor = Color.Transparent;
            this.saveButton.BaseColor = Color.FromArgb(97, 159, 215);
            this.saveButton.ControlState = ControlState.Normal;
            this.saveButton.DialogResult = DialogResult.Cancel;
            this.saveButton.DownBack = (Image) manager.GetObject(StringTable.GetString(45904));
            this.saveButton.DrawType = DrawStyle.Img;
            this.saveButton.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.saveButton.Location = new Point(71, 208);
            this.saveButton.MouseBack = (Image) manager.GetObject(StringTable.GetString(45940));
            this.saveButton.Name = StringTable.GetString(20398);
            this.saveButton.NormlBack = (Image) manager.GetObject(StringTable.GetString(45978));
            this.saveButton.Size = new System.Drawing.Size(69, 24);
            this.saveButton.TabIndex = 141;
            this.saveButton.Text = StringTable.GetString(20416);
            this.saveButton.UseVisualStyleBackColor = false;
            this.saveButton.Click += new EventHandler(this.SaveButton_Click);
            this.genderComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            this.genderComboBox.FormattingEnabled = true;
            this.genderComboBox.Items.AddRange(new object[] { StringTable.GetString(46016), StringTable.GetString(21498), StringTable.GetString(21504) });
            this.genderComboBox.Location = new Point(71, 168);
            this.genderComboBox.Name = StringTable.GetString(21510);
            this.genderComboBox.Size = new System.Drawing.Size(97, 22);
            this.genderComboBox.TabIndex = 140;
            this.genderComboBox.WaterText = "";
            this.genderComboBox.SelectedIndexChanged += new EventHandler(this.GenderComboBox_SelectedIndexChanged);
            this.genderCaptionLabel.ArtTextStyle = ArtTextStyle.None;
            this.genderCaptionLabel.AutoSize = true;
            this.genderCaptionLabel.BackColor = Color.Transparent;
            this.genderCaptionLabel.BorderColor = Color.White;
            this.genderCaptionLabel.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.genderCaptionLabel.Location = new Point(18, 173);
            this.genderCaptionLabel.Name = StringTable.GetString(21524);
            this.genderCaptionLabel.Size = new System.Drawing.Size(41, 12);
            this.genderCaptionLabel.TabIndex = 139;
            this.genderCaptionLabel.Text = StringTable.GetString(21548);
            this.satisfactionCaptionLabel.ArtTextStyle = ArtTextStyle.None;
            this.satisfactionCaptionLabel.AutoSize = true;
            this.satisfactionCaptionLabel.BackColor = Color.Transparent;
            this.satisfactionCaptionLabel.BorderColor = Color.White;
            this.satisfactionCaptionLabel.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.satisfactionCaptionLabel.Location = new Point(17, 133);
            this.satisfactionCaptionLabel.Name = StringTable.GetString(20734);
            this.satisfactionCaptionLabel.Size = new System.Drawing.Size(53, 12);
            this.satisfactionCaptionLabel.TabIndex = 2;
            this.satisfactionCaptionLabel.Text = StringTable.GetString(6698);
            this.satisfactionLabel.ArtTextStyle = ArtTextStyle.None;
            this.satisfactionLabel.AutoSize = true;
            this.satisfactionLabel.BackColor = Color.Transparent;
            this.satisfactionLabel.BorderColor = Color.White;
            this.satisfactionLabel.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.satisfactionLabel.Location = new Point(84, 133);
            this.satisfactionLabel.Name = StringTable.GetString(46024);
            this.satisfactionLabel.Size = new System.Drawing.Size(29, 12);
            this.satisfactionLabel.TabIndex = 1;
            this.satisfactionLabel.Text = StringTable.GetString(1376);
            this.recvTasksCaptionLabel.ArtTextStyle = ArtTextStyle.None;
            this.recvTasksCaptionLabel.AutoSize = true;
            this.recvTasksCaptionLabel.BackColor = Color.Transparent;
            this.recvTasksCaptionLabel.BorderColor = Color.White;
            this.recvTasksCaptionLabel.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.recvTasksCaptionLabel.Location = new Point(17, 92);
            this.recvTasksCaptionLabel.Name = StringTable.GetString(21558);
            this.recvTasksCaptionLabel.Size = new System.Drawing.Size(53, 12);
            this.recvTasksCaptionLabel.TabIndex = 2;
            this.recvTasksCaptionLabel.Text = StringTable.GetString(46052);
            this.recvTasksLabel.ArtTextStyle = ArtTextStyle.None;
            this.recvTasksLabel.AutoSize = true;
            this.recvTasksLabel.BackColor = Color.Transparent;
            this.recvTasksLabel.BorderColor = Color.White;
            this.recvTasksLabel.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.recvTasksLabel.Location = new Point(84, 92);
            this.recvTasksLabel.Name = StringTable.GetString(46064);
            this.recvTasksLabel.Size = new System.Drawing.Size(11, 12);
            this.recvTasksLabel.TabIndex = 1;
            this.recvTasksLabel.Text = StringTable.GetString(1388);
            this.extraCaptionLabel.ArtTextStyle = ArtTextStyle.None;
            this.extraCaptionLabel.AutoSize = true;
            this.extraCaptionLabel.BackColor = Color.Transparent;
            this.extraCaptionLabel.BorderColor = Color.White;
            this.extraCaptionLabel.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.extraCaptionLabel.Location = new Point(5, 53);
            this.extraCaptionLabel.Name = StringTable.GetString(21418);
            this.extraCaptionLabel.Size = new System.Drawing.Size(65, 12);
            this.extraCaptionLabel.TabIndex = 2;
            this.extraCaptionLabel.Text = StringTable.GetString(46086);
            this.extraLabel.ArtTextStyle = ArtTextStyle.None;
            this.extraLabel.AutoSize = true;
            this.extraLabel.BackColor = Color.Transparent;
            this.extraLabel.BorderColor = Color.White;
            this.extraLabel.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.extraLabel.Location = new Point(84, 53);
            this.extraLabel.Name = StringTable.GetString(46100);
            this.extraLabel.Size = new System.Drawing.Size(11, 12);
            this.extraLabel.TabIndex = 1;
            this.extraLabel.Text = StringTable.GetString(1388);
            this.nickLabel.ArtTextStyle = ArtTextStyle.None;
            this.nickLabel.AutoSize = true;
            this.nickLabel.BackColor = Color.Transparent;
            this.nickLabel.BorderColor = Color.White;
            this.nickLabel.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.nickLabel.Location = new Point(84, 17);
            this.nickLabel.Name = StringTable.GetString(30646);
            this.nickLabel.Size = new System.Drawing.Size(29, 12);
            this.nickLabel.TabIndex = 1;
            this.nickLabel.Text = StringTable.GetString(46130);
            this.nickCaptionLabel.ArtTextStyle = ArtTextStyle.None;
            this.nickCaptionLabel.AutoSize = true;
            this.nickCaptionLabel.BackColor = Color.Transparent;
            this.nickCaptionLabel.BorderColor = Color.White;
            this.nickCaptionLabel.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.nickCaptionLabel.Location = new Point(29, 16);
            this.nickCaptionLabel.Name = StringTable.GetString(7208);
            this.nickCaptionLabel.Size = new System.Drawing.Size(41, 12);
            this.nickCaptionLabel.TabIndex = 0;
            this.nickCaptionLabel.Text = StringTable.GetString(21488);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(635, 391);
            base.Controls.Add(this.infoPanel);
            base.Controls.Add(this.listPanel);
            base.Controls.Add(this.menuPanel);
            this.Name = StringTable.GetString(46142);
            this.ShowIcon = false;
            this.Text = StringTable.GetString(37652);
            this.menuPanel.ResumeLayout(false);
            ((ISupportInitialize) this.headPictureBox).EndInit();
            this.listPanel.ResumeLayout(false);
            this.listPanel.PerformLayout();
            ((ISupportInitialize) this.roomGrid).EndInit();
            this.infoPanel.ResumeLayout(false);
            this.infoPanel.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
