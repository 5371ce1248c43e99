namespace ProductViews
{
    internal partial class ReleaseTaskForm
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            this.GetClient().RemovePacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(this.OnReceived));
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.labelTime = new CCWin.SkinControl.SkinLabel();
            this.panelTop = new CCWin.SkinControl.SkinPanel();
            this.btnNextPage = new CCWin.SkinControl.SkinButton();
            this.labelTo = new CCWin.SkinControl.SkinLabel();
            this.btnPreviousPage = new CCWin.SkinControl.SkinButton();
            this.dateStart = new System.Windows.Forms.DateTimePicker();
            this.btnQuery = new CCWin.SkinControl.SkinButton();
            this.dateEnd = new System.Windows.Forms.DateTimePicker();
            this.gridTasks = new System.Windows.Forms.DataGridView();
            this.colGoodsCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colShopPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEquipment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPayMethod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRequirement = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCreateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAction = new System.Windows.Forms.DataGridViewButtonColumn();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTasks)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTime
            // 
            this.labelTime.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.labelTime.AutoSize = true;
            this.labelTime.BackColor = System.Drawing.Color.Transparent;
            this.labelTime.BorderColor = System.Drawing.Color.White;
            this.labelTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelTime.Location = new System.Drawing.Point(12, 15);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(44, 17);
            this.labelTime.TabIndex = 1;
            this.labelTime.Text = "时间：";
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.Transparent;
            this.panelTop.Controls.Add(this.labelTime);
            this.panelTop.Controls.Add(this.btnNextPage);
            this.panelTop.Controls.Add(this.labelTo);
            this.panelTop.Controls.Add(this.btnPreviousPage);
            this.panelTop.Controls.Add(this.dateStart);
            this.panelTop.Controls.Add(this.btnQuery);
            this.panelTop.Controls.Add(this.dateEnd);
            this.panelTop.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.DownBack = null;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.MouseBack = null;
            this.panelTop.Name = "panelTop";
            this.panelTop.NormlBack = null;
            this.panelTop.Size = new System.Drawing.Size(773, 53);
            this.panelTop.TabIndex = 10;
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
            this.btnNextPage.Text = "查看";
            this.btnNextPage.UseVisualStyleBackColor = true;
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // labelTo
            // 
            this.labelTo.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.labelTo.AutoSize = true;
            this.labelTo.BackColor = System.Drawing.Color.Transparent;
            this.labelTo.BorderColor = System.Drawing.Color.White;
            this.labelTo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelTo.Location = new System.Drawing.Point(190, 15);
            this.labelTo.Name = "labelTo";
            this.labelTo.Size = new System.Drawing.Size(20, 17);
            this.labelTo.TabIndex = 1;
            this.labelTo.Text = "至";
            // 
            // btnPreviousPage
            // 
            this.btnPreviousPage.BackColor = System.Drawing.Color.Transparent;
            this.btnPreviousPage.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnPreviousPage.DownBack = null;
            this.btnPreviousPage.InheritColor = false;
            this.btnPreviousPage.Location = new System.Drawing.Point(440, 15);
            this.btnPreviousPage.MouseBack = null;
            this.btnPreviousPage.Name = "btnPreviousPage";
            this.btnPreviousPage.NormlBack = null;
            this.btnPreviousPage.Size = new System.Drawing.Size(75, 23);
            this.btnPreviousPage.TabIndex = 5;
            this.btnPreviousPage.Text = "搜索";
            this.btnPreviousPage.UseVisualStyleBackColor = true;
            this.btnPreviousPage.Click += new System.EventHandler(this.btnPreviousPage_Click);
            // 
            // dateStart
            // 
            this.dateStart.Location = new System.Drawing.Point(62, 15);
            this.dateStart.Name = "dateStart";
            this.dateStart.Size = new System.Drawing.Size(122, 21);
            this.dateStart.TabIndex = 3;
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = System.Drawing.Color.Transparent;
            this.btnQuery.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnQuery.DownBack = null;
            this.btnQuery.InheritColor = false;
            this.btnQuery.Location = new System.Drawing.Point(344, 15);
            this.btnQuery.MouseBack = null;
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.NormlBack = null;
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 4;
            this.btnQuery.Text = "今天";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // dateEnd
            // 
            this.dateEnd.Location = new System.Drawing.Point(216, 15);
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.Size = new System.Drawing.Size(122, 21);
            this.dateEnd.TabIndex = 3;
            // 
            // gridTasks
            // 
            this.gridTasks.AllowUserToAddRows = false;
            this.gridTasks.AllowUserToDeleteRows = false;
            this.gridTasks.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.gridTasks.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridTasks.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridTasks.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.gridTasks.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridTasks.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridTasks.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(246)))), ((int)(((byte)(239)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridTasks.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridTasks.ColumnHeadersHeight = 26;
            this.gridTasks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridTasks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colGoodsCount,
            this.colShopPrice,
            this.colEquipment,
            this.colPayMethod,
            this.colMoney,
            this.colRequirement,
            this.colRemark,
            this.colCreateTime,
            this.colAction});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(188)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridTasks.DefaultCellStyle = dataGridViewCellStyle3;
            this.gridTasks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTasks.EnableHeadersVisualStyles = false;
            this.gridTasks.GridColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.gridTasks.Location = new System.Drawing.Point(0, 53);
            this.gridTasks.Name = "gridTasks";
            this.gridTasks.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.gridTasks.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridTasks.RowTemplate.Height = 23;
            this.gridTasks.Size = new System.Drawing.Size(773, 415);
            this.gridTasks.TabIndex = 9;
            this.gridTasks.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridTasks_CellClick);
            // 
            // colGoodsCount
            // 
            this.colGoodsCount.FillWeight = 60F;
            this.colGoodsCount.HeaderText = "订单号";
            this.colGoodsCount.Name = "colGoodsCount";
            this.colGoodsCount.ReadOnly = true;
            // 
            // colShopPrice
            // 
            this.colShopPrice.FillWeight = 60F;
            this.colShopPrice.HeaderText = "佣金";
            this.colShopPrice.Name = "colShopPrice";
            this.colShopPrice.ReadOnly = true;
            // 
            // colEquipment
            // 
            this.colEquipment.FillWeight = 60F;
            this.colEquipment.HeaderText = "奖励";
            this.colEquipment.Name = "colEquipment";
            this.colEquipment.ReadOnly = true;
            // 
            // colPayMethod
            // 
            this.colPayMethod.FillWeight = 60F;
            this.colPayMethod.HeaderText = "垫资";
            this.colPayMethod.Name = "colPayMethod";
            this.colPayMethod.ReadOnly = true;
            // 
            // colMoney
            // 
            this.colMoney.FillWeight = 60F;
            this.colMoney.HeaderText = "类型";
            this.colMoney.Name = "colMoney";
            this.colMoney.ReadOnly = true;
            // 
            // colRequirement
            // 
            this.colRequirement.FillWeight = 220F;
            this.colRequirement.HeaderText = "发任务的商家";
            this.colRequirement.Name = "colRequirement";
            this.colRequirement.ReadOnly = true;
            // 
            // colRemark
            // 
            this.colRemark.FillWeight = 220F;
            this.colRemark.HeaderText = "抢了任务的卖家";
            this.colRemark.Name = "colRemark";
            this.colRemark.ReadOnly = true;
            // 
            // colCreateTime
            // 
            this.colCreateTime.FillWeight = 80F;
            this.colCreateTime.HeaderText = "平台扣罚";
            this.colCreateTime.Name = "colCreateTime";
            this.colCreateTime.ReadOnly = true;
            // 
            // colAction
            // 
            this.colAction.FillWeight = 60F;
            this.colAction.HeaderText = "备注";
            this.colAction.Name = "colAction";
            this.colAction.ReadOnly = true;
            // 
            // AdminTask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridTasks);
            this.Controls.Add(this.panelTop);
            this.Name = "AdminTask";
            this.Size = new System.Drawing.Size(773, 468);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTasks)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CCWin.SkinControl.SkinLabel labelTime;
        private CCWin.SkinControl.SkinPanel panelTop;
        private CCWin.SkinControl.SkinButton btnNextPage;
        private CCWin.SkinControl.SkinLabel labelTo;
        private CCWin.SkinControl.SkinButton btnPreviousPage;
        private System.Windows.Forms.DateTimePicker dateStart;
        private CCWin.SkinControl.SkinButton btnQuery;
        private System.Windows.Forms.DateTimePicker dateEnd;
        private System.Windows.Forms.DataGridView gridTasks;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGoodsCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colShopPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEquipment;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPayMethod;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRequirement;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCreateTime;
        private System.Windows.Forms.DataGridViewButtonColumn colAction;
    }
}
