namespace TaskDashboard
{
    partial class TaskDashboardForm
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
            this.mainTab = new System.Windows.Forms.TabControl();
            this.releasePage = new System.Windows.Forms.TabPage();
            this.releaseTab = new System.Windows.Forms.TabControl();
            this.releaseTaobaoPage = new System.Windows.Forms.TabPage();
            this.releaseTaobaoCtrl = new TaskListing.ReleaseTaskForm();
            this.releaseOtherPage = new System.Windows.Forms.TabPage();
            this.releaseOtherCtrl = new ReleaseTaskUi.ReleaseTaskForm();
            this.managePage = new System.Windows.Forms.TabPage();
            this.manageTab = new System.Windows.Forms.TabControl();
            this.manageTaobaoPage = new System.Windows.Forms.TabPage();
            this.manageTaobaoCtrl = new App.Designer.ControlAccessors();
            this.manageOtherPage = new System.Windows.Forms.TabPage();
            this.manageOtherCtrl = new TaskBoard.TaskGridForm();
            this.browsePage = new System.Windows.Forms.TabPage();
            this.browseTab = new System.Windows.Forms.TabControl();
            this.browseTaobaoPage = new System.Windows.Forms.TabPage();
            this.browseTaobaoCtrl = new TaskPageViews.TaskBrowserForm();
            this.browseOtherPage = new System.Windows.Forms.TabPage();
            this.browseOtherCtrl = new TaskPages.TaskPageForm();
            this.taobaoAgentsPage = new System.Windows.Forms.TabPage();
            this.sendTab = new System.Windows.Forms.TabControl();
            this.sendTaobaoPage = new System.Windows.Forms.TabPage();
            this.aSendTaskCtrl = new VeldeLia.MTalk.SendingTasksCtrl();
            this.sendJdPage = new System.Windows.Forms.TabPage();
            this.sendJdCtrl = new VeldeLia.MTalk.SendingTasksCtrl();
            this.sendTbFlowPage = new System.Windows.Forms.TabPage();
            this.sendTbFlowCtrl = new VeldeLia.MTalk.SendingTasksCtrl();
            this.sendJdFlowPage = new System.Windows.Forms.TabPage();
            this.sendJdFlowCtrl = new VeldeLia.MTalk.SendingTasksCtrl();
            this.sendVirtualPage = new System.Windows.Forms.TabPage();
            this.sendVirtualCtrl = new VeldeLia.TaskCtrls.SendVirtualTempCtrl();
            this.releasedPage = new System.Windows.Forms.TabPage();
            this.releasedCtrl = new PriceViews.ReleasedTaskPageForm();
            this.productPage = new System.Windows.Forms.TabPage();
            this.productCtrl = new ProductViews.ReleaseTaskForm();
            this.tradeItemPage = new System.Windows.Forms.TabPage();
            this.tradeItemCtrl = new TradeItemViews.TradeItemForm();
            this.releaseJdPage = new System.Windows.Forms.TabPage();
            this.releaseTbFlowPage = new System.Windows.Forms.TabPage();
            this.releaseJdFlowPage = new System.Windows.Forms.TabPage();
            this.releaseJdCtrl = new TaskListing.ReleaseTaskForm();
            this.releaseTbFlowCtrl = new TaskListing.ReleaseTaskForm();
            this.releaseJdFlowCtrl = new TaskListing.ReleaseTaskForm();
            this.manageJdPage = new System.Windows.Forms.TabPage();
            this.manageTbFlowPage = new System.Windows.Forms.TabPage();
            this.manageJdFlowPage = new System.Windows.Forms.TabPage();
            this.manageJdCtrl = new App.Designer.ControlAccessors();
            this.manageTbFlowCtrl = new App.Designer.ControlAccessors();
            this.manageJdFlowCtrl = new App.Designer.ControlAccessors();
            this.browseJdPage = new System.Windows.Forms.TabPage();
            this.browseTbFlowPage = new System.Windows.Forms.TabPage();
            this.browseJdFlowPage = new System.Windows.Forms.TabPage();
            this.browseJdCtrl = new TaskPageViews.TaskBrowserForm();
            this.browseTbFlowCtrl = new TaskPageViews.TaskBrowserForm();
            this.browseJdFlowCtrl = new TaskPageViews.TaskBrowserForm();
            this.mainTab.SuspendLayout();
            this.releasePage.SuspendLayout();
            this.releaseTab.SuspendLayout();
            this.releaseTaobaoPage.SuspendLayout();
            this.releaseOtherPage.SuspendLayout();
            this.managePage.SuspendLayout();
            this.manageTab.SuspendLayout();
            this.manageTaobaoPage.SuspendLayout();
            this.manageOtherPage.SuspendLayout();
            this.browsePage.SuspendLayout();
            this.browseTab.SuspendLayout();
            this.browseTaobaoPage.SuspendLayout();
            this.browseOtherPage.SuspendLayout();
            this.taobaoAgentsPage.SuspendLayout();
            this.sendTab.SuspendLayout();
            this.sendTaobaoPage.SuspendLayout();
            this.sendJdPage.SuspendLayout();
            this.sendTbFlowPage.SuspendLayout();
            this.sendJdFlowPage.SuspendLayout();
            this.sendVirtualPage.SuspendLayout();
            this.releasedPage.SuspendLayout();
            this.productPage.SuspendLayout();
            this.tradeItemPage.SuspendLayout();
            this.releaseJdPage.SuspendLayout();
            this.releaseTbFlowPage.SuspendLayout();
            this.releaseJdFlowPage.SuspendLayout();
            this.manageJdPage.SuspendLayout();
            this.manageTbFlowPage.SuspendLayout();
            this.manageJdFlowPage.SuspendLayout();
            this.browseJdPage.SuspendLayout();
            this.browseTbFlowPage.SuspendLayout();
            this.browseJdFlowPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTab
            // 
            this.mainTab.Controls.Add(this.releasePage);
            this.mainTab.Controls.Add(this.managePage);
            this.mainTab.Controls.Add(this.browsePage);
            this.mainTab.Controls.Add(this.taobaoAgentsPage);
            this.mainTab.Controls.Add(this.productPage);
            this.mainTab.Controls.Add(this.tradeItemPage);
            this.mainTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTab.ItemSize = new System.Drawing.Size(126, 36);
            this.mainTab.Location = new System.Drawing.Point(0, 0);
            this.mainTab.Name = Resources3.StringTable.GetString(5342);
            this.mainTab.SelectedIndex = 0;
            this.mainTab.Size = new System.Drawing.Size(991, 556);
            this.mainTab.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.mainTab.TabIndex = 0;
            this.mainTab.Selected += new System.Windows.Forms.TabControlEventHandler(this.mainTab_Selected);
            // 
            // releasePage
            // 
            this.releasePage.Controls.Add(this.releaseTab);
            this.releasePage.Location = new System.Drawing.Point(4, 40);
            this.releasePage.Name = Resources3.StringTable.GetString(87722);
            this.releasePage.Padding = new System.Windows.Forms.Padding(3);
            this.releasePage.Size = new System.Drawing.Size(983, 512);
            this.releasePage.TabIndex = 0;
            this.releasePage.Text = Resources3.StringTable.GetString(141440);
            this.releasePage.UseVisualStyleBackColor = true;
            // 
            // releaseTab
            // 
            this.releaseTab.Controls.Add(this.releaseTaobaoPage);
            this.releaseTab.Controls.Add(this.releaseJdPage);
            this.releaseTab.Controls.Add(this.releaseTbFlowPage);
            this.releaseTab.Controls.Add(this.releaseJdFlowPage);
            this.releaseTab.Controls.Add(this.releaseOtherPage);
            this.releaseTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.releaseTab.ItemSize = new System.Drawing.Size(96, 26);
            this.releaseTab.Location = new System.Drawing.Point(3, 3);
            this.releaseTab.Name = Resources3.StringTable.GetString(126412);
            this.releaseTab.SelectedIndex = 0;
            this.releaseTab.Size = new System.Drawing.Size(977, 506);
            this.releaseTab.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.releaseTab.TabIndex = 0;
            // 
            // releaseTaobaoPage
            // 
            this.releaseTaobaoPage.Controls.Add(this.releaseTaobaoCtrl);
            this.releaseTaobaoPage.Location = new System.Drawing.Point(4, 30);
            this.releaseTaobaoPage.Name = Resources3.StringTable.GetString(135708);
            this.releaseTaobaoPage.Padding = new System.Windows.Forms.Padding(3);
            this.releaseTaobaoPage.Size = new System.Drawing.Size(969, 472);
            this.releaseTaobaoPage.TabIndex = 0;
            this.releaseTaobaoPage.Text = Resources3.StringTable.GetString(135728);
            this.releaseTaobaoPage.UseVisualStyleBackColor = true;
            // 
            // releaseTaobaoCtrl
            // 
            this.releaseTaobaoCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.releaseTaobaoCtrl.Location = new System.Drawing.Point(3, 3);
            this.releaseTaobaoCtrl.Name = Resources3.StringTable.GetString(141454);
            this.releaseTaobaoCtrl.Size = new System.Drawing.Size(963, 466);
            this.releaseTaobaoCtrl.TabIndex = 1;
            this.releaseTaobaoCtrl.SetPlatform(VeldeLia.TaskPlatform.Taobao);
            // 
            // releaseOtherPage
            // 
            this.releaseOtherPage.Controls.Add(this.releaseOtherCtrl);
            this.releaseOtherPage.Location = new System.Drawing.Point(4, 30);
            this.releaseOtherPage.Name = Resources3.StringTable.GetString(135778);
            this.releaseOtherPage.Padding = new System.Windows.Forms.Padding(3);
            this.releaseOtherPage.Size = new System.Drawing.Size(969, 472);
            this.releaseOtherPage.TabIndex = 1;
            this.releaseOtherPage.Text = Resources3.StringTable.GetString(135798);
            this.releaseOtherPage.UseVisualStyleBackColor = true;
            // 
            // releaseOtherCtrl
            // 
            this.releaseOtherCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.releaseOtherCtrl.Location = new System.Drawing.Point(3, 3);
            this.releaseOtherCtrl.Name = Resources3.StringTable.GetString(141490);
            this.releaseOtherCtrl.Size = new System.Drawing.Size(963, 466);
            this.releaseOtherCtrl.TabIndex = 0;
            // 
            // managePage
            // 
            this.managePage.Controls.Add(this.manageTab);
            this.managePage.Location = new System.Drawing.Point(4, 40);
            this.managePage.Name = Resources3.StringTable.GetString(87804);
            this.managePage.Padding = new System.Windows.Forms.Padding(3);
            this.managePage.Size = new System.Drawing.Size(983, 512);
            this.managePage.TabIndex = 1;
            this.managePage.Text = Resources3.StringTable.GetString(135692);
            this.managePage.UseVisualStyleBackColor = true;
            // 
            // manageTab
            // 
            this.manageTab.Controls.Add(this.manageTaobaoPage);
            this.manageTab.Controls.Add(this.manageJdPage);
            this.manageTab.Controls.Add(this.manageTbFlowPage);
            this.manageTab.Controls.Add(this.manageJdFlowPage);
            this.manageTab.Controls.Add(this.manageOtherPage);
            this.manageTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.manageTab.ItemSize = new System.Drawing.Size(96, 26);
            this.manageTab.Location = new System.Drawing.Point(3, 3);
            this.manageTab.Name = Resources3.StringTable.GetString(141530);
            this.manageTab.SelectedIndex = 0;
            this.manageTab.Size = new System.Drawing.Size(977, 506);
            this.manageTab.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.manageTab.TabIndex = 1;
            // 
            // manageTaobaoPage
            // 
            this.manageTaobaoPage.Controls.Add(this.manageTaobaoCtrl);
            this.manageTaobaoPage.Location = new System.Drawing.Point(4, 30);
            this.manageTaobaoPage.Name = Resources3.StringTable.GetString(136250);
            this.manageTaobaoPage.Padding = new System.Windows.Forms.Padding(3);
            this.manageTaobaoPage.Size = new System.Drawing.Size(969, 472);
            this.manageTaobaoPage.TabIndex = 0;
            this.manageTaobaoPage.Text = Resources3.StringTable.GetString(135728);
            this.manageTaobaoPage.UseVisualStyleBackColor = true;
            // 
            // manageTaobaoCtrl
            // 
            this.manageTaobaoCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.manageTaobaoCtrl.SetIsDisputed(false);
            this.manageTaobaoCtrl.Location = new System.Drawing.Point(3, 3);
            this.manageTaobaoCtrl.Name = Resources3.StringTable.GetString(135740);
            this.manageTaobaoCtrl.SetCurrentTask(null);
            this.manageTaobaoCtrl.Size = new System.Drawing.Size(963, 466);
            this.manageTaobaoCtrl.TabIndex = 2;
            this.manageTaobaoCtrl.SetPlatform(VeldeLia.TaskPlatform.Taobao);
            // 
            // manageOtherPage
            // 
            this.manageOtherPage.Controls.Add(this.manageOtherCtrl);
            this.manageOtherPage.Location = new System.Drawing.Point(4, 30);
            this.manageOtherPage.Name = Resources3.StringTable.GetString(136272);
            this.manageOtherPage.Padding = new System.Windows.Forms.Padding(3);
            this.manageOtherPage.Size = new System.Drawing.Size(969, 472);
            this.manageOtherPage.TabIndex = 1;
            this.manageOtherPage.Text = Resources3.StringTable.GetString(135798);
            this.manageOtherPage.UseVisualStyleBackColor = true;
            // 
            // manageOtherCtrl
            // 
            this.manageOtherCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.manageOtherCtrl.IsBusy = false;
            this.manageOtherCtrl.Location = new System.Drawing.Point(3, 3);
            this.manageOtherCtrl.Name = Resources3.StringTable.GetString(135810);
            this.manageOtherCtrl.SelectedTask = null;
            this.manageOtherCtrl.Size = new System.Drawing.Size(963, 466);
            this.manageOtherCtrl.TabIndex = 0;
            // 
            // browsePage
            // 
            this.browsePage.Controls.Add(this.browseTab);
            this.browsePage.Location = new System.Drawing.Point(4, 40);
            this.browsePage.Name = Resources3.StringTable.GetString(131828);
            this.browsePage.Padding = new System.Windows.Forms.Padding(3);
            this.browsePage.Size = new System.Drawing.Size(983, 512);
            this.browsePage.TabIndex = 2;
            this.browsePage.Text = Resources3.StringTable.GetString(135856);
            this.browsePage.UseVisualStyleBackColor = true;
            // 
            // browseTab
            // 
            this.browseTab.Controls.Add(this.browseTaobaoPage);
            this.browseTab.Controls.Add(this.browseJdPage);
            this.browseTab.Controls.Add(this.browseTbFlowPage);
            this.browseTab.Controls.Add(this.browseJdFlowPage);
            this.browseTab.Controls.Add(this.browseOtherPage);
            this.browseTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browseTab.ItemSize = new System.Drawing.Size(96, 26);
            this.browseTab.Location = new System.Drawing.Point(3, 3);
            this.browseTab.Name = Resources3.StringTable.GetString(135872);
            this.browseTab.SelectedIndex = 0;
            this.browseTab.Size = new System.Drawing.Size(977, 506);
            this.browseTab.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.browseTab.TabIndex = 2;
            // 
            // browseTaobaoPage
            // 
            this.browseTaobaoPage.Controls.Add(this.browseTaobaoCtrl);
            this.browseTaobaoPage.Location = new System.Drawing.Point(4, 30);
            this.browseTaobaoPage.Name = Resources3.StringTable.GetString(136062);
            this.browseTaobaoPage.Padding = new System.Windows.Forms.Padding(3);
            this.browseTaobaoPage.Size = new System.Drawing.Size(969, 472);
            this.browseTaobaoPage.TabIndex = 0;
            this.browseTaobaoPage.Text = Resources3.StringTable.GetString(135728);
            this.browseTaobaoPage.UseVisualStyleBackColor = true;
            // 
            // browseTaobaoCtrl
            // 
            this.browseTaobaoCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browseTaobaoCtrl.SetIsBuyerView(false);
            this.browseTaobaoCtrl.Location = new System.Drawing.Point(3, 3);
            this.browseTaobaoCtrl.Name = Resources3.StringTable.GetString(135898);
            this.browseTaobaoCtrl.SetSelectedTask(null);
            this.browseTaobaoCtrl.Size = new System.Drawing.Size(963, 466);
            this.browseTaobaoCtrl.TabIndex = 1;
            this.browseTaobaoCtrl.SetPlatform(VeldeLia.TaskPlatform.Taobao);
            // 
            // browseOtherPage
            // 
            this.browseOtherPage.Controls.Add(this.browseOtherCtrl);
            this.browseOtherPage.Location = new System.Drawing.Point(4, 30);
            this.browseOtherPage.Name = Resources3.StringTable.GetString(136098);
            this.browseOtherPage.Padding = new System.Windows.Forms.Padding(3);
            this.browseOtherPage.Size = new System.Drawing.Size(969, 472);
            this.browseOtherPage.TabIndex = 1;
            this.browseOtherPage.Text = Resources3.StringTable.GetString(135798);
            this.browseOtherPage.UseVisualStyleBackColor = true;
            // 
            // browseOtherCtrl
            // 
            this.browseOtherCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browseOtherCtrl.SetBuyerView(false);
            this.browseOtherCtrl.Location = new System.Drawing.Point(3, 3);
            this.browseOtherCtrl.Name = Resources3.StringTable.GetString(135938);
            this.browseOtherCtrl.SetSelectedTask(null);
            this.browseOtherCtrl.Size = new System.Drawing.Size(963, 466);
            this.browseOtherCtrl.TabIndex = 0;
            // 
            // taobaoAgentsPage
            // 
            this.taobaoAgentsPage.Controls.Add(this.sendTab);
            this.taobaoAgentsPage.Location = new System.Drawing.Point(4, 40);
            this.taobaoAgentsPage.Name = Resources3.StringTable.GetString(131966);
            this.taobaoAgentsPage.Padding = new System.Windows.Forms.Padding(3);
            this.taobaoAgentsPage.Size = new System.Drawing.Size(983, 512);
            this.taobaoAgentsPage.TabIndex = 3;
            this.taobaoAgentsPage.Text = Resources3.StringTable.GetString(141556);
            this.taobaoAgentsPage.UseVisualStyleBackColor = true;
            // 
            // sendTab
            // 
            this.sendTab.Controls.Add(this.sendTaobaoPage);
            this.sendTab.Controls.Add(this.sendJdPage);
            this.sendTab.Controls.Add(this.sendTbFlowPage);
            this.sendTab.Controls.Add(this.sendJdFlowPage);
            this.sendTab.Controls.Add(this.sendVirtualPage);
            this.sendTab.Controls.Add(this.releasedPage);
            this.sendTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sendTab.ItemSize = new System.Drawing.Size(120, 26);
            this.sendTab.Location = new System.Drawing.Point(3, 3);
            this.sendTab.Name = Resources3.StringTable.GetString(141570);
            this.sendTab.SelectedIndex = 0;
            this.sendTab.Size = new System.Drawing.Size(977, 506);
            this.sendTab.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.sendTab.TabIndex = 3;
            // 
            // sendTaobaoPage
            // 
            this.sendTaobaoPage.Controls.Add(this.aSendTaskCtrl);
            this.sendTaobaoPage.Location = new System.Drawing.Point(4, 30);
            this.sendTaobaoPage.Name = Resources3.StringTable.GetString(136294);
            this.sendTaobaoPage.Padding = new System.Windows.Forms.Padding(3);
            this.sendTaobaoPage.Size = new System.Drawing.Size(969, 472);
            this.sendTaobaoPage.TabIndex = 0;
            this.sendTaobaoPage.Text = Resources3.StringTable.GetString(135728);
            this.sendTaobaoPage.UseVisualStyleBackColor = true;
            // 
            // aSendTaskCtrl
            // 
            this.aSendTaskCtrl.AutoScroll = true;
            this.aSendTaskCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aSendTaskCtrl.Location = new System.Drawing.Point(3, 3);
            this.aSendTaskCtrl.Name = Resources3.StringTable.GetString(141596);
            this.aSendTaskCtrl.Size = new System.Drawing.Size(963, 466);
            this.aSendTaskCtrl.TabIndex = 1;
            this.aSendTaskCtrl.TaskPlatform = VeldeLia.TaskPlatform.Taobao;
            // 
            // sendJdPage
            // 
            this.sendJdPage.Controls.Add(this.sendJdCtrl);
            this.sendJdPage.Location = new System.Drawing.Point(4, 30);
            this.sendJdPage.Name = Resources3.StringTable.GetString(141634);
            this.sendJdPage.Padding = new System.Windows.Forms.Padding(3);
            this.sendJdPage.Size = new System.Drawing.Size(969, 472);
            this.sendJdPage.TabIndex = 3;
            this.sendJdPage.Text = Resources3.StringTable.GetString(136050);
            this.sendJdPage.UseVisualStyleBackColor = true;
            // 
            // sendJdCtrl
            // 
            this.sendJdCtrl.AutoScroll = true;
            this.sendJdCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sendJdCtrl.Location = new System.Drawing.Point(3, 3);
            this.sendJdCtrl.Name = Resources3.StringTable.GetString(141656);
            this.sendJdCtrl.Size = new System.Drawing.Size(963, 466);
            this.sendJdCtrl.TabIndex = 0;
            this.sendJdCtrl.TaskPlatform = VeldeLia.TaskPlatform.JingDong;
            // 
            // sendTbFlowPage
            // 
            this.sendTbFlowPage.Controls.Add(this.sendTbFlowCtrl);
            this.sendTbFlowPage.Location = new System.Drawing.Point(4, 30);
            this.sendTbFlowPage.Name = Resources3.StringTable.GetString(141694);
            this.sendTbFlowPage.Padding = new System.Windows.Forms.Padding(3);
            this.sendTbFlowPage.Size = new System.Drawing.Size(969, 472);
            this.sendTbFlowPage.TabIndex = 4;
            this.sendTbFlowPage.Text = Resources3.StringTable.GetString(136082);
            this.sendTbFlowPage.UseVisualStyleBackColor = true;
            // 
            // sendTbFlowCtrl
            // 
            this.sendTbFlowCtrl.AutoScroll = true;
            this.sendTbFlowCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sendTbFlowCtrl.Location = new System.Drawing.Point(3, 3);
            this.sendTbFlowCtrl.Name = Resources3.StringTable.GetString(141716);
            this.sendTbFlowCtrl.Size = new System.Drawing.Size(963, 466);
            this.sendTbFlowCtrl.TabIndex = 0;
            this.sendTbFlowCtrl.TaskPlatform = VeldeLia.TaskPlatform.TBLiuLiang;
            // 
            // sendJdFlowPage
            // 
            this.sendJdFlowPage.Controls.Add(this.sendJdFlowCtrl);
            this.sendJdFlowPage.Location = new System.Drawing.Point(4, 30);
            this.sendJdFlowPage.Name = Resources3.StringTable.GetString(141754);
            this.sendJdFlowPage.Padding = new System.Windows.Forms.Padding(3);
            this.sendJdFlowPage.Size = new System.Drawing.Size(969, 472);
            this.sendJdFlowPage.TabIndex = 5;
            this.sendJdFlowPage.Text = Resources3.StringTable.GetString(136120);
            this.sendJdFlowPage.UseVisualStyleBackColor = true;
            // 
            // sendJdFlowCtrl
            // 
            this.sendJdFlowCtrl.AutoScroll = true;
            this.sendJdFlowCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sendJdFlowCtrl.Location = new System.Drawing.Point(3, 3);
            this.sendJdFlowCtrl.Name = Resources3.StringTable.GetString(141776);
            this.sendJdFlowCtrl.Size = new System.Drawing.Size(963, 466);
            this.sendJdFlowCtrl.TabIndex = 0;
            this.sendJdFlowCtrl.TaskPlatform = VeldeLia.TaskPlatform.JDLiuLiang;
            // 
            // sendVirtualPage
            // 
            this.sendVirtualPage.Controls.Add(this.sendVirtualCtrl);
            this.sendVirtualPage.Location = new System.Drawing.Point(4, 30);
            this.sendVirtualPage.Name = Resources3.StringTable.GetString(141814);
            this.sendVirtualPage.Padding = new System.Windows.Forms.Padding(3);
            this.sendVirtualPage.Size = new System.Drawing.Size(969, 472);
            this.sendVirtualPage.TabIndex = 2;
            this.sendVirtualPage.Text = Resources3.StringTable.GetString(141836);
            this.sendVirtualPage.UseVisualStyleBackColor = true;
            // 
            // sendVirtualCtrl
            // 
            this.sendVirtualCtrl.AutoScroll = true;
            this.sendVirtualCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sendVirtualCtrl.Location = new System.Drawing.Point(3, 3);
            this.sendVirtualCtrl.Name = Resources3.StringTable.GetString(141852);
            this.sendVirtualCtrl.Size = new System.Drawing.Size(963, 466);
            this.sendVirtualCtrl.TabIndex = 0;
            // 
            // releasedPage
            // 
            this.releasedPage.Controls.Add(this.releasedCtrl);
            this.releasedPage.Location = new System.Drawing.Point(4, 30);
            this.releasedPage.Name = Resources3.StringTable.GetString(141896);
            this.releasedPage.Padding = new System.Windows.Forms.Padding(3);
            this.releasedPage.Size = new System.Drawing.Size(969, 472);
            this.releasedPage.TabIndex = 1;
            this.releasedPage.Text = Resources3.StringTable.GetString(141918);
            this.releasedPage.UseVisualStyleBackColor = true;
            // 
            // releasedCtrl
            // 
            this.releasedCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.releasedCtrl.Location = new System.Drawing.Point(3, 3);
            this.releasedCtrl.Name = Resources3.StringTable.GetString(141934);
            this.releasedCtrl.Size = new System.Drawing.Size(963, 466);
            this.releasedCtrl.TabIndex = 0;
            // 
            // productPage
            // 
            this.productPage.Controls.Add(this.productCtrl);
            this.productPage.Location = new System.Drawing.Point(4, 40);
            this.productPage.Name = Resources3.StringTable.GetString(132000);
            this.productPage.Padding = new System.Windows.Forms.Padding(3);
            this.productPage.Size = new System.Drawing.Size(983, 512);
            this.productPage.TabIndex = 4;
            this.productPage.Text = Resources3.StringTable.GetString(141974);
            this.productPage.UseVisualStyleBackColor = true;
            // 
            // productCtrl
            // 
            this.productCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.productCtrl.Location = new System.Drawing.Point(3, 3);
            this.productCtrl.Name = Resources3.StringTable.GetString(141990);
            this.productCtrl.Size = new System.Drawing.Size(977, 506);
            this.productCtrl.TabIndex = 0;
            // 
            // tradeItemPage
            // 
            this.tradeItemPage.Controls.Add(this.tradeItemCtrl);
            this.tradeItemPage.Location = new System.Drawing.Point(4, 40);
            this.tradeItemPage.Name = Resources3.StringTable.GetString(136030);
            this.tradeItemPage.Padding = new System.Windows.Forms.Padding(3);
            this.tradeItemPage.Size = new System.Drawing.Size(983, 512);
            this.tradeItemPage.TabIndex = 5;
            this.tradeItemPage.Text = Resources3.StringTable.GetString(142026);
            this.tradeItemPage.UseVisualStyleBackColor = true;
            // 
            // tradeItemCtrl
            // 
            this.tradeItemCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tradeItemCtrl.Location = new System.Drawing.Point(3, 3);
            this.tradeItemCtrl.Name = Resources3.StringTable.GetString(142040);
            this.tradeItemCtrl.Size = new System.Drawing.Size(977, 506);
            this.tradeItemCtrl.TabIndex = 0;
            // 
            // releaseJdPage
            // 
            this.releaseJdPage.Controls.Add(this.releaseJdCtrl);
            this.releaseJdPage.Location = new System.Drawing.Point(4, 30);
            this.releaseJdPage.Name = Resources3.StringTable.GetString(142074);
            this.releaseJdPage.Padding = new System.Windows.Forms.Padding(3);
            this.releaseJdPage.Size = new System.Drawing.Size(969, 472);
            this.releaseJdPage.TabIndex = 2;
            this.releaseJdPage.Text = Resources3.StringTable.GetString(136050);
            this.releaseJdPage.UseVisualStyleBackColor = true;
            // 
            // releaseTbFlowPage
            // 
            this.releaseTbFlowPage.Controls.Add(this.releaseTbFlowCtrl);
            this.releaseTbFlowPage.Location = new System.Drawing.Point(4, 30);
            this.releaseTbFlowPage.Name = Resources3.StringTable.GetString(142096);
            this.releaseTbFlowPage.Padding = new System.Windows.Forms.Padding(3);
            this.releaseTbFlowPage.Size = new System.Drawing.Size(969, 472);
            this.releaseTbFlowPage.TabIndex = 3;
            this.releaseTbFlowPage.Text = Resources3.StringTable.GetString(136082);
            this.releaseTbFlowPage.UseVisualStyleBackColor = true;
            // 
            // releaseJdFlowPage
            // 
            this.releaseJdFlowPage.Controls.Add(this.releaseJdFlowCtrl);
            this.releaseJdFlowPage.Location = new System.Drawing.Point(4, 30);
            this.releaseJdFlowPage.Name = Resources3.StringTable.GetString(142118);
            this.releaseJdFlowPage.Padding = new System.Windows.Forms.Padding(3);
            this.releaseJdFlowPage.Size = new System.Drawing.Size(969, 472);
            this.releaseJdFlowPage.TabIndex = 4;
            this.releaseJdFlowPage.Text = Resources3.StringTable.GetString(136120);
            this.releaseJdFlowPage.UseVisualStyleBackColor = true;
            // 
            // releaseJdCtrl
            // 
            this.releaseJdCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.releaseJdCtrl.Location = new System.Drawing.Point(3, 3);
            this.releaseJdCtrl.Name = Resources3.StringTable.GetString(142140);
            this.releaseJdCtrl.Size = new System.Drawing.Size(963, 466);
            this.releaseJdCtrl.TabIndex = 2;
            this.releaseJdCtrl.SetPlatform(VeldeLia.TaskPlatform.JingDong);
            // 
            // releaseTbFlowCtrl
            // 
            this.releaseTbFlowCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.releaseTbFlowCtrl.Location = new System.Drawing.Point(3, 3);
            this.releaseTbFlowCtrl.Name = Resources3.StringTable.GetString(142176);
            this.releaseTbFlowCtrl.Size = new System.Drawing.Size(963, 466);
            this.releaseTbFlowCtrl.TabIndex = 2;
            this.releaseTbFlowCtrl.SetPlatform(VeldeLia.TaskPlatform.TBLiuLiang);
            // 
            // releaseJdFlowCtrl
            // 
            this.releaseJdFlowCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.releaseJdFlowCtrl.Location = new System.Drawing.Point(3, 3);
            this.releaseJdFlowCtrl.Name = Resources3.StringTable.GetString(142212);
            this.releaseJdFlowCtrl.Size = new System.Drawing.Size(963, 466);
            this.releaseJdFlowCtrl.TabIndex = 2;
            this.releaseJdFlowCtrl.SetPlatform(VeldeLia.TaskPlatform.JDLiuLiang);
            // 
            // manageJdPage
            // 
            this.manageJdPage.Controls.Add(this.manageJdCtrl);
            this.manageJdPage.Location = new System.Drawing.Point(4, 30);
            this.manageJdPage.Name = Resources3.StringTable.GetString(142248);
            this.manageJdPage.Padding = new System.Windows.Forms.Padding(3);
            this.manageJdPage.Size = new System.Drawing.Size(969, 472);
            this.manageJdPage.TabIndex = 2;
            this.manageJdPage.Text = Resources3.StringTable.GetString(136050);
            this.manageJdPage.UseVisualStyleBackColor = true;
            // 
            // manageTbFlowPage
            // 
            this.manageTbFlowPage.Controls.Add(this.manageTbFlowCtrl);
            this.manageTbFlowPage.Location = new System.Drawing.Point(4, 30);
            this.manageTbFlowPage.Name = Resources3.StringTable.GetString(142270);
            this.manageTbFlowPage.Padding = new System.Windows.Forms.Padding(3);
            this.manageTbFlowPage.Size = new System.Drawing.Size(969, 472);
            this.manageTbFlowPage.TabIndex = 3;
            this.manageTbFlowPage.Text = Resources3.StringTable.GetString(136082);
            this.manageTbFlowPage.UseVisualStyleBackColor = true;
            // 
            // manageJdFlowPage
            // 
            this.manageJdFlowPage.Controls.Add(this.manageJdFlowCtrl);
            this.manageJdFlowPage.Location = new System.Drawing.Point(4, 30);
            this.manageJdFlowPage.Name = Resources3.StringTable.GetString(142292);
            this.manageJdFlowPage.Padding = new System.Windows.Forms.Padding(3);
            this.manageJdFlowPage.Size = new System.Drawing.Size(969, 472);
            this.manageJdFlowPage.TabIndex = 4;
            this.manageJdFlowPage.Text = Resources3.StringTable.GetString(136120);
            this.manageJdFlowPage.UseVisualStyleBackColor = true;
            // 
            // manageJdCtrl
            // 
            this.manageJdCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.manageJdCtrl.SetIsDisputed(false);
            this.manageJdCtrl.Location = new System.Drawing.Point(3, 3);
            this.manageJdCtrl.Name = Resources3.StringTable.GetString(136136);
            this.manageJdCtrl.SetCurrentTask(null);
            this.manageJdCtrl.Size = new System.Drawing.Size(963, 466);
            this.manageJdCtrl.TabIndex = 3;
            this.manageJdCtrl.SetPlatform(VeldeLia.TaskPlatform.JingDong);
            // 
            // manageTbFlowCtrl
            // 
            this.manageTbFlowCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.manageTbFlowCtrl.SetIsDisputed(false);
            this.manageTbFlowCtrl.Location = new System.Drawing.Point(3, 3);
            this.manageTbFlowCtrl.Name = Resources3.StringTable.GetString(136174);
            this.manageTbFlowCtrl.SetCurrentTask(null);
            this.manageTbFlowCtrl.Size = new System.Drawing.Size(963, 466);
            this.manageTbFlowCtrl.TabIndex = 3;
            this.manageTbFlowCtrl.SetPlatform(VeldeLia.TaskPlatform.TBLiuLiang);
            // 
            // manageJdFlowCtrl
            // 
            this.manageJdFlowCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.manageJdFlowCtrl.SetIsDisputed(false);
            this.manageJdFlowCtrl.Location = new System.Drawing.Point(3, 3);
            this.manageJdFlowCtrl.Name = Resources3.StringTable.GetString(136212);
            this.manageJdFlowCtrl.SetCurrentTask(null);
            this.manageJdFlowCtrl.Size = new System.Drawing.Size(963, 466);
            this.manageJdFlowCtrl.TabIndex = 3;
            this.manageJdFlowCtrl.SetPlatform(VeldeLia.TaskPlatform.JDLiuLiang);
            // 
            // browseJdPage
            // 
            this.browseJdPage.Controls.Add(this.browseJdCtrl);
            this.browseJdPage.Location = new System.Drawing.Point(4, 30);
            this.browseJdPage.Name = Resources3.StringTable.GetString(142314);
            this.browseJdPage.Padding = new System.Windows.Forms.Padding(3);
            this.browseJdPage.Size = new System.Drawing.Size(969, 472);
            this.browseJdPage.TabIndex = 2;
            this.browseJdPage.Text = Resources3.StringTable.GetString(136050);
            this.browseJdPage.UseVisualStyleBackColor = true;
            // 
            // browseTbFlowPage
            // 
            this.browseTbFlowPage.Controls.Add(this.browseTbFlowCtrl);
            this.browseTbFlowPage.Location = new System.Drawing.Point(4, 30);
            this.browseTbFlowPage.Name = Resources3.StringTable.GetString(142336);
            this.browseTbFlowPage.Padding = new System.Windows.Forms.Padding(3);
            this.browseTbFlowPage.Size = new System.Drawing.Size(969, 472);
            this.browseTbFlowPage.TabIndex = 3;
            this.browseTbFlowPage.Text = Resources3.StringTable.GetString(136082);
            this.browseTbFlowPage.UseVisualStyleBackColor = true;
            // 
            // browseJdFlowPage
            // 
            this.browseJdFlowPage.Controls.Add(this.browseJdFlowCtrl);
            this.browseJdFlowPage.Location = new System.Drawing.Point(4, 30);
            this.browseJdFlowPage.Name = Resources3.StringTable.GetString(142358);
            this.browseJdFlowPage.Padding = new System.Windows.Forms.Padding(3);
            this.browseJdFlowPage.Size = new System.Drawing.Size(969, 472);
            this.browseJdFlowPage.TabIndex = 4;
            this.browseJdFlowPage.Text = Resources3.StringTable.GetString(136120);
            this.browseJdFlowPage.UseVisualStyleBackColor = true;
            // 
            // browseJdCtrl
            // 
            this.browseJdCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browseJdCtrl.SetIsBuyerView(false);
            this.browseJdCtrl.Location = new System.Drawing.Point(3, 3);
            this.browseJdCtrl.Name = Resources3.StringTable.GetString(136316);
            this.browseJdCtrl.SetSelectedTask(null);
            this.browseJdCtrl.Size = new System.Drawing.Size(963, 466);
            this.browseJdCtrl.TabIndex = 2;
            this.browseJdCtrl.SetPlatform(VeldeLia.TaskPlatform.JingDong);
            // 
            // browseTbFlowCtrl
            // 
            this.browseTbFlowCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browseTbFlowCtrl.SetIsBuyerView(false);
            this.browseTbFlowCtrl.Location = new System.Drawing.Point(3, 3);
            this.browseTbFlowCtrl.Name = Resources3.StringTable.GetString(136356);
            this.browseTbFlowCtrl.SetSelectedTask(null);
            this.browseTbFlowCtrl.Size = new System.Drawing.Size(963, 466);
            this.browseTbFlowCtrl.TabIndex = 2;
            this.browseTbFlowCtrl.SetPlatform(VeldeLia.TaskPlatform.TBLiuLiang);
            // 
            // browseJdFlowCtrl
            // 
            this.browseJdFlowCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browseJdFlowCtrl.SetIsBuyerView(false);
            this.browseJdFlowCtrl.Location = new System.Drawing.Point(3, 3);
            this.browseJdFlowCtrl.Name = Resources3.StringTable.GetString(136396);
            this.browseJdFlowCtrl.SetSelectedTask(null);
            this.browseJdFlowCtrl.Size = new System.Drawing.Size(963, 466);
            this.browseJdFlowCtrl.TabIndex = 2;
            this.browseJdFlowCtrl.SetPlatform(VeldeLia.TaskPlatform.JDLiuLiang);
            // 
            // TaskDashboardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainTab);
            this.Name = Resources3.StringTable.GetString(142380);
            this.Size = new System.Drawing.Size(991, 556);
            this.mainTab.ResumeLayout(false);
            this.releasePage.ResumeLayout(false);
            this.releaseTab.ResumeLayout(false);
            this.releaseTaobaoPage.ResumeLayout(false);
            this.releaseOtherPage.ResumeLayout(false);
            this.managePage.ResumeLayout(false);
            this.manageTab.ResumeLayout(false);
            this.manageTaobaoPage.ResumeLayout(false);
            this.manageOtherPage.ResumeLayout(false);
            this.browsePage.ResumeLayout(false);
            this.browseTab.ResumeLayout(false);
            this.browseTaobaoPage.ResumeLayout(false);
            this.browseOtherPage.ResumeLayout(false);
            this.taobaoAgentsPage.ResumeLayout(false);
            this.sendTab.ResumeLayout(false);
            this.sendTaobaoPage.ResumeLayout(false);
            this.sendJdPage.ResumeLayout(false);
            this.sendTbFlowPage.ResumeLayout(false);
            this.sendJdFlowPage.ResumeLayout(false);
            this.sendVirtualPage.ResumeLayout(false);
            this.releasedPage.ResumeLayout(false);
            this.productPage.ResumeLayout(false);
            this.tradeItemPage.ResumeLayout(false);
            this.releaseJdPage.ResumeLayout(false);
            this.releaseTbFlowPage.ResumeLayout(false);
            this.releaseJdFlowPage.ResumeLayout(false);
            this.manageJdPage.ResumeLayout(false);
            this.manageTbFlowPage.ResumeLayout(false);
            this.manageJdFlowPage.ResumeLayout(false);
            this.browseJdPage.ResumeLayout(false);
            this.browseTbFlowPage.ResumeLayout(false);
            this.browseJdFlowPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        private System.Windows.Forms.TabControl mainTab;
        private System.Windows.Forms.TabPage releasePage;
        private System.Windows.Forms.TabPage managePage;
        private System.Windows.Forms.TabPage browsePage;
        private System.Windows.Forms.TabPage taobaoAgentsPage;
        private System.Windows.Forms.TabPage productPage;
        private ProductViews.ReleaseTaskForm productCtrl;
        private System.Windows.Forms.TabPage tradeItemPage;
        private TradeItemViews.TradeItemForm tradeItemCtrl;
        private System.Windows.Forms.TabControl releaseTab;
        private System.Windows.Forms.TabPage releaseTaobaoPage;
        private TaskListing.ReleaseTaskForm releaseTaobaoCtrl;
        private System.Windows.Forms.TabPage releaseOtherPage;
        private System.Windows.Forms.TabControl manageTab;
        private System.Windows.Forms.TabPage manageTaobaoPage;
        private App.Designer.ControlAccessors manageTaobaoCtrl;
        private System.Windows.Forms.TabPage manageOtherPage;
        private System.Windows.Forms.TabControl browseTab;
        private System.Windows.Forms.TabPage browseTaobaoPage;
        private TaskPageViews.TaskBrowserForm browseTaobaoCtrl;
        private System.Windows.Forms.TabPage browseOtherPage;
        private System.Windows.Forms.TabControl sendTab;
        private System.Windows.Forms.TabPage sendTaobaoPage;
        private VeldeLia.MTalk.SendingTasksCtrl aSendTaskCtrl;
        private System.Windows.Forms.TabPage releasedPage;
        private System.Windows.Forms.TabPage sendVirtualPage;
        private VeldeLia.TaskCtrls.SendVirtualTempCtrl sendVirtualCtrl;
        private TaskPages.TaskPageForm browseOtherCtrl;
        private TaskBoard.TaskGridForm manageOtherCtrl;
        private ReleaseTaskUi.ReleaseTaskForm releaseOtherCtrl;
        private PriceViews.ReleasedTaskPageForm releasedCtrl;
        private System.Windows.Forms.TabPage sendJdPage;
        private VeldeLia.MTalk.SendingTasksCtrl sendJdCtrl;
        private System.Windows.Forms.TabPage sendTbFlowPage;
        private VeldeLia.MTalk.SendingTasksCtrl sendTbFlowCtrl;
        private System.Windows.Forms.TabPage sendJdFlowPage;
        private VeldeLia.MTalk.SendingTasksCtrl sendJdFlowCtrl;
        private System.Windows.Forms.TabPage releaseJdPage;
        private TaskListing.ReleaseTaskForm releaseJdCtrl;
        private System.Windows.Forms.TabPage releaseTbFlowPage;
        private TaskListing.ReleaseTaskForm releaseTbFlowCtrl;
        private System.Windows.Forms.TabPage releaseJdFlowPage;
        private TaskListing.ReleaseTaskForm releaseJdFlowCtrl;
        private System.Windows.Forms.TabPage manageJdPage;
        private App.Designer.ControlAccessors manageJdCtrl;
        private System.Windows.Forms.TabPage manageTbFlowPage;
        private App.Designer.ControlAccessors manageTbFlowCtrl;
        private System.Windows.Forms.TabPage manageJdFlowPage;
        private App.Designer.ControlAccessors manageJdFlowCtrl;
        private System.Windows.Forms.TabPage browseJdPage;
        private TaskPageViews.TaskBrowserForm browseJdCtrl;
        private System.Windows.Forms.TabPage browseTbFlowPage;
        private TaskPageViews.TaskBrowserForm browseTbFlowCtrl;
        private System.Windows.Forms.TabPage browseJdFlowPage;
        private TaskPageViews.TaskBrowserForm browseJdFlowCtrl;
    }
}
