using VeldeLia;
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ESBasic;
using ESPlus.Serialization;
using RoomCommands;
using Resources3;

namespace UserWhiteListView
{
    /// <summary>
    /// Shows one page of the whitelist at a time. Searching and paging each send a request, and the
    /// grid is rebuilt when the reply arrives.
    /// </summary>
    internal class UserWhiteListControl : UserControl
    {
        private int currentPage = 1;

        private UserWhiteList selectedWhiteList;

        private System.ComponentModel.IContainer components;

        private DataGridView dataGridView1;

        private DataGridViewTextBoxColumn UserIDCol;

        private DataGridViewTextBoxColumn NickCol;

        private DataGridViewTextBoxColumn OpUserIDCol;

        private DataGridViewButtonColumn DelCol;

        private ToolStripMenuItem removeMenuItem;

        private ContextMenuStrip contextMenuStrip1;

        private CCWin.SkinControl.SkinTextBox txbID;

        private CCWin.SkinControl.SkinButton btnNext;

        private CCWin.SkinControl.SkinButton btnLast;

        private CCWin.SkinControl.SkinButton btnGet;

        private CCWin.SkinControl.SkinPanel panel1;

        #region WinForm

        public UserWhiteListControl()
        {
            #region Init

            InitializeComponent();

            dataGridView1.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            this.Connection.AddPacketReceivedListener(new CbGeneric<string, int, byte[]>(this.Notification_Delegate));
            #endregion
        }

        private void Notification_Delegate(string actionCode, int actionID, byte[] value)
        {
            switch (actionID)
            {
                case 217:
                    UserWhiteListPage page = CompactPropertySerializer.Default.Deserialize<UserWhiteListPage>(value, 0);

                    FillRows(page);

                    break;
                default:

                    break;
            }
        }

        public void FillRows(UserWhiteListPage page)
        {
            try
            {
                #region 设置按钮状态

                // A page is the last when it reaches the total count. With PageSize 20 and
                // TotalCount 45, page 2 gives 40 < 45 and keeps Next on, while page 3 gives 60 >=
                // 45 and turns it off.
                if (page.PageIndex * page.PageSize >= page.TotalCount) //最后一页
                {
                    this.btnNext.Enabled = false;
                }
                else
                {
                    this.btnNext.Enabled = true;
                }

                if (page.PageIndex > 1)
                {
                    this.btnLast.Enabled = true;
                }
                else
                {
                    this.btnLast.Enabled = false;
                }

                #endregion

                // The page number is taken from the server's reply rather than the request, so
                // later Next/Previous clicks step from the page actually shown.
                this.currentPage = page.PageIndex;

                // Each reply replaces the grid rather than adding to it.
                this.dataGridView1.Rows.Clear();

                foreach (UserWhiteList userWhiteList in page.UserWhiteLists)
                {
                    DataGridViewRow row = new DataGridViewRow();

                    row.CreateCells(this.dataGridView1);

                    row.Cells[0].Value = userWhiteList.UserID;

                    row.Cells[1].Value = userWhiteList.Nick;

                    row.Cells[2].Value = userWhiteList.OpUserID;

                    row.Cells[3].Value = "移出白名单";

                    // CellClick and the remove handler read the entry back from Tag, and removal
                    // finds the row by comparing this same reference.
                    row.Tag = userWhiteList;

                    this.dataGridView1.Rows.Add(row);
                }
            }
            catch (Exception)
            {

            }
        }

        public RoomCommandHandler Connection
        {
            get
            {
                return RoomCommandHandler.GetInstance();
            }
        }

        public TBUser CurrentUser
        {
            get
            {
                return this.Connection.GetCurrentUser();
            }
        }

        private void btnGet_Click(object sender, EventArgs e)
        {
            this.currentPage = 1;

            SetCurrentPage(1, this.txbID.SkinTxt.Text);
        }

