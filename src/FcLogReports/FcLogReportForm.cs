using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;
using CCWin.SkinControl;
using ESPlus.Serialization;
using VeldeLia;
using Resources3;
using RoomCommands;

namespace FcLogReports
{
    /// <summary>
    /// 充值记录
    /// </summary>
    internal class FcLogReportForm : VeldeLia.TaskCtrls.WorkSpace
    {
        int CurrPage;

        private System.ComponentModel.IContainer components = null;
        private DataGridView DGV;
        private DataGridViewTextBoxColumn colBuyerID;
        private DataGridViewTextBoxColumn colCreateTime;
        private DataGridViewTextBoxColumn colFCMoney;
        private SkinLabel skinLabel1;
        private SkinPanel skinPanel1;
        private SkinLabel skinLabel3;
        private SkinButton skinButton2;
        private SkinLabel skinLabel2;
        private SkinButton skinButton1;
        private DateTimePicker dateTimePicker1;
        private SkinButton skinButton3;
        private DateTimePicker dateTimePicker2;

        public FcLogReportForm()
        {
            InitializeComponent();
            GetHost().AddPacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(FcLogReportForm_TBReplied));
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!this.DesignMode)
            {
                // The default range runs from one month back to two days ahead. The paging buttons
                // stay off until the first reply sets them.
                dateTimePicker1.Value = DateTime.Now.AddMonths(-1);
                dateTimePicker2.Value = DateTime.Now.AddDays(2);
                skinButton1.Enabled = false;
                skinButton2.Enabled = false;
            }

