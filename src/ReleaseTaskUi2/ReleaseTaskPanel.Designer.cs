namespace ReleaseTaskUi2
{
    partial class ReleaseTaskPanel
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
            this.btnRefresh = new CCWin.SkinControl.SkinButton();
            this.btnPre = new CCWin.SkinControl.SkinButton();
            this.btnNext = new CCWin.SkinControl.SkinButton();
            this.labEquipment = new CCWin.SkinControl.SkinLabel();
            this.labJump = new CCWin.SkinControl.SkinLabel();
            this.labPageInfo = new CCWin.SkinControl.SkinLabel();
            this.cbxEquipment = new CCWin.SkinControl.SkinComboBox();
            this.cbxPageIndex = new CCWin.SkinControl.SkinComboBox();
            this.labNewTasks = new CCWin.SkinControl.SkinLabel();
            this.chkAutoShow = new CCWin.SkinControl.SkinCheckBox();
            this.panel1 = new CCWin.SkinControl.SkinPanel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ColumnTaskType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPlatform = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnUrl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCreateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnGrab = new System.Windows.Forms.DataGridViewButtonColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.Transparent;
            this.btnRefresh.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnRefresh.DownBack = null;
            this.btnRefresh.InheritColor = false;
            this.btnRefresh.Location = new System.Drawing.Point(210, 3);
            this.btnRefresh.MouseBack = null;
            this.btnRefresh.Name = global::Resources3.StringTable.GetString(42732);
            this.btnRefresh.NormlBack = null;
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.Text = global::Resources3.StringTable.GetString(26288);
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnPre
            // 
            this.btnPre.BackColor = System.Drawing.Color.Transparent;
            this.btnPre.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnPre.DownBack = null;
            this.btnPre.InheritColor = false;
            this.btnPre.Location = new System.Drawing.Point(295, 3);
            this.btnPre.MouseBack = null;
            this.btnPre.Name = "btnPre";
            this.btnPre.NormlBack = null;
            this.btnPre.Size = new System.Drawing.Size(49, 23);
            this.btnPre.TabIndex = 5;
            this.btnPre.Text = "上一页";
            this.btnPre.UseVisualStyleBackColor = true;
            this.btnPre.Click += new System.EventHandler(this.btnPre_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnNext.DownBack = null;
            this.btnNext.InheritColor = false;
            this.btnNext.Location = new System.Drawing.Point(349, 3);
            this.btnNext.MouseBack = null;
            this.btnNext.Name = "btnNext";
            this.btnNext.NormlBack = null;
            this.btnNext.Size = new System.Drawing.Size(53, 23);
            this.btnNext.TabIndex = 5;
            this.btnNext.Text = "下一页";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // labEquipment
            // 
            this.labEquipment.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.labEquipment.AutoSize = true;
            this.labEquipment.BackColor = System.Drawing.Color.Transparent;
            this.labEquipment.BorderColor = System.Drawing.Color.White;
            this.labEquipment.Font = new System.Drawing.Font(global::Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labEquipment.Location = new System.Drawing.Point(27, 8);
            this.labEquipment.Name = global::Resources3.StringTable.GetString(130996);
            this.labEquipment.Size = new System.Drawing.Size(65, 12);
            this.labEquipment.TabIndex = 11;
            this.labEquipment.Text = global::Resources3.StringTable.GetString(131022);
            // 
            // labJump
            // 
            this.labJump.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.labJump.AutoSize = true;
            this.labJump.BackColor = System.Drawing.Color.Transparent;
            this.labJump.BorderColor = System.Drawing.Color.White;
            this.labJump.Font = new System.Drawing.Font(global::Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labJump.Location = new System.Drawing.Point(419, 7);
            this.labJump.Name = global::Resources3.StringTable.GetString(1026);
            this.labJump.Size = new System.Drawing.Size(41, 12);
            this.labJump.TabIndex = 11;
            this.labJump.Text = global::Resources3.StringTable.GetString(130986);
            // 
            // labPageInfo
            // 
            this.labPageInfo.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.labPageInfo.AutoSize = true;
            this.labPageInfo.BackColor = System.Drawing.Color.Transparent;
            this.labPageInfo.BorderColor = System.Drawing.Color.White;
            this.labPageInfo.Font = new System.Drawing.Font(global::Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labPageInfo.Location = new System.Drawing.Point(538, 7);
            this.labPageInfo.Name = "labPageInfo";
            this.labPageInfo.Size = new System.Drawing.Size(35, 12);
            this.labPageInfo.TabIndex = 11;
            this.labPageInfo.Text = global::Resources3.StringTable.GetString(130976);
            // 
            // cbxEquipment
            // 
            this.cbxEquipment.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxEquipment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxEquipment.FormattingEnabled = true;
            this.cbxEquipment.Items.AddRange(new object[] {
            "手机",
            "网页",
            global::Resources3.StringTable.GetString(130910)});
            this.cbxEquipment.Location = new System.Drawing.Point(90, 5);
            this.cbxEquipment.Name = global::Resources3.StringTable.GetString(130918);
            this.cbxEquipment.Size = new System.Drawing.Size(93, 22);
            this.cbxEquipment.TabIndex = 12;
            this.cbxEquipment.WaterText = "";
            // 
            // cbxPageIndex
            // 
            this.cbxPageIndex.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxPageIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPageIndex.FormattingEnabled = true;
            this.cbxPageIndex.Location = new System.Drawing.Point(464, 4);
            this.cbxPageIndex.Name = "cbxPageIndex";
            this.cbxPageIndex.Size = new System.Drawing.Size(59, 22);
            this.cbxPageIndex.TabIndex = 12;
            this.cbxPageIndex.WaterText = "";
            this.cbxPageIndex.SelectedIndexChanged += new System.EventHandler(this.cbxPageIndex_SelectedIndexChanged);
            // 
            // labNewTasks
            // 
            this.labNewTasks.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.labNewTasks.AutoSize = true;
            this.labNewTasks.BackColor = System.Drawing.Color.Transparent;
            this.labNewTasks.BorderColor = System.Drawing.Color.White;
            this.labNewTasks.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labNewTasks.Font = new System.Drawing.Font(global::Resources3.StringTable.GetString(1276), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labNewTasks.ForeColor = System.Drawing.Color.Red;
            this.labNewTasks.Location = new System.Drawing.Point(92, 39);
            this.labNewTasks.Name = global::Resources3.StringTable.GetString(130850);
            this.labNewTasks.Size = new System.Drawing.Size(0, 16);
            this.labNewTasks.TabIndex = 13;
            this.labNewTasks.Click += new System.EventHandler(this.labNewTasks_Click);
            // 
            // chkAutoShow
            // 
            this.chkAutoShow.AutoSize = true;
            this.chkAutoShow.BackColor = System.Drawing.Color.Transparent;
            this.chkAutoShow.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.chkAutoShow.DownBack = null;
            this.chkAutoShow.Font = new System.Drawing.Font(global::Resources3.StringTable.GetString(1276), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkAutoShow.Location = new System.Drawing.Point(450, 38);
            this.chkAutoShow.MouseBack = null;
            this.chkAutoShow.Name = global::Resources3.StringTable.GetString(130808);
            this.chkAutoShow.NormlBack = null;
            this.chkAutoShow.SelectedDownBack = null;
            this.chkAutoShow.SelectedMouseBack = null;
            this.chkAutoShow.SelectedNormlBack = null;
            this.chkAutoShow.Size = new System.Drawing.Size(123, 20);
            this.chkAutoShow.TabIndex = 14;
            this.chkAutoShow.Text = global::Resources3.StringTable.GetString(130834);
            this.chkAutoShow.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.chkAutoShow);
            this.panel1.Controls.Add(this.labNewTasks);
            this.panel1.Controls.Add(this.cbxPageIndex);
            this.panel1.Controls.Add(this.cbxEquipment);
            this.panel1.Controls.Add(this.labPageInfo);
            this.panel1.Controls.Add(this.labJump);
            this.panel1.Controls.Add(this.labEquipment);
            this.panel1.Controls.Add(this.btnNext);
            this.panel1.Controls.Add(this.btnPre);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.DownBack = null;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.MouseBack = null;
            this.panel1.Name = global::Resources3.StringTable.GetString(7272);
            this.panel1.NormlBack = null;
            this.panel1.Size = new System.Drawing.Size(960, 63);
            this.panel1.TabIndex = 14;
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
            dataGridViewCellStyle2.Font = new System.Drawing.Font(global::Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.ColumnHeadersHeight = 26;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnTaskType,
            this.ColumnMoney,
            this.ColumnInfo,
            this.ColumnRemark,
            this.ColumnPlatform,
            this.ColumnUrl,
            this.ColumnCreateTime,
            this.ColumnState,
            this.ColumnGrab});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font(global::Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(188)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.GridColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.dataGridView1.Location = new System.Drawing.Point(0, 63);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(960, 511);
            this.dataGridView1.TabIndex = 15;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // ColumnTaskType
            // 
            this.ColumnTaskType.FillWeight = 75.55936F;
            this.ColumnTaskType.HeaderText = "任务类型";
            this.ColumnTaskType.Name = "ColumnTaskType";
            this.ColumnTaskType.ReadOnly = true;
            // 
            // ColumnMoney
            // 
            this.ColumnMoney.FillWeight = 59.13054F;
            this.ColumnMoney.HeaderText = global::Resources3.StringTable.GetString(131496);
            this.ColumnMoney.Name = global::Resources3.StringTable.GetString(87396);
            this.ColumnMoney.ReadOnly = true;
            // 
            // ColumnInfo
            // 
            this.ColumnInfo.FillWeight = 216.812F;
            this.ColumnInfo.HeaderText = global::Resources3.StringTable.GetString(131482);
            this.ColumnInfo.Name = global::Resources3.StringTable.GetString(128806);
            this.ColumnInfo.ReadOnly = true;
            // 
            // ColumnRemark
            // 
            this.ColumnRemark.FillWeight = 216.812F;
            this.ColumnRemark.HeaderText = global::Resources3.StringTable.GetString(131468);
            this.ColumnRemark.Name = global::Resources3.StringTable.GetString(87364);
            this.ColumnRemark.ReadOnly = true;
            // 
            // ColumnPlatform
            // 
            this.ColumnPlatform.FillWeight = 98.5509F;
            this.ColumnPlatform.HeaderText = global::Resources3.StringTable.GetString(132700);
            this.ColumnPlatform.Name = global::Resources3.StringTable.GetString(128780);
            // 
            // ColumnUrl
            // 
            this.ColumnUrl.FillWeight = 98.5509F;
            this.ColumnUrl.HeaderText = global::Resources3.StringTable.GetString(132712);
            this.ColumnUrl.Name = global::Resources3.StringTable.GetString(128824);
            // 
            // ColumnCreateTime
            // 
            this.ColumnCreateTime.FillWeight = 79.98615F;
            this.ColumnCreateTime.HeaderText = global::Resources3.StringTable.GetString(131456);
            this.ColumnCreateTime.Name = global::Resources3.StringTable.GetString(15408);
            this.ColumnCreateTime.ReadOnly = true;
            // 
            // ColumnState
            // 
            this.ColumnState.FillWeight = 78.45608F;
            this.ColumnState.HeaderText = global::Resources3.StringTable.GetString(131444);
            this.ColumnState.Name = global::Resources3.StringTable.GetString(15440);
            // 
            // ColumnGrab
            // 
            this.ColumnGrab.FillWeight = 76.14214F;
            this.ColumnGrab.HeaderText = global::Resources3.StringTable.GetString(15128);
            this.ColumnGrab.Name = global::Resources3.StringTable.GetString(15488);
            this.ColumnGrab.ReadOnly = true;
            // 
            // ReleaseTaskPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel1);
            this.Name = global::Resources3.StringTable.GetString(132724);
            this.Size = new System.Drawing.Size(960, 574);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CCWin.SkinControl.SkinButton btnRefresh;
        private CCWin.SkinControl.SkinButton btnPre;
        private CCWin.SkinControl.SkinButton btnNext;
        private CCWin.SkinControl.SkinLabel labEquipment;
        private CCWin.SkinControl.SkinLabel labJump;
        private CCWin.SkinControl.SkinLabel labPageInfo;
        private CCWin.SkinControl.SkinComboBox cbxEquipment;
        private CCWin.SkinControl.SkinComboBox cbxPageIndex;
        private CCWin.SkinControl.SkinLabel labNewTasks;
        private CCWin.SkinControl.SkinCheckBox chkAutoShow;
        private CCWin.SkinControl.SkinPanel panel1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTaskType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPlatform;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnUrl;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCreateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnState;
        private System.Windows.Forms.DataGridViewButtonColumn ColumnGrab;


    }
}
