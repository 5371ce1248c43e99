using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ESBasic;
using ESPlus.Serialization;
using VeldeLia;
using RoomCommands;





namespace HelperLibrary
{
    /// <summary>
    /// Pages through the flagged buyer list from the server and lets managers remove or filter a
    /// buyer.
    /// </summary>
    internal class UserAlarmListControl : UserControl
    {
        #region 构造函数

      
        /// <summary>
        /// 构造
        /// </summary>
        public UserAlarmListControl()
        {
            this.InitializeComponent();
            this.dataGridView1.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // Registered once at construction for the life of the control.
            this.GetCommandHandler().AddPacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(this.OnUserAlarmListResp));
            
        }
        #endregion

        int currentPageIndex=1;
        private UserAlarmList selectedAlarm;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripMenuItem mnuRemove;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuFilter;
        private System.Windows.Forms.DataGridView dataGridView1;
        private CCWin.SkinControl.SkinTextBox txtUserId;
        private CCWin.SkinControl.SkinButton btnNextPage;
        private CCWin.SkinControl.SkinButton btnPrePage;
        private CCWin.SkinControl.SkinButton btnSearch;
        private CCWin.SkinControl.SkinPanel pnlTop;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUserId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNick;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTbAccount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZhongPing;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChaPing;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTuiKuan;
        private System.Windows.Forms.DataGridViewButtonColumn colDetail;

        #region 列表回来

        /// <summary>
        /// 回复
        /// </summary>
        private void OnUserAlarmListResp(string name, int msgType, byte[] msgBytes)
        {
            // The handler gets every message from the command handler, so anything other than the
            // list reply is ignored here.
            if (msgType != 210)
            {
                return;
            }
            UserAlarmListPage buyerList = CompactPropertySerializer.Default.Deserialize<UserAlarmListPage>(msgBytes, 0);
            this.ShowUserAlarmList(buyerList);
        }