            base.OnLoad(e);
        }

        /// <summary>
        /// Only replies with the message type that SendPageRequest sends (576) are handled. A reply
        /// that deserializes to null is dropped, and the grid stays as it was.
        /// </summary>
        private void FcLogReportForm_TBReplied(string sourceUserID, int informationType, byte[] info)
        {
            if (informationType == 576)
            {
                UserFCLogPage page = CompactPropertySerializer.Default.Deserialize<UserFCLogPage>(info, 0);
                if (page != null)
                {
                    this.FillLogGrid(page);
                }
            }
        }

        /// <summary>
        /// 显示页面
        /// </summary>
        /// <param name="page"></param>
        public void FillLogGrid(UserFCLogPage page)
        {
            try
            {
                //分页
                if (page.PageIndex * page.PageSize >= page.TotalCount)
                {
                    this.skinButton2.Enabled = false;
                }
                else
                {
                    this.skinButton2.Enabled = true;
                }

                if (page.PageIndex > 1) //当前页可以回退
                {
                    this.skinButton1.Enabled = true;
                }
                else
                {
                    this.skinButton1.Enabled = false;
                }

                // The page index comes from the reply, so Previous and Next step from the page on
                // screen, not the one last requested.
                CurrPage = page.PageIndex;


                this.DGV.Rows.Clear();

                // This sums only the rows on this page, not the whole date range.
                decimal totalFCMoney = 0;

                foreach (var each in page.UserFCLogs)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    // Cells follow the grid's column order: buyer, time, amount.
                    row.CreateCells(this.DGV);
                    row.Cells[2].Value = each.FCMoney.ToString();
                    row.Cells[0].Value = each.BuyerID;
                    totalFCMoney += each.FCMoney;
                    row.Cells[1].Value = each.CreateTime.ToString();
                    this.DGV.Rows.Add(row);
                }

                this.skinLabel3.Text = string.Format("合计收款: {0} 元", totalFCMoney);
            }
            catch (Exception)
            {
            }
        }

        public RoomCommandHandler GetHost()
        {
            return RoomCommandHandler.GetInstance();
        }

        public TBUser CurrentUser
        {
            get { return this.GetHost().GetCurrentUser(); }
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void skinButton3_Click(object sender, EventArgs e)
        {
            // A new query always starts again at page 1.
            CurrPage = 1;
            this.SendPageRequest(1, dateTimePicker1.Value, dateTimePicker2.Value);
        }

        /// <summary>
        /// 转到上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void skinButton1_Click(object sender, EventArgs e)
        {
            if (CurrPage > 1)
            {
                // CurrPage is left unchanged here; it moves only when the reply is shown.
                this.SendPageRequest(CurrPage - 1, dateTimePicker1.Value, dateTimePicker2.Value);
            }
            else
            {
                CurrPage = 1;
                this.skinButton1.Enabled = false;
            }
        }

        /// <summary>
        /// 转到下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void skinButton2_Click(object sender, EventArgs e)
        {
            this.SendPageRequest(CurrPage + 1, dateTimePicker1.Value, dateTimePicker2.Value);
        }

        /// <summary>
        /// 发送请求页面数据的请求
        /// </summary>
        /// <param name="pageIndex"></param>
        private void SendPageRequest(int pageIndex, DateTime startTime, DateTime endTime)
        {
            // No request is sent without a VIP level, so the grid keeps whatever it showed before.
            if (this.GetHost().GetUserBelongRoom2().MemberVip == MemberVIP.None)
            {
                return;
            }

            UserFCLogPage page = new UserFCLogPage();
            page.UserID = this.CurrentUser.UserID;

            page.StartTime = startTime;
            page.EndTime = endTime;
            page.PageIndex = pageIndex;

            this.GetHost().SendSerialized(typeof(UserFCLogPage), page, 576);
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
            DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            this.DGV = new DataGridView();
            this.colBuyerID = new DataGridViewTextBoxColumn();
            this.colCreateTime = new DataGridViewTextBoxColumn();
            this.colFCMoney = new DataGridViewTextBoxColumn();
            this.skinLabel1 = new SkinLabel();
            this.skinPanel1 = new SkinPanel();
            this.skinLabel3 = new SkinLabel();
            this.skinButton2 = new SkinButton();
            this.skinLabel2 = new SkinLabel();
            this.skinButton1 = new SkinButton();
            this.dateTimePicker1 = new DateTimePicker();
            this.skinButton3 = new SkinButton();
            this.dateTimePicker2 = new DateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).BeginInit();
            this.skinPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // DGV
            // 
            this.DGV.AllowUserToAddRows = false;
            this.DGV.AllowUserToDeleteRows = false;
            this.DGV.AllowUserToOrderColumns = true;
            alternatingStyle.BackColor = Color.FromArgb(231, 246, 253);
            this.DGV.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.DGV.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.DGV.BackgroundColor = SystemColors.Window;
            this.DGV.BorderStyle = BorderStyle.Fixed3D;
            this.DGV.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = Color.FromArgb(247, 246, 239);
            headerStyle.Font = new Font(StringTable.GetString(1276), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.DGV.ColumnHeadersDefaultCellStyle = headerStyle;
            this.DGV.ColumnHeadersHeight = 26;
            this.DGV.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DGV.Columns.AddRange(new DataGridViewColumn[] {
            this.colBuyerID,
            this.colCreateTime,
            this.colFCMoney});
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = Color.White;
            cellStyle.Font = new Font(StringTable.GetString(1276), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            cellStyle.ForeColor = SystemColors.ControlText;
            cellStyle.SelectionBackColor = Color.FromArgb(59, 188, 240);
            cellStyle.SelectionForeColor = Color.White;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.DGV.DefaultCellStyle = cellStyle;
            this.DGV.Dock = DockStyle.Fill;
            this.DGV.EnableHeadersVisualStyles = false;
            this.DGV.GridColor = SystemColors.GradientActiveCaption;
            this.DGV.Location = new Point(0, 53);
            this.DGV.Name = StringTable.GetString(15208);
            this.DGV.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.DGV.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DGV.RowTemplate.Height = 23;
            this.DGV.Size = new Size(1034, 646);
            this.DGV.TabIndex = 11;
            // 
            // colBuyerID
            // 
            this.colBuyerID.HeaderText = StringTable.GetString(145088);
            this.colBuyerID.Name = StringTable.GetString(87316);
            this.colBuyerID.ReadOnly = true;
            // 
            // colCreateTime
            // 
            this.colCreateTime.HeaderText = StringTable.GetString(145096);
            this.colCreateTime.Name = StringTable.GetString(15408);
            this.colCreateTime.ReadOnly = true;
            // 
            // colFCMoney
            // 
            this.colFCMoney.HeaderText = StringTable.GetString(145108);
            this.colFCMoney.Name = StringTable.GetString(87396);
            this.colFCMoney.ReadOnly = true;
            this.colFCMoney.Resizable = DataGridViewTriState.True;
            // 
            // skinLabel1
            // 
            this.skinLabel1.ArtTextStyle = ArtTextStyle.None;
            this.skinLabel1.AutoSize = true;
            this.skinLabel1.BackColor = Color.Transparent;
            this.skinLabel1.BorderColor = Color.White;
            this.skinLabel1.Font = new Font(StringTable.GetString(1276), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel1.Location = new Point(12, 15);
            this.skinLabel1.Name = StringTable.GetString(1026);
            this.skinLabel1.Size = new Size(44, 17);
            this.skinLabel1.TabIndex = 1;
            this.skinLabel1.Text = StringTable.GetString(26208);
            // 
            // skinPanel1
            // 
            this.skinPanel1.BackColor = Color.Transparent;
            this.skinPanel1.Controls.Add(this.skinLabel3);
            this.skinPanel1.Controls.Add(this.skinLabel1);
            this.skinPanel1.Controls.Add(this.skinButton2);
            this.skinPanel1.Controls.Add(this.skinLabel2);
            this.skinPanel1.Controls.Add(this.skinButton1);
            this.skinPanel1.Controls.Add(this.dateTimePicker1);
            this.skinPanel1.Controls.Add(this.skinButton3);
            this.skinPanel1.Controls.Add(this.dateTimePicker2);
            this.skinPanel1.ControlState = ControlState.Normal;
            this.skinPanel1.Dock = DockStyle.Top;
            this.skinPanel1.DownBack = null;
            this.skinPanel1.Location = new Point(0, 0);
            this.skinPanel1.MouseBack = null;
            this.skinPanel1.Name = StringTable.GetString(7272);
            this.skinPanel1.NormlBack = null;
            this.skinPanel1.Size = new Size(1034, 53);
            this.skinPanel1.TabIndex = 12;
            // 
            // skinLabel3
            // 
            this.skinLabel3.ArtTextStyle = ArtTextStyle.None;
            this.skinLabel3.AutoSize = true;
            this.skinLabel3.BackColor = Color.Transparent;
            this.skinLabel3.BorderColor = Color.White;
            this.skinLabel3.Font = new Font(StringTable.GetString(1276), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel3.Location = new Point(622, 16);
            this.skinLabel3.Name = StringTable.GetString(145120);
            this.skinLabel3.Size = new Size(99, 17);
            this.skinLabel3.TabIndex = 1;
            this.skinLabel3.Text = StringTable.GetString(145140);
            // 
            // skinButton2
            // 
            this.skinButton2.BackColor = Color.Transparent;
            this.skinButton2.ControlState = ControlState.Normal;
            this.skinButton2.DownBack = null;
            this.skinButton2.InheritColor = false;
            this.skinButton2.Location = new Point(521, 15);
            this.skinButton2.MouseBack = null;
            this.skinButton2.Name = StringTable.GetString(87442);
            this.skinButton2.NormlBack = null;
            this.skinButton2.Size = new Size(75, 23);
            this.skinButton2.TabIndex = 5;
            this.skinButton2.Text = StringTable.GetString(13044);
            this.skinButton2.UseVisualStyleBackColor = true;
            this.skinButton2.Click += new EventHandler(this.skinButton2_Click);
            // 
            // skinLabel2
            // 
            this.skinLabel2.ArtTextStyle = ArtTextStyle.None;
            this.skinLabel2.AutoSize = true;
            this.skinLabel2.BackColor = Color.Transparent;
            this.skinLabel2.BorderColor = Color.White;
            this.skinLabel2.Font = new Font(StringTable.GetString(1276), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel2.Location = new Point(190, 15);
            this.skinLabel2.Name = StringTable.GetString(1060);
            this.skinLabel2.Size = new Size(20, 17);
            this.skinLabel2.TabIndex = 1;
            this.skinLabel2.Text = StringTable.GetString(26218);
            // 
            // skinButton1
            // 
            this.skinButton1.BackColor = Color.Transparent;
            this.skinButton1.ControlState = ControlState.Normal;
            this.skinButton1.DownBack = null;
            this.skinButton1.InheritColor = false;
            this.skinButton1.Location = new Point(440, 15);
            this.skinButton1.MouseBack = null;
            this.skinButton1.Name = StringTable.GetString(87468);
            this.skinButton1.NormlBack = null;
            this.skinButton1.Size = new Size(75, 23);
            this.skinButton1.TabIndex = 5;
            this.skinButton1.Text = StringTable.GetString(13222);
            this.skinButton1.UseVisualStyleBackColor = true;
            this.skinButton1.Click += new EventHandler(this.skinButton1_Click);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new Point(62, 15);
            this.dateTimePicker1.Name = StringTable.GetString(87492);
            this.dateTimePicker1.Size = new Size(122, 21);
            this.dateTimePicker1.TabIndex = 3;
            // 
            // skinButton3
            // 
            this.skinButton3.BackColor = Color.Transparent;
            this.skinButton3.ControlState = ControlState.Normal;
            this.skinButton3.DownBack = null;
            this.skinButton3.InheritColor = false;
            this.skinButton3.Location = new Point(344, 15);
            this.skinButton3.MouseBack = null;
            this.skinButton3.Name = StringTable.GetString(42732);
            this.skinButton3.NormlBack = null;
            this.skinButton3.Size = new Size(75, 23);
            this.skinButton3.TabIndex = 4;
            this.skinButton3.Text = StringTable.GetString(26288);
            this.skinButton3.UseVisualStyleBackColor = true;
            this.skinButton3.Click += new EventHandler(this.skinButton3_Click);
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new Point(216, 15);
            this.dateTimePicker2.Name = StringTable.GetString(87518);
            this.dateTimePicker2.Size = new Size(122, 21);
            this.dateTimePicker2.TabIndex = 3;
            // 
            // FcLogReportForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.DGV);
            this.Controls.Add(this.skinPanel1);
            this.Name = StringTable.GetString(145160);
            this.Size = new Size(836, 471);
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).EndInit();
            this.skinPanel1.ResumeLayout(false);
            this.skinPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
