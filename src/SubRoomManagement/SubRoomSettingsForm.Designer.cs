namespace SubRoomManagement
{
    partial class SubRoomSettingsForm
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.button_Cancel = new CCWin.SkinControl.SkinButton();
            this.button_Save = new CCWin.SkinControl.SkinButton();
            this.panel_Permission = new CCWin.SkinControl.SkinPanel();
            this.checkBox_NoSendPic = new CCWin.SkinControl.SkinCheckBox();
            this.checkBox_Other = new CCWin.SkinControl.SkinCheckBox();
            this.checkBox_NoSendText = new CCWin.SkinControl.SkinCheckBox();
            this.checkBox_NoSendToAdmin = new CCWin.SkinControl.SkinCheckBox();
            this.label_PermissionTip = new CCWin.SkinControl.SkinLabel();
            this.label_PermissionTitle = new CCWin.SkinControl.SkinLabel();
            this.panel_Basic = new CCWin.SkinControl.SkinPanel();
            this.panel_Admin = new CCWin.SkinControl.SkinPanel();
            this.textBox_VirtualPeopleNum = new CCWin.SkinControl.SkinNumericUpDown();
            this.label_AdminTitle = new CCWin.SkinControl.SkinLabel();
            this.label_AdminTip = new CCWin.SkinControl.SkinLabel();
            this.button_NickFormat = new CCWin.SkinControl.SkinButton();
            this.label_NickFormat = new CCWin.SkinControl.SkinLabel();
            this.textBox_NickFormat = new CCWin.SkinControl.SkinTextBox();
            this.label1 = new CCWin.SkinControl.SkinLabel();
            this.textBox_Notice = new CCWin.SkinControl.SkinTextBox();
            this.textBox_Name = new CCWin.SkinControl.SkinTextBox();
            this.textBox_Password = new CCWin.SkinControl.SkinTextBox();
            this.checkBox_IsOpenToVip = new CCWin.SkinControl.SkinCheckBox();
            this.checkBox_OpenToVip = new CCWin.SkinControl.SkinCheckBox();
            this.label_NoticeTip = new CCWin.SkinControl.SkinLabel();
            this.label_PasswordTip = new CCWin.SkinControl.SkinLabel();
            this.label_Notice = new CCWin.SkinControl.SkinLabel();
            this.label_Password = new CCWin.SkinControl.SkinLabel();
            this.skinLabel_rqGGKEY = new CCWin.SkinControl.SkinLabel();
            this.panel_Menu = new CCWin.SkinControl.SkinPanel();
            this.label_PermissionTab = new CCWin.SkinControl.SkinLabel();
            this.label_BasicTab = new CCWin.SkinControl.SkinLabel();
            this.contextMenuStrip_nickFormat = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_Permission.SuspendLayout();
            this.panel_Basic.SuspendLayout();
            this.panel_Admin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_VirtualPeopleNum)).BeginInit();
            this.textBox_NickFormat.SuspendLayout();
            this.textBox_Notice.SuspendLayout();
            this.textBox_Name.SuspendLayout();
            this.textBox_Password.SuspendLayout();
            this.panel_Menu.SuspendLayout();
            this.contextMenuStrip_nickFormat.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.BackColor = System.Drawing.Color.Transparent;
            this.button_Cancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.button_Cancel.DownBack = null;
            this.button_Cancel.Location = new System.Drawing.Point(412, 378);
            this.button_Cancel.MouseBack = null;
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.NormlBack = null;
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 5;
            this.button_Cancel.Text = Resources3.StringTable.GetString(4516);
            this.button_Cancel.UseVisualStyleBackColor = false;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // button_Save
            // 
            this.button_Save.BackColor = System.Drawing.Color.Transparent;
            this.button_Save.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.button_Save.DownBack = null;
            this.button_Save.Location = new System.Drawing.Point(506, 379);
            this.button_Save.MouseBack = null;
            this.button_Save.Name = "button_Save";
            this.button_Save.NormlBack = null;
            this.button_Save.Size = new System.Drawing.Size(75, 23);
            this.button_Save.TabIndex = 5;
            this.button_Save.Text = Resources3.StringTable.GetString(20416);
            this.button_Save.UseVisualStyleBackColor = false;
            this.button_Save.Click += new System.EventHandler(this.button3_Click);
            // 
            // panel_Permission
            // 
            this.panel_Permission.BackColor = System.Drawing.Color.Transparent;
            this.panel_Permission.Controls.Add(this.checkBox_NoSendPic);
            this.panel_Permission.Controls.Add(this.checkBox_Other);
            this.panel_Permission.Controls.Add(this.checkBox_NoSendText);
            this.panel_Permission.Controls.Add(this.checkBox_NoSendToAdmin);
            this.panel_Permission.Controls.Add(this.label_PermissionTip);
            this.panel_Permission.Controls.Add(this.label_PermissionTitle);
            this.panel_Permission.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.panel_Permission.DownBack = null;
            this.panel_Permission.Location = new System.Drawing.Point(550, 31);
            this.panel_Permission.MouseBack = null;
            this.panel_Permission.Name = "panel_Permission";
            this.panel_Permission.NormlBack = null;
            this.panel_Permission.Size = new System.Drawing.Size(442, 341);
            this.panel_Permission.TabIndex = 4;
            // 
            // checkBox_NoSendPic
            // 
            this.checkBox_NoSendPic.AutoSize = true;
            this.checkBox_NoSendPic.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_NoSendPic.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.checkBox_NoSendPic.DownBack = null;
            this.checkBox_NoSendPic.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_NoSendPic.Location = new System.Drawing.Point(26, 133);
            this.checkBox_NoSendPic.MouseBack = null;
            this.checkBox_NoSendPic.Name = "checkBox_NoSendPic";
            this.checkBox_NoSendPic.NormlBack = null;
            this.checkBox_NoSendPic.SelectedDownBack = null;
            this.checkBox_NoSendPic.SelectedMouseBack = null;
            this.checkBox_NoSendPic.SelectedNormlBack = null;
            this.checkBox_NoSendPic.Size = new System.Drawing.Size(123, 21);
            this.checkBox_NoSendPic.TabIndex = 3;
            this.checkBox_NoSendPic.Text = "全体禁止发图片";
            this.checkBox_NoSendPic.UseVisualStyleBackColor = false;
            // 
            // checkBox_Other
            // 
            this.checkBox_Other.AutoSize = true;
            this.checkBox_Other.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_Other.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.checkBox_Other.DownBack = null;
            this.checkBox_Other.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_Other.Location = new System.Drawing.Point(26, 103);
            this.checkBox_Other.MouseBack = null;
            this.checkBox_Other.Name = "checkBox_Other";
            this.checkBox_Other.NormlBack = null;
            this.checkBox_Other.SelectedDownBack = null;
            this.checkBox_Other.SelectedMouseBack = null;
            this.checkBox_Other.SelectedNormlBack = null;
            this.checkBox_Other.Size = new System.Drawing.Size(123, 21);
            this.checkBox_Other.TabIndex = 3;
            this.checkBox_Other.Text = Resources3.StringTable.GetString(43846);
            this.checkBox_Other.UseVisualStyleBackColor = false;
            // 
            // checkBox_NoSendText
            // 
            this.checkBox_NoSendText.AutoSize = true;
            this.checkBox_NoSendText.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_NoSendText.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.checkBox_NoSendText.DownBack = null;
            this.checkBox_NoSendText.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_NoSendText.Location = new System.Drawing.Point(26, 76);
            this.checkBox_NoSendText.MouseBack = null;
            this.checkBox_NoSendText.Name = "checkBox_NoSendText";
            this.checkBox_NoSendText.NormlBack = null;
            this.checkBox_NoSendText.SelectedDownBack = null;
            this.checkBox_NoSendText.SelectedMouseBack = null;
            this.checkBox_NoSendText.SelectedNormlBack = null;
            this.checkBox_NoSendText.Size = new System.Drawing.Size(123, 21);
            this.checkBox_NoSendText.TabIndex = 3;
            this.checkBox_NoSendText.Text = "全体禁止发文字";
            this.checkBox_NoSendText.UseVisualStyleBackColor = false;
            // 
            // checkBox_NoSendToAdmin
            // 
            this.checkBox_NoSendToAdmin.AutoSize = true;
            this.checkBox_NoSendToAdmin.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_NoSendToAdmin.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.checkBox_NoSendToAdmin.DownBack = null;
            this.checkBox_NoSendToAdmin.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_NoSendToAdmin.Location = new System.Drawing.Point(26, 49);
            this.checkBox_NoSendToAdmin.MouseBack = null;
            this.checkBox_NoSendToAdmin.Name = "checkBox_NoSendToAdmin";
            this.checkBox_NoSendToAdmin.NormlBack = null;
            this.checkBox_NoSendToAdmin.SelectedDownBack = null;
            this.checkBox_NoSendToAdmin.SelectedMouseBack = null;
            this.checkBox_NoSendToAdmin.SelectedNormlBack = null;
            this.checkBox_NoSendToAdmin.Size = new System.Drawing.Size(171, 21);
            this.checkBox_NoSendToAdmin.TabIndex = 3;
            this.checkBox_NoSendToAdmin.Text = "禁止向管理人员发消息";
            this.checkBox_NoSendToAdmin.UseVisualStyleBackColor = false;
            // 
            // label_PermissionTip
            // 
            this.label_PermissionTip.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.label_PermissionTip.AutoSize = true;
            this.label_PermissionTip.BackColor = System.Drawing.Color.Transparent;
            this.label_PermissionTip.BorderColor = System.Drawing.Color.White;
            this.label_PermissionTip.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_PermissionTip.Location = new System.Drawing.Point(88, 20);
            this.label_PermissionTip.Name = "label_PermissionTip";
            this.label_PermissionTip.Size = new System.Drawing.Size(348, 17);
            this.label_PermissionTip.TabIndex = 2;
            this.label_PermissionTip.Text = Resources3.StringTable.GetString(40710);
            // 
            // label_PermissionTitle
            // 
            this.label_PermissionTitle.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.label_PermissionTitle.AutoSize = true;
            this.label_PermissionTitle.BackColor = System.Drawing.Color.Transparent;
            this.label_PermissionTitle.BorderColor = System.Drawing.Color.White;
            this.label_PermissionTitle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_PermissionTitle.Location = new System.Drawing.Point(7, 20);
            this.label_PermissionTitle.Name = "label_PermissionTitle";
            this.label_PermissionTitle.Size = new System.Drawing.Size(80, 17);
            this.label_PermissionTitle.TabIndex = 0;
            this.label_PermissionTitle.Text = Resources3.StringTable.GetString(44000);
            // 
            // panel_Basic
            // 
            this.panel_Basic.BackColor = System.Drawing.Color.Transparent;
            this.panel_Basic.Controls.Add(this.panel_Admin);
            this.panel_Basic.Controls.Add(this.textBox_Notice);
            this.panel_Basic.Controls.Add(this.textBox_Name);
            this.panel_Basic.Controls.Add(this.textBox_Password);
            this.panel_Basic.Controls.Add(this.checkBox_IsOpenToVip);
            this.panel_Basic.Controls.Add(this.checkBox_OpenToVip);
            this.panel_Basic.Controls.Add(this.label_NoticeTip);
            this.panel_Basic.Controls.Add(this.label_PasswordTip);
            this.panel_Basic.Controls.Add(this.label_Notice);
            this.panel_Basic.Controls.Add(this.label_Password);
            this.panel_Basic.Controls.Add(this.skinLabel_rqGGKEY);
            this.panel_Basic.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.panel_Basic.DownBack = null;
            this.panel_Basic.Location = new System.Drawing.Point(150, 31);
            this.panel_Basic.MouseBack = null;
            this.panel_Basic.Name = "panel_Basic";
            this.panel_Basic.NormlBack = null;
            this.panel_Basic.Size = new System.Drawing.Size(442, 341);
            this.panel_Basic.TabIndex = 3;
            // 
            // panel_Admin
            // 
            this.panel_Admin.BackColor = System.Drawing.Color.Transparent;
            this.panel_Admin.Controls.Add(this.textBox_VirtualPeopleNum);
            this.panel_Admin.Controls.Add(this.label_AdminTitle);
            this.panel_Admin.Controls.Add(this.label_AdminTip);
            this.panel_Admin.Controls.Add(this.button_NickFormat);
            this.panel_Admin.Controls.Add(this.label_NickFormat);
            this.panel_Admin.Controls.Add(this.textBox_NickFormat);
            this.panel_Admin.Controls.Add(this.label1);
            this.panel_Admin.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.panel_Admin.DownBack = null;
            this.panel_Admin.Location = new System.Drawing.Point(2, 231);
            this.panel_Admin.MouseBack = null;
            this.panel_Admin.Name = "panel_Admin";
            this.panel_Admin.NormlBack = null;
            this.panel_Admin.Size = new System.Drawing.Size(433, 96);
            this.panel_Admin.TabIndex = 7;
            // 
            // textBox_VirtualPeopleNum
            // 
            this.textBox_VirtualPeopleNum.Location = new System.Drawing.Point(99, 32);
            this.textBox_VirtualPeopleNum.Name = "textBox_VirtualPeopleNum";
            this.textBox_VirtualPeopleNum.Size = new System.Drawing.Size(110, 21);
            this.textBox_VirtualPeopleNum.TabIndex = 6;
            // 
            // label_AdminTitle
            // 
            this.label_AdminTitle.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.label_AdminTitle.AutoSize = true;
            this.label_AdminTitle.BackColor = System.Drawing.Color.Transparent;
            this.label_AdminTitle.BorderColor = System.Drawing.Color.White;
            this.label_AdminTitle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_AdminTitle.Location = new System.Drawing.Point(4, 6);
            this.label_AdminTitle.Name = "label_AdminTitle";
            this.label_AdminTitle.Size = new System.Drawing.Size(80, 17);
            this.label_AdminTitle.TabIndex = 0;
            this.label_AdminTitle.Text = Resources3.StringTable.GetString(44048);
            // 
            // label_AdminTip
            // 
            this.label_AdminTip.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.label_AdminTip.AutoSize = true;
            this.label_AdminTip.BackColor = System.Drawing.Color.Transparent;
            this.label_AdminTip.BorderColor = System.Drawing.Color.White;
            this.label_AdminTip.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_AdminTip.Location = new System.Drawing.Point(83, 6);
            this.label_AdminTip.Name = "label_AdminTip";
            this.label_AdminTip.Size = new System.Drawing.Size(348, 17);
            this.label_AdminTip.TabIndex = 2;
            this.label_AdminTip.Text = Resources3.StringTable.GetString(40710);
            // 
            // button_NickFormat
            // 
            this.button_NickFormat.BackColor = System.Drawing.Color.Transparent;
            this.button_NickFormat.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.button_NickFormat.DownBack = null;
            this.button_NickFormat.InheritColor = false;
            this.button_NickFormat.Location = new System.Drawing.Point(349, 61);
            this.button_NickFormat.MouseBack = null;
            this.button_NickFormat.Name = "button_NickFormat";
            this.button_NickFormat.NormlBack = null;
            this.button_NickFormat.Size = new System.Drawing.Size(71, 23);
            this.button_NickFormat.TabIndex = 5;
            this.button_NickFormat.Text = Resources3.StringTable.GetString(44092);
            this.button_NickFormat.UseVisualStyleBackColor = false;
            this.button_NickFormat.Click += new System.EventHandler(this.button_NickFormat_Click);
            // 
            // label_NickFormat
            // 
            this.label_NickFormat.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.label_NickFormat.AutoSize = true;
            this.label_NickFormat.BackColor = System.Drawing.Color.Transparent;
            this.label_NickFormat.BorderColor = System.Drawing.Color.White;
            this.label_NickFormat.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_NickFormat.Location = new System.Drawing.Point(32, 63);
            this.label_NickFormat.Name = "label_NickFormat";
            this.label_NickFormat.Size = new System.Drawing.Size(68, 17);
            this.label_NickFormat.TabIndex = 0;
            this.label_NickFormat.Text = "昵称规则";
            // 
            // textBox_NickFormat
            // 
            this.textBox_NickFormat.BackColor = System.Drawing.Color.Transparent;
            this.textBox_NickFormat.Icon = null;
            this.textBox_NickFormat.IconIsButton = false;
            this.textBox_NickFormat.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.textBox_NickFormat.Location = new System.Drawing.Point(99, 58);
            this.textBox_NickFormat.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_NickFormat.MinimumSize = new System.Drawing.Size(28, 28);
            this.textBox_NickFormat.MouseBack = null;
            this.textBox_NickFormat.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.textBox_NickFormat.Name = "textBox_NickFormat";
            this.textBox_NickFormat.NormlBack = null;
            this.textBox_NickFormat.Padding = new System.Windows.Forms.Padding(5);
            this.textBox_NickFormat.Size = new System.Drawing.Size(247, 28);
            // 
            // 
            // 
            this.textBox_NickFormat.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_NickFormat.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_NickFormat.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.textBox_NickFormat.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.textBox_NickFormat.SkinTxt.Name = "BaseText";
            this.textBox_NickFormat.SkinTxt.Size = new System.Drawing.Size(237, 18);
            this.textBox_NickFormat.SkinTxt.TabIndex = 0;
            this.textBox_NickFormat.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.textBox_NickFormat.SkinTxt.WaterText = "";
            this.textBox_NickFormat.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.BorderColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(32, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "真人人数";
            // 
            // textBox_Notice
            // 
            this.textBox_Notice.BackColor = System.Drawing.Color.Transparent;
            this.textBox_Notice.Icon = null;
            this.textBox_Notice.IconIsButton = false;
            this.textBox_Notice.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.textBox_Notice.Location = new System.Drawing.Point(46, 154);
            this.textBox_Notice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_Notice.MinimumSize = new System.Drawing.Size(28, 28);
            this.textBox_Notice.MouseBack = null;
            this.textBox_Notice.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.textBox_Notice.Name = "textBox_Notice";
            this.textBox_Notice.NormlBack = null;
            this.textBox_Notice.Padding = new System.Windows.Forms.Padding(5);
            this.textBox_Notice.Size = new System.Drawing.Size(376, 74);
            // 
            // 
            // 
            this.textBox_Notice.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Notice.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_Notice.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.textBox_Notice.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.textBox_Notice.SkinTxt.Multiline = true;
            this.textBox_Notice.SkinTxt.Name = "BaseText";
            this.textBox_Notice.SkinTxt.Size = new System.Drawing.Size(366, 64);
            this.textBox_Notice.SkinTxt.TabIndex = 0;
            this.textBox_Notice.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.textBox_Notice.SkinTxt.WaterText = "";
            this.textBox_Notice.TabIndex = 5;
            // 
            // textBox_Name
            // 
            this.textBox_Name.BackColor = System.Drawing.Color.Transparent;
            this.textBox_Name.Icon = null;
            this.textBox_Name.IconIsButton = false;
            this.textBox_Name.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.textBox_Name.Location = new System.Drawing.Point(86, 10);
            this.textBox_Name.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_Name.MinimumSize = new System.Drawing.Size(28, 28);
            this.textBox_Name.MouseBack = null;
            this.textBox_Name.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.NormlBack = null;
            this.textBox_Name.Padding = new System.Windows.Forms.Padding(5);
            this.textBox_Name.Size = new System.Drawing.Size(185, 28);
            // 
            // 
            // 
            this.textBox_Name.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Name.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_Name.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.textBox_Name.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.textBox_Name.SkinTxt.Name = "BaseText";
            this.textBox_Name.SkinTxt.Size = new System.Drawing.Size(175, 18);
            this.textBox_Name.SkinTxt.TabIndex = 0;
            this.textBox_Name.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.textBox_Name.SkinTxt.WaterText = "";
            this.textBox_Name.TabIndex = 5;
            // 
            // textBox_Password
            // 
            this.textBox_Password.BackColor = System.Drawing.Color.Transparent;
            this.textBox_Password.Icon = null;
            this.textBox_Password.IconIsButton = false;
            this.textBox_Password.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.textBox_Password.Location = new System.Drawing.Point(148, 74);
            this.textBox_Password.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_Password.MinimumSize = new System.Drawing.Size(28, 28);
            this.textBox_Password.MouseBack = null;
            this.textBox_Password.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.textBox_Password.Name = "textBox_Password";
            this.textBox_Password.NormlBack = null;
            this.textBox_Password.Padding = new System.Windows.Forms.Padding(5);
            this.textBox_Password.Size = new System.Drawing.Size(185, 28);
            // 
            // 
            // 
            this.textBox_Password.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Password.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_Password.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.textBox_Password.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.textBox_Password.SkinTxt.Name = "BaseText";
            this.textBox_Password.SkinTxt.Size = new System.Drawing.Size(175, 18);
            this.textBox_Password.SkinTxt.TabIndex = 0;
            this.textBox_Password.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.textBox_Password.SkinTxt.WaterText = "";
            this.textBox_Password.TabIndex = 4;
            // 
            // checkBox_IsOpenToVip
            // 
            this.checkBox_IsOpenToVip.AutoSize = true;
            this.checkBox_IsOpenToVip.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_IsOpenToVip.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.checkBox_IsOpenToVip.DownBack = null;
            this.checkBox_IsOpenToVip.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_IsOpenToVip.Location = new System.Drawing.Point(46, 109);
            this.checkBox_IsOpenToVip.MouseBack = null;
            this.checkBox_IsOpenToVip.Name = "checkBox_IsOpenToVip";
            this.checkBox_IsOpenToVip.NormlBack = null;
            this.checkBox_IsOpenToVip.SelectedDownBack = null;
            this.checkBox_IsOpenToVip.SelectedMouseBack = null;
            this.checkBox_IsOpenToVip.SelectedNormlBack = null;
            this.checkBox_IsOpenToVip.Size = new System.Drawing.Size(171, 21);
            this.checkBox_IsOpenToVip.TabIndex = 3;
            this.checkBox_IsOpenToVip.Text = Resources3.StringTable.GetString(44210);
            this.checkBox_IsOpenToVip.UseVisualStyleBackColor = false;
            // 
            // checkBox_OpenToVip
            // 
            this.checkBox_OpenToVip.AutoSize = true;
            this.checkBox_OpenToVip.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_OpenToVip.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.checkBox_OpenToVip.DownBack = null;
            this.checkBox_OpenToVip.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_OpenToVip.Location = new System.Drawing.Point(46, 79);
            this.checkBox_OpenToVip.MouseBack = null;
            this.checkBox_OpenToVip.Name = "checkBox_OpenToVip";
            this.checkBox_OpenToVip.NormlBack = null;
            this.checkBox_OpenToVip.SelectedDownBack = null;
            this.checkBox_OpenToVip.SelectedMouseBack = null;
            this.checkBox_OpenToVip.SelectedNormlBack = null;
            this.checkBox_OpenToVip.Size = new System.Drawing.Size(99, 21);
            this.checkBox_OpenToVip.TabIndex = 3;
            this.checkBox_OpenToVip.Text = "贵宾及以上";
            this.checkBox_OpenToVip.UseVisualStyleBackColor = false;
            // 
            // label_NoticeTip
            // 
            this.label_NoticeTip.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.label_NoticeTip.AutoSize = true;
            this.label_NoticeTip.BackColor = System.Drawing.Color.Transparent;
            this.label_NoticeTip.BorderColor = System.Drawing.Color.White;
            this.label_NoticeTip.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_NoticeTip.Location = new System.Drawing.Point(67, 137);
            this.label_NoticeTip.Name = "label_NoticeTip";
            this.label_NoticeTip.Size = new System.Drawing.Size(368, 17);
            this.label_NoticeTip.TabIndex = 2;
            this.label_NoticeTip.Text = Resources3.StringTable.GetString(44254);
            // 
            // label_PasswordTip
            // 
            this.label_PasswordTip.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.label_PasswordTip.AutoSize = true;
            this.label_PasswordTip.BackColor = System.Drawing.Color.Transparent;
            this.label_PasswordTip.BorderColor = System.Drawing.Color.White;
            this.label_PasswordTip.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_PasswordTip.Location = new System.Drawing.Point(69, 49);
            this.label_PasswordTip.Name = "label_PasswordTip";
            this.label_PasswordTip.Size = new System.Drawing.Size(368, 17);
            this.label_PasswordTip.TabIndex = 2;
            this.label_PasswordTip.Text = Resources3.StringTable.GetString(44254);
            // 
            // label_Notice
            // 
            this.label_Notice.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.label_Notice.AutoSize = true;
            this.label_Notice.BackColor = System.Drawing.Color.Transparent;
            this.label_Notice.BorderColor = System.Drawing.Color.White;
            this.label_Notice.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Notice.Location = new System.Drawing.Point(5, 137);
            this.label_Notice.Name = "label_Notice";
            this.label_Notice.Size = new System.Drawing.Size(56, 17);
            this.label_Notice.TabIndex = 0;
            this.label_Notice.Text = "聊天室公告";
            // 
            // label_Password
            // 
            this.label_Password.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.label_Password.AutoSize = true;
            this.label_Password.BackColor = System.Drawing.Color.Transparent;
            this.label_Password.BorderColor = System.Drawing.Color.White;
            this.label_Password.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Password.Location = new System.Drawing.Point(7, 49);
            this.label_Password.Name = "label_Password";
            this.label_Password.Size = new System.Drawing.Size(56, 17);
            this.label_Password.TabIndex = 0;
            this.label_Password.Text = "房间密码";
            // 
            // skinLabel_rqGGKEY
            // 
            this.skinLabel_rqGGKEY.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel_rqGGKEY.AutoSize = true;
            this.skinLabel_rqGGKEY.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel_rqGGKEY.BorderColor = System.Drawing.Color.White;
            this.skinLabel_rqGGKEY.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel_rqGGKEY.Location = new System.Drawing.Point(5, 15);
            this.skinLabel_rqGGKEY.Name = "skinLabel_rqGGKEY";
            this.skinLabel_rqGGKEY.Size = new System.Drawing.Size(80, 17);
            this.skinLabel_rqGGKEY.TabIndex = 0;
            this.skinLabel_rqGGKEY.Text = "房间名称";
            // 
            // panel_Menu
            // 
            this.panel_Menu.BackColor = System.Drawing.Color.Transparent;
            this.panel_Menu.Controls.Add(this.label_PermissionTab);
            this.panel_Menu.Controls.Add(this.label_BasicTab);
            this.panel_Menu.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.panel_Menu.DownBack = null;
            this.panel_Menu.Location = new System.Drawing.Point(7, 31);
            this.panel_Menu.MouseBack = null;
            this.panel_Menu.Name = "panel_Menu";
            this.panel_Menu.NormlBack = null;
            this.panel_Menu.Size = new System.Drawing.Size(140, 341);
            this.panel_Menu.TabIndex = 2;
            // 
            // label_PermissionTab
            // 
            this.label_PermissionTab.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.label_PermissionTab.BackColor = System.Drawing.Color.Transparent;
            this.label_PermissionTab.BorderColor = System.Drawing.Color.White;
            this.label_PermissionTab.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_PermissionTab.Location = new System.Drawing.Point(2, 61);
            this.label_PermissionTab.Name = "label_PermissionTab";
            this.label_PermissionTab.Size = new System.Drawing.Size(138, 23);
            this.label_PermissionTab.TabIndex = 1;
            this.label_PermissionTab.Text = Resources3.StringTable.GetString(44474);
            this.label_PermissionTab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_PermissionTab.Click += new System.EventHandler(this.label_PermissionTab_Click);
            // 
            // label_BasicTab
            // 
            this.label_BasicTab.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.label_BasicTab.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.label_BasicTab.BorderColor = System.Drawing.Color.White;
            this.label_BasicTab.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_BasicTab.Location = new System.Drawing.Point(3, 25);
            this.label_BasicTab.Name = "label_BasicTab";
            this.label_BasicTab.Size = new System.Drawing.Size(137, 23);
            this.label_BasicTab.TabIndex = 1;
            this.label_BasicTab.Text = Resources3.StringTable.GetString(44486);
            this.label_BasicTab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_BasicTab.Click += new System.EventHandler(this.label_BasicTab_Click);
            // 
            // contextMenuStrip_nickFormat
            // 
            this.contextMenuStrip_nickFormat.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripSeparator1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7,
            this.toolStripSeparator2,
            this.toolStripMenuItem8,
            this.toolStripMenuItem9,
            this.toolStripMenuItem10,
            this.toolStripMenuItem11});
            this.contextMenuStrip_nickFormat.Name = "contextMenuStrip_colorPicker";
            this.contextMenuStrip_nickFormat.Size = new System.Drawing.Size(209, 258);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(208, 22);
            this.toolStripMenuItem1.Tag = Resources3.StringTable.GetString(44540);
            this.toolStripMenuItem1.Text = Resources3.StringTable.GetString(44556);
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem_r_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(205, 6);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(208, 22);
            this.toolStripMenuItem2.Tag = Resources3.StringTable.GetString(44610);
            this.toolStripMenuItem2.Text = Resources3.StringTable.GetString(44630);
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem_r_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(208, 22);
            this.toolStripMenuItem3.Tag = Resources3.StringTable.GetString(44692);
            this.toolStripMenuItem3.Text = Resources3.StringTable.GetString(44712);
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem_r_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(208, 22);
            this.toolStripMenuItem4.Tag = Resources3.StringTable.GetString(44778);
            this.toolStripMenuItem4.Text = Resources3.StringTable.GetString(44798);
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem_r_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(208, 22);
            this.toolStripMenuItem5.Tag = Resources3.StringTable.GetString(44864);
            this.toolStripMenuItem5.Text = Resources3.StringTable.GetString(44884);
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem_r_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(208, 22);
            this.toolStripMenuItem6.Tag = Resources3.StringTable.GetString(44950);
            this.toolStripMenuItem6.Text = Resources3.StringTable.GetString(44970);
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem_r_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(208, 22);
            this.toolStripMenuItem7.Tag = Resources3.StringTable.GetString(45036);
            this.toolStripMenuItem7.Text = Resources3.StringTable.GetString(45056);
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem_r_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(205, 6);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(208, 22);
            this.toolStripMenuItem8.Tag = Resources3.StringTable.GetString(45114);
            this.toolStripMenuItem8.Text = Resources3.StringTable.GetString(45130);
            this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem_r_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(208, 22);
            this.toolStripMenuItem9.Tag = Resources3.StringTable.GetString(45188);
            this.toolStripMenuItem9.Text = Resources3.StringTable.GetString(45204);
            this.toolStripMenuItem9.Click += new System.EventHandler(this.toolStripMenuItem_r_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(208, 22);
            this.toolStripMenuItem10.Tag = Resources3.StringTable.GetString(45268);
            this.toolStripMenuItem10.Text = Resources3.StringTable.GetString(45284);
            this.toolStripMenuItem10.Click += new System.EventHandler(this.toolStripMenuItem_r_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(208, 22);
            this.toolStripMenuItem11.Tag = Resources3.StringTable.GetString(45358);
            this.toolStripMenuItem11.Text = Resources3.StringTable.GetString(45376);
            this.toolStripMenuItem11.Click += new System.EventHandler(this.toolStripMenuItem_r_Click);
            // 
            // SubRoomSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(598, 410);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Save);
            this.Controls.Add(this.panel_Permission);
            this.Controls.Add(this.panel_Basic);
            this.Controls.Add(this.panel_Menu);
            this.Name = "frmChangeSubRoom";
            this.Text = Resources3.StringTable.GetString(45422);
            this.panel_Permission.ResumeLayout(false);
            this.panel_Permission.PerformLayout();
            this.panel_Basic.ResumeLayout(false);
            this.panel_Basic.PerformLayout();
            this.panel_Admin.ResumeLayout(false);
            this.panel_Admin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_VirtualPeopleNum)).EndInit();
            this.textBox_NickFormat.ResumeLayout(false);
            this.textBox_NickFormat.PerformLayout();
            this.textBox_Notice.ResumeLayout(false);
            this.textBox_Notice.PerformLayout();
            this.textBox_Name.ResumeLayout(false);
            this.textBox_Name.PerformLayout();
            this.textBox_Password.ResumeLayout(false);
            this.textBox_Password.PerformLayout();
            this.panel_Menu.ResumeLayout(false);
            this.contextMenuStrip_nickFormat.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private CCWin.SkinControl.SkinButton button_Cancel;
        private CCWin.SkinControl.SkinButton button_Save;
        private CCWin.SkinControl.SkinPanel panel_Permission;
        private CCWin.SkinControl.SkinCheckBox checkBox_NoSendPic;
        private CCWin.SkinControl.SkinCheckBox checkBox_Other;
        private CCWin.SkinControl.SkinCheckBox checkBox_NoSendText;
        private CCWin.SkinControl.SkinCheckBox checkBox_NoSendToAdmin;
        private CCWin.SkinControl.SkinLabel label_PermissionTip;
        private CCWin.SkinControl.SkinLabel label_PermissionTitle;
        private CCWin.SkinControl.SkinPanel panel_Basic;
        private CCWin.SkinControl.SkinPanel panel_Admin;
        private CCWin.SkinControl.SkinNumericUpDown textBox_VirtualPeopleNum;
        private CCWin.SkinControl.SkinLabel label_AdminTitle;
        private CCWin.SkinControl.SkinLabel label_AdminTip;
        private CCWin.SkinControl.SkinButton button_NickFormat;
        private CCWin.SkinControl.SkinLabel label_NickFormat;
        private CCWin.SkinControl.SkinTextBox textBox_NickFormat;
        private CCWin.SkinControl.SkinLabel label1;
        private CCWin.SkinControl.SkinTextBox textBox_Notice;
        private CCWin.SkinControl.SkinTextBox textBox_Name;
        private CCWin.SkinControl.SkinTextBox textBox_Password;
        private CCWin.SkinControl.SkinCheckBox checkBox_IsOpenToVip;
        private CCWin.SkinControl.SkinCheckBox checkBox_OpenToVip;
        private CCWin.SkinControl.SkinLabel label_NoticeTip;
        private CCWin.SkinControl.SkinLabel label_PasswordTip;
        private CCWin.SkinControl.SkinLabel label_Notice;
        private CCWin.SkinControl.SkinLabel label_Password;
        private CCWin.SkinControl.SkinLabel skinLabel_rqGGKEY;
        private CCWin.SkinControl.SkinPanel panel_Menu;
        private CCWin.SkinControl.SkinLabel label_PermissionTab;
        private CCWin.SkinControl.SkinLabel label_BasicTab;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_nickFormat;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
    }
}