        private void bntLast_Click(object sender, EventArgs e)
        {
            // Never asks for a page below 1.
            if (this.currentPage > 1)
            {
                SetCurrentPage(currentPage - 1, this.txbID.SkinTxt.Text);
            }
            else
            {
                this.currentPage = 1;

                this.btnLast.Enabled = false;
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            SetCurrentPage(currentPage + 1, this.txbID.SkinTxt.Text);
        }

        private void SetCurrentPage(int thep, string key)
        {
            uint id = 0;

            // Text that is not a number leaves id at 0, but the raw text still goes out in Key.
            uint.TryParse(key, out id);
            UserWhiteListPage page = new UserWhiteListPage();

            page.PageIndex = thep;

            page.UserID = id;

            page.Key = key;

            // This is the same action ID that Notification_Delegate waits for before filling the
            // grid.
            this.Connection.SendSerialized(typeof(UserWhiteListPage), page, 217);
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dataGridView1.Rows == null || this.dataGridView1.Rows.Count == 0)
            {
                return;
            }

            if (e.RowIndex < 0 || e.RowIndex >= this.dataGridView1.Rows.Count)
            {
                return;
            }

            // Only the remove column, index 3 and filled in FillRows, opens the menu.
            if (e.ColumnIndex != 3)
            {
                return;
            }

            UserWhiteList user = this.dataGridView1.Rows[e.RowIndex].Tag as UserWhiteList;

            if (user == null || this.Connection.GetUserPowerInfo() == null)
            {
                MessageBox.Show("请先登录");
                return;
            }

            this.selectedWhiteList = user;

            Point p = System.Windows.Forms.Control.MousePosition;

            this.contextMenuStrip1.Show(dataGridView1, this.dataGridView1.PointToClient(p));
        }

        private void removeMenuItem_Click(object sender, EventArgs e)
        {
            if (this.selectedWhiteList == null)
            {
                MessageBox.Show("请先登录");
                return;
            }

            // Anyone logged in can open the menu, but only managers get past this check.
            if (!this.Connection.GetUserPowerInfo().IsManager())
            {
                MessageBox.Show(StringTable.GetString(40160));
                return;
            }

            this.Connection.SendPacket(Encoding.UTF8.GetBytes(this.selectedWhiteList.UserID), 211);

            // The row is removed locally right after sending, without waiting for any answer from
            // the server.
            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                if (this.dataGridView1.Rows[i].Tag == this.selectedWhiteList)
                {
                    this.dataGridView1.Rows.RemoveAt(i);
                    break;
                }
            }

            MessageBox.Show(StringTable.GetString(128638));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            DataGridViewCellStyle alternatingRowsCellStyle = new DataGridViewCellStyle();

            DataGridViewCellStyle columnHeadersDefaultCellStyle = new DataGridViewCellStyle();

            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();

            this.dataGridView1 = new DataGridView();

            this.UserIDCol = new DataGridViewTextBoxColumn();

            this.NickCol = new DataGridViewTextBoxColumn();

            this.OpUserIDCol = new DataGridViewTextBoxColumn();

            this.DelCol = new DataGridViewButtonColumn();

            this.removeMenuItem = new ToolStripMenuItem();

            this.contextMenuStrip1 = new ContextMenuStrip(this.components);

            this.txbID = new CCWin.SkinControl.SkinTextBox();

            this.btnNext = new CCWin.SkinControl.SkinButton();

            this.btnLast = new CCWin.SkinControl.SkinButton();

            this.btnGet = new CCWin.SkinControl.SkinButton();

            this.panel1 = new CCWin.SkinControl.SkinPanel();

            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();

            this.contextMenuStrip1.SuspendLayout();

            this.txbID.SuspendLayout();

            this.panel1.SuspendLayout();

            this.SuspendLayout();
            //
            // dataGridView1
            //
            dataGridView1.AllowUserToAddRows = false;

            dataGridView1.AllowUserToDeleteRows = false;

            dataGridView1.AllowUserToOrderColumns = true;

            alternatingRowsCellStyle.BackColor = Color.FromArgb(231, 246, 253);

