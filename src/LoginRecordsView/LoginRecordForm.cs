using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace LoginRecordsView
{

    internal class LoginRecordForm : VeldeLia.TaskCtrls.WorkSpace
    {
        private const int LoginRecordInfoType = 563;

        private int curPageIndex;
        private System.ComponentModel.IContainer components = null;
        private CCWin.SkinControl.SkinPanel panelTop;
        private CCWin.SkinControl.SkinLabel lblStart;
        private CCWin.SkinControl.SkinButton btnPageNext;
        private CCWin.SkinControl.SkinLabel lblTo;
        private CCWin.SkinControl.SkinButton btnPageBack;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private CCWin.SkinControl.SkinButton btnSearch;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.DataGridView dgvRecord;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLoginTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCountry;

        public LoginRecordForm()
        {
            InitializeComponent();
            GetRemoteClient().AddPacketReceivedListener(OnSaveObjectComplete);
        }

        protected override void Dispose(bool disposing)
        {
            if (components != null && disposing)
            {
                components.Dispose();
            }

            GetRemoteClient().RemovePacketReceivedListener(OnSaveObjectComplete);

            base.Dispose(disposing);
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode)
            {
                // The default range runs from one month back to two days ahead. The DesignMode
                // check keeps this out of the designer.
                dtpStart.Value = DateTime.Now.AddMonths(-1);
                dtpEnd.Value = DateTime.Now.AddDays(2);
                // Both paging buttons stay disabled until the first reply arrives.
                btnPageBack.Enabled = false;
                btnPageNext.Enabled = false;
            }

            base.OnLoad(e);
        }

        private void OnSaveObjectComplete(string command, int informationType, byte[] bytes)
        {
            // Only replies tagged with the same type that QueryRecords sends are handled. Anything
            // else is left for other listeners.
            if (informationType != LoginRecordInfoType)
            {
                return;
            }

            // If deserialization yields null, the grid and the paging buttons keep their previous
            // state.
            VeldeLia.LoginRecordPage record = ESPlus.Serialization.CompactPropertySerializer.Default.Deserialize<VeldeLia.LoginRecordPage>(bytes, 0);
            if (record != null)
            {
                FillGrid(record);
            }
        }      

        public void FillGrid(VeldeLia.LoginRecordPage record)
        {
            try
            {
                // Page indexes start at 1. With PageSize 20 and TotalCount 45, page 2 covers up to
                // 40 < 45, so Next stays enabled. Page 3 covers up to 60, so Next is disabled.
                if (record.PageIndex * record.PageSize < record.TotalCount)
                {
                    this.btnPageNext.Enabled = true;
                }
                else
                {
                    this.btnPageNext.Enabled = false;
                }

                if (record.PageIndex > 1)
                {
                    this.btnPageBack.Enabled = true;
                }
                else
                {
                    this.btnPageBack.Enabled = false;
                }

                // The page index is taken from the reply, not the request, so Back and Next step
                // from the page actually shown.
                curPageIndex = record.PageIndex;
                int i = 0;
                dgvRecord.Rows.Clear();

                DataGridViewRow newRow = null;
                foreach (VeldeLia.LoginRecord loginRecord in record.LoginRecords)
                {
                    newRow = new DataGridViewRow();
                    newRow.CreateCells(dgvRecord);
                    // Numbering restarts at 0 on every page and is not offset by the page
                    // position.
                    newRow.Cells[0].Value = i.ToString();
                    newRow.Cells[1].Value = loginRecord.LoginTime.ToString();
                    newRow.Cells[2].Value = loginRecord.IP;
                    newRow.Cells[3].Value = loginRecord.Country;
                    dgvRecord.Rows.Add(newRow);
                    i++;
                }
            }
            catch (Exception)
            {
            }
        }

        #region Control
        public RoomCommands.RoomCommandHandler GetRemoteClient()
        {
            return RoomCommands.RoomCommandHandler.GetInstance();
        }

        public VeldeLia.TBUser GetCurrentUser()
        {
            return GetRemoteClient().GetCurrentUser();
        }
        #endregion

        private void btnSearch_Click(object sender, EventArgs e)
        {
            curPageIndex = 1;
            QueryRecords(1, dtpStart.Value, dtpEnd.Value);
        }

        private void btnPageBack_Click(object sender, EventArgs e)
        {
            if (curPageIndex <= 1)
            {
                curPageIndex = 1;
                btnPageBack.Enabled = false;
                return;
            }

            // The pickers are read on every click, so a changed range applies at the current page
            // without returning to page 1.
            QueryRecords(curPageIndex - 1, dtpStart.Value, dtpEnd.Value);
        }

        private void btnPageNext_Click(object sender, EventArgs e)
        {
            // curPageIndex changes only when a reply arrives, so a second click before that
            // requests the same page again.
            QueryRecords(curPageIndex + 1, dtpStart.Value, dtpEnd.Value);
        }

        private void QueryRecords(int pageIndex, DateTime startTime, DateTime endTime)
        {
            VeldeLia.LoginRecordPage records = new VeldeLia.LoginRecordPage();
            records.PageIndex = pageIndex;
            records.StartTime = startTime;
            records.EndTime = endTime;
            records.UserID = GetCurrentUser().UserID;
            GetRemoteClient().SendSerialized(typeof(VeldeLia.LoginRecordPage), records, LoginRecordInfoType);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelTop = new CCWin.SkinControl.SkinPanel();
            this.lblStart = new CCWin.SkinControl.SkinLabel();
            this.btnPageNext = new CCWin.SkinControl.SkinButton();
            this.lblTo = new CCWin.SkinControl.SkinLabel();
            this.btnPageBack = new CCWin.SkinControl.SkinButton();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.btnSearch = new CCWin.SkinControl.SkinButton();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.dgvRecord = new System.Windows.Forms.DataGridView();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLoginTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCountry = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecord)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.Transparent;
            this.panelTop.Controls.Add(this.lblStart);
            this.panelTop.Controls.Add(this.btnPageNext);
            this.panelTop.Controls.Add(this.lblTo);
            this.panelTop.Controls.Add(this.btnPageBack);
            this.panelTop.Controls.Add(this.dtpStart);
            this.panelTop.Controls.Add(this.btnSearch);
            this.panelTop.Controls.Add(this.dtpEnd);
            this.panelTop.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.DownBack = null;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.MouseBack = null;
            this.panelTop.Name = Resources3.StringTable.GetString(7272);
            this.panelTop.NormlBack = null;
            this.panelTop.Size = new System.Drawing.Size(836, 53);
            this.panelTop.TabIndex = 10;
            // 
            // lblStart
            // 
            this.lblStart.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblStart.AutoSize = true;
            this.lblStart.BackColor = System.Drawing.Color.Transparent;
            this.lblStart.BorderColor = System.Drawing.Color.White;
            this.lblStart.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStart.Location = new System.Drawing.Point(12, 15);
            this.lblStart.Name = Resources3.StringTable.GetString(1026);
            this.lblStart.Size = new System.Drawing.Size(44, 17);
            this.lblStart.TabIndex = 1;
            this.lblStart.Text = Resources3.StringTable.GetString(26208);
            // 
            // btnPageNext
            // 
            this.btnPageNext.BackColor = System.Drawing.Color.Transparent;
            this.btnPageNext.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnPageNext.DownBack = null;
            this.btnPageNext.InheritColor = false;
            this.btnPageNext.Location = new System.Drawing.Point(521, 15);
            this.btnPageNext.MouseBack = null;
            this.btnPageNext.Name = Resources3.StringTable.GetString(87442);
            this.btnPageNext.NormlBack = null;
            this.btnPageNext.Size = new System.Drawing.Size(75, 23);
            this.btnPageNext.TabIndex = 5;
            this.btnPageNext.Text = Resources3.StringTable.GetString(13044);
            this.btnPageNext.UseVisualStyleBackColor = true;
            this.btnPageNext.Click += new System.EventHandler(this.btnPageNext_Click);
            // 
            // lblTo
            // 
            this.lblTo.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblTo.AutoSize = true;
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.BorderColor = System.Drawing.Color.White;
            this.lblTo.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTo.Location = new System.Drawing.Point(190, 15);
            this.lblTo.Name = Resources3.StringTable.GetString(1060);
            this.lblTo.Size = new System.Drawing.Size(20, 17);
            this.lblTo.TabIndex = 1;
            this.lblTo.Text = Resources3.StringTable.GetString(26218);
            // 
            // btnPageBack
            // 
            this.btnPageBack.BackColor = System.Drawing.Color.Transparent;
            this.btnPageBack.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnPageBack.DownBack = null;
            this.btnPageBack.InheritColor = false;
            this.btnPageBack.Location = new System.Drawing.Point(440, 15);
            this.btnPageBack.MouseBack = null;
            this.btnPageBack.Name = Resources3.StringTable.GetString(87468);
            this.btnPageBack.NormlBack = null;
            this.btnPageBack.Size = new System.Drawing.Size(75, 23);
            this.btnPageBack.TabIndex = 5;
            this.btnPageBack.Text = Resources3.StringTable.GetString(13222);
            this.btnPageBack.UseVisualStyleBackColor = true;
            this.btnPageBack.Click += new System.EventHandler(this.btnPageBack_Click);
            // 
            // dtpStart
            // 
            this.dtpStart.Location = new System.Drawing.Point(62, 15);
            this.dtpStart.Name = Resources3.StringTable.GetString(87492);
            this.dtpStart.Size = new System.Drawing.Size(122, 21);
            this.dtpStart.TabIndex = 3;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSearch.DownBack = null;
            this.btnSearch.InheritColor = false;
            this.btnSearch.Location = new System.Drawing.Point(344, 15);
            this.btnSearch.MouseBack = null;
            this.btnSearch.Name = Resources3.StringTable.GetString(42732);
            this.btnSearch.NormlBack = null;
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = Resources3.StringTable.GetString(26288);
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dtpEnd
            // 
            this.dtpEnd.Location = new System.Drawing.Point(216, 15);
            this.dtpEnd.Name = Resources3.StringTable.GetString(87518);
            this.dtpEnd.Size = new System.Drawing.Size(122, 21);
            this.dtpEnd.TabIndex = 3;
            // 
            // dgvRecord
            // 
            this.dgvRecord.AllowUserToAddRows = false;
            this.dgvRecord.AllowUserToDeleteRows = false;
            this.dgvRecord.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(231, 246, 253);
            this.dgvRecord.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvRecord.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRecord.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvRecord.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvRecord.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvRecord.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(247, 246, 239);
            dataGridViewCellStyle2.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRecord.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvRecord.ColumnHeadersHeight = 26;
            this.dgvRecord.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvRecord.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colLoginTime,
            this.colIp,
            this.colCountry});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(59, 188, 240);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvRecord.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRecord.EnableHeadersVisualStyles = false;
            this.dgvRecord.GridColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.dgvRecord.Location = new System.Drawing.Point(0, 53);
            this.dgvRecord.Name = Resources3.StringTable.GetString(15208);
            this.dgvRecord.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvRecord.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvRecord.RowTemplate.Height = 23;
            this.dgvRecord.Size = new System.Drawing.Size(836, 418);
            this.dgvRecord.TabIndex = 9;
            // 
            // colIndex
            // 
            this.colIndex.HeaderText = Resources3.StringTable.GetString(144966);
            this.colIndex.Name = Resources3.StringTable.GetString(144974);
            this.colIndex.ReadOnly = true;
            // 
            // colLoginTime
            // 
            this.colLoginTime.HeaderText = Resources3.StringTable.GetString(144994);
            this.colLoginTime.Name = Resources3.StringTable.GetString(15408);
            this.colLoginTime.ReadOnly = true;
            // 
            // colIp
            // 
            this.colIp.HeaderText = Resources3.StringTable.GetString(145006);
            this.colIp.Name = Resources3.StringTable.GetString(87364);
            this.colIp.ReadOnly = true;
            // 
            // colCountry
            // 
            this.colCountry.HeaderText = Resources3.StringTable.GetString(145018);
            this.colCountry.Name = Resources3.StringTable.GetString(87396);
            this.colCountry.ReadOnly = true;
            // 
            // LoginRecordForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvRecord);
            this.Controls.Add(this.panelTop);
            this.Name = Resources3.StringTable.GetString(145030);
            this.Size = new System.Drawing.Size(836, 471);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecord)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
