using System;
using System.Text;
using System.Windows.Forms;
using ESPlus.Serialization;
using VeldeLia;
using RoomCommands;

namespace UserPowerManagement3
{
    internal partial class UserPowerForm : VeldeLia.TaskCtrls.WorkSpace
    {
        int m_pageindex = 0;
        private UserPowerInfo m_selectedUser;

        public UserPowerForm()
        {
            InitializeComponent();
            this.Service.AddPacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(this.OnReceivedInformation));
        }

        public RoomCommandHandler Service
        {
            get { return RoomCommandHandler.GetInstance(); }
        }

        public TBUser CurrentUser
        {
            get { return Service.GetCurrentUser(); }
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode)
            {
                // The default range is two years back to two months ahead. It is set only at run
                // time, so the designer never stores the current time.
                m_dtpStartTime.Value = DateTime.Now.AddYears(-2);
                m_dtpEndTime.Value = DateTime.Now.AddMonths(2);
            }
            base.OnLoad(e);
        }

        private void OnReceivedInformation(string sourceUserID, int informationType, byte[] info)
        {
            // Only type 203 replies for the MgrMgr search type fill this grid, and all others are
            // ignored.
            if (informationType != 203)
            {
                return;
            }
            UserPowerInfoPage page = CompactPropertySerializer.Default.Deserialize<UserPowerInfoPage>(info, 0);
            if (page == null)
            {
                return;
            }
            if (page.UPISeachType != UPISeachType.MgrMgr)
            {
                return;
            }
            FillUserGrid(page);
        }

        public void FillUserGrid(UserPowerInfoPage p)
        {
            try
            {
                // Pages are 1-based. Next is disabled once this page reaches the total: page 3 of
                // size 20 with 60 rows gives 60 >= 60, so there is no next page.
                if (p.PageIndex * p.PageSize >= p.TotalCount)
                {
                    this.m_btNext.Enabled = false;
                }
                else
                {
                    this.m_btNext.Enabled = true;
                }

                if (p.PageIndex <= 1)
                {
                    this.m_btBack.Enabled = false;
                }
                else
                {
                    this.m_btBack.Enabled = true;
                }
                // The index comes from the reply, not the request, so Back and Next step from the
                // page the server actually returned.
                m_pageindex = p.PageIndex;
                // The grid is cleared first, so each page replaces the previous one instead of
                // appending to it.
                this.m_dgvUserPowerInfo.Rows.Clear();
                foreach (UserPowerInfo v in p.UserPowerInfos)
                {
                    DataGridViewRow r = new DataGridViewRow();
                    r.CreateCells(this.m_dgvUserPowerInfo);
                    r.Cells[0].Value = v.UserID;
                    r.Cells[1].Value = v.UserNoInRoom;
                    r.Cells[2].Value = v.RoomNick;
                    r.Cells[3].Value = v.CurNick;
                    r.Cells[4].Value = v.UpdateTime.ToString("yyyy-MM-dd HH:mm:ss");
                    r.Cells[5].Value = v.GetPowerString();
                    r.Cells[6].Value = "重置密码";

                    // The placeholder text is shown when no group matches or when reading the
                    // groups throws.
                    bool b = false;
                    try
                    {
                        foreach (var rg in this.Service.RoomGroups)
                        {
                            if (rg.AutoID == v.GroupID)
                            {
                                r.Cells[7].Value = rg.Name;
                                b = true;
                                break;
                            }
                        }
                    }
                    catch (System.Exception)
                    { }
                    if (!b)
                    {
                        r.Cells[7].Value = "无所属房间权限";
                    }
                    // CellClick and the remove handler read this UserPowerInfo back from the row.
                    r.Tag = v;
                    this.m_dgvUserPowerInfo.Rows.Add(r);
                }

            }
            catch (System.Exception ex)
            {
            }
        }

        private void M_btSearch_Click(object sender, EventArgs e)
        {
            // A new search always starts again at page 1.
            m_pageindex = 1;
            SetupPowerInfos(1, m_dtpStartTime.Value, m_dtpEndTime.Value, this.m_skinTextBox1.SkinTxt.Text);
        }

        private void M_btBack_Click(object sender, EventArgs e)
        {
            // This keeps the index from going below page 1.
            if (m_pageindex <= 1)
            {
                m_pageindex = 1;
                this.m_btBack.Enabled = false;
                return;
            }
            SetupPowerInfos(m_pageindex - 1, m_dtpStartTime.Value, m_dtpEndTime.Value, this.m_skinTextBox1.SkinTxt.Text);
        }

        private void M_btNext_Click(object sender, EventArgs e)
        {
            SetupPowerInfos(m_pageindex + 1, m_dtpStartTime.Value, m_dtpEndTime.Value, this.m_skinTextBox1.SkinTxt.Text);
        }

        private void SetupPowerInfos(int pageIndex, DateTime starttime, DateTime enddate, string key)
        {
            uint userid = 0;
            // A keyword that is not a number leaves userid at 0: "12345" gives 12345, "abc" gives
            // 0. The raw text is sent as Key either way.
            uint.TryParse(key, out userid);
            UserPowerInfoPage p = new UserPowerInfoPage();
            p.PageIndex = pageIndex;
            p.StartTime = starttime;
            p.EndTime = enddate;
            p.UserID = userid;
            p.Key = key;
            p.UPISeachType = UPISeachType.MgrMgr;
            // The request goes out as type 203, the same type OnReceivedInformation accepts as the
            // reply.
            this.Service.SendSerialized(Type.GetTypeFromHandle(Reflection3.TypeHandleResolver.ResolveHandle(33555386)), p, 203);
        }

        private void m_dgvUserPowerInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.m_dgvUserPowerInfo.Rows == null)
                return;
            if (this.m_dgvUserPowerInfo.Rows.Count == 0)
                return;
            if (e.RowIndex < 0)
                return;
            if (e.RowIndex >= m_dgvUserPowerInfo.Rows.Count)
            {
                return;
            }
            // Only the action column (index 6) opens the menu.
            if (e.ColumnIndex != 6)
            {
                return;
            }
            UserPowerInfo info = m_dgvUserPowerInfo.Rows[e.RowIndex].Tag as UserPowerInfo;
            if (info == null || this.Service.GetUserPowerInfo() == null)
            {
                MessageBox.Show("没有指定管理！！！");
                return;
            }
            // This selection outlives the menu and is what the menu item handlers act on.
            m_selectedUser = info;
            // The mouse position is converted to grid coordinates so the menu appears at the
            // click.
            this.m_contextStrip.Show(this.m_dgvUserPowerInfo, this.m_dgvUserPowerInfo.PointToClient(Control.MousePosition));
        }

        private void M_miCancelPower_Click(object sender, EventArgs e)
        {
            if (m_selectedUser == null)
            {
                MessageBox.Show("没有指定管理！！！");
                return;
            }
            using (App.UserPowers.UserPowerForm win = new App.UserPowers.UserPowerForm())
            {
                win.SetUserInfo(m_selectedUser);
                // None opens the dialog with no powers enabled.
                win.ApplyEnabledStates(UserPower.None);
                win.SetIsLocked(false);
                win.ShowDialog();
            }
        }

        private void M_miRemoveManager_Click(object sender, EventArgs e)
        {
            if (m_selectedUser == null)
            {
                MessageBox.Show("没有指定管理！！！");
                return;
            }
            if (!this.Service.GetUserPowerInfo().IsManager())
            {
                MessageBox.Show(Resources3.StringTable.GetString(40160));
                return;
            }
            // The user ID is sent as UTF-8 bytes under type 215. The row is removed locally right
            // away, without waiting for a reply.
            this.Service.SendPacket(Encoding.UTF8.GetBytes(m_selectedUser.UserID), 215);
            for (int i = 0; i < this.m_dgvUserPowerInfo.Rows.Count; i++)
            {
                // Rows are matched by reference to the object stored in Tag.
                if (this.m_dgvUserPowerInfo.Rows[i].Tag == m_selectedUser)
                {
                    this.m_dgvUserPowerInfo.Rows.RemoveAt(i);
                    break;
                }
            }
            MessageBox.Show(Resources3.StringTable.GetString(128638));
        }

        private void M_miSetPower_Click(object sender, EventArgs e)
        {
            UserPower p = UserPower.None;
            if (this.Service.GetUserPowerInfo() == null)
            {
                MessageBox.Show("你还没有登录！！！");
                return;
            }
            // Only powers the logged-in user holds can be granted. For example, a user with only
            // ManagerSendTask can enable just SendTask and NotSendAdvanceTask.
            if (this.Service.GetUserPowerInfo().Containt(UserPower.ManagerMgr))
            {
                p |= UserPower.Recharge;
                p |= UserPower.Verify;
                p |= UserPower.ManagerRecvTask;
                p |= UserPower.ManagerSendTask;
                p |= UserPower.ManagerMgr;
            }
            if (this.Service.GetUserPowerInfo().Containt(UserPower.ManagerRecvTask))
            {
                p |= UserPower.RecvTask;
                p |= UserPower.RecvJD;
                p |= UserPower.RecvLL;
                p |= UserPower.RecvAdvanceTask;
            }
            if (this.Service.GetUserPowerInfo().Containt(UserPower.ManagerSendTask))
            {
                p |= UserPower.SendTask;
                p |= UserPower.NotSendAdvanceTask;
            }

            using (App.UserPowers.UserPowerForm win = new App.UserPowers.UserPowerForm())
            {
                win.SetUserInfo(m_selectedUser);
                win.ApplyEnabledStates(p);
                win.SetIsLocked(false);
                win.ShowDialog();
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_pnBack = new CCWin.SkinControl.SkinPanel();
            this.m_lbDate = new CCWin.SkinControl.SkinLabel();
            this.m_lbTo = new CCWin.SkinControl.SkinLabel();
            this.m_dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.m_dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.m_skinTextBox1 = new CCWin.SkinControl.SkinTextBox();
            this.m_btNext = new CCWin.SkinControl.SkinButton();
            this.m_btBack = new CCWin.SkinControl.SkinButton();
            this.m_btSearch = new CCWin.SkinControl.SkinButton();
            this.m_dgvUserPowerInfo = new System.Windows.Forms.DataGridView();
            this.m_colUserId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colUserNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colRoomNick = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCurNick = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colUpdateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colPower = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colOperate = new System.Windows.Forms.DataGridViewButtonColumn();
            this.m_colRoomGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_contextStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_miCancelPower = new System.Windows.Forms.ToolStripMenuItem();
            this.m_miRemoveManager = new System.Windows.Forms.ToolStripMenuItem();
            this.m_miSetPower = new System.Windows.Forms.ToolStripMenuItem();
            this.m_pnBack.SuspendLayout();
            this.m_skinTextBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvUserPowerInfo)).BeginInit();
            this.m_contextStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_pnBack
            // 
            this.m_pnBack.BackColor = System.Drawing.Color.Transparent;
            this.m_pnBack.Controls.Add(this.m_lbDate);
            this.m_pnBack.Controls.Add(this.m_lbTo);
            this.m_pnBack.Controls.Add(this.m_dtpStartTime);
            this.m_pnBack.Controls.Add(this.m_dtpEndTime);
            this.m_pnBack.Controls.Add(this.m_skinTextBox1);
            this.m_pnBack.Controls.Add(this.m_btNext);
            this.m_pnBack.Controls.Add(this.m_btBack);
            this.m_pnBack.Controls.Add(this.m_btSearch);
            this.m_pnBack.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.m_pnBack.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pnBack.DownBack = null;
            this.m_pnBack.Location = new System.Drawing.Point(0, 0);
            this.m_pnBack.MouseBack = null;
            this.m_pnBack.Name = "m_pnBack";
            this.m_pnBack.NormlBack = null;
            this.m_pnBack.Size = new System.Drawing.Size(804, 53);
            this.m_pnBack.TabIndex = 12;
            // 
            // m_lbDate
            // 
            this.m_lbDate.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.m_lbDate.AutoSize = true;
            this.m_lbDate.BackColor = System.Drawing.Color.Transparent;
            this.m_lbDate.BorderColor = System.Drawing.Color.White;
            this.m_lbDate.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lbDate.Location = new System.Drawing.Point(189, 18);
            this.m_lbDate.Name = Resources3.StringTable.GetString(1026);
            this.m_lbDate.Size = new System.Drawing.Size(44, 17);
            this.m_lbDate.TabIndex = 19;
            this.m_lbDate.Text = Resources3.StringTable.GetString(26208);
            // 
            // m_lbTo
            // 
            this.m_lbTo.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.m_lbTo.AutoSize = true;
            this.m_lbTo.BackColor = System.Drawing.Color.Transparent;
            this.m_lbTo.BorderColor = System.Drawing.Color.White;
            this.m_lbTo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lbTo.Location = new System.Drawing.Point(367, 18);
            this.m_lbTo.Name = "m_lbTo";
            this.m_lbTo.Size = new System.Drawing.Size(20, 17);
            this.m_lbTo.TabIndex = 20;
            this.m_lbTo.Text = "至";
            // 
            // m_dtpStartTime
            // 
            this.m_dtpStartTime.Location = new System.Drawing.Point(239, 18);
            this.m_dtpStartTime.Name = "m_dtpStartTime";
            this.m_dtpStartTime.Size = new System.Drawing.Size(122, 21);
            this.m_dtpStartTime.TabIndex = 21;
            // 
            // m_dtpEndTime
            // 
            this.m_dtpEndTime.Location = new System.Drawing.Point(393, 18);
            this.m_dtpEndTime.Name = "m_dtpEndTime";
            this.m_dtpEndTime.Size = new System.Drawing.Size(122, 21);
            this.m_dtpEndTime.TabIndex = 22;
            // 
            // m_skinTextBox1
            // 
            this.m_skinTextBox1.BackColor = System.Drawing.Color.Transparent;
            this.m_skinTextBox1.Icon = null;
            this.m_skinTextBox1.IconIsButton = false;
            this.m_skinTextBox1.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.m_skinTextBox1.Location = new System.Drawing.Point(3, 10);
            this.m_skinTextBox1.Margin = new System.Windows.Forms.Padding(0);
            this.m_skinTextBox1.MinimumSize = new System.Drawing.Size(28, 28);
            this.m_skinTextBox1.MouseBack = null;
            this.m_skinTextBox1.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.m_skinTextBox1.Name = "m_skinTextBox1";
            this.m_skinTextBox1.NormlBack = null;
            this.m_skinTextBox1.Padding = new System.Windows.Forms.Padding(5);
            this.m_skinTextBox1.Size = new System.Drawing.Size(177, 32);
            // 
            // m_skinTextBox1.BaseText
            // 
            this.m_skinTextBox1.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_skinTextBox1.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_skinTextBox1.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.m_skinTextBox1.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.m_skinTextBox1.SkinTxt.Name = Resources3.StringTable.GetString(7378);
            this.m_skinTextBox1.SkinTxt.Size = new System.Drawing.Size(167, 18);
            this.m_skinTextBox1.SkinTxt.TabIndex = 0;
            this.m_skinTextBox1.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.m_skinTextBox1.SkinTxt.WaterText = Resources3.StringTable.GetString(148774);
            this.m_skinTextBox1.TabIndex = 18;
            // 
            // m_btNext
            // 
            this.m_btNext.BackColor = System.Drawing.Color.Transparent;
            this.m_btNext.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.m_btNext.DownBack = null;
            this.m_btNext.InheritColor = false;
            this.m_btNext.Location = new System.Drawing.Point(727, 19);
            this.m_btNext.MouseBack = null;
            this.m_btNext.Name = "m_btNext";
            this.m_btNext.NormlBack = null;
            this.m_btNext.Size = new System.Drawing.Size(75, 23);
            this.m_btNext.TabIndex = 16;
            this.m_btNext.Text = "下一页";
            this.m_btNext.UseVisualStyleBackColor = true;
            this.m_btNext.Click += new System.EventHandler(this.M_btNext_Click);
            // 
            // m_btBack
            // 
            this.m_btBack.BackColor = System.Drawing.Color.Transparent;
            this.m_btBack.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.m_btBack.DownBack = null;
            this.m_btBack.InheritColor = false;
            this.m_btBack.Location = new System.Drawing.Point(646, 19);
            this.m_btBack.MouseBack = null;
            this.m_btBack.Name = "m_btBack";
            this.m_btBack.NormlBack = null;
            this.m_btBack.Size = new System.Drawing.Size(75, 23);
            this.m_btBack.TabIndex = 17;
            this.m_btBack.Text = "上一页";
            this.m_btBack.UseVisualStyleBackColor = true;
            this.m_btBack.Click += new System.EventHandler(this.M_btBack_Click);
            // 
            // m_btSearch
            // 
            this.m_btSearch.BackColor = System.Drawing.Color.Transparent;
            this.m_btSearch.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.m_btSearch.DownBack = null;
            this.m_btSearch.InheritColor = false;
            this.m_btSearch.Location = new System.Drawing.Point(540, 19);
            this.m_btSearch.MouseBack = null;
            this.m_btSearch.Name = "m_btSearch";
            this.m_btSearch.NormlBack = null;
            this.m_btSearch.Size = new System.Drawing.Size(75, 23);
            this.m_btSearch.TabIndex = 15;
            this.m_btSearch.Text = "更新";
            this.m_btSearch.UseVisualStyleBackColor = true;
            this.m_btSearch.Click += new System.EventHandler(this.M_btSearch_Click);
            // 
            // m_dgvUserPowerInfo
            // 
            this.m_dgvUserPowerInfo.AllowUserToAddRows = false;
            this.m_dgvUserPowerInfo.AllowUserToDeleteRows = false;
            this.m_dgvUserPowerInfo.AllowUserToOrderColumns = true;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.m_dgvUserPowerInfo.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.m_dgvUserPowerInfo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dgvUserPowerInfo.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.m_dgvUserPowerInfo.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dgvUserPowerInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dgvUserPowerInfo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(246)))), ((int)(((byte)(239)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvUserPowerInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvUserPowerInfo.ColumnHeadersHeight = 26;
            this.m_dgvUserPowerInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvUserPowerInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colUserId,
            this.m_colUserNo,
            this.m_colRoomNick,
            this.m_colCurNick,
            this.m_colUpdateTime,
            this.m_colPower,
            this.m_colOperate,
            this.m_colRoomGroup});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(188)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dgvUserPowerInfo.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_dgvUserPowerInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvUserPowerInfo.EnableHeadersVisualStyles = false;
            this.m_dgvUserPowerInfo.GridColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.m_dgvUserPowerInfo.Location = new System.Drawing.Point(0, 53);
            this.m_dgvUserPowerInfo.Name = "m_dgvUserPowerInfo";
            this.m_dgvUserPowerInfo.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.m_dgvUserPowerInfo.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_dgvUserPowerInfo.RowTemplate.Height = 23;
            this.m_dgvUserPowerInfo.Size = new System.Drawing.Size(804, 490);
            this.m_dgvUserPowerInfo.TabIndex = 13;
            this.m_dgvUserPowerInfo.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvUserPowerInfo_CellClick);
            // 
            // m_colUserId
            // 
            this.m_colUserId.HeaderText = "UID";
            this.m_colUserId.Name = "m_colUserId";
            this.m_colUserId.ReadOnly = true;
            // 
            // m_colUserNo
            // 
            this.m_colUserNo.HeaderText = "姓名";
            this.m_colUserNo.Name = "m_colUserNo";
            this.m_colUserNo.ReadOnly = true;
            // 
            // m_colRoomNick
            // 
            this.m_colRoomNick.HeaderText = "上次登录时间";
            this.m_colRoomNick.Name = "m_colRoomNick";
            this.m_colRoomNick.ReadOnly = true;
            // 
            // m_colCurNick
            // 
            this.m_colCurNick.HeaderText = "英信号";
            this.m_colCurNick.Name = "m_colCurNick";
            // 
            // m_colUpdateTime
            // 
            this.m_colUpdateTime.HeaderText = "权限";
            this.m_colUpdateTime.Name = "m_colUpdateTime";
            // 
            // m_colPower
            // 
            this.m_colPower.HeaderText = "修改时间";
            this.m_colPower.Name = "m_colPower";
            // 
            // m_colOperate
            // 
            this.m_colOperate.HeaderText = "重置密码";
            this.m_colOperate.Name = "m_colOperate";
            // 
            // m_colRoomGroup
            // 
            this.m_colRoomGroup.HeaderText = "所属房间";
            this.m_colRoomGroup.Name = "m_colRoomGroup";
            // 
            // m_contextStrip
            // 
            this.m_contextStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_miCancelPower,
            this.m_miRemoveManager,
            this.m_miSetPower});
            this.m_contextStrip.Name = "m_contextMenuUser";
            this.m_contextStrip.Size = new System.Drawing.Size(171, 70);
            // 
            // m_miCancelPower
            // 
            this.m_miCancelPower.Name = "m_miCancelPower";
            this.m_miCancelPower.Size = new System.Drawing.Size(170, 22);
            this.m_miCancelPower.Text = "取消该管理员权限";
            this.m_miCancelPower.Click += new System.EventHandler(this.M_miCancelPower_Click);
            // 
            // m_miRemoveManager
            // 
            this.m_miRemoveManager.Name = "m_miRemoveManager";
            this.m_miRemoveManager.Size = new System.Drawing.Size(170, 22);
            this.m_miRemoveManager.Text = "移除该管理员";
            this.m_miRemoveManager.Click += new System.EventHandler(this.M_miRemoveManager_Click);
            // 
            // m_miSetPower
            // 
            this.m_miSetPower.Name = "m_miSetPower";
            this.m_miSetPower.Size = new System.Drawing.Size(170, 22);
            this.m_miSetPower.Text = "绑定房间";
            this.m_miSetPower.Click += new System.EventHandler(this.M_miSetPower_Click);
            // 
            // UserPowerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_dgvUserPowerInfo);
            this.Controls.Add(this.m_pnBack);
            this.Name = "UserPowerForm";
            this.Size = new System.Drawing.Size(804, 543);
            this.m_pnBack.ResumeLayout(false);
            this.m_pnBack.PerformLayout();
            this.m_skinTextBox1.ResumeLayout(false);
            this.m_skinTextBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvUserPowerInfo)).EndInit();
            this.m_contextStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