            dataGridView1.AlternatingRowsDefaultCellStyle = alternatingRowsCellStyle;

            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            dataGridView1.BackgroundColor = System.Drawing.SystemColors.Window;

            dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;

            dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;

            columnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            columnHeadersDefaultCellStyle.BackColor = Color.FromArgb(247, 246, 239);

            columnHeadersDefaultCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));

            columnHeadersDefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;

            columnHeadersDefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;

            columnHeadersDefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;

            columnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;

            dataGridView1.ColumnHeadersDefaultCellStyle = columnHeadersDefaultCellStyle;

            dataGridView1.ColumnHeadersHeight = 26;

            dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.UserIDCol,this.NickCol,this.OpUserIDCol,this.DelCol});

            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;

            dataGridViewCellStyle2.BackColor = Color.White;

            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));

            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;

            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(59, 188, 240);

            dataGridViewCellStyle2.SelectionForeColor = Color.White;

            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;

            dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;

            dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;

            dataGridView1.EnableHeadersVisualStyles = false;

            dataGridView1.GridColor = System.Drawing.SystemColors.GradientActiveCaption;

            dataGridView1.Location = new System.Drawing.Point(0, 53);

            dataGridView1.Name = "dataGridView1";

            dataGridView1.ReadOnly = true;

            dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;

            dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;

            dataGridView1.RowTemplate.Height = 23;

            dataGridView1.Size = new System.Drawing.Size(880, 498);

            dataGridView1.TabIndex = 19;

            dataGridView1.CellClick += new DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            //
            // UserIDCol
            //
            this.UserIDCol.HeaderText = "ID";

            this.UserIDCol.Name = "UserIDCol";

            this.UserIDCol.ReadOnly = true;
            //
            // NickCol
            //
            this.NickCol.HeaderText = "昵称";

            this.NickCol.Name = "NickCol";

            this.NickCol.ReadOnly = true;
            //
            // OpUserIDCol
            //
            this.OpUserIDCol.HeaderText = "审核人";

            this.OpUserIDCol.Name = "OpUserIDCol";

            this.OpUserIDCol.ReadOnly = true;
            //
            // DelCol
            //
            this.DelCol.HeaderText = "移出白名单";

            this.DelCol.Name = "DelCol";

            this.DelCol.ReadOnly = true;
            //
            // removeMenuItem
            //
            this.removeMenuItem.Name = StringTable.GetString(128652);

            this.removeMenuItem.Size = new System.Drawing.Size(134, 22);

            this.removeMenuItem.Text = StringTable.GetString(128714);

            this.removeMenuItem.Click += new System.EventHandler(this.removeMenuItem_Click);
            //
            // contextMenuStrip1
            //
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.removeMenuItem });

            this.contextMenuStrip1.Name = StringTable.GetString(15304);

            this.contextMenuStrip1.Size = new System.Drawing.Size(135, 26);
            //
            // txbID
            //
            this.txbID.BackColor = System.Drawing.Color.Transparent;

            this.txbID.Icon = null;

            this.txbID.IconIsButton = false;

            this.txbID.IconMouseState = CCWin.SkinClass.ControlState.Normal;

            this.txbID.Location = new System.Drawing.Point(3, 10);

            this.txbID.Margin = new System.Windows.Forms.Padding(0);

            this.txbID.MinimumSize = new System.Drawing.Size(28, 28);

            this.txbID.MouseBack = null;

            this.txbID.MouseState = CCWin.SkinClass.ControlState.Normal;

            this.txbID.Name = "txbID";

            this.txbID.NormlBack = null;

            this.txbID.Padding = new System.Windows.Forms.Padding(5);

            this.txbID.Size = new System.Drawing.Size(264, 32);

            this.txbID.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;

            this.txbID.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;

            this.txbID.SkinTxt.Font = new System.Drawing.Font("宋体", 9.75F);

            this.txbID.SkinTxt.Location = new System.Drawing.Point(5, 5);

            this.txbID.SkinTxt.Name = StringTable.GetString(7378);

            this.txbID.SkinTxt.Size = new System.Drawing.Size(254, 18);

            this.txbID.SkinTxt.TabIndex = 0;

            this.txbID.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);

            this.txbID.SkinTxt.WaterText = "用户ID";

            this.txbID.TabIndex = 18;
            //
            // btnNext
            //
            this.btnNext.BackColor = System.Drawing.Color.Transparent;

            this.btnNext.ControlState = CCWin.SkinClass.ControlState.Normal;

            this.btnNext.DownBack = null;

            this.btnNext.InheritColor = false;

            this.btnNext.Location = new System.Drawing.Point(511, 14);

            //鼠标停留时图片

            this.btnNext.MouseBack = null;

            this.btnNext.Name = "btnNext";
            //按钮普通时图片

            this.btnNext.NormlBack = null;

            this.btnNext.Size = new System.Drawing.Size(75, 23);

            this.btnNext.TabIndex = 16;

            this.btnNext.Text = "下一页";

            this.btnNext.UseVisualStyleBackColor = true;

            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            //
            // btnLast
            //
            this.btnLast.BackColor = System.Drawing.Color.Transparent;

            this.btnLast.ControlState = CCWin.SkinClass.ControlState.Normal;

            this.btnLast.DownBack = null;

            this.btnLast.InheritColor = false;

            this.btnLast.Location = new System.Drawing.Point(430, 14);

            //鼠标停留时图片

            this.btnLast.MouseBack = null;

            this.btnLast.Name = "btnLast";
            //按钮普通时图片

            this.btnLast.NormlBack = null;

            this.btnLast.Size = new System.Drawing.Size(75, 23);

            this.btnLast.TabIndex = 17;

            this.btnLast.Text = "上一页";

            this.btnLast.UseVisualStyleBackColor = true;

            this.btnLast.Click += new System.EventHandler(this.bntLast_Click);
            //
            // btnGet
            //
            this.btnGet.BackColor = System.Drawing.Color.Transparent;

            this.btnGet.ControlState = CCWin.SkinClass.ControlState.Normal;

            this.btnGet.DownBack = null;

            this.btnGet.InheritColor = false;

            this.btnGet.Location = new System.Drawing.Point(324, 14);

            //鼠标停留时图片

            this.btnGet.MouseBack = null;

            this.btnGet.Name = "btnGet";
            //按钮普通时图片

            this.btnGet.NormlBack = null;

            this.btnGet.Size = new System.Drawing.Size(75, 23);

            this.btnGet.TabIndex = 15;

            this.btnGet.Text = "搜索";

            this.btnGet.UseVisualStyleBackColor = true;

            this.btnGet.Click += new System.EventHandler(this.btnGet_Click);
            //
            // panel1
            //
            this.panel1.BackColor = Color.Transparent;

            this.panel1.Controls.Add(this.txbID);

            this.panel1.Controls.Add(this.btnNext);

            this.panel1.Controls.Add(this.btnLast);

            this.panel1.Controls.Add(this.btnGet);

            this.panel1.ControlState = CCWin.SkinClass.ControlState.Normal;

            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;

            this.panel1.DownBack = null;

            this.panel1.Location = new System.Drawing.Point(0, 0);

            this.panel1.MouseBack = null;

            this.panel1.Name = "panel1";

            this.panel1.NormlBack = null;

            this.panel1.Size = new System.Drawing.Size(880, 53);

            this.panel1.TabIndex = 18;
            //
            // UserWhiteListControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.Controls.Add(this.dataGridView1);

            this.Controls.Add(this.panel1);

            this.Name = StringTable.GetString(129022);

            this.Size = new System.Drawing.Size(880, 551);

            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();

            this.contextMenuStrip1.ResumeLayout(false);

            this.txbID.ResumeLayout(false);

            this.txbID.PerformLayout();

            this.panel1.ResumeLayout(false);

            this.ResumeLayout(false);
        }
        #endregion
    }
}
