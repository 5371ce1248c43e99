namespace GameLobby
{
    partial class GameRoomPanel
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
            this.lblAccountCaption = new CCWin.SkinControl.SkinLabel();
            this.lblScoreCaption = new CCWin.SkinControl.SkinLabel();
            this.lblAccount = new CCWin.SkinControl.SkinLabel();
            this.lblScore = new CCWin.SkinControl.SkinLabel();
            this.tbxPublishCount = new CCWin.SkinControl.SkinTextBox();
            this.lblPointsCaption = new CCWin.SkinControl.SkinLabel();
            this.lblPoints = new CCWin.SkinControl.SkinLabel();
            this.lblPublishCaption = new CCWin.SkinControl.SkinLabel();
            this.btnPublish = new CCWin.SkinControl.SkinButton();
            this.lblExchangeCaption = new CCWin.SkinControl.SkinLabel();
            this.tbxExchangeCount = new CCWin.SkinControl.SkinTextBox();
            this.btnExchange = new CCWin.SkinControl.SkinButton();
            this.lblTitle = new CCWin.SkinControl.SkinLabel();
            this.pnlMain = new CCWin.SkinControl.SkinPanel();
            this.btnMore = new CCWin.SkinControl.SkinButton();
            this.btnRefresh = new CCWin.SkinControl.SkinButton();
            this.btnStartGame = new CCWin.SkinControl.SkinButton();
            this.lblNotice = new CCWin.SkinControl.SkinLabel();
            this.lblTip = new CCWin.SkinControl.SkinLabel();
            this.pnlBind = new CCWin.SkinControl.SkinPanel();
            this.btnBind = new CCWin.SkinControl.SkinButton();
            this.tbxGamePassword = new CCWin.SkinControl.SkinTextBox();
            this.tbxGameAccount = new CCWin.SkinControl.SkinTextBox();
            this.lblBindTip = new CCWin.SkinControl.SkinLabel();
            this.tbxPublishCount.SuspendLayout();
            this.tbxExchangeCount.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlBind.SuspendLayout();
            this.tbxGamePassword.SuspendLayout();
            this.tbxGameAccount.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAccountCaption
            // 
            this.lblAccountCaption.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblAccountCaption.AutoSize = true;
            this.lblAccountCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblAccountCaption.BorderColor = System.Drawing.Color.White;
            this.lblAccountCaption.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAccountCaption.Location = new System.Drawing.Point(39, 59);
            this.lblAccountCaption.Name = Resources3.StringTable.GetString(129788);
            this.lblAccountCaption.Size = new System.Drawing.Size(70, 12);
            this.lblAccountCaption.TabIndex = 10;
            this.lblAccountCaption.Text = Resources3.StringTable.GetString(129814);
            // 
            // lblScoreCaption
            // 
            this.lblScoreCaption.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblScoreCaption.AutoSize = true;
            this.lblScoreCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblScoreCaption.BorderColor = System.Drawing.Color.White;
            this.lblScoreCaption.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblScoreCaption.Location = new System.Drawing.Point(39, 87);
            this.lblScoreCaption.Name = Resources3.StringTable.GetString(1060);
            this.lblScoreCaption.Size = new System.Drawing.Size(65, 12);
            this.lblScoreCaption.TabIndex = 10;
            this.lblScoreCaption.Text = Resources3.StringTable.GetString(129828);
            // 
            // lblAccount
            // 
            this.lblAccount.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblAccount.AutoSize = true;
            this.lblAccount.BackColor = System.Drawing.Color.Transparent;
            this.lblAccount.BorderColor = System.Drawing.Color.White;
            this.lblAccount.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAccount.Location = new System.Drawing.Point(135, 59);
            this.lblAccount.Name = Resources3.StringTable.GetString(129842);
            this.lblAccount.Size = new System.Drawing.Size(45, 12);
            this.lblAccount.TabIndex = 10;
            this.lblAccount.Text = Resources3.StringTable.GetString(129864);
            // 
            // lblScore
            // 
            this.lblScore.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblScore.AutoSize = true;
            this.lblScore.BackColor = System.Drawing.Color.Transparent;
            this.lblScore.BorderColor = System.Drawing.Color.White;
            this.lblScore.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblScore.Location = new System.Drawing.Point(135, 87);
            this.lblScore.Name = Resources3.StringTable.GetString(129876);
            this.lblScore.Size = new System.Drawing.Size(41, 12);
            this.lblScore.TabIndex = 10;
            this.lblScore.Text = Resources3.StringTable.GetString(129864);
            // 
            // tbxPublishCount
            // 
            this.tbxPublishCount.BackColor = System.Drawing.Color.Transparent;
            this.tbxPublishCount.Icon = null;
            this.tbxPublishCount.IconIsButton = false;
            this.tbxPublishCount.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.tbxPublishCount.Location = new System.Drawing.Point(57, 199);
            this.tbxPublishCount.Margin = new System.Windows.Forms.Padding(0);
            this.tbxPublishCount.MinimumSize = new System.Drawing.Size(28, 28);
            this.tbxPublishCount.MouseBack = null;
            this.tbxPublishCount.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.tbxPublishCount.Name = Resources3.StringTable.GetString(129898);
            this.tbxPublishCount.NormlBack = null;
            this.tbxPublishCount.Padding = new System.Windows.Forms.Padding(5);
            this.tbxPublishCount.Size = new System.Drawing.Size(141, 28);
            // 
            // tbxPublishCount.BaseText
            // 
            this.tbxPublishCount.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxPublishCount.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxPublishCount.SkinTxt.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9.75F);
            this.tbxPublishCount.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.tbxPublishCount.SkinTxt.Name = Resources3.StringTable.GetString(7378);
            this.tbxPublishCount.SkinTxt.Size = new System.Drawing.Size(131, 15);
            this.tbxPublishCount.SkinTxt.TabIndex = 0;
            this.tbxPublishCount.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.tbxPublishCount.SkinTxt.WaterText = Resources3.StringTable.GetString(129924);
            this.tbxPublishCount.TabIndex = 37;
            // 
            // lblPointsCaption
            // 
            this.lblPointsCaption.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblPointsCaption.AutoSize = true;
            this.lblPointsCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblPointsCaption.BorderColor = System.Drawing.Color.White;
            this.lblPointsCaption.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPointsCaption.Location = new System.Drawing.Point(39, 114);
            this.lblPointsCaption.Name = Resources3.StringTable.GetString(21524);
            this.lblPointsCaption.Size = new System.Drawing.Size(77, 12);
            this.lblPointsCaption.TabIndex = 10;
            this.lblPointsCaption.Text = Resources3.StringTable.GetString(129944);
            // 
            // lblPoints
            // 
            this.lblPoints.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblPoints.AutoSize = true;
            this.lblPoints.BackColor = System.Drawing.Color.Transparent;
            this.lblPoints.BorderColor = System.Drawing.Color.White;
            this.lblPoints.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPoints.Location = new System.Drawing.Point(135, 114);
            this.lblPoints.Name = Resources3.StringTable.GetString(129960);
            this.lblPoints.Size = new System.Drawing.Size(41, 12);
            this.lblPoints.TabIndex = 10;
            this.lblPoints.Text = Resources3.StringTable.GetString(129864);
            // 
            // lblPublishCaption
            // 
            this.lblPublishCaption.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblPublishCaption.AutoSize = true;
            this.lblPublishCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblPublishCaption.BorderColor = System.Drawing.Color.White;
            this.lblPublishCaption.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPublishCaption.Location = new System.Drawing.Point(39, 172);
            this.lblPublishCaption.Name = Resources3.StringTable.GetString(14842);
            this.lblPublishCaption.Size = new System.Drawing.Size(329, 12);
            this.lblPublishCaption.TabIndex = 10;
            this.lblPublishCaption.Text = Resources3.StringTable.GetString(129990);
            // 
            // btnPublish
            // 
            this.btnPublish.BackColor = System.Drawing.Color.Transparent;
            this.btnPublish.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnPublish.DownBack = null;
            this.btnPublish.InheritColor = false;
            this.btnPublish.Location = new System.Drawing.Point(219, 199);
            this.btnPublish.MouseBack = null;
            this.btnPublish.Name = Resources3.StringTable.GetString(130086);
            this.btnPublish.NormlBack = null;
            this.btnPublish.Size = new System.Drawing.Size(65, 29);
            this.btnPublish.TabIndex = 38;
            this.btnPublish.Text = Resources3.StringTable.GetString(130116);
            this.btnPublish.UseVisualStyleBackColor = true;
            this.btnPublish.Click += new System.EventHandler(this.btnPublish_Click);
            // 
            // lblExchangeCaption
            // 
            this.lblExchangeCaption.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblExchangeCaption.AutoSize = true;
            this.lblExchangeCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblExchangeCaption.BorderColor = System.Drawing.Color.White;
            this.lblExchangeCaption.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblExchangeCaption.Location = new System.Drawing.Point(39, 274);
            this.lblExchangeCaption.Name = Resources3.StringTable.GetString(20734);
            this.lblExchangeCaption.Size = new System.Drawing.Size(329, 12);
            this.lblExchangeCaption.TabIndex = 10;
            this.lblExchangeCaption.Text = Resources3.StringTable.GetString(130124);
            this.lblExchangeCaption.Visible = false;
            // 
            // tbxExchangeCount
            // 
            this.tbxExchangeCount.BackColor = System.Drawing.Color.Transparent;
            this.tbxExchangeCount.Icon = null;
            this.tbxExchangeCount.IconIsButton = false;
            this.tbxExchangeCount.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.tbxExchangeCount.Location = new System.Drawing.Point(57, 301);
            this.tbxExchangeCount.Margin = new System.Windows.Forms.Padding(0);
            this.tbxExchangeCount.MinimumSize = new System.Drawing.Size(28, 28);
            this.tbxExchangeCount.MouseBack = null;
            this.tbxExchangeCount.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.tbxExchangeCount.Name = Resources3.StringTable.GetString(130220);
            this.tbxExchangeCount.NormlBack = null;
            this.tbxExchangeCount.Padding = new System.Windows.Forms.Padding(5);
            this.tbxExchangeCount.Size = new System.Drawing.Size(141, 28);
            // 
            // tbxExchangeCount.BaseText
            // 
            this.tbxExchangeCount.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxExchangeCount.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxExchangeCount.SkinTxt.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9.75F);
            this.tbxExchangeCount.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.tbxExchangeCount.SkinTxt.Name = Resources3.StringTable.GetString(7378);
            this.tbxExchangeCount.SkinTxt.Size = new System.Drawing.Size(131, 15);
            this.tbxExchangeCount.SkinTxt.TabIndex = 0;
            this.tbxExchangeCount.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.tbxExchangeCount.SkinTxt.WaterText = Resources3.StringTable.GetString(130240);
            this.tbxExchangeCount.TabIndex = 37;
            this.tbxExchangeCount.Visible = false;
            // 
            // btnExchange
            // 
            this.btnExchange.BackColor = System.Drawing.Color.Transparent;
            this.btnExchange.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnExchange.DownBack = null;
            this.btnExchange.InheritColor = false;
            this.btnExchange.Location = new System.Drawing.Point(219, 301);
            this.btnExchange.MouseBack = null;
            this.btnExchange.Name = Resources3.StringTable.GetString(130262);
            this.btnExchange.NormlBack = null;
            this.btnExchange.Size = new System.Drawing.Size(65, 29);
            this.btnExchange.TabIndex = 38;
            this.btnExchange.Text = Resources3.StringTable.GetString(130116);
            this.btnExchange.UseVisualStyleBackColor = true;
            this.btnExchange.Visible = false;
            this.btnExchange.Click += new System.EventHandler(this.btnExchange_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.BorderColor = System.Drawing.Color.White;
            this.lblTitle.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.Red;
            this.lblTitle.Location = new System.Drawing.Point(9, 19);
            this.lblTitle.Name = Resources3.StringTable.GetString(1026);
            this.lblTitle.Size = new System.Drawing.Size(551, 19);
            this.lblTitle.TabIndex = 10;
            this.lblTitle.Text = Resources3.StringTable.GetString(130294);
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.Transparent;
            this.pnlMain.Controls.Add(this.lblTitle);
            this.pnlMain.Controls.Add(this.lblAccountCaption);
            this.pnlMain.Controls.Add(this.btnMore);
            this.pnlMain.Controls.Add(this.btnRefresh);
            this.pnlMain.Controls.Add(this.btnStartGame);
            this.pnlMain.Controls.Add(this.btnExchange);
            this.pnlMain.Controls.Add(this.lblAccount);
            this.pnlMain.Controls.Add(this.btnPublish);
            this.pnlMain.Controls.Add(this.lblScore);
            this.pnlMain.Controls.Add(this.tbxExchangeCount);
            this.pnlMain.Controls.Add(this.lblPoints);
            this.pnlMain.Controls.Add(this.tbxPublishCount);
            this.pnlMain.Controls.Add(this.lblNotice);
            this.pnlMain.Controls.Add(this.lblTip);
            this.pnlMain.Controls.Add(this.lblPublishCaption);
            this.pnlMain.Controls.Add(this.lblPointsCaption);
            this.pnlMain.Controls.Add(this.lblExchangeCaption);
            this.pnlMain.Controls.Add(this.lblScoreCaption);
            this.pnlMain.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.pnlMain.DownBack = null;
            this.pnlMain.Location = new System.Drawing.Point(15, 12);
            this.pnlMain.MouseBack = null;
            this.pnlMain.Name = Resources3.StringTable.GetString(40372);
            this.pnlMain.NormlBack = null;
            this.pnlMain.Size = new System.Drawing.Size(571, 519);
            this.pnlMain.TabIndex = 39;
            // 
            // btnMore
            // 
            this.btnMore.BackColor = System.Drawing.Color.Transparent;
            this.btnMore.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnMore.DownBack = null;
            this.btnMore.InheritColor = false;
            this.btnMore.Location = new System.Drawing.Point(204, 469);
            this.btnMore.MouseBack = null;
            this.btnMore.Name = Resources3.StringTable.GetString(11504);
            this.btnMore.NormlBack = null;
            this.btnMore.Size = new System.Drawing.Size(110, 29);
            this.btnMore.TabIndex = 38;
            this.btnMore.Text = Resources3.StringTable.GetString(130354);
            this.btnMore.UseVisualStyleBackColor = true;
            this.btnMore.Click += new System.EventHandler(this.btnMore_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.Transparent;
            this.btnRefresh.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnRefresh.DownBack = null;
            this.btnRefresh.InheritColor = false;
            this.btnRefresh.Location = new System.Drawing.Point(219, 59);
            this.btnRefresh.MouseBack = null;
            this.btnRefresh.Name = Resources3.StringTable.GetString(130370);
            this.btnRefresh.NormlBack = null;
            this.btnRefresh.Size = new System.Drawing.Size(55, 27);
            this.btnRefresh.TabIndex = 38;
            this.btnRefresh.Text = Resources3.StringTable.GetString(15296);
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnStartGame
            // 
            this.btnStartGame.BackColor = System.Drawing.Color.Transparent;
            this.btnStartGame.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnStartGame.DownBack = null;
            this.btnStartGame.InheritColor = false;
            this.btnStartGame.Location = new System.Drawing.Point(192, 368);
            this.btnStartGame.MouseBack = null;
            this.btnStartGame.Name = Resources3.StringTable.GetString(130394);
            this.btnStartGame.NormlBack = null;
            this.btnStartGame.Size = new System.Drawing.Size(141, 39);
            this.btnStartGame.TabIndex = 38;
            this.btnStartGame.Text = Resources3.StringTable.GetString(130420);
            this.btnStartGame.UseVisualStyleBackColor = true;
            this.btnStartGame.Click += new System.EventHandler(this.btnStartGame_Click);
            // 
            // lblNotice
            // 
            this.lblNotice.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblNotice.AutoSize = true;
            this.lblNotice.BackColor = System.Drawing.Color.Transparent;
            this.lblNotice.BorderColor = System.Drawing.Color.White;
            this.lblNotice.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNotice.ForeColor = System.Drawing.Color.Brown;
            this.lblNotice.Location = new System.Drawing.Point(39, 441);
            this.lblNotice.Name = Resources3.StringTable.GetString(21418);
            this.lblNotice.Size = new System.Drawing.Size(467, 16);
            this.lblNotice.TabIndex = 10;
            this.lblNotice.Text = Resources3.StringTable.GetString(130432);
            // 
            // lblTip
            // 
            this.lblTip.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblTip.AutoSize = true;
            this.lblTip.BackColor = System.Drawing.Color.Transparent;
            this.lblTip.BorderColor = System.Drawing.Color.White;
            this.lblTip.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTip.ForeColor = System.Drawing.Color.Brown;
            this.lblTip.Location = new System.Drawing.Point(22, 145);
            this.lblTip.Name = Resources3.StringTable.GetString(7208);
            this.lblTip.Size = new System.Drawing.Size(341, 12);
            this.lblTip.TabIndex = 10;
            this.lblTip.Text = Resources3.StringTable.GetString(130490);
            // 
            // pnlBind
            // 
            this.pnlBind.BackColor = System.Drawing.Color.Transparent;
            this.pnlBind.Controls.Add(this.btnBind);
            this.pnlBind.Controls.Add(this.tbxGamePassword);
            this.pnlBind.Controls.Add(this.tbxGameAccount);
            this.pnlBind.Controls.Add(this.lblBindTip);
            this.pnlBind.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.pnlBind.DownBack = null;
            this.pnlBind.Location = new System.Drawing.Point(299, 46);
            this.pnlBind.MouseBack = null;
            this.pnlBind.Name = Resources3.StringTable.GetString(130554);
            this.pnlBind.NormlBack = null;
            this.pnlBind.Size = new System.Drawing.Size(463, 318);
            this.pnlBind.TabIndex = 39;
            // 
            // btnBind
            // 
            this.btnBind.BackColor = System.Drawing.Color.Transparent;
            this.btnBind.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnBind.DownBack = null;
            this.btnBind.InheritColor = false;
            this.btnBind.Location = new System.Drawing.Point(247, 88);
            this.btnBind.MouseBack = null;
            this.btnBind.Name = Resources3.StringTable.GetString(130578);
            this.btnBind.NormlBack = null;
            this.btnBind.Size = new System.Drawing.Size(65, 29);
            this.btnBind.TabIndex = 40;
            this.btnBind.Text = Resources3.StringTable.GetString(130602);
            this.btnBind.UseVisualStyleBackColor = true;
            this.btnBind.Click += new System.EventHandler(this.btnBind_Click);
            // 
            // tbxGamePassword
            // 
            this.tbxGamePassword.BackColor = System.Drawing.Color.Transparent;
            this.tbxGamePassword.Icon = null;
            this.tbxGamePassword.IconIsButton = false;
            this.tbxGamePassword.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.tbxGamePassword.Location = new System.Drawing.Point(60, 105);
            this.tbxGamePassword.Margin = new System.Windows.Forms.Padding(0);
            this.tbxGamePassword.MinimumSize = new System.Drawing.Size(28, 28);
            this.tbxGamePassword.MouseBack = null;
            this.tbxGamePassword.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.tbxGamePassword.Name = Resources3.StringTable.GetString(130610);
            this.tbxGamePassword.NormlBack = null;
            this.tbxGamePassword.Padding = new System.Windows.Forms.Padding(5);
            this.tbxGamePassword.Size = new System.Drawing.Size(141, 28);
            // 
            // tbxGamePassword.BaseText
            // 
            this.tbxGamePassword.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxGamePassword.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxGamePassword.SkinTxt.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9.75F);
            this.tbxGamePassword.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.tbxGamePassword.SkinTxt.Name = Resources3.StringTable.GetString(7378);
            this.tbxGamePassword.SkinTxt.Size = new System.Drawing.Size(131, 15);
            this.tbxGamePassword.SkinTxt.TabIndex = 0;
            this.tbxGamePassword.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.tbxGamePassword.SkinTxt.WaterText = Resources3.StringTable.GetString(130642);
            this.tbxGamePassword.TabIndex = 39;
            // 
            // tbxGameAccount
            // 
            this.tbxGameAccount.BackColor = System.Drawing.Color.Transparent;
            this.tbxGameAccount.Icon = null;
            this.tbxGameAccount.IconIsButton = false;
            this.tbxGameAccount.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.tbxGameAccount.Location = new System.Drawing.Point(60, 61);
            this.tbxGameAccount.Margin = new System.Windows.Forms.Padding(0);
            this.tbxGameAccount.MinimumSize = new System.Drawing.Size(28, 28);
            this.tbxGameAccount.MouseBack = null;
            this.tbxGameAccount.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.tbxGameAccount.Name = Resources3.StringTable.GetString(130664);
            this.tbxGameAccount.NormlBack = null;
            this.tbxGameAccount.Padding = new System.Windows.Forms.Padding(5);
            this.tbxGameAccount.Size = new System.Drawing.Size(141, 28);
            // 
            // tbxGameAccount.BaseText
            // 
            this.tbxGameAccount.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxGameAccount.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxGameAccount.SkinTxt.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9.75F);
            this.tbxGameAccount.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.tbxGameAccount.SkinTxt.Name = Resources3.StringTable.GetString(7378);
            this.tbxGameAccount.SkinTxt.Size = new System.Drawing.Size(131, 15);
            this.tbxGameAccount.SkinTxt.TabIndex = 0;
            this.tbxGameAccount.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.tbxGameAccount.SkinTxt.WaterText = Resources3.StringTable.GetString(130694);
            this.tbxGameAccount.TabIndex = 39;
            // 
            // lblBindTip
            // 
            this.lblBindTip.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblBindTip.AutoSize = true;
            this.lblBindTip.BackColor = System.Drawing.Color.Transparent;
            this.lblBindTip.BorderColor = System.Drawing.Color.White;
            this.lblBindTip.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBindTip.Location = new System.Drawing.Point(22, 13);
            this.lblBindTip.Name = Resources3.StringTable.GetString(6624);
            this.lblBindTip.Size = new System.Drawing.Size(413, 12);
            this.lblBindTip.TabIndex = 11;
            this.lblBindTip.Text = Resources3.StringTable.GetString(130716);
            // 
            // GameRoomPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlBind);
            this.Controls.Add(this.pnlMain);
            this.Name = Resources3.StringTable.GetString(130788);
            this.Size = new System.Drawing.Size(938, 547);
            this.tbxPublishCount.ResumeLayout(false);
            this.tbxPublishCount.PerformLayout();
            this.tbxExchangeCount.ResumeLayout(false);
            this.tbxExchangeCount.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.pnlBind.ResumeLayout(false);
            this.pnlBind.PerformLayout();
            this.tbxGamePassword.ResumeLayout(false);
            this.tbxGamePassword.PerformLayout();
            this.tbxGameAccount.ResumeLayout(false);
            this.tbxGameAccount.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private CCWin.SkinControl.SkinLabel lblAccountCaption;
        private CCWin.SkinControl.SkinLabel lblScoreCaption;
        private CCWin.SkinControl.SkinLabel lblAccount;
        private CCWin.SkinControl.SkinLabel lblScore;
        private CCWin.SkinControl.SkinTextBox tbxPublishCount;
        private CCWin.SkinControl.SkinLabel lblPointsCaption;
        private CCWin.SkinControl.SkinLabel lblPoints;
        private CCWin.SkinControl.SkinLabel lblPublishCaption;
        private CCWin.SkinControl.SkinButton btnPublish;
        private CCWin.SkinControl.SkinLabel lblExchangeCaption;
        private CCWin.SkinControl.SkinTextBox tbxExchangeCount;
        private CCWin.SkinControl.SkinButton btnExchange;
        private CCWin.SkinControl.SkinLabel lblTitle;
        private CCWin.SkinControl.SkinPanel pnlMain;
        private CCWin.SkinControl.SkinButton btnMore;
        private CCWin.SkinControl.SkinButton btnRefresh;
        private CCWin.SkinControl.SkinButton btnStartGame;
        private CCWin.SkinControl.SkinLabel lblNotice;
        private CCWin.SkinControl.SkinLabel lblTip;
        private CCWin.SkinControl.SkinPanel pnlBind;
        private CCWin.SkinControl.SkinButton btnBind;
        private CCWin.SkinControl.SkinTextBox tbxGamePassword;
        private CCWin.SkinControl.SkinTextBox tbxGameAccount;
        private CCWin.SkinControl.SkinLabel lblBindTip;
    }
}
