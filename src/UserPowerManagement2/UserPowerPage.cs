using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ESPlus.Serialization;
using VeldeLia.TaskCtrls;
using VeldeLia;
using RoomCommands;
using App.UserPowers;

namespace UserPowerManagement2
{
    /// <summary>
    /// Workspace page that lists users' permissions one server page at a time and opens a context
    /// menu to edit, delete or grant them.
    /// </summary>
    class UserPowerPage : WorkSpace
    {
        /// <summary>
        /// Page number of the last reply shown, not of the last request, so clicking Next twice
        /// before a reply asks for the same page twice.
        /// </summary>
        int pageIndex;
        private UserPowerInfo selectedPowerInfo;

        public UserPowerPage()
        {
            InitializeComponent();
            this.GetClientSession().AddPacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(this.HandleInformation));
        }


        /// <summary>
        /// Dates are set before base.OnLoad so Load handlers see the default range: two years back
        /// to two months ahead. The designer keeps its own values.
        /// </summary>
        protected override void OnLoad(EventArgs a)
        {
            if (!this.DesignMode)
            {
                //Start & End time set
                this.dtpStart.Value = DateTime.Now.AddYears(-2);
                this.dtpEnd.Value = DateTime.Now.AddMonths(2);
            }
            //Invoke base onload . 
            base.OnLoad(a);
        }

        private void HandleInformation(string sourceUserID, int informationType, byte[] info)
        {
            // Only 0xcb replies for the RecvTaskMgr search redraw this grid. The same message type
            // is used when sending in QueryUserPowers.
            if (informationType != 0xcb)
                return;

            UserPowerInfoPage uup = CompactPropertySerializer.Default.Deserialize<UserPowerInfoPage>(info, 0);

            if (uup == null)
                return;
            if (uup.UPISeachType != UPISeachType.RecvTaskMgr)
                return;

            //重新刷新本界面
            this.ShowUserPowerPage(uup);
        }


        public void ShowUserPowerPage(UserPowerInfoPage p)
        {
            try
            {
                //设置按钮状态
                if (p.PageIndex * p.PageSize >= p.TotalCount)
                    this.btnNext.Enabled = false;
                else
                    this.btnNext.Enabled = true;
                if (p.PageIndex <= 1)
                    this.btnPre.Enabled = false;
                else
                    this.btnPre.Enabled = true;
                //设置表格信息
                this.pageIndex = p.PageIndex;

                //绘制grid.
                this.dataPrivs.Rows.Clear();

                // Cell indexes follow the column order in InitializeComponent. Index 6 is the
                // button column and 7 the group name.
                foreach (UserPowerInfo r in p.UserPowerInfos)
                {
                    System.Windows.Forms.DataGridViewRow row = new DataGridViewRow();
                    row.CreateCells(dataPrivs);

                    row.Cells[0].Value = r.UserID;
                    row.Cells[1].Value = r.UserNoInRoom;
                    row.Cells[2].Value = r.RoomNick;
                    row.Cells[3].Value = r.CurNick;
                    row.Cells[4].Value = r.UpdateTime.ToString("yyyy-MM-dd HH:mm:ss");
                    row.Cells[5].Value = r.GetPowerString();
                    row.Cells[6].Value = "设置";

                    // Any failure reading room groups is swallowed, and the row shows "未设置".
                    bool bFound = false;
                    try
                    {
                        foreach (RoomGroup rg in this.GetClientSession().RoomGroups)
                        {
                            if (rg.AutoID == r.GroupID)
                            {
                                row.Cells[7].Value = rg.Name;
                                bFound = true;
                                break;
                            }
                        }
                    }
                    catch
                    {
                    }
                    if (!bFound)
                    {
                        row.Cells[7].Value = "未设置";
                    }
                    // Deletion finds the row by comparing this reference.
                    row.Tag = r;


                    this.dataPrivs.Rows.Add(row);

                }
            }
            catch (Exception)
            {
            }
        }

