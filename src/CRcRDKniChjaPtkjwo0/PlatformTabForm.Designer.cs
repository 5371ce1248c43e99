namespace CRcRDKniChjaPtkjwo0
{
    partial class PlatformTabForm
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.vendorTabPage = new System.Windows.Forms.TabPage();
            this.vendorTabControl = new System.Windows.Forms.TabControl();
            this.vendorTaobaoPage = new System.Windows.Forms.TabPage();
            this.vendorTaobaoPanel = new App.Designer.ControlAccessors();
            this.vendorOtherPage = new System.Windows.Forms.TabPage();
            this.vendorOtherGrid = new TaskBoard.TaskGridForm();
            this.mainTabControl = new System.Windows.Forms.TabControl();
            this.buyerTabPage = new System.Windows.Forms.TabPage();
            this.buyerTabControl = new System.Windows.Forms.TabControl();
            this.buyerTaobaoPage = new System.Windows.Forms.TabPage();
            this.buyerTaobaoBrowser = new TaskPageViews.TaskBrowserForm();
            this.buyerOtherPage = new System.Windows.Forms.TabPage();
            this.buyerOtherTaskPage = new TaskPages.TaskPageForm();
            this.tradeTabPage = new System.Windows.Forms.TabPage();
            this.tradeGrid = new TradeGrid.TradeGridForm();
            this.vendorJingDongPage = new System.Windows.Forms.TabPage();
            this.vendorTbTrafficPage = new System.Windows.Forms.TabPage();
            this.vendorJdTrafficPage = new System.Windows.Forms.TabPage();
            this.vendorJingDongPanel = new App.Designer.ControlAccessors();
            this.vendorTbTrafficPanel = new App.Designer.ControlAccessors();
            this.vendorJdTrafficPanel = new App.Designer.ControlAccessors();
            this.buyerJingDongPage = new System.Windows.Forms.TabPage();
            this.buyerTbTrafficPage = new System.Windows.Forms.TabPage();
            this.buyerJdTrafficPage = new System.Windows.Forms.TabPage();
            this.buyerJingDongBrowser = new TaskPageViews.TaskBrowserForm();
            this.buyerTbTrafficBrowser = new TaskPageViews.TaskBrowserForm();
            this.buyerJdTrafficBrowser = new TaskPageViews.TaskBrowserForm();
            this.vendorTabPage.SuspendLayout();
            this.vendorTabControl.SuspendLayout();
            this.vendorTaobaoPage.SuspendLayout();
            this.vendorOtherPage.SuspendLayout();
            this.mainTabControl.SuspendLayout();
            this.buyerTabPage.SuspendLayout();
            this.buyerTabControl.SuspendLayout();
            this.buyerTaobaoPage.SuspendLayout();
            this.buyerOtherPage.SuspendLayout();
            this.tradeTabPage.SuspendLayout();
            this.vendorJingDongPage.SuspendLayout();
            this.vendorTbTrafficPage.SuspendLayout();
            this.vendorJdTrafficPage.SuspendLayout();
            this.buyerJingDongPage.SuspendLayout();
            this.buyerTbTrafficPage.SuspendLayout();
            this.buyerJdTrafficPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // vendorTabPage
            // 
            this.vendorTabPage.Controls.Add(this.vendorTabControl);
            this.vendorTabPage.Location = new System.Drawing.Point(4, 40);
            this.vendorTabPage.Name = Resources3.StringTable.GetString(87804);
            this.vendorTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.vendorTabPage.Size = new System.Drawing.Size(1008, 619);
            this.vendorTabPage.TabIndex = 1;
            this.vendorTabPage.Text = Resources3.StringTable.GetString(135692);
            this.vendorTabPage.UseVisualStyleBackColor = true;
            // 
            // vendorTabControl
            // 
            this.vendorTabControl.Controls.Add(this.vendorTaobaoPage);
            this.vendorTabControl.Controls.Add(this.vendorJingDongPage);
            this.vendorTabControl.Controls.Add(this.vendorTbTrafficPage);
            this.vendorTabControl.Controls.Add(this.vendorJdTrafficPage);
            this.vendorTabControl.Controls.Add(this.vendorOtherPage);
            this.vendorTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vendorTabControl.ItemSize = new System.Drawing.Size(96, 26);
            this.vendorTabControl.Location = new System.Drawing.Point(3, 3);
            this.vendorTabControl.Name = Resources3.StringTable.GetString(126412);
            this.vendorTabControl.SelectedIndex = 0;
            this.vendorTabControl.Size = new System.Drawing.Size(1002, 613);
            this.vendorTabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.vendorTabControl.TabIndex = 1;
            // 
            // vendorTaobaoPage
            // 
            this.vendorTaobaoPage.Controls.Add(this.vendorTaobaoPanel);
            this.vendorTaobaoPage.Location = new System.Drawing.Point(4, 30);
            this.vendorTaobaoPage.Name = Resources3.StringTable.GetString(135708);
            this.vendorTaobaoPage.Padding = new System.Windows.Forms.Padding(3);
            this.vendorTaobaoPage.Size = new System.Drawing.Size(994, 579);
            this.vendorTaobaoPage.TabIndex = 0;
            this.vendorTaobaoPage.Text = Resources3.StringTable.GetString(135728);
            this.vendorTaobaoPage.UseVisualStyleBackColor = true;
            // 
            // vendorTaobaoPanel
            // 
            this.vendorTaobaoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vendorTaobaoPanel.SetIsDisputed(true);
            this.vendorTaobaoPanel.Location = new System.Drawing.Point(3, 3);
            this.vendorTaobaoPanel.Name = Resources3.StringTable.GetString(135740);
            this.vendorTaobaoPanel.SetCurrentTask(null);
            this.vendorTaobaoPanel.Size = new System.Drawing.Size(988, 573);
            this.vendorTaobaoPanel.TabIndex = 1;
            this.vendorTaobaoPanel.SetPlatform(VeldeLia.TaskPlatform.Taobao);
            // 
            // vendorOtherPage
            // 
            this.vendorOtherPage.Controls.Add(this.vendorOtherGrid);
            this.vendorOtherPage.Location = new System.Drawing.Point(4, 30);
            this.vendorOtherPage.Name = Resources3.StringTable.GetString(135778);
            this.vendorOtherPage.Padding = new System.Windows.Forms.Padding(3);
            this.vendorOtherPage.Size = new System.Drawing.Size(994, 579);
            this.vendorOtherPage.TabIndex = 1;
            this.vendorOtherPage.Text = Resources3.StringTable.GetString(135798);
            this.vendorOtherPage.UseVisualStyleBackColor = true;
            // 
            // vendorOtherGrid
            // 
            this.vendorOtherGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vendorOtherGrid.IsBusy = true;
            this.vendorOtherGrid.Location = new System.Drawing.Point(3, 3);
            this.vendorOtherGrid.Name = Resources3.StringTable.GetString(135810);
            this.vendorOtherGrid.SelectedTask = null;
            this.vendorOtherGrid.Size = new System.Drawing.Size(988, 573);
            this.vendorOtherGrid.TabIndex = 0;
            // 
            // mainTabControl
            // 
            this.mainTabControl.Controls.Add(this.vendorTabPage);
            this.mainTabControl.Controls.Add(this.buyerTabPage);
            this.mainTabControl.Controls.Add(this.tradeTabPage);
            this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTabControl.ItemSize = new System.Drawing.Size(200, 36);
            this.mainTabControl.Location = new System.Drawing.Point(0, 0);
            this.mainTabControl.Name = Resources3.StringTable.GetString(5342);
            this.mainTabControl.SelectedIndex = 0;
            this.mainTabControl.Size = new System.Drawing.Size(1016, 663);
            this.mainTabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.mainTabControl.TabIndex = 1;
            // 
            // buyerTabPage
            // 
            this.buyerTabPage.Controls.Add(this.buyerTabControl);
            this.buyerTabPage.Location = new System.Drawing.Point(4, 40);
            this.buyerTabPage.Name = Resources3.StringTable.GetString(131828);
            this.buyerTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.buyerTabPage.Size = new System.Drawing.Size(1008, 619);
            this.buyerTabPage.TabIndex = 2;
            this.buyerTabPage.Text = Resources3.StringTable.GetString(135856);
            this.buyerTabPage.UseVisualStyleBackColor = true;
            // 
            // buyerTabControl
            // 
            this.buyerTabControl.Controls.Add(this.buyerTaobaoPage);
            this.buyerTabControl.Controls.Add(this.buyerJingDongPage);
            this.buyerTabControl.Controls.Add(this.buyerTbTrafficPage);
            this.buyerTabControl.Controls.Add(this.buyerJdTrafficPage);
            this.buyerTabControl.Controls.Add(this.buyerOtherPage);
            this.buyerTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buyerTabControl.ItemSize = new System.Drawing.Size(96, 26);
            this.buyerTabControl.Location = new System.Drawing.Point(3, 3);
            this.buyerTabControl.Name = Resources3.StringTable.GetString(135872);
            this.buyerTabControl.SelectedIndex = 0;
            this.buyerTabControl.Size = new System.Drawing.Size(1002, 613);
            this.buyerTabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.buyerTabControl.TabIndex = 2;
            // 
            // buyerTaobaoPage
            // 
            this.buyerTaobaoPage.Controls.Add(this.buyerTaobaoBrowser);
            this.buyerTaobaoPage.Location = new System.Drawing.Point(4, 30);
            this.buyerTaobaoPage.Name = Resources3.StringTable.GetString(131966);
            this.buyerTaobaoPage.Padding = new System.Windows.Forms.Padding(3);
            this.buyerTaobaoPage.Size = new System.Drawing.Size(994, 579);
            this.buyerTaobaoPage.TabIndex = 0;
            this.buyerTaobaoPage.Text = Resources3.StringTable.GetString(135728);
            this.buyerTaobaoPage.UseVisualStyleBackColor = true;
            // 
            // buyerTaobaoBrowser
            // 
            this.buyerTaobaoBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buyerTaobaoBrowser.SetIsBuyerView(true);
            this.buyerTaobaoBrowser.Location = new System.Drawing.Point(3, 3);
            this.buyerTaobaoBrowser.Name = Resources3.StringTable.GetString(135898);
            this.buyerTaobaoBrowser.SetSelectedTask(null);
            this.buyerTaobaoBrowser.Size = new System.Drawing.Size(988, 573);
            this.buyerTaobaoBrowser.TabIndex = 1;
            this.buyerTaobaoBrowser.SetPlatform(VeldeLia.TaskPlatform.Taobao);
            // 
            // buyerOtherPage
            // 
            this.buyerOtherPage.Controls.Add(this.buyerOtherTaskPage);
            this.buyerOtherPage.Location = new System.Drawing.Point(4, 30);
            this.buyerOtherPage.Name = Resources3.StringTable.GetString(132000);
            this.buyerOtherPage.Padding = new System.Windows.Forms.Padding(3);
            this.buyerOtherPage.Size = new System.Drawing.Size(994, 579);
            this.buyerOtherPage.TabIndex = 1;
            this.buyerOtherPage.Text = Resources3.StringTable.GetString(135798);
            this.buyerOtherPage.UseVisualStyleBackColor = true;
            // 
            // buyerOtherTaskPage
            // 
            this.buyerOtherTaskPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buyerOtherTaskPage.SetBuyerView(true);
            this.buyerOtherTaskPage.Location = new System.Drawing.Point(3, 3);
            this.buyerOtherTaskPage.Name = Resources3.StringTable.GetString(135938);
            this.buyerOtherTaskPage.SetSelectedTask(null);
            this.buyerOtherTaskPage.Size = new System.Drawing.Size(988, 573);
            this.buyerOtherTaskPage.TabIndex = 0;
            // 
            // tradeTabPage
            // 
            this.tradeTabPage.Controls.Add(this.tradeGrid);
            this.tradeTabPage.Location = new System.Drawing.Point(4, 40);
            this.tradeTabPage.Name = Resources3.StringTable.GetString(87722);
            this.tradeTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.tradeTabPage.Size = new System.Drawing.Size(1008, 619);
            this.tradeTabPage.TabIndex = 3;
            this.tradeTabPage.Text = Resources3.StringTable.GetString(135988);
            this.tradeTabPage.UseVisualStyleBackColor = true;
            // 
            // tradeGrid
            // 
            this.tradeGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tradeGrid.Location = new System.Drawing.Point(3, 3);
            this.tradeGrid.Name = Resources3.StringTable.GetString(136002);
            this.tradeGrid.Size = new System.Drawing.Size(1002, 613);
            this.tradeGrid.TabIndex = 0;
            // 
            // vendorJingDongPage
            // 
            this.vendorJingDongPage.Controls.Add(this.vendorJingDongPanel);
            this.vendorJingDongPage.Location = new System.Drawing.Point(4, 30);
            this.vendorJingDongPage.Name = Resources3.StringTable.GetString(136030);
            this.vendorJingDongPage.Padding = new System.Windows.Forms.Padding(3);
            this.vendorJingDongPage.Size = new System.Drawing.Size(994, 579);
            this.vendorJingDongPage.TabIndex = 2;
            this.vendorJingDongPage.Text = Resources3.StringTable.GetString(136050);
            this.vendorJingDongPage.UseVisualStyleBackColor = true;
            // 
            // vendorTbTrafficPage
            // 
            this.vendorTbTrafficPage.Controls.Add(this.vendorTbTrafficPanel);
            this.vendorTbTrafficPage.Location = new System.Drawing.Point(4, 30);
            this.vendorTbTrafficPage.Name = Resources3.StringTable.GetString(136062);
            this.vendorTbTrafficPage.Padding = new System.Windows.Forms.Padding(3);
            this.vendorTbTrafficPage.Size = new System.Drawing.Size(994, 579);
            this.vendorTbTrafficPage.TabIndex = 3;
            this.vendorTbTrafficPage.Text = Resources3.StringTable.GetString(136082);
            this.vendorTbTrafficPage.UseVisualStyleBackColor = true;
            // 
            // vendorJdTrafficPage
            // 
            this.vendorJdTrafficPage.Controls.Add(this.vendorJdTrafficPanel);
            this.vendorJdTrafficPage.Location = new System.Drawing.Point(4, 30);
            this.vendorJdTrafficPage.Name = Resources3.StringTable.GetString(136098);
            this.vendorJdTrafficPage.Padding = new System.Windows.Forms.Padding(3);
            this.vendorJdTrafficPage.Size = new System.Drawing.Size(994, 579);
            this.vendorJdTrafficPage.TabIndex = 4;
            this.vendorJdTrafficPage.Text = Resources3.StringTable.GetString(136120);
            this.vendorJdTrafficPage.UseVisualStyleBackColor = true;
            // 
            // vendorJingDongPanel
            // 
            this.vendorJingDongPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vendorJingDongPanel.SetIsDisputed(true);
            this.vendorJingDongPanel.Location = new System.Drawing.Point(3, 3);
            this.vendorJingDongPanel.Name = Resources3.StringTable.GetString(136136);
            this.vendorJingDongPanel.SetCurrentTask(null);
            this.vendorJingDongPanel.Size = new System.Drawing.Size(988, 573);
            this.vendorJingDongPanel.TabIndex = 2;
            this.vendorJingDongPanel.SetPlatform(VeldeLia.TaskPlatform.JingDong);
            // 
            // vendorTbTrafficPanel
            // 
            this.vendorTbTrafficPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vendorTbTrafficPanel.SetIsDisputed(true);
            this.vendorTbTrafficPanel.Location = new System.Drawing.Point(3, 3);
            this.vendorTbTrafficPanel.Name = Resources3.StringTable.GetString(136174);
            this.vendorTbTrafficPanel.SetCurrentTask(null);
            this.vendorTbTrafficPanel.Size = new System.Drawing.Size(988, 573);
            this.vendorTbTrafficPanel.TabIndex = 2;
            this.vendorTbTrafficPanel.SetPlatform(VeldeLia.TaskPlatform.TBLiuLiang);
            // 
            // vendorJdTrafficPanel
            // 
            this.vendorJdTrafficPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vendorJdTrafficPanel.SetIsDisputed(true);
            this.vendorJdTrafficPanel.Location = new System.Drawing.Point(3, 3);
            this.vendorJdTrafficPanel.Name = Resources3.StringTable.GetString(136212);
            this.vendorJdTrafficPanel.SetCurrentTask(null);
            this.vendorJdTrafficPanel.Size = new System.Drawing.Size(988, 573);
            this.vendorJdTrafficPanel.TabIndex = 2;
            this.vendorJdTrafficPanel.SetPlatform(VeldeLia.TaskPlatform.JDLiuLiang);
            // 
            // buyerJingDongPage
            // 
            this.buyerJingDongPage.Controls.Add(this.buyerJingDongBrowser);
            this.buyerJingDongPage.Location = new System.Drawing.Point(4, 30);
            this.buyerJingDongPage.Name = Resources3.StringTable.GetString(136250);
            this.buyerJingDongPage.Padding = new System.Windows.Forms.Padding(3);
            this.buyerJingDongPage.Size = new System.Drawing.Size(994, 579);
            this.buyerJingDongPage.TabIndex = 2;
            this.buyerJingDongPage.Text = Resources3.StringTable.GetString(136050);
            this.buyerJingDongPage.UseVisualStyleBackColor = true;
            // 
            // buyerTbTrafficPage
            // 
            this.buyerTbTrafficPage.Controls.Add(this.buyerTbTrafficBrowser);
            this.buyerTbTrafficPage.Location = new System.Drawing.Point(4, 30);
            this.buyerTbTrafficPage.Name = Resources3.StringTable.GetString(136272);
            this.buyerTbTrafficPage.Padding = new System.Windows.Forms.Padding(3);
            this.buyerTbTrafficPage.Size = new System.Drawing.Size(994, 579);
            this.buyerTbTrafficPage.TabIndex = 3;
            this.buyerTbTrafficPage.Text = Resources3.StringTable.GetString(136082);
            this.buyerTbTrafficPage.UseVisualStyleBackColor = true;
            // 
            // buyerJdTrafficPage
            // 
            this.buyerJdTrafficPage.Controls.Add(this.buyerJdTrafficBrowser);
            this.buyerJdTrafficPage.Location = new System.Drawing.Point(4, 30);
            this.buyerJdTrafficPage.Name = Resources3.StringTable.GetString(136294);
            this.buyerJdTrafficPage.Padding = new System.Windows.Forms.Padding(3);
            this.buyerJdTrafficPage.Size = new System.Drawing.Size(994, 579);
            this.buyerJdTrafficPage.TabIndex = 4;
            this.buyerJdTrafficPage.Text = Resources3.StringTable.GetString(136120);
            this.buyerJdTrafficPage.UseVisualStyleBackColor = true;
            // 
            // buyerJingDongBrowser
            // 
            this.buyerJingDongBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buyerJingDongBrowser.SetIsBuyerView(true);
            this.buyerJingDongBrowser.Location = new System.Drawing.Point(3, 3);
            this.buyerJingDongBrowser.Name = Resources3.StringTable.GetString(136316);
            this.buyerJingDongBrowser.SetSelectedTask(null);
            this.buyerJingDongBrowser.Size = new System.Drawing.Size(988, 573);
            this.buyerJingDongBrowser.TabIndex = 2;
            this.buyerJingDongBrowser.SetPlatform(VeldeLia.TaskPlatform.JingDong);
            // 
            // buyerTbTrafficBrowser
            // 
            this.buyerTbTrafficBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buyerTbTrafficBrowser.SetIsBuyerView(true);
            this.buyerTbTrafficBrowser.Location = new System.Drawing.Point(3, 3);
            this.buyerTbTrafficBrowser.Name = Resources3.StringTable.GetString(136356);
            this.buyerTbTrafficBrowser.SetSelectedTask(null);
            this.buyerTbTrafficBrowser.Size = new System.Drawing.Size(988, 573);
            this.buyerTbTrafficBrowser.TabIndex = 2;
            this.buyerTbTrafficBrowser.SetPlatform(VeldeLia.TaskPlatform.TBLiuLiang);
            // 
            // buyerJdTrafficBrowser
            // 
            this.buyerJdTrafficBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buyerJdTrafficBrowser.SetIsBuyerView(true);
            this.buyerJdTrafficBrowser.Location = new System.Drawing.Point(3, 3);
            this.buyerJdTrafficBrowser.Name = Resources3.StringTable.GetString(136396);
            this.buyerJdTrafficBrowser.SetSelectedTask(null);
            this.buyerJdTrafficBrowser.Size = new System.Drawing.Size(988, 573);
            this.buyerJdTrafficBrowser.TabIndex = 2;
            this.buyerJdTrafficBrowser.SetPlatform(VeldeLia.TaskPlatform.JDLiuLiang);
            // 
            // PlatformTabForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainTabControl);
            this.Name = Resources3.StringTable.GetString(136436);
            this.Size = new System.Drawing.Size(1016, 663);
            this.vendorTabPage.ResumeLayout(false);
            this.vendorTabControl.ResumeLayout(false);
            this.vendorTaobaoPage.ResumeLayout(false);
            this.vendorOtherPage.ResumeLayout(false);
            this.mainTabControl.ResumeLayout(false);
            this.buyerTabPage.ResumeLayout(false);
            this.buyerTabControl.ResumeLayout(false);
            this.buyerTaobaoPage.ResumeLayout(false);
            this.buyerOtherPage.ResumeLayout(false);
            this.tradeTabPage.ResumeLayout(false);
            this.vendorJingDongPage.ResumeLayout(false);
            this.vendorTbTrafficPage.ResumeLayout(false);
            this.vendorJdTrafficPage.ResumeLayout(false);
            this.buyerJingDongPage.ResumeLayout(false);
            this.buyerTbTrafficPage.ResumeLayout(false);
            this.buyerJdTrafficPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl mainTabControl;
        private System.Windows.Forms.TabPage vendorTabPage;
        private System.Windows.Forms.TabControl vendorTabControl;
        private System.Windows.Forms.TabPage vendorTaobaoPage;
        private System.Windows.Forms.TabPage vendorJingDongPage;
        private System.Windows.Forms.TabPage vendorTbTrafficPage;
        private System.Windows.Forms.TabPage vendorJdTrafficPage;
        private System.Windows.Forms.TabPage vendorOtherPage;
        private System.Windows.Forms.TabPage buyerTabPage;
        private System.Windows.Forms.TabControl buyerTabControl;
        private System.Windows.Forms.TabPage buyerTaobaoPage;
        private System.Windows.Forms.TabPage buyerJingDongPage;
        private System.Windows.Forms.TabPage buyerTbTrafficPage;
        private System.Windows.Forms.TabPage buyerJdTrafficPage;
        private System.Windows.Forms.TabPage buyerOtherPage;
        private System.Windows.Forms.TabPage tradeTabPage;
        private App.Designer.ControlAccessors vendorTaobaoPanel;
        private App.Designer.ControlAccessors vendorJingDongPanel;
        private App.Designer.ControlAccessors vendorTbTrafficPanel;
        private App.Designer.ControlAccessors vendorJdTrafficPanel;
        private TaskBoard.TaskGridForm vendorOtherGrid;
        private TaskPageViews.TaskBrowserForm buyerTaobaoBrowser;
        private TaskPageViews.TaskBrowserForm buyerJingDongBrowser;
        private TaskPageViews.TaskBrowserForm buyerTbTrafficBrowser;
        private TaskPageViews.TaskBrowserForm buyerJdTrafficBrowser;
        private TaskPages.TaskPageForm buyerOtherTaskPage;
        private TradeGrid.TradeGridForm tradeGrid;

    }
}
