namespace TaskListing
{
    partial class ReleaseTaskForm
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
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
            this.GetTaskClient().RemovePacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(this.API_Event1));
            this.GetTaskClient().RemovePacketListener(new ESBasic.CbGeneric<string, string, int, byte[]>(this.API_Event));
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvPurchase = new System.Windows.Forms.DataGridView();
            this.dgvGoodsCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvShopPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPlatform = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPayMethods = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvTaskRequrie = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvCreateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvOperate = new System.Windows.Forms.DataGridViewButtonColumn();
            this.skinLabel6 = new CCWin.SkinControl.SkinLabel();
            this.btnNextPage = new CCWin.SkinControl.SkinButton();
            this.skinLabel5 = new CCWin.SkinControl.SkinLabel();
            this.btnPreviosPage = new CCWin.SkinControl.SkinButton();
            this.dtpbgtime = new System.Windows.Forms.DateTimePicker();
            this.skinPanel1 = new CCWin.SkinControl.SkinPanel();
            this.sk_btnSearch = new CCWin.SkinControl.SkinButton();
            this.dtpendtime = new System.Windows.Forms.DateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPurchase)).BeginInit();
            this.skinPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvPurchase
            // 
            this.dgvPurchase.AllowUserToAddRows = false;
            this.dgvPurchase.AllowUserToDeleteRows = false;
            this.dgvPurchase.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.dgvPurchase.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPurchase.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPurchase.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvPurchase.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvPurchase.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvPurchase.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(246)))), ((int)(((byte)(239)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPurchase.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvPurchase.ColumnHeadersHeight = 26;
            this.dgvPurchase.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPurchase.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvGoodsCount,
            this.dgvShopPrice,
            this.dgvPlatform,
            this.dgvPayMethods,
            this.dgvMoney,
            this.dgvTaskRequrie,
            this.dgvRemark,
            this.dgvCreateTime,
            this.dgvState,
            this.dgvOperate});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(188)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPurchase.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvPurchase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPurchase.EnableHeadersVisualStyles = false;
            this.dgvPurchase.GridColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.dgvPurchase.Location = new System.Drawing.Point(0, 53);
            this.dgvPurchase.Name = "dgvPurchase";
            this.dgvPurchase.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvPurchase.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvPurchase.RowTemplate.Height = 23;
            this.dgvPurchase.Size = new System.Drawing.Size(679, 395);
            this.dgvPurchase.TabIndex = 7;
            this.dgvPurchase.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPurchase_CellClick);
            // 
            // dgvGoodsCount
            // 
            this.dgvGoodsCount.FillWeight = 60F;
            this.dgvGoodsCount.HeaderText = "件数";
            this.dgvGoodsCount.Name = "dgvGoodsCount";
            this.dgvGoodsCount.ReadOnly = true;
            // 
            // dgvShopPrice
            // 
            this.dgvShopPrice.FillWeight = 60F;
            this.dgvShopPrice.HeaderText = Resources3.StringTable.GetString(38930);
            this.dgvShopPrice.Name = "dgvShopPrice";
            this.dgvShopPrice.ReadOnly = true;
            // 
            // dgvPlatform
            // 
            this.dgvPlatform.FillWeight = 60F;
            this.dgvPlatform.HeaderText = "软件平台";
            this.dgvPlatform.Name = "dgvPlatform";
            this.dgvPlatform.ReadOnly = true;
            // 
            // dgvPayMethods
            // 
            this.dgvPayMethods.FillWeight = 60F;
            this.dgvPayMethods.HeaderText = "支付方式";
            this.dgvPayMethods.Name = "dgvPayMethods";
            this.dgvPayMethods.ReadOnly = true;
            // 
            // dgvMoney
            // 
            this.dgvMoney.FillWeight = 60F;
            this.dgvMoney.HeaderText = "任务金额";
            this.dgvMoney.Name = "dgvMoney";
            this.dgvMoney.ReadOnly = true;
            // 
            // dgvTaskRequrie
            // 
            this.dgvTaskRequrie.FillWeight = 220F;
            this.dgvTaskRequrie.HeaderText = "任务要求";
            this.dgvTaskRequrie.Name = "dgvTaskRequrie";
            this.dgvTaskRequrie.ReadOnly = true;
            // 
            // dgvRemark
            // 
            this.dgvRemark.FillWeight = 220F;
            this.dgvRemark.HeaderText = "备注";
            this.dgvRemark.Name = "dgvRemark";
            this.dgvRemark.ReadOnly = true;
            // 
            // dgvCreateTime
            // 
            this.dgvCreateTime.FillWeight = 80F;
            this.dgvCreateTime.HeaderText = "发布时间";
            this.dgvCreateTime.Name = "dgvCreateTime";
            this.dgvCreateTime.ReadOnly = true;
            // 
            // dgvState
            // 
            this.dgvState.FillWeight = 60F;
            this.dgvState.HeaderText = "状态";
            this.dgvState.Name = "dgvState";
            this.dgvState.ReadOnly = true;
            // 
            // dgvOperate
            // 
            this.dgvOperate.FillWeight = 60F;
            this.dgvOperate.HeaderText = Resources3.StringTable.GetString(15128);
            this.dgvOperate.Name = "dgvOperate";
            this.dgvOperate.ReadOnly = true;
            // 
            // skinLabel6
            // 
            this.skinLabel6.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel6.AutoSize = true;
            this.skinLabel6.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel6.BorderColor = System.Drawing.Color.White;
            this.skinLabel6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel6.Location = new System.Drawing.Point(12, 15);
            this.skinLabel6.Name = "skinLabel6";
            this.skinLabel6.Size = new System.Drawing.Size(44, 17);
            this.skinLabel6.TabIndex = 1;
            this.skinLabel6.Text = "上架时";
            // 
            // btnNextPage
            // 
            this.btnNextPage.BackColor = System.Drawing.Color.Transparent;
            this.btnNextPage.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnNextPage.DownBack = null;
            this.btnNextPage.InheritColor = false;
            this.btnNextPage.Location = new System.Drawing.Point(521, 15);
            this.btnNextPage.MouseBack = null;
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.NormlBack = null;
            this.btnNextPage.Size = new System.Drawing.Size(75, 23);
            this.btnNextPage.TabIndex = 5;
            this.btnNextPage.Text = "下一页";
            this.btnNextPage.UseVisualStyleBackColor = true;
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // skinLabel5
            // 
            this.skinLabel5.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel5.AutoSize = true;
            this.skinLabel5.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel5.BorderColor = System.Drawing.Color.White;
            this.skinLabel5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel5.Location = new System.Drawing.Point(190, 15);
            this.skinLabel5.Name = "skinLabel5";
            this.skinLabel5.Size = new System.Drawing.Size(20, 17);
            this.skinLabel5.TabIndex = 1;
            this.skinLabel5.Text = "至";
            // 
            // btnPreviosPage
            // 
            this.btnPreviosPage.BackColor = System.Drawing.Color.Transparent;
            this.btnPreviosPage.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnPreviosPage.DownBack = null;
            this.btnPreviosPage.InheritColor = false;
            this.btnPreviosPage.Location = new System.Drawing.Point(440, 15);
            this.btnPreviosPage.MouseBack = null;
            this.btnPreviosPage.Name = "btnPreviosPage";
            this.btnPreviosPage.NormlBack = null;
            this.btnPreviosPage.Size = new System.Drawing.Size(75, 23);
            this.btnPreviosPage.TabIndex = 5;
            this.btnPreviosPage.Text = "上一页";
            this.btnPreviosPage.UseVisualStyleBackColor = true;
            this.btnPreviosPage.Click += new System.EventHandler(this.btnPreviosPage_Click);
            // 
            // dtpbgtime
            // 
            this.dtpbgtime.Location = new System.Drawing.Point(62, 15);
            this.dtpbgtime.Name = "dtpbgtime";
            this.dtpbgtime.Size = new System.Drawing.Size(122, 21);
            this.dtpbgtime.TabIndex = 3;
            // 
            // skinPanel1
            // 
            this.skinPanel1.BackColor = System.Drawing.Color.Transparent;
            this.skinPanel1.Controls.Add(this.skinLabel6);
            this.skinPanel1.Controls.Add(this.btnNextPage);
            this.skinPanel1.Controls.Add(this.skinLabel5);
            this.skinPanel1.Controls.Add(this.btnPreviosPage);
            this.skinPanel1.Controls.Add(this.dtpbgtime);
            this.skinPanel1.Controls.Add(this.sk_btnSearch);
            this.skinPanel1.Controls.Add(this.dtpendtime);
            this.skinPanel1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.skinPanel1.DownBack = null;
            this.skinPanel1.Location = new System.Drawing.Point(0, 0);
            this.skinPanel1.MouseBack = null;
            this.skinPanel1.Name = "skinPanel1";
            this.skinPanel1.NormlBack = null;
            this.skinPanel1.Size = new System.Drawing.Size(679, 53);
            this.skinPanel1.TabIndex = 8;
            // 
            // sk_btnSearch
            // 
            this.sk_btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.sk_btnSearch.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.sk_btnSearch.DownBack = null;
            this.sk_btnSearch.InheritColor = false;
            this.sk_btnSearch.Location = new System.Drawing.Point(344, 15);
            this.sk_btnSearch.MouseBack = null;
            this.sk_btnSearch.Name = "sk_btnSearch";
            this.sk_btnSearch.NormlBack = null;
            this.sk_btnSearch.Size = new System.Drawing.Size(75, 23);
            this.sk_btnSearch.TabIndex = 4;
            this.sk_btnSearch.Text = "搜索";
            this.sk_btnSearch.UseVisualStyleBackColor = true;
            this.sk_btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dtpendtime
            // 
            this.dtpendtime.Location = new System.Drawing.Point(216, 15);
            this.dtpendtime.Name = "dtpendtime";
            this.dtpendtime.Size = new System.Drawing.Size(122, 21);
            this.dtpendtime.TabIndex = 3;
            // 
            // ReleaseTaskForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvPurchase);
            this.Controls.Add(this.skinPanel1);
            this.Name = "Purchase";
            this.Size = new System.Drawing.Size(679, 448);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPurchase)).EndInit();
            this.skinPanel1.ResumeLayout(false);
            this.skinPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvPurchase;
        private System.Windows.Forms.DateTimePicker dtpbgtime;
        private CCWin.SkinControl.SkinLabel skinLabel5;
        private CCWin.SkinControl.SkinLabel skinLabel6;
        private System.Windows.Forms.DateTimePicker dtpendtime;
        private CCWin.SkinControl.SkinButton sk_btnSearch;
        private CCWin.SkinControl.SkinPanel skinPanel1;
        private CCWin.SkinControl.SkinButton btnNextPage;
        private CCWin.SkinControl.SkinButton btnPreviosPage;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvGoodsCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvShopPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvPlatform;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvPayMethods;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvTaskRequrie;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvCreateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvState;
        private System.Windows.Forms.DataGridViewButtonColumn dgvOperate;
    }
}