        /// <summary>
        /// 返回
        /// </summary>
        /// <param name="page"></param>
        public void ShowUserAlarmList(UserAlarmListPage page)
        {
            try
            {
                // The next page exists only while the rows shown so far fall short of the total.
                // For example, PageIndex 3 with PageSize 20 covers 60 rows, so a TotalCount of 60
                // disables the button and 61 enables it.
                if ((page.PageIndex * page.PageSize) >= page.TotalCount)
                {
                    this.btnNextPage.Enabled = false;
                }
                else
                {
                    this.btnNextPage.Enabled = true;
                }
                if(page.PageIndex <= 1)
                {
                    this.btnPrePage.Enabled = false;
                }
                else
                {
                    this.btnPrePage.Enabled = true;
                }
                
                // The page index comes from the reply, not from the request, so the Previous and
                // Next buttons always step from the page actually on screen.
                this.currentPageIndex = page.PageIndex;
                this.dataGridView1.Rows.Clear();
                foreach (UserAlarmList userAlarmList in page.UserAlarmLists)
                {
                    DataGridViewRow dataGridViewRow = new DataGridViewRow();
                    // The row keeps the item itself, so the click and menu handlers can recover it
                    // and match rows by reference.
                    dataGridViewRow.Tag = userAlarmList;
                    dataGridViewRow.CreateCells(this.dataGridView1);
                    dataGridViewRow.Cells[0].Value = userAlarmList.UserID;
                    dataGridViewRow.Cells[1].Value = userAlarmList.Nick;
                    dataGridViewRow.Cells[2].Value = userAlarmList.TBAccount;
                    dataGridViewRow.Cells[3].Value = userAlarmList.ZhongPing.ToString();
                    dataGridViewRow.Cells[4].Value = userAlarmList.ChaPing.ToString();
                    dataGridViewRow.Cells[5].Value = userAlarmList.TuiKuan.ToString();
                    dataGridViewRow.Cells[6].Value = Resources3.StringTable.GetString(15128);
                    this.dataGridView1.Rows.Add(dataGridViewRow);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 公有
        /// <summary>
        /// 任务逻辑接口
        /// </summary>
        public RoomCommandHandler GetCommandHandler()
        {
            return RoomCommandHandler.GetInstance();
        }

        /// <summary>
        /// 当前登录用户
        /// </summary>
        public VeldeLia.TBUser GetCurrentUser()
        {
            return this.GetCommandHandler().GetCurrentUser();
        }
        #endregion

        #region 下一步、上一步click
        /// <summary>
        /// 查找
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A new search always starts again from the first page.
            this.currentPageIndex=1;
            this.SendRequest(1, this.txtUserId.SkinTxt.Text);
        }

        /// <summary>
        /// 上一步
        /// </summary>
        private void btnPrePage_Click(object sender, EventArgs e)
        {
            // Pages are 1-based, so this path only keeps the button disabled on the first page and
            // sends nothing.
            if (this.currentPageIndex <= 1)
            {
                this.currentPageIndex = 1;
                this.btnPrePage.Enabled = false;
                return;
            }
            this.SendRequest(this.currentPageIndex - 1, this.txtUserId.SkinTxt.Text);
        }

        /// <summary>
        /// 下一步
        /// </summary>
        private void btnNextPage_Click(object sender, EventArgs e)
        {
            // No upper bound is checked here. This depends on the button being disabled by the
            // last reply.
            this.SendRequest(this.currentPageIndex + 1, this.txtUserId.SkinTxt.Text);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        private void SendRequest(int pageIndex,string Context)
        {
            uint a = 0U;
            UserAlarmListPage buyerListPage = new UserAlarmListPage();
            buyerListPage.PageIndex = pageIndex;
            // Text that is not a number, including an empty box, leaves UserID at 0. Key always
            // carries the raw text, so the server gets both forms.
            uint.TryParse(Context, out a);
            buyerListPage.UserID = a;
            buyerListPage.Key = Context;
            // The request goes out as type 210, which is the only reply type OnUserAlarmListResp
            // accepts.
            this.GetCommandHandler().SendSerialized(typeof(UserAlarmListPage), buyerListPage, 210);
        }

        #endregion

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is a header click and is ignored.
            if (this.dataGridView1.Rows != null && this.dataGridView1.Rows.Count != 0 && e.RowIndex >= 0)
            {
                if (e.RowIndex < this.dataGridView1.Rows.Count)
                {
                    // e.ColumnIndex is the column's Index, not its display position, so a user
                    // reordering columns does not move the detail button away from 6.
                    if (e.ColumnIndex == 6)
                    {
                        UserAlarmList richEyeBuyerCount = this.dataGridView1.Rows[e.RowIndex].Tag as UserAlarmList;
                        if (richEyeBuyerCount == null)
                        {
                            MessageBox.Show(Resources3.StringTable.GetString(11088));
                            return;
                        }
                        // The menu handlers call IsManager on this result without a null check, so
                        // the menu only opens after this check has passed.
                        if (this.GetCommandHandler().GetUserPowerInfo() == null)
                        {
                            MessageBox.Show(Resources3.StringTable.GetString(11088));
                            return;
                        }
                        // This selection stays set after the menu closes, and mnuRemove_Click and
                        // mnuFilter_Click act on it.
                        this.selectedAlarm = richEyeBuyerCount;
                        // MousePosition is in screen coordinates. It is converted so that the menu
                        // opens at the cursor over the grid.
                        Point point = this.dataGridView1.PointToClient(MousePosition);
                        this.contextMenuStrip1.Show(this.dataGridView1, point);
                    }
                }
            }
        }

        private void mnuRemove_Click(object sender, EventArgs e)
        {
            if (this.selectedAlarm == null)
            {
                MessageBox.Show(Resources3.StringTable.GetString(11088));
                return;
            }
            if (!this.GetCommandHandler().GetUserPowerInfo().IsManager())
            {
                MessageBox.Show(Resources3.StringTable.GetString(40160));
                return;
            }
            // Only the user id is sent, as UTF-8, with type 212. Filtering sends the same payload
            // with type 211.
            byte[] bytes = Encoding.UTF8.GetBytes(this.selectedAlarm.UserID);
            this.GetCommandHandler().SendPacket(bytes, 212);
            // The row is dropped as soon as the packet is sent, without waiting for any reply.
            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                UserAlarmList buyerNode = this.dataGridView1.Rows[i].Tag as UserAlarmList;
                if ((buyerNode != null) && (buyerNode == this.selectedAlarm))
                {
                    this.dataGridView1.Rows.RemoveAt(i);
                    break;
                }
            }
            MessageBox.Show(Resources3.StringTable.GetString(128638));
        }

        private void mnuFilter_Click(object sender, EventArgs e)
        {
            if (this.selectedAlarm == null)
            {
                MessageBox.Show(Resources3.StringTable.GetString(11088));
                return;
            }
            if (!this.GetCommandHandler().GetUserPowerInfo().IsManager())
            {
                MessageBox.Show(Resources3.StringTable.GetString(40160));
                return;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(this.selectedAlarm.UserID);
            this.GetCommandHandler().SendPacket(bytes, 211);
            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                UserAlarmList buyerNode = this.dataGridView1.Rows[i].Tag as UserAlarmList;
                if ((buyerNode != null) && (buyerNode == this.selectedAlarm))
                {
                    this.dataGridView1.Rows.RemoveAt(i);
                    break;
                }
            }
            MessageBox.Show(Resources3.StringTable.GetString(128638));
            
        }           

        #region IDisposable 成员

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (components != null)))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3;
            this.components = new System.ComponentModel.Container();
            dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mnuRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.colUserId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNick = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTbAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZhongPing = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChaPing = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTuiKuan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDetail = new System.Windows.Forms.DataGridViewButtonColumn();
            this.txtUserId = new CCWin.SkinControl.SkinTextBox();
            this.btnNextPage = new CCWin.SkinControl.SkinButton();
            this.btnPrePage = new CCWin.SkinControl.SkinButton();
            this.btnSearch = new CCWin.SkinControl.SkinButton();
            this.pnlTop = new CCWin.SkinControl.SkinPanel();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.txtUserId.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuRemove
            // 
            this.mnuRemove.Name = Resources3.StringTable.GetString(128652);
            this.mnuRemove.Size = new System.Drawing.Size(134, 22);
            this.mnuRemove.Text = Resources3.StringTable.GetString(128678);
            this.mnuRemove.Click += new System.EventHandler(this.mnuRemove_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRemove,
            this.mnuFilter});
            this.contextMenuStrip1.Name = Resources3.StringTable.GetString(15304);
            this.contextMenuStrip1.Size = new System.Drawing.Size(135, 48);
            // 
            // mnuFilter
            // 
            this.mnuFilter.Name = Resources3.StringTable.GetString(128692);
            this.mnuFilter.Size = new System.Drawing.Size(134, 22);
            this.mnuFilter.Text = Resources3.StringTable.GetString(128714);
            this.mnuFilter.Click += new System.EventHandler(this.mnuFilter_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(246)))), ((int)(((byte)(239)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.ColumnHeadersHeight = 26;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colUserId,
            this.colNick,
            this.colTbAccount,
            this.colZhongPing,
            this.colChaPing,
            this.colTuiKuan,
            this.colDetail});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(188)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.GridColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.dataGridView1.Location = new System.Drawing.Point(0, 53);
            this.dataGridView1.Name = Resources3.StringTable.GetString(15208);
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(1007, 542);
            this.dataGridView1.TabIndex = 15;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // colUserId
            // 
            this.colUserId.HeaderText = Resources3.StringTable.GetString(128728);
            this.colUserId.Name = Resources3.StringTable.GetString(87316);
            this.colUserId.ReadOnly = true;
            // 
            // colNick
            // 
            this.colNick.HeaderText = Resources3.StringTable.GetString(128740);
            this.colNick.Name = Resources3.StringTable.GetString(15488);
            this.colNick.ReadOnly = true;
            // 
            // colTbAccount
            // 
            this.colTbAccount.HeaderText = Resources3.StringTable.GetString(128752);
            this.colTbAccount.Name = Resources3.StringTable.GetString(15440);
            this.colTbAccount.ReadOnly = true;
            // 
            // colZhongPing
            // 
            this.colZhongPing.HeaderText = Resources3.StringTable.GetString(128764);
            this.colZhongPing.Name = Resources3.StringTable.GetString(15470);
            this.colZhongPing.ReadOnly = true;
            // 
            // colChaPing
            // 
            this.colChaPing.HeaderText = Resources3.StringTable.GetString(128772);
            this.colChaPing.Name = Resources3.StringTable.GetString(128780);
            this.colChaPing.ReadOnly = true;
            // 
            // colTuiKuan
            // 
            this.colTuiKuan.HeaderText = Resources3.StringTable.GetString(128798);
            this.colTuiKuan.Name = Resources3.StringTable.GetString(128806);
            this.colTuiKuan.ReadOnly = true;
            // 
            // colDetail
            // 
            this.colDetail.HeaderText = Resources3.StringTable.GetString(15128);
            this.colDetail.Name = Resources3.StringTable.GetString(128824);
            this.colDetail.ReadOnly = true;
            // 
            // txtUserId
            // 
            this.txtUserId.BackColor = System.Drawing.Color.Transparent;
            this.txtUserId.Icon = null;
            this.txtUserId.IconIsButton = false;
            this.txtUserId.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txtUserId.Location = new System.Drawing.Point(3, 10);
            this.txtUserId.Margin = new System.Windows.Forms.Padding(0);
            this.txtUserId.MinimumSize = new System.Drawing.Size(28, 28);
            this.txtUserId.MouseBack = null;
            this.txtUserId.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txtUserId.Name = Resources3.StringTable.GetString(128842);
            this.txtUserId.NormlBack = null;
            this.txtUserId.Padding = new System.Windows.Forms.Padding(5);
            this.txtUserId.Size = new System.Drawing.Size(264, 32);
            this.txtUserId.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUserId.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUserId.SkinTxt.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9.75F);
            this.txtUserId.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.txtUserId.SkinTxt.Name = Resources3.StringTable.GetString(7378);
            this.txtUserId.SkinTxt.Size = new System.Drawing.Size(254, 18);
            this.txtUserId.SkinTxt.TabIndex = 0;
            this.txtUserId.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txtUserId.SkinTxt.WaterText = Resources3.StringTable.GetString(128864);
            this.txtUserId.TabIndex = 18;
            // 
            // btnNextPage
            // 
            this.btnNextPage.BackColor = System.Drawing.Color.Transparent;
            this.btnNextPage.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnNextPage.DownBack = null;
            this.btnNextPage.InheritColor = false;
            this.btnNextPage.Location = new System.Drawing.Point(511, 14);
            this.btnNextPage.MouseBack = null;
            this.btnNextPage.Name = Resources3.StringTable.GetString(87442);
            this.btnNextPage.NormlBack = null;
            this.btnNextPage.Size = new System.Drawing.Size(75, 23);
            this.btnNextPage.TabIndex = 16;
            this.btnNextPage.Text = Resources3.StringTable.GetString(13044);
            this.btnNextPage.UseVisualStyleBackColor = true;
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // btnPrePage
            // 
            this.btnPrePage.BackColor = System.Drawing.Color.Transparent;
            this.btnPrePage.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnPrePage.DownBack = null;
            this.btnPrePage.InheritColor = false;
            this.btnPrePage.Location = new System.Drawing.Point(430, 14);
            this.btnPrePage.MouseBack = null;
            this.btnPrePage.Name = Resources3.StringTable.GetString(87468);
            this.btnPrePage.NormlBack = null;
            this.btnPrePage.Size = new System.Drawing.Size(75, 23);
            this.btnPrePage.TabIndex = 17;
            this.btnPrePage.Text = Resources3.StringTable.GetString(13222);
            this.btnPrePage.UseVisualStyleBackColor = true;
            this.btnPrePage.Click += new System.EventHandler(this.btnPrePage_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSearch.DownBack = null;
            this.btnSearch.InheritColor = false;
            this.btnSearch.Location = new System.Drawing.Point(324, 14);
            this.btnSearch.MouseBack = null;
            this.btnSearch.Name = Resources3.StringTable.GetString(42732);
            this.btnSearch.NormlBack = null;
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 15;
            this.btnSearch.Text = Resources3.StringTable.GetString(26288);
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.Transparent;
            this.pnlTop.Controls.Add(this.txtUserId);
            this.pnlTop.Controls.Add(this.btnNextPage);
            this.pnlTop.Controls.Add(this.btnPrePage);
            this.pnlTop.Controls.Add(this.btnSearch);
            this.pnlTop.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.DownBack = null;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.MouseBack = null;
            this.pnlTop.Name = Resources3.StringTable.GetString(7272);
            this.pnlTop.NormlBack = null;
            this.pnlTop.Size = new System.Drawing.Size(1007, 53);
            this.pnlTop.TabIndex = 14;
            // 
            // UserAlarmListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.pnlTop);
            this.Name = Resources3.StringTable.GetString(128902);
            this.Size = new System.Drawing.Size(1007, 595);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.txtUserId.ResumeLayout(false);
            this.txtUserId.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