        public RoomCommandHandler GetClientSession()
        {
            return RoomCommandHandler.GetInstance();
        }
        public VeldeLia.TBUser GetCurrentUser()
        {
            return this.GetClientSession().GetCurrentUser();
        }


        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A new search always restarts at page 1.
            pageIndex = 1;
            this.QueryUserPowers(1, this.dtpStart.Value, this.dtpEnd.Value, this.txtKeyWord.SkinTxt.Text);
            return;
        }
        private void btnPre_Click(object sender, EventArgs e)
        {
            if (pageIndex <= 1)
            {
                pageIndex = 1;
                this.btnPre.Enabled = false;
                return;
            }
            this.QueryUserPowers(pageIndex - 1, this.dtpStart.Value, this.dtpEnd.Value, this.txtKeyWord.SkinTxt.Text);
            return;
        }
        private void btnNext_Click(object sender, EventArgs e)
        {
            // There is no upper bound here. Only btnNext being disabled stops paging past the end.
            this.QueryUserPowers(pageIndex + 1, this.dtpStart.Value, this.dtpEnd.Value, this.txtKeyWord.SkinTxt.Text);
            return;
        }

        private void QueryUserPowers(int page, DateTime begin, DateTime end, string key)
        {
            uint result = 0;
            UserPowerInfoPage uup = new UserPowerInfoPage();

            uup.PageIndex = page;
            uup.StartTime = begin;
            uup.EndTime = end;
            // A numeric keyword is also sent as a user ID, so "1024" gives UserID 1024. Any other
            // text gives 0, and the text is still sent as Key.
            uup.UserID = ((uint.TryParse(key, out result)) ? result : 0);
            uup.Key = key;
            uup.UPISeachType = UPISeachType.RecvTaskMgr;
            this.GetClientSession().SendSerialized(Type.GetTypeFromHandle(Reflection3.TypeHandleResolver.ResolveHandle(33555386)), uup, 0xcb);
        }
        /// <summary>
        /// Wired to CellClick, so it fires for every cell. Only column 6, the "设置" button, opens
        /// the menu.
        /// </summary>
        private void dataPrivs_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dataPrivs.Rows == null)
                return;
            if (this.dataPrivs.Rows.Count == 0)
                return;
            if (e.RowIndex < 0)
                return;
            if (e.RowIndex >= this.dataPrivs.Rows.Count)
                return;
            if (e.ColumnIndex != 6)
                return;

            UserPowerInfo p = this.dataPrivs.Rows[e.RowIndex].Tag as UserPowerInfo;

            // The menu needs both a row record and the current user's power info.
            if (p == null || this.GetClientSession().GetUserPowerInfo() == null)
            {
                MessageBox.Show("请选择一列进行添加");
                return;
            }
            // Kept after the menu closes; the menu handlers act on it.
            this.selectedPowerInfo = p;

            // Control.MousePosition is in screen coordinates and is converted to grid coordinates.
            this.cmsPowers.Show(this.dataPrivs, this.dataPrivs.PointToClient(Control.MousePosition));
        }

        private void tsmiAddNewPriv_Click(object sender, EventArgs e)
        { 
            if (selectedPowerInfo == null)
            {
                MessageBox.Show("请选择一列进行添加");
                return;
            } 
            using (UserPowerForm o = new UserPowerForm())
            {
                o.SetUserInfo(this.selectedPowerInfo);
                // The form opens with no powers passed as enabled.
                o.ApplyEnabledStates(VeldeLia.UserPower.None);
                o.SetIsLocked(false);
                o.ShowDialog();
            }
        }

        private void cmiDelOnePriv_Click(object sender, EventArgs e)
        {
            if (this.selectedPowerInfo == null)
            {
                MessageBox.Show("请选择一列进行添加");
                return;
            }
            // Only managers may delete.
            if (!this.GetClientSession().GetUserPowerInfo().IsManager())
            {
                MessageBox.Show(Resources3.StringTable.GetString(40160));
                return;
            }
            // The row is removed locally right after sending, without waiting for a server reply.
            this.GetClientSession().SendPacket(System.Text.Encoding.UTF8.GetBytes(this.selectedPowerInfo.UserID), 0xd7);

            int i = 0;
            for (i = 0; i < this.dataPrivs.Rows.Count; i ++)
            {
                if (this.dataPrivs.Rows[i].Tag != this.selectedPowerInfo)
                    continue;
                // Only the first match is removed. Breaking out also avoids indexing a list that
                // just shifted.
                this.dataPrivs.Rows.RemoveAt(i);
                break;
            }
            MessageBox.Show(Resources3.StringTable.GetString(128638));
        }

        private void tsmiAdVerifyPowerItem_Click(object sender, EventArgs e)
        {
            // Builds the set the current manager may grant. Each held manager power adds its own
            // powers, and holding several combines them by OR.
            VeldeLia.UserPower up = VeldeLia.UserPower.None;

            if (this.GetClientSession().GetUserPowerInfo() == null)
            {
                MessageBox.Show("未取得权限信息，请刷新页面");
                return;
            }

            if (this.GetClientSession().GetUserPowerInfo().Containt(VeldeLia.UserPower.ManagerMgr))
            {
                up |= VeldeLia.UserPower.Recharge;
                up |= VeldeLia.UserPower.Verify;
                up |= VeldeLia.UserPower.ManagerRecvTask;
                up |= VeldeLia.UserPower.ManagerSendTask;
                up |= VeldeLia.UserPower.ManagerMgr;
            }

            if (this.GetClientSession().GetUserPowerInfo().Containt(VeldeLia.UserPower.ManagerRecvTask))
            {
                up |= VeldeLia.UserPower.RecvTask;
                up |= VeldeLia.UserPower.RecvAdvanceTask;
            }

            if (this.GetClientSession().GetUserPowerInfo().Containt(VeldeLia.UserPower.ManagerSendTask))
            {
                up |= VeldeLia.UserPower.SendTask;
                up |= VeldeLia.UserPower.NotSendAdvanceTask;
            }

            using (UserPowerForm o = new UserPowerForm())
            {
                o.SetUserInfo(this.selectedPowerInfo);
                o.ApplyEnabledStates(up);
                o.SetIsLocked(false);
                o.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.cmsPowers = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAddNewPriv = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiDelOnePriv = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAdVerifyPowerItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataPrivs = new System.Windows.Forms.DataGridView();
            this.UserID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserInRoom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurNick = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Powers = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.GroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer1 = new CCWin.SkinControl.SkinPanel();
            this.skinLabel1 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel2 = new CCWin.SkinControl.SkinLabel();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.txtKeyWord = new CCWin.SkinControl.SkinTextBox();
            this.btnNext = new CCWin.SkinControl.SkinButton();
            this.btnPre = new CCWin.SkinControl.SkinButton();
            this.btnSearch = new CCWin.SkinControl.SkinButton();
            this.cmsPowers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataPrivs)).BeginInit();
            this.splitContainer1.SuspendLayout();
            this.txtKeyWord.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmsPowers
            // 
            this.cmsPowers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddNewPriv,
            this.cmiDelOnePriv,
            this.tsmiAdVerifyPowerItem});
            this.cmsPowers.Name = "cmsPowers";
            this.cmsPowers.Size = new System.Drawing.Size(173, 70);
            // 
            // tsmiAddNewPriv
            // 
            this.tsmiAddNewPriv.Name = "tsmiAddNewPriv";
            this.tsmiAddNewPriv.Size = new System.Drawing.Size(172, 22);
            this.tsmiAddNewPriv.Text = "添加用户权限";
            this.tsmiAddNewPriv.Click += new System.EventHandler(this.tsmiAddNewPriv_Click);
            // 
            // cmiDelOnePriv
            // 
            this.cmiDelOnePriv.Name = "cmiDelOnePriv";
            this.cmiDelOnePriv.Size = new System.Drawing.Size(172, 22);
            this.cmiDelOnePriv.Text = "删除一条记录";
            this.cmiDelOnePriv.Click += new System.EventHandler(this.cmiDelOnePriv_Click);
            // 
            // tsmiAdVerifyPowerItem
            // 
            this.tsmiAdVerifyPowerItem.Name = "tsmiAdVerifyPowerItem";
            this.tsmiAdVerifyPowerItem.Size = new System.Drawing.Size(172, 22);
            this.tsmiAdVerifyPowerItem.Text = "验证省略权限";
            this.tsmiAdVerifyPowerItem.Click += new System.EventHandler(this.tsmiAdVerifyPowerItem_Click);
            // 
            // dataPrivs
            // 
            this.dataPrivs.AllowUserToAddRows = false;
            this.dataPrivs.AllowUserToDeleteRows = false;
            this.dataPrivs.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.dataPrivs.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataPrivs.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataPrivs.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataPrivs.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataPrivs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataPrivs.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(246)))), ((int)(((byte)(239)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataPrivs.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataPrivs.ColumnHeadersHeight = 26;
            this.dataPrivs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataPrivs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.UserID,
            this.UserInRoom,
            this.dataGridViewTextBoxColumn1,
            this.CurNick,
            this.LastTime,
            this.Powers,
            this.dataGridViewButtonColumn,
            this.GroupName});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(188)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataPrivs.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataPrivs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataPrivs.EnableHeadersVisualStyles = false;
            this.dataPrivs.GridColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.dataPrivs.Location = new System.Drawing.Point(0, 53);
            this.dataPrivs.Name = "dataPrivs";
            this.dataPrivs.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataPrivs.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataPrivs.RowTemplate.Height = 23;
            this.dataPrivs.Size = new System.Drawing.Size(796, 511);
            this.dataPrivs.TabIndex = 15;
            this.dataPrivs.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataPrivs_CellContentClick);
            // 
            // UserID
            // 
            this.UserID.HeaderText = "用户ID";
            this.UserID.Name = "UserID";
            this.UserID.ReadOnly = true;
            // 
            // UserInRoom
            // 
            this.UserInRoom.HeaderText = "UserInRoom";
            this.UserInRoom.Name = "UserInRoom";
            this.UserInRoom.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "RoomNick";
            this.dataGridViewTextBoxColumn1.Name = "RoomNick";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // CurNick
            // 
            this.CurNick.HeaderText = "CurNick";
            this.CurNick.Name = "CurNick";
            // 
            // LastTime
            // 
            this.LastTime.HeaderText = "更新时间";
            this.LastTime.Name = "LastTime";
            // 
            // Powers
            // 
            this.Powers.HeaderText = "权限";
            this.Powers.Name = "Powers";
            // 
            // dataGridViewButtonColumn
            // 
            this.dataGridViewButtonColumn.HeaderText = "设置";
            this.dataGridViewButtonColumn.Name = "dataGridViewButtonColumn";
            // 
            // GroupName
            // 
            this.GroupName.HeaderText = Resources3.StringTable.GetString(148814);
            this.GroupName.Name = Resources3.StringTable.GetString(128806);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Controls.Add(this.skinLabel1);
            this.splitContainer1.Controls.Add(this.skinLabel2);
            this.splitContainer1.Controls.Add(this.dtpStart);
            this.splitContainer1.Controls.Add(this.dtpEnd);
            this.splitContainer1.Controls.Add(this.txtKeyWord);
            this.splitContainer1.Controls.Add(this.btnNext);
            this.splitContainer1.Controls.Add(this.btnPre);
            this.splitContainer1.Controls.Add(this.btnSearch);
            this.splitContainer1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitContainer1.DownBack = null;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.MouseBack = null;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.NormlBack = null;
            this.splitContainer1.Size = new System.Drawing.Size(796, 53);
            this.splitContainer1.TabIndex = 14;
            // 
            // skinLabel1
            // 
            this.skinLabel1.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel1.AutoSize = true;
            this.skinLabel1.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel1.BorderColor = System.Drawing.Color.White;
            this.skinLabel1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel1.Location = new System.Drawing.Point(189, 18);
            this.skinLabel1.Name = "skinLabel1";
            this.skinLabel1.Size = new System.Drawing.Size(41, 12);
            this.skinLabel1.TabIndex = 19;
            this.skinLabel1.Text = "关键词:";
            // 
            // skinLabel2
            // 
            this.skinLabel2.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel2.AutoSize = true;
            this.skinLabel2.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel2.BorderColor = System.Drawing.Color.White;
            this.skinLabel2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel2.Location = new System.Drawing.Point(367, 18);
            this.skinLabel2.Name = Resources3.StringTable.GetString(1060);
            this.skinLabel2.Size = new System.Drawing.Size(17, 12);
            this.skinLabel2.TabIndex = 20;
            this.skinLabel2.Text = Resources3.StringTable.GetString(26218);
            // 
            // dtpStart
            // 
            this.dtpStart.Location = new System.Drawing.Point(239, 18);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(122, 21);
            this.dtpStart.TabIndex = 21;
            // 
            // dtpEnd
            // 
            this.dtpEnd.Location = new System.Drawing.Point(393, 18);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(122, 21);
            this.dtpEnd.TabIndex = 22;
            // 
            // txtKeyWord
            // 
            this.txtKeyWord.BackColor = System.Drawing.Color.Transparent;
            this.txtKeyWord.Icon = null;
            this.txtKeyWord.IconIsButton = false;
            this.txtKeyWord.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txtKeyWord.Location = new System.Drawing.Point(3, 10);
            this.txtKeyWord.Margin = new System.Windows.Forms.Padding(0);
            this.txtKeyWord.MinimumSize = new System.Drawing.Size(28, 28);
            this.txtKeyWord.MouseBack = null;
            this.txtKeyWord.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txtKeyWord.Name = "txtKeyWord";
            this.txtKeyWord.NormlBack = null;
            this.txtKeyWord.Padding = new System.Windows.Forms.Padding(5);
            this.txtKeyWord.Size = new System.Drawing.Size(177, 32);
            // 
            // txtKeyWord.SkinTxt
            // 
            this.txtKeyWord.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKeyWord.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtKeyWord.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txtKeyWord.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.txtKeyWord.SkinTxt.Name = Resources3.StringTable.GetString(7378);
            this.txtKeyWord.SkinTxt.Size = new System.Drawing.Size(167, 15);
            this.txtKeyWord.SkinTxt.TabIndex = 0;
            this.txtKeyWord.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txtKeyWord.SkinTxt.WaterText = Resources3.StringTable.GetString(148774);
            this.txtKeyWord.TabIndex = 18;
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnNext.DownBack = null;
            this.btnNext.InheritColor = false;
            this.btnNext.Location = new System.Drawing.Point(727, 19);
            this.btnNext.MouseBack = null;
            this.btnNext.Name = "btnNext";
            this.btnNext.NormlBack = null;
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 16;
            this.btnNext.Text = "下一页";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPre
            // 
            this.btnPre.BackColor = System.Drawing.Color.Transparent;
            this.btnPre.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnPre.DownBack = null;
            this.btnPre.InheritColor = false;
            this.btnPre.Location = new System.Drawing.Point(646, 19);
            this.btnPre.MouseBack = null;
            this.btnPre.Name = "btnPre";
            this.btnPre.NormlBack = null;
            this.btnPre.Size = new System.Drawing.Size(75, 23);
            this.btnPre.TabIndex = 17;
            this.btnPre.Text = "上一页";
            this.btnPre.UseVisualStyleBackColor = true;
            this.btnPre.Click += new System.EventHandler(this.btnPre_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSearch.DownBack = null;
            this.btnSearch.InheritColor = false;
            this.btnSearch.Location = new System.Drawing.Point(540, 19);
            this.btnSearch.MouseBack = null;
            this.btnSearch.Name = Resources3.StringTable.GetString(42732);
            this.btnSearch.NormlBack = null;
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 15;
            this.btnSearch.Text = Resources3.StringTable.GetString(26288);
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // UserPowerPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataPrivs);
            this.Controls.Add(this.splitContainer1);
            this.Name = "UserPowerPage";
            this.Size = new System.Drawing.Size(796, 564);
            this.cmsPowers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataPrivs)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer1.PerformLayout();
            this.txtKeyWord.ResumeLayout(false);
            this.txtKeyWord.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.DataGridView dataPrivs;

        private CCWin.SkinControl.SkinLabel skinLabel1;
        private CCWin.SkinControl.SkinLabel skinLabel2;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private CCWin.SkinControl.SkinButton btnSearch;
        private CCWin.SkinControl.SkinButton btnNext;
        private CCWin.SkinControl.SkinButton btnPre;
        private CCWin.SkinControl.SkinTextBox txtKeyWord;
        private System.Windows.Forms.ContextMenuStrip cmsPowers;
        private System.Windows.Forms.ToolStripMenuItem cmiDelOnePriv;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddNewPriv;
        private System.Windows.Forms.ToolStripMenuItem tsmiAdVerifyPowerItem;

        private CCWin.SkinControl.SkinPanel splitContainer1;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserID;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserInRoom;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CurNick;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Powers;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupName;
    }
}
