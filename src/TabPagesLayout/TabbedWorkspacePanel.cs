namespace TabPagesLayout {
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    
    /// <summary>
    /// Hosts four platform task lists and one release panel in a single tab control docked to fill;
    /// tabs show in the order the pages are added.
    /// </summary>
    internal class TabbedWorkspacePanel : VeldeLia.TaskCtrls.WorkSpace {
        
        private global::System.ComponentModel.IContainer components;
        
        private global::System.Windows.Forms.TabControl tabControl;
        
        private global::System.Windows.Forms.TabPage taobaoTabPage;
        
        private global::System.Windows.Forms.TabPage scheduledTabPage;
        
        private global::App.TaskRows.CallForwarders taobaoPanel;
        
        private global::ReleaseTaskUi2.ReleaseTaskPanel releaseTaskPanel;
        
        private global::System.Windows.Forms.TabPage jingDongTabPage;
        
        private global::App.TaskRows.CallForwarders jingDongPanel;
        
        private global::System.Windows.Forms.TabPage tbLiuLiangTabPage;
        
        private global::App.TaskRows.CallForwarders tbLiuLiangPanel;
        
        private global::System.Windows.Forms.TabPage jdLiuLiangTabPage;
        
        private global::App.TaskRows.CallForwarders jdLiuLiangPanel;

        public TabbedWorkspacePanel()
        {
            InitializeComponent();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReleaseTaskPanel_Load(object sender, System.EventArgs e) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing) {
            // Children are released only on an explicit Dispose, never from a finalizer.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every page sits at (4, 40): a 36-pixel fixed tab height plus a 4-pixel border. Its size
        /// is 839x516, which is 847-8 by 560-44.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent() {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.taobaoTabPage = new System.Windows.Forms.TabPage();
            this.taobaoPanel = new App.TaskRows.CallForwarders();
            this.jingDongTabPage = new System.Windows.Forms.TabPage();
            this.jingDongPanel = new App.TaskRows.CallForwarders();
            this.scheduledTabPage = new System.Windows.Forms.TabPage();
            this.releaseTaskPanel = new ReleaseTaskUi2.ReleaseTaskPanel();
            this.tbLiuLiangTabPage = new System.Windows.Forms.TabPage();
            this.jdLiuLiangTabPage = new System.Windows.Forms.TabPage();
            this.tbLiuLiangPanel = new App.TaskRows.CallForwarders();
            this.jdLiuLiangPanel = new App.TaskRows.CallForwarders();
            this.tabControl.SuspendLayout();
            this.taobaoTabPage.SuspendLayout();
            this.jingDongTabPage.SuspendLayout();
            this.scheduledTabPage.SuspendLayout();
            this.tbLiuLiangTabPage.SuspendLayout();
            this.jdLiuLiangTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.taobaoTabPage);
            this.tabControl.Controls.Add(this.jingDongTabPage);
            this.tabControl.Controls.Add(this.tbLiuLiangTabPage);
            this.tabControl.Controls.Add(this.jdLiuLiangTabPage);
            this.tabControl.Controls.Add(this.scheduledTabPage);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.ItemSize = new System.Drawing.Size(126, 36);
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "hottcat";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(847, 560);
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl.TabIndex = 1;
            // 
            // taobaoTabPage
            // 
            this.taobaoTabPage.Controls.Add(this.taobaoPanel);
            this.taobaoTabPage.Location = new System.Drawing.Point(4, 40);
            this.taobaoTabPage.Name = Resources3.StringTable.GetString(87722);
            this.taobaoTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.taobaoTabPage.Size = new System.Drawing.Size(839, 516);
            this.taobaoTabPage.TabIndex = 0;
            this.taobaoTabPage.Text = "璐ф簮绠＄悊";
            this.taobaoTabPage.UseVisualStyleBackColor = true;
            // 
            // taobaoPanel
            // 
            this.taobaoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.taobaoPanel.Location = new System.Drawing.Point(3, 3);
            this.taobaoPanel.Name = "tblLiuLiangTabPage";
            this.taobaoPanel.Size = new System.Drawing.Size(833, 510);
            this.taobaoPanel.TabIndex = 0;
            this.taobaoPanel.SetPlatform(VeldeLia.TaskPlatform.Taobao);
            // 
            // jingDongTabPage
            // 
            this.jingDongTabPage.Controls.Add(this.jingDongPanel);
            this.jingDongTabPage.Location = new System.Drawing.Point(4, 40);
            this.jingDongTabPage.Name = "kuSuangKuSuangTabPage";
            this.jingDongTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.jingDongTabPage.Size = new System.Drawing.Size(839, 516);
            this.jingDongTabPage.TabIndex = 2;
            this.jingDongTabPage.Text = "闊宠姵杞﹂箯鍒╁簵";
            this.jingDongTabPage.UseVisualStyleBackColor = true;
            // 
            // jingDongPanel
            // 
            this.jingDongPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jingDongPanel.Location = new System.Drawing.Point(3, 3);
            this.jingDongPanel.Name = "jingDongTabPage";
            this.jingDongPanel.Size = new System.Drawing.Size(833, 510);
            this.jingDongPanel.TabIndex = 1;
            this.jingDongPanel.SetPlatform(VeldeLia.TaskPlatform.JingDong);
            // 
            // scheduledTabPage
            // 
            this.scheduledTabPage.Controls.Add(this.releaseTaskPanel);
            this.scheduledTabPage.Location = new System.Drawing.Point(4, 40);
            this.scheduledTabPage.Name = "scheduledGrabTabPage";
            this.scheduledTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.scheduledTabPage.Size = new System.Drawing.Size(839, 516);
            this.scheduledTabPage.TabIndex = 1;
            this.scheduledTabPage.Text = "瀹氭椂涓嬪崟";
            this.scheduledTabPage.UseVisualStyleBackColor = true;
            // 
            // releaseTaskPanel
            // 
            this.releaseTaskPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.releaseTaskPanel.Location = new System.Drawing.Point(3, 3);
            this.releaseTaskPanel.Name = "tbLiuLiangTabPage";
            this.releaseTaskPanel.Size = new System.Drawing.Size(833, 510);
            this.releaseTaskPanel.TabIndex = 0;
            this.releaseTaskPanel.Load += new System.EventHandler(this.ReleaseTaskPanel_Load);
            // 
            // tbLiuLiangTabPage
            // 
            this.tbLiuLiangTabPage.Controls.Add(this.tbLiuLiangPanel);
            this.tbLiuLiangTabPage.Location = new System.Drawing.Point(4, 40);
            this.tbLiuLiangTabPage.Name = "baiHuoGoodsTabPage";
            this.tbLiuLiangTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.tbLiuLiangTabPage.Size = new System.Drawing.Size(839, 516);
            this.tbLiuLiangTabPage.TabIndex = 3;
            this.tbLiuLiangTabPage.Text = "鐧惧害璐ф簮";
            this.tbLiuLiangTabPage.UseVisualStyleBackColor = true;
            // 
            // jdLiuLiangTabPage
            // 
            this.jdLiuLiangTabPage.Controls.Add(this.jdLiuLiangPanel);
            this.jdLiuLiangTabPage.Location = new System.Drawing.Point(4, 40);
            this.jdLiuLiangTabPage.Name = "jdLiuLiangTabPage";
            this.jdLiuLiangTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.jdLiuLiangTabPage.Size = new System.Drawing.Size(839, 516);
            this.jdLiuLiangTabPage.TabIndex = 4;
            this.jdLiuLiangTabPage.Text = "鍙戣揣璁″垝";
            this.jdLiuLiangTabPage.UseVisualStyleBackColor = true;
            // 
            // tbLiuLiangPanel
            // 
            this.tbLiuLiangPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbLiuLiangPanel.Location = new System.Drawing.Point(3, 3);
            this.tbLiuLiangPanel.Name = "bachuangTb";
            this.tbLiuLiangPanel.Size = new System.Drawing.Size(833, 510);
            this.tbLiuLiangPanel.TabIndex = 0;
            this.tbLiuLiangPanel.SetPlatform(VeldeLia.TaskPlatform.TBLiuLiang);
            // 
            // jdLiuLiangPanel
            // 
            this.jdLiuLiangPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jdLiuLiangPanel.Location = new System.Drawing.Point(3, 3);
            this.jdLiuLiangPanel.Name = "zhiFuBaoTabPage";
            this.jdLiuLiangPanel.Size = new System.Drawing.Size(833, 510);
            this.jdLiuLiangPanel.TabIndex = 0;
            this.jdLiuLiangPanel.SetPlatform(VeldeLia.TaskPlatform.JDLiuLiang);
            // 
            // TabbedWorkspacePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = "LiuLiangWorkSpace";
            this.Size = new System.Drawing.Size(847, 560);
            this.tabControl.ResumeLayout(false);
            this.taobaoTabPage.ResumeLayout(false);
            this.jingDongTabPage.ResumeLayout(false);
            this.scheduledTabPage.ResumeLayout(false);
            this.tbLiuLiangTabPage.ResumeLayout(false);
            this.jdLiuLiangTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunStartup() {
            Bootstrap5.StartupHelper.Run2();
        }
    }
}
