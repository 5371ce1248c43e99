using Resources3;

namespace LoginPanel
{
	partial class LoginForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.skinContextMenuStrip1 = new CCWin.SkinControl.SkinContextMenuStrip();
            this.skinButtonLogin = new CCWin.SkinControl.SkinButton();
            this.skinTextBoxUserID = new CCWin.SkinControl.SkinTextBox();
            this.pictureBoxStopLight = new System.Windows.Forms.PictureBox();
            this.skinCheckBoxRemberPwd = new CCWin.SkinControl.SkinCheckBox();
            this.checkBoxAutoLogin = new CCWin.SkinControl.SkinCheckBox();
            this.skinLabelTitle = new CCWin.SkinControl.SkinLabel();
            this.skinButtonOtherLogin = new CCWin.SkinControl.SkinButton();
            this.skinPanel1 = new CCWin.SkinControl.SkinPanel();
            this.skinPanelHead = new CCWin.SkinControl.SkinPanel();
            this.skinButtonState = new CCWin.SkinControl.SkinButton();
            this.skinTextBoxPwd = new CCWin.SkinControl.SkinTextBox();
            this.statusMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.skinContextMenuStripState = new CCWin.SkinControl.SkinContextMenuStrip();
            this.skinButton1 = new CCWin.SkinControl.SkinButton();
            this.labelForgotPwd = new CCWin.SkinControl.SkinLabel();
            this.skinTextBoxUserID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStopLight)).BeginInit();
            this.skinPanel1.SuspendLayout();
            this.skinPanelHead.SuspendLayout();
            this.skinTextBoxPwd.SuspendLayout();
            this.skinContextMenuStripState.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // skinContextMenuStrip1
            // 
            this.skinContextMenuStrip1.Arrow = System.Drawing.Color.Black;
            this.skinContextMenuStrip1.AutoSize = false;
            this.skinContextMenuStrip1.Back = System.Drawing.Color.White;
            this.skinContextMenuStrip1.BackColor = System.Drawing.Color.White;
            this.skinContextMenuStrip1.BackRadius = 4;
            this.skinContextMenuStrip1.Base = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(200)))), ((int)(((byte)(254)))));
            this.skinContextMenuStrip1.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(147)))), ((int)(((byte)(209)))));
            this.skinContextMenuStrip1.Fore = System.Drawing.Color.Black;
            this.skinContextMenuStrip1.HoverFore = System.Drawing.Color.White;
            this.skinContextMenuStrip1.ImageScalingSize = new System.Drawing.Size(40, 40);
            this.skinContextMenuStrip1.ItemAnamorphosis = false;
            this.skinContextMenuStrip1.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.skinContextMenuStrip1.ItemBorderShow = false;
            this.skinContextMenuStrip1.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.skinContextMenuStrip1.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.skinContextMenuStrip1.ItemRadius = 4;
            this.skinContextMenuStrip1.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.None;
            this.skinContextMenuStrip1.ItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.skinContextMenuStrip1.Name = StringTable.GetString(17042);
            this.skinContextMenuStrip1.RadiusStyle = CCWin.SkinClass.RoundStyle.None;
            this.skinContextMenuStrip1.Size = new System.Drawing.Size(183, 4);
            this.skinContextMenuStrip1.SkinAllColor = true;
            this.skinContextMenuStrip1.TitleAnamorphosis = false;
            this.skinContextMenuStrip1.TitleColor = System.Drawing.Color.White;
            this.skinContextMenuStrip1.TitleRadius = 4;
            this.skinContextMenuStrip1.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.None;
            // 
            // skinButtonLogin
            // 
            this.skinButtonLogin.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.skinButtonLogin.BackColor = System.Drawing.Color.Transparent;
            this.skinButtonLogin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.skinButtonLogin.BackRectangle = new System.Drawing.Rectangle(50, 23, 50, 23);
            this.skinButtonLogin.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(118)))), ((int)(((byte)(156)))));
            this.skinButtonLogin.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonLogin.Create = true;
            this.skinButtonLogin.DownBack = global::VeldeLia.Properties.Resources.LoadBitmap412();
            this.skinButtonLogin.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinButtonLogin.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F);
            this.skinButtonLogin.ForeColor = System.Drawing.Color.Black;
            this.skinButtonLogin.Location = new System.Drawing.Point(99, 244);
            this.skinButtonLogin.Margin = new System.Windows.Forms.Padding(0);
            this.skinButtonLogin.MouseBack = global::VeldeLia.Properties.Resources.LoadBitmap42();
            this.skinButtonLogin.Name = StringTable.GetString(17058);
            this.skinButtonLogin.NormlBack = global::VeldeLia.Properties.Resources.LoadBitmap43();
            this.skinButtonLogin.Palace = true;
            this.skinButtonLogin.Size = new System.Drawing.Size(185, 49);
            this.skinButtonLogin.TabIndex = 5;
            this.skinButtonLogin.Text = StringTable.GetString(17084);
            this.skinButtonLogin.UseVisualStyleBackColor = false;
            this.skinButtonLogin.Click += new System.EventHandler(this.skinButtonLogin_Click);
            // 
            // skinTextBoxUserID
            // 
            this.skinTextBoxUserID.BackColor = System.Drawing.Color.Transparent;
            this.skinTextBoxUserID.Icon = null;
            this.skinTextBoxUserID.IconIsButton = false;
            this.skinTextBoxUserID.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBoxUserID.Location = new System.Drawing.Point(112, 138);
            this.skinTextBoxUserID.Margin = new System.Windows.Forms.Padding(0);
            this.skinTextBoxUserID.MinimumSize = new System.Drawing.Size(28, 28);
            this.skinTextBoxUserID.MouseBack = null;
            this.skinTextBoxUserID.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBoxUserID.Name = StringTable.GetString(13936);
            this.skinTextBoxUserID.NormlBack = null;
            this.skinTextBoxUserID.Padding = new System.Windows.Forms.Padding(5, 5, 28, 5);
            this.skinTextBoxUserID.Size = new System.Drawing.Size(202, 28);
            this.skinTextBoxUserID.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.skinTextBoxUserID.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinTextBoxUserID.SkinTxt.Font = new System.Drawing.Font(StringTable.GetString(1276), 9.75F);
            this.skinTextBoxUserID.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.skinTextBoxUserID.SkinTxt.Name = StringTable.GetString(7378);
            this.skinTextBoxUserID.SkinTxt.Size = new System.Drawing.Size(169, 15);
            this.skinTextBoxUserID.SkinTxt.TabIndex = 0;
            this.skinTextBoxUserID.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.skinTextBoxUserID.SkinTxt.WaterText = StringTable.GetString(17108);
            this.skinTextBoxUserID.SkinTxt.TextChanged += new System.EventHandler(this.skinTextBoxUserID_TextChanged);
            this.skinTextBoxUserID.TabIndex = 35;
            // 
            // pictureBoxStopLight
            // 
            this.pictureBoxStopLight.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(17116))));
            this.pictureBoxStopLight.Location = new System.Drawing.Point(1, 242);
            this.pictureBoxStopLight.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxStopLight.Name = StringTable.GetString(17154);
            this.pictureBoxStopLight.Size = new System.Drawing.Size(377, 2);
            this.pictureBoxStopLight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxStopLight.TabIndex = 17;
            this.pictureBoxStopLight.TabStop = false;
            this.pictureBoxStopLight.Visible = false;
            // 
            // skinCheckBoxRemberPwd
            // 
            this.skinCheckBoxRemberPwd.AutoSize = true;
            this.skinCheckBoxRemberPwd.BackColor = System.Drawing.Color.Transparent;
            this.skinCheckBoxRemberPwd.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinCheckBoxRemberPwd.DefaultCheckButtonWidth = 15;
            this.skinCheckBoxRemberPwd.DownBack = global::VeldeLia.Properties.Resources.LoadBitmap155158();
            this.skinCheckBoxRemberPwd.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinCheckBoxRemberPwd.ForeColor = System.Drawing.Color.Black;
            this.skinCheckBoxRemberPwd.LightEffect = false;
            this.skinCheckBoxRemberPwd.Location = new System.Drawing.Point(113, 206);
            this.skinCheckBoxRemberPwd.MouseBack = global::VeldeLia.Properties.Resources.LoadBitmap155082();
            this.skinCheckBoxRemberPwd.Name = StringTable.GetString(17180);
            this.skinCheckBoxRemberPwd.NormlBack = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(17222))));
            this.skinCheckBoxRemberPwd.SelectedDownBack = global::VeldeLia.Properties.Resources.LoadBitmap155286();
            this.skinCheckBoxRemberPwd.SelectedMouseBack = global::VeldeLia.Properties.Resources.LoadBitmap155192();
            this.skinCheckBoxRemberPwd.SelectedNormlBack = global::VeldeLia.Properties.Resources.LoadBitmap155242();
            this.skinCheckBoxRemberPwd.Size = new System.Drawing.Size(72, 16);
            this.skinCheckBoxRemberPwd.TabIndex = 3;
            this.skinCheckBoxRemberPwd.Text = StringTable.GetString(17284);
            this.skinCheckBoxRemberPwd.UseVisualStyleBackColor = false;
            this.skinCheckBoxRemberPwd.CheckedChanged += new System.EventHandler(this.skinCheckBoxRemberPwd_CheckedChanged);
            // 
            // checkBoxAutoLogin
            // 
            this.checkBoxAutoLogin.AutoSize = true;
            this.checkBoxAutoLogin.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxAutoLogin.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.checkBoxAutoLogin.DefaultCheckButtonWidth = 15;
            this.checkBoxAutoLogin.DownBack = global::VeldeLia.Properties.Resources.LoadBitmap155158();
            this.checkBoxAutoLogin.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F);
            this.checkBoxAutoLogin.ForeColor = System.Drawing.Color.Black;
            this.checkBoxAutoLogin.LightEffect = false;
            this.checkBoxAutoLogin.Location = new System.Drawing.Point(194, 206);
            this.checkBoxAutoLogin.MouseBack = global::VeldeLia.Properties.Resources.LoadBitmap155082();
            this.checkBoxAutoLogin.Name = StringTable.GetString(17296);
            this.checkBoxAutoLogin.NormlBack = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(17334))));
            this.checkBoxAutoLogin.SelectedDownBack = global::VeldeLia.Properties.Resources.LoadBitmap155286();
            this.checkBoxAutoLogin.SelectedMouseBack = global::VeldeLia.Properties.Resources.LoadBitmap155192();
            this.checkBoxAutoLogin.SelectedNormlBack = global::VeldeLia.Properties.Resources.LoadBitmap155242();
            this.checkBoxAutoLogin.Size = new System.Drawing.Size(72, 16);
            this.checkBoxAutoLogin.TabIndex = 4;
            this.checkBoxAutoLogin.Text = StringTable.GetString(17392);
            this.checkBoxAutoLogin.UseVisualStyleBackColor = false;
            this.checkBoxAutoLogin.CheckedChanged += new System.EventHandler(this.checkBoxAutoLogin_CheckedChanged);
            // 
            // skinLabelTitle
            // 
            this.skinLabelTitle.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabelTitle.AutoSize = true;
            this.skinLabelTitle.BackColor = System.Drawing.Color.Transparent;
            this.skinLabelTitle.BorderColor = System.Drawing.Color.White;
            this.skinLabelTitle.Font = new System.Drawing.Font(StringTable.GetString(1276), 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabelTitle.ForeColor = System.Drawing.Color.Black;
            this.skinLabelTitle.Location = new System.Drawing.Point(7, 9);
            this.skinLabelTitle.Name = StringTable.GetString(17404);
            this.skinLabelTitle.Size = new System.Drawing.Size(63, 14);
            this.skinLabelTitle.TabIndex = 18;
            this.skinLabelTitle.Text = StringTable.GetString(7726);
            // 
            // skinButtonOtherLogin
            // 
            this.skinButtonOtherLogin.BackColor = System.Drawing.Color.Transparent;
            this.skinButtonOtherLogin.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(118)))), ((int)(((byte)(156)))));
            this.skinButtonOtherLogin.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonOtherLogin.Create = true;
            this.skinButtonOtherLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButtonOtherLogin.DownBack = global::VeldeLia.Properties.Resources.GetBitmap161112();
            this.skinButtonOtherLogin.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinButtonOtherLogin.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinButtonOtherLogin.Location = new System.Drawing.Point(321, 146);
            this.skinButtonOtherLogin.Margin = new System.Windows.Forms.Padding(0);
            this.skinButtonOtherLogin.MouseBack = global::VeldeLia.Properties.Resources.GetBitmap161086();
            this.skinButtonOtherLogin.Name = StringTable.GetString(15660);
            this.skinButtonOtherLogin.NormlBack = global::VeldeLia.Properties.Resources.GetBitmap161072();
            this.skinButtonOtherLogin.Size = new System.Drawing.Size(51, 16);
            this.skinButtonOtherLogin.TabIndex = 8;
            this.skinButtonOtherLogin.UseVisualStyleBackColor = false;
            this.skinButtonOtherLogin.Click += new System.EventHandler(this.skinButtonOtherLogin_Click);
            // 
            // skinPanel1
            // 
            this.skinPanel1.BackColor = System.Drawing.Color.Transparent;
            this.skinPanel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(17444))));
            this.skinPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.skinPanel1.Controls.Add(this.skinPanelHead);
            this.skinPanel1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinPanel1.DownBack = null;
            this.skinPanel1.Location = new System.Drawing.Point(16, 138);
            this.skinPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.skinPanel1.MouseBack = null;
            this.skinPanel1.Name = StringTable.GetString(6212);
            this.skinPanel1.NormlBack = null;
            this.skinPanel1.Size = new System.Drawing.Size(87, 87);
            this.skinPanel1.TabIndex = 12;
            // 
            // skinPanelHead
            // 
            this.skinPanelHead.BackColor = System.Drawing.Color.Transparent;
            this.skinPanelHead.BackgroundImage = global::VeldeLia.Properties.Resources.LoadBitmap11();
            this.skinPanelHead.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.skinPanelHead.Controls.Add(this.skinButtonState);
            this.skinPanelHead.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinPanelHead.DownBack = null;
            this.skinPanelHead.Location = new System.Drawing.Point(1, 1);
            this.skinPanelHead.Margin = new System.Windows.Forms.Padding(0);
            this.skinPanelHead.MouseBack = null;
            this.skinPanelHead.Name = StringTable.GetString(17490);
            this.skinPanelHead.NormlBack = null;
            this.skinPanelHead.Radius = 4;
            this.skinPanelHead.Size = new System.Drawing.Size(85, 85);
            this.skinPanelHead.TabIndex = 11;
            // 
            // skinButtonState
            // 
            this.skinButtonState.BackColor = System.Drawing.Color.Transparent;
            this.skinButtonState.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.skinButtonState.BackRectangle = new System.Drawing.Rectangle(4, 4, 4, 4);
            this.skinButtonState.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(118)))), ((int)(((byte)(156)))));
            this.skinButtonState.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonState.DownBack = global::VeldeLia.Properties.Resources.Bitmap29;
            this.skinButtonState.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinButtonState.Image = global::VeldeLia.Properties.Resources.BitmapResource38();
            this.skinButtonState.ImageSize = new System.Drawing.Size(11, 11);
            this.skinButtonState.Location = new System.Drawing.Point(67, 67);
            this.skinButtonState.Margin = new System.Windows.Forms.Padding(0);
            this.skinButtonState.MouseBack = global::VeldeLia.Properties.Resources.Bitmap30;
            this.skinButtonState.Name = StringTable.GetString(9290);
            this.skinButtonState.NormlBack = null;
            this.skinButtonState.Size = new System.Drawing.Size(18, 18);
            this.skinButtonState.TabIndex = 10;
            this.skinButtonState.Tag = StringTable.GetString(17522);
            this.skinButtonState.UseVisualStyleBackColor = false;
            this.skinButtonState.Click += new System.EventHandler(this.skinButtonState_Click);
            // 
            // skinTextBoxPwd
            // 
            this.skinTextBoxPwd.BackColor = System.Drawing.Color.Transparent;
            this.skinTextBoxPwd.Font = new System.Drawing.Font(StringTable.GetString(1276), 9.75F);
            this.skinTextBoxPwd.Icon = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(17528))));
            this.skinTextBoxPwd.IconIsButton = true;
            this.skinTextBoxPwd.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBoxPwd.Location = new System.Drawing.Point(112, 175);
            this.skinTextBoxPwd.Margin = new System.Windows.Forms.Padding(0);
            this.skinTextBoxPwd.MinimumSize = new System.Drawing.Size(0, 28);
            this.skinTextBoxPwd.MouseBack = null;
            this.skinTextBoxPwd.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBoxPwd.Name = StringTable.GetString(17562);
            this.skinTextBoxPwd.NormlBack = null;
            this.skinTextBoxPwd.Padding = new System.Windows.Forms.Padding(5, 5, 60, 5);
            this.skinTextBoxPwd.Size = new System.Drawing.Size(202, 28);
            this.skinTextBoxPwd.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.skinTextBoxPwd.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinTextBoxPwd.SkinTxt.Font = new System.Drawing.Font(StringTable.GetString(1276), 9.75F);
            this.skinTextBoxPwd.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.skinTextBoxPwd.SkinTxt.Name = StringTable.GetString(7378);
            this.skinTextBoxPwd.SkinTxt.PasswordChar = '●';
            this.skinTextBoxPwd.SkinTxt.Size = new System.Drawing.Size(137, 15);
            this.skinTextBoxPwd.SkinTxt.TabIndex = 0;
            this.skinTextBoxPwd.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.skinTextBoxPwd.SkinTxt.WaterText = StringTable.GetString(17586);
            this.skinTextBoxPwd.SkinTxt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.KeyUP);
            this.skinTextBoxPwd.TabIndex = 36;
            this.skinTextBoxPwd.IconClick += new System.EventHandler(this.skinTextBoxPwd_IconClick);
            // 
            // statusMenuItem1
            // 
            this.statusMenuItem1.AutoSize = false;
            this.statusMenuItem1.Image = global::VeldeLia.Properties.Resources.BitmapResource38();
            this.statusMenuItem1.Name = StringTable.GetString(17594);
            this.statusMenuItem1.Size = new System.Drawing.Size(105, 22);
            this.statusMenuItem1.Tag = StringTable.GetString(17522);
            this.statusMenuItem1.Text = StringTable.GetString(17622);
            this.statusMenuItem1.ToolTipText = StringTable.GetString(17634);
            this.statusMenuItem1.Click += new System.EventHandler(this.statusMenuItem_Click);
            // 
            // statusMenuItem2
            // 
            this.statusMenuItem2.AutoSize = false;
            this.statusMenuItem2.Image = global::VeldeLia.Properties.Resources.Bitmap47;
            this.statusMenuItem2.Name = StringTable.GetString(17728);
            this.statusMenuItem2.Size = new System.Drawing.Size(105, 22);
            this.statusMenuItem2.Tag = StringTable.GetString(17748);
            this.statusMenuItem2.Text = StringTable.GetString(17754);
            this.statusMenuItem2.ToolTipText = StringTable.GetString(17762);
            this.statusMenuItem2.Click += new System.EventHandler(this.statusMenuItem_Click);
            // 
            // statusMenuItem3
            // 
            this.statusMenuItem3.AutoSize = false;
            this.statusMenuItem3.Image = global::VeldeLia.Properties.Resources.LoadBitmap38();
            this.statusMenuItem3.Name = StringTable.GetString(17858);
            this.statusMenuItem3.Size = new System.Drawing.Size(105, 22);
            this.statusMenuItem3.Tag = StringTable.GetString(17878);
            this.statusMenuItem3.Text = StringTable.GetString(17884);
            this.statusMenuItem3.ToolTipText = StringTable.GetString(17892);
            this.statusMenuItem3.Click += new System.EventHandler(this.statusMenuItem_Click);
            // 
            // statusMenuItem4
            // 
            this.statusMenuItem4.AutoSize = false;
            this.statusMenuItem4.Image = global::VeldeLia.Properties.Resources.LoadBitmap482();
            this.statusMenuItem4.Name = StringTable.GetString(17990);
            this.statusMenuItem4.Size = new System.Drawing.Size(105, 22);
            this.statusMenuItem4.Tag = StringTable.GetString(18010);
            this.statusMenuItem4.Text = StringTable.GetString(18016);
            this.statusMenuItem4.ToolTipText = StringTable.GetString(18028);
            this.statusMenuItem4.Click += new System.EventHandler(this.statusMenuItem_Click);
            // 
            // statusMenuItem5
            // 
            this.statusMenuItem5.AutoSize = false;
            this.statusMenuItem5.Image = global::VeldeLia.Properties.Resources.BitmapResource41();
            this.statusMenuItem5.Name = StringTable.GetString(18118);
            this.statusMenuItem5.Size = new System.Drawing.Size(105, 22);
            this.statusMenuItem5.Tag = StringTable.GetString(18146);
            this.statusMenuItem5.Text = StringTable.GetString(18152);
            this.statusMenuItem5.ToolTipText = StringTable.GetString(18160);
            this.statusMenuItem5.Click += new System.EventHandler(this.statusMenuItem_Click);
            // 
            // skinContextMenuStripState
            // 
            this.skinContextMenuStripState.Arrow = System.Drawing.Color.Black;
            this.skinContextMenuStripState.Back = System.Drawing.Color.White;
            this.skinContextMenuStripState.BackRadius = 4;
            this.skinContextMenuStripState.Base = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(200)))), ((int)(((byte)(254)))));
            this.skinContextMenuStripState.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.skinContextMenuStripState.Fore = System.Drawing.Color.Black;
            this.skinContextMenuStripState.HoverFore = System.Drawing.Color.White;
            this.skinContextMenuStripState.ImageScalingSize = new System.Drawing.Size(11, 11);
            this.skinContextMenuStripState.ItemAnamorphosis = false;
            this.skinContextMenuStripState.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.skinContextMenuStripState.ItemBorderShow = false;
            this.skinContextMenuStripState.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.skinContextMenuStripState.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.skinContextMenuStripState.ItemRadius = 4;
            this.skinContextMenuStripState.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.None;
            this.skinContextMenuStripState.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusMenuItem1,
            this.statusMenuItem2,
            this.statusMenuItem3,
            this.statusMenuItem4,
            this.statusMenuItem5});
            this.skinContextMenuStripState.ItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.skinContextMenuStripState.Name = StringTable.GetString(7296);
            this.skinContextMenuStripState.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinContextMenuStripState.Size = new System.Drawing.Size(125, 114);
            this.skinContextMenuStripState.SkinAllColor = true;
            this.skinContextMenuStripState.TitleAnamorphosis = false;
            this.skinContextMenuStripState.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.skinContextMenuStripState.TitleRadius = 4;
            this.skinContextMenuStripState.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // skinButton1
            // 
            this.skinButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.skinButton1.BackColor = System.Drawing.Color.Transparent;
            this.skinButton1.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(159)))), ((int)(((byte)(215)))));
            this.skinButton1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButton1.DownBack = null;
            this.skinButton1.DrawType = CCWin.SkinControl.DrawStyle.None;
            this.skinButton1.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(16522))));
            this.skinButton1.Location = new System.Drawing.Point(359, 272);
            this.skinButton1.Margin = new System.Windows.Forms.Padding(0);
            this.skinButton1.MouseBack = null;
            this.skinButton1.Name = StringTable.GetString(16560);
            this.skinButton1.NormlBack = null;
            this.skinButton1.Size = new System.Drawing.Size(16, 16);
            this.skinButton1.TabIndex = 128;
            this.skinButton1.UseVisualStyleBackColor = false;
            this.skinButton1.Click += new System.EventHandler(this.skinButton1_Click);
            // 
            // labelForgotPwd
            // 
            this.labelForgotPwd.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.labelForgotPwd.AutoSize = true;
            this.labelForgotPwd.BackColor = System.Drawing.Color.Transparent;
            this.labelForgotPwd.BorderColor = System.Drawing.Color.White;
            this.labelForgotPwd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelForgotPwd.Font = new System.Drawing.Font(StringTable.GetString(6306), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelForgotPwd.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelForgotPwd.Location = new System.Drawing.Point(321, 183);
            this.labelForgotPwd.Name = StringTable.GetString(18254);
            this.labelForgotPwd.Size = new System.Drawing.Size(56, 17);
            this.labelForgotPwd.TabIndex = 18;
            this.labelForgotPwd.Text = StringTable.GetString(12680);
            this.labelForgotPwd.Click += new System.EventHandler(this.labelForgotPwd_Click);
            // 
            // LoginForm
            // 
            this.AcceptButton = this.skinButtonLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackPalace = global::VeldeLia.Properties.Resources.LoadBitmap160494();
            this.BackToColor = false;
            this.BorderPalace = global::VeldeLia.Properties.Resources.LoadBitmap122();
            this.ClientSize = new System.Drawing.Size(379, 292);
            this.CloseDownBack = global::VeldeLia.Properties.Resources.LoadBitmap17();
            this.CloseMouseBack = global::VeldeLia.Properties.Resources.LoadBitmap18();
            this.CloseNormlBack = global::VeldeLia.Properties.Resources.LoadBitmap16();
            this.Controls.Add(this.skinButton1);
            this.Controls.Add(this.skinTextBoxUserID);
            this.Controls.Add(this.pictureBoxStopLight);
            this.Controls.Add(this.skinCheckBoxRemberPwd);
            this.Controls.Add(this.checkBoxAutoLogin);
            this.Controls.Add(this.skinLabelTitle);
            this.Controls.Add(this.skinButtonOtherLogin);
            this.Controls.Add(this.skinButtonLogin);
            this.Controls.Add(this.skinPanel1);
            this.Controls.Add(this.labelForgotPwd);
            this.Controls.Add(this.skinTextBoxPwd);
            this.MaxDownBack = global::VeldeLia.Properties.Resources.LoadBitmap202();
            this.MaxMouseBack = global::VeldeLia.Properties.Resources.LoadBitmap212();
            this.MaxNormlBack = global::VeldeLia.Properties.Resources.LoadBitmap22();
            this.MiniDownBack = global::VeldeLia.Properties.Resources.LoadBitmap23();
            this.MiniMouseBack = global::VeldeLia.Properties.Resources.LoadBitmap242();
            this.MiniNormlBack = global::VeldeLia.Properties.Resources.LoadBitmap252();
            this.Name = StringTable.GetString(18276);
            this.RestoreDownBack = global::VeldeLia.Properties.Resources.LoadBitmap272();
            this.RestoreMouseBack = global::VeldeLia.Properties.Resources.LoadBitmap28();
            this.RestoreNormlBack = global::VeldeLia.Properties.Resources.LoadBitmap292();
            this.ShowBorder = false;
            this.ShowDrawIcon = false;
            this.SetSkinOption(true);
            this.Load += new System.EventHandler(this.LoginForm_Load);
            this.skinTextBoxUserID.ResumeLayout(false);
            this.skinTextBoxUserID.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStopLight)).EndInit();
            this.skinPanel1.ResumeLayout(false);
            this.skinPanelHead.ResumeLayout(false);
            this.skinTextBoxPwd.ResumeLayout(false);
            this.skinTextBoxPwd.PerformLayout();
            this.skinContextMenuStripState.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion
	}
}
