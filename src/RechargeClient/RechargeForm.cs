namespace RechargeClient
{
    internal class RechargeForm : Forms2.SkinFormBase
    {
        private System.ComponentModel.IContainer components; private System.Windows.Forms.GroupBox settingsGroupBox; private CCWin.SkinControl.SkinLabel amountLabel;
        private CCWin.SkinControl.SkinButton calculateButton; private CCWin.SkinControl.SkinLabel rateLabel; private CCWin.SkinControl.SkinTextBox amountTextBox;
        private CCWin.SkinControl.SkinTextBox rateTextBox; private CCWin.SkinControl.SkinButton rechargeButton; private CCWin.SkinControl.SkinLabel hintLabel;
        private CCWin.SkinControl.SkinLabel titleLabel; private CCWin.SkinControl.SkinTextBox pointsTextBox; private CCWin.SkinControl.SkinTextBox toUserIdTextBox;
        private CCWin.SkinControl.SkinLabel pointsLabel; private CCWin.SkinControl.SkinLabel toUserIdLabel;
        //------------------------------------------------------------------------------
        public RechargeForm()
        {
            InitializeComponent();
        }

        private void RechargeButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                var packet = new VeldeLia.ChongZhiToOtherPacket();
                packet.ToUserID = toUserIdTextBox.SkinTxt.Text;
                // Empty or non-numeric points text makes Parse throw, and the catch shows the same
                // message as the check below.
                packet.FabuPoint = int.Parse(pointsTextBox.SkinTxt.Text);
                if (string.IsNullOrEmpty(packet.ToUserID) || packet.FabuPoint <= 0)
                {
                    System.Windows.Forms.MessageBox.Show(Resources3.StringTable.GetString(20470));
                    return;
                }
                var roomHandler = RoomCommands.RoomCommandHandler.GetInstance();
                // The room is read at click time, so the credit goes to whichever room is current
                // then.
                packet.RoomID = roomHandler.GetRoom().RoomID;
                var engineHandler = RoomCommands.RoomCommandHandler.GetInstance();
                // The reply bytes are decoded as UTF-8 and shown to the user as they arrive.
                byte[] query = engineHandler.GetRapidEngine().CustomizeOutter.Query(525, ESPlus.Serialization.CompactPropertySerializer.Default.Serialize(packet));
                string msg = System.Text.Encoding.UTF8.GetString(query);
                System.Windows.Forms.MessageBox.Show(msg);
            }
            catch (System.Exception) { System.Windows.Forms.MessageBox.Show(Resources3.StringTable.GetString(20470)); }
        }
        private void CalculateButton_Click(object sender, System.EventArgs e)
        {
            double add = 0;
            // An amount that fails to parse counts as 0, which yields 0 points.
            double.TryParse(amountTextBox.SkinTxt.Text, out add);
            double cur = 0;
            double.TryParse(rateTextBox.SkinTxt.Text, out cur);
            if (cur > 0)
            {
                // Points are the whole part of amount over rate, times 10; amount 25 at rate 2
                // gives 12.5, then 12, then 120 points. A rate of zero, a negative rate or a rate
                // that fails to parse leaves the points box unchanged.
                pointsTextBox.SkinTxt.Text = ((int)(add / cur) * 10).ToString();
            }
        }
        //------------------------------------------------------------------------------
        protected override void Dispose(bool disposing) { if (disposing && components != null) { components.Dispose(); } base.Dispose(disposing); }
        //------------------------------------------------------------------------------ 
        // Designer Form Methods
        //------------------------------------------------------------------------------
        private void InitializeComponent()
        {
            settingsGroupBox = new System.Windows.Forms.GroupBox();
            amountLabel = new CCWin.SkinControl.SkinLabel();
            calculateButton = new CCWin.SkinControl.SkinButton();
            rateLabel = new CCWin.SkinControl.SkinLabel();
            amountTextBox = new CCWin.SkinControl.SkinTextBox();
            rateTextBox = new CCWin.SkinControl.SkinTextBox();
            rechargeButton = new CCWin.SkinControl.SkinButton();
            hintLabel = new CCWin.SkinControl.SkinLabel();
            titleLabel = new CCWin.SkinControl.SkinLabel();
            pointsTextBox = new CCWin.SkinControl.SkinTextBox();
            toUserIdTextBox = new CCWin.SkinControl.SkinTextBox();
            pointsLabel = new CCWin.SkinControl.SkinLabel();
            toUserIdLabel = new CCWin.SkinControl.SkinLabel();
            settingsGroupBox.SuspendLayout();
            amountTextBox.SuspendLayout();
            rateTextBox.SuspendLayout();
            pointsTextBox.SuspendLayout();
            toUserIdTextBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // settingsGroupBox
            // 
            settingsGroupBox.BackColor = System.Drawing.Color.Transparent;
            settingsGroupBox.Controls.Add(this.amountLabel);
            settingsGroupBox.Controls.Add(this.calculateButton);
            settingsGroupBox.Controls.Add(this.rateLabel);
            settingsGroupBox.Controls.Add(this.amountTextBox);
            settingsGroupBox.Controls.Add(this.rateTextBox);
            settingsGroupBox.Location = new System.Drawing.Point(353, 85);
            settingsGroupBox.Name = Resources3.StringTable.GetString(20492);
            settingsGroupBox.Size = new System.Drawing.Size(223, 136);
            settingsGroupBox.TabIndex = 32;
            settingsGroupBox.TabStop = false;
            settingsGroupBox.Text = Resources3.StringTable.GetString(20514);
            // 
            // amountLabel
            // 
            amountLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            amountLabel.AutoSize = true;
            amountLabel.BackColor = System.Drawing.Color.Transparent;
            amountLabel.BorderColor = System.Drawing.Color.White;
            amountLabel.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            amountLabel.Location = new System.Drawing.Point(7, 30);
            amountLabel.Name = Resources3.StringTable.GetString(14962);
            amountLabel.Size = new System.Drawing.Size(53, 12);
            amountLabel.TabIndex = 15;
            amountLabel.Text = Resources3.StringTable.GetString(20528);
            // 
            // calculateButton
            // 
            calculateButton.BackColor = System.Drawing.Color.Transparent;
            calculateButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            calculateButton.DownBack = null;
            calculateButton.InheritColor = false;
            calculateButton.Location = new System.Drawing.Point(77, 95);
            calculateButton.MouseBack = null;
            calculateButton.Name = Resources3.StringTable.GetString(20540);
            calculateButton.NormlBack = null;
            calculateButton.Size = new System.Drawing.Size(87, 31);
            calculateButton.TabIndex = 23;
            calculateButton.Text = Resources3.StringTable.GetString(20566);
            calculateButton.UseVisualStyleBackColor = false;
            calculateButton.Click += new System.EventHandler(CalculateButton_Click);
            // 
            // rateLabel
            // 
            rateLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            rateLabel.AutoSize = true;
            rateLabel.BackColor = System.Drawing.Color.Transparent;
            rateLabel.BorderColor = System.Drawing.Color.White;
            rateLabel.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            rateLabel.Location = new System.Drawing.Point(11, 66);
            rateLabel.Name = Resources3.StringTable.GetString(14998);
            rateLabel.Size = new System.Drawing.Size(59, 12);
            rateLabel.TabIndex = 15;
            rateLabel.Text = Resources3.StringTable.GetString(20574);
            // 
            // amountTextBox
            // 
            amountTextBox.BackColor = System.Drawing.Color.Transparent;
            amountTextBox.Icon = null;
            amountTextBox.IconIsButton = false;
            amountTextBox.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            amountTextBox.Location = new System.Drawing.Point(77, 26);
            amountTextBox.Margin = new System.Windows.Forms.Padding(0);
            amountTextBox.MinimumSize = new System.Drawing.Size(28, 28);
            amountTextBox.MouseBack = null;
            amountTextBox.MouseState = CCWin.SkinClass.ControlState.Normal;
            amountTextBox.Name = Resources3.StringTable.GetString(20590);
            amountTextBox.NormlBack = null;
            amountTextBox.Padding = new System.Windows.Forms.Padding(5);
            amountTextBox.Size = new System.Drawing.Size(91, 28);
            amountTextBox.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            amountTextBox.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            amountTextBox.SkinTxt.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9.75F);
            amountTextBox.SkinTxt.Location = new System.Drawing.Point(5, 5);
            amountTextBox.SkinTxt.Name = Resources3.StringTable.GetString(7378);
            amountTextBox.SkinTxt.Size = new System.Drawing.Size(81, 15);
            amountTextBox.SkinTxt.TabIndex = 0;
            amountTextBox.SkinTxt.WaterColor =
                System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))),
                    ((byte)(127)));
            amountTextBox.SkinTxt.WaterText = "";
            amountTextBox.TabIndex = 16;
            // 
            // rateTextBox
            // 
            rateTextBox.BackColor = System.Drawing.Color.Transparent;
            rateTextBox.Icon = null;
            rateTextBox.IconIsButton = false;
            rateTextBox.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            rateTextBox.Location = new System.Drawing.Point(77, 64);
            rateTextBox.Margin = new System.Windows.Forms.Padding(0);
            rateTextBox.MinimumSize = new System.Drawing.Size(28, 28);
            rateTextBox.MouseBack = null;
            rateTextBox.MouseState = CCWin.SkinClass.ControlState.Normal;
            rateTextBox.Name = Resources3.StringTable.GetString(20612);
            rateTextBox.NormlBack = null;
            rateTextBox.Padding = new System.Windows.Forms.Padding(5);
            rateTextBox.Size = new System.Drawing.Size(91, 28);
            rateTextBox.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            rateTextBox.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            rateTextBox.SkinTxt.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9.75F);
            rateTextBox.SkinTxt.Location = new System.Drawing.Point(5, 5);
            rateTextBox.SkinTxt.Name = Resources3.StringTable.GetString(7378);
            rateTextBox.SkinTxt.Size = new System.Drawing.Size(81, 15);
            rateTextBox.SkinTxt.TabIndex = 0;
            rateTextBox.SkinTxt.Text = Resources3.StringTable.GetString(20632);
            rateTextBox.SkinTxt.WaterColor =
                System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))),
                    ((byte)(127)));
            rateTextBox.SkinTxt.WaterText = "";
            rateTextBox.TabIndex = 16;
            // 
            // rechargeButton
            // 
            rechargeButton.BackColor = System.Drawing.Color.Transparent;
            rechargeButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            rechargeButton.DownBack = null;
            rechargeButton.InheritColor = false;
            rechargeButton.Location = new System.Drawing.Point(161, 192);
            rechargeButton.MouseBack = null;
            rechargeButton.Name = Resources3.StringTable.GetString(20642);
            rechargeButton.NormlBack = null;
            rechargeButton.Size = new System.Drawing.Size(87, 31);
            rechargeButton.TabIndex = 31;
            rechargeButton.Text = Resources3.StringTable.GetString(20668);
            rechargeButton.UseVisualStyleBackColor = false;
            rechargeButton.Click += new System.EventHandler(RechargeButton_Click);
            // 
            // hintLabel
            // 
            hintLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            hintLabel.AutoSize = true;
            hintLabel.BackColor = System.Drawing.Color.Transparent;
            hintLabel.BorderColor = System.Drawing.Color.White;
            hintLabel.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            hintLabel.Location = new System.Drawing.Point(95, 67);
            hintLabel.Name = Resources3.StringTable.GetString(20676);
            hintLabel.Size = new System.Drawing.Size(161, 12);
            hintLabel.TabIndex = 30;
            hintLabel.Text = Resources3.StringTable.GetString(20702);
            // 
            // titleLabel
            // 
            titleLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            titleLabel.AutoSize = true;
            titleLabel.BackColor = System.Drawing.Color.Transparent;
            titleLabel.BorderColor = System.Drawing.Color.White;
            titleLabel.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            titleLabel.Location = new System.Drawing.Point(16, 67);
            titleLabel.Name = Resources3.StringTable.GetString(20734);
            titleLabel.Size = new System.Drawing.Size(65, 12);
            titleLabel.TabIndex = 29;
            titleLabel.Text = Resources3.StringTable.GetString(20758);
            // 
            // pointsTextBox
            // 
            pointsTextBox.BackColor = System.Drawing.Color.Transparent;
            pointsTextBox.Icon = null;
            pointsTextBox.IconIsButton = false;
            pointsTextBox.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            pointsTextBox.Location = new System.Drawing.Point(161, 137);
            pointsTextBox.Margin = new System.Windows.Forms.Padding(0);
            pointsTextBox.MinimumSize = new System.Drawing.Size(28, 28);
            pointsTextBox.MouseBack = null;
            pointsTextBox.MouseState = CCWin.SkinClass.ControlState.Normal;
            pointsTextBox.Name = Resources3.StringTable.GetString(20772);
            pointsTextBox.NormlBack = null;
            pointsTextBox.Padding = new System.Windows.Forms.Padding(5);
            pointsTextBox.Size = new System.Drawing.Size(157, 28);
            pointsTextBox.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            pointsTextBox.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            pointsTextBox.SkinTxt.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9.75F);
            pointsTextBox.SkinTxt.Location = new System.Drawing.Point(5, 5);
            pointsTextBox.SkinTxt.Name = Resources3.StringTable.GetString(7378);
            pointsTextBox.SkinTxt.Size = new System.Drawing.Size(147, 15);
            pointsTextBox.SkinTxt.TabIndex = 0;
            pointsTextBox.SkinTxt.WaterColor =
                System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))),
                    ((byte)(127)));
            pointsTextBox.SkinTxt.WaterText = "";
            pointsTextBox.TabIndex = 27;
            // 
            // toUserIdTextBox
            // 
            toUserIdTextBox.BackColor = System.Drawing.Color.Transparent;
            toUserIdTextBox.Icon = null;
            toUserIdTextBox.IconIsButton = false;
            toUserIdTextBox.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            toUserIdTextBox.Location = new System.Drawing.Point(161, 99);
            toUserIdTextBox.Margin = new System.Windows.Forms.Padding(0);
            toUserIdTextBox.MinimumSize = new System.Drawing.Size(28, 28);
            toUserIdTextBox.MouseBack = null;
            toUserIdTextBox.MouseState = CCWin.SkinClass.ControlState.Normal;
            toUserIdTextBox.Name = Resources3.StringTable.GetString(20796);
            toUserIdTextBox.NormlBack = null;
            toUserIdTextBox.Padding = new System.Windows.Forms.Padding(5);
            toUserIdTextBox.Size = new System.Drawing.Size(157, 28);
            toUserIdTextBox.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            toUserIdTextBox.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            toUserIdTextBox.SkinTxt.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9.75F);
            toUserIdTextBox.SkinTxt.Location = new System.Drawing.Point(5, 5);
            toUserIdTextBox.SkinTxt.Name = Resources3.StringTable.GetString(7378);
            toUserIdTextBox.SkinTxt.Size = new System.Drawing.Size(147, 15);
            toUserIdTextBox.SkinTxt.TabIndex = 0;
            toUserIdTextBox.SkinTxt.WaterColor =
                System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))),
                    ((byte)(127)));
            toUserIdTextBox.SkinTxt.WaterText = "";
            toUserIdTextBox.TabIndex = 28;
            // 
            // pointsLabel
            // 
            pointsLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            pointsLabel.AutoSize = true;
            pointsLabel.BackColor = System.Drawing.Color.Transparent;
            pointsLabel.BorderColor = System.Drawing.Color.White;
            pointsLabel.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            pointsLabel.Location = new System.Drawing.Point(34, 141);
            pointsLabel.Name = Resources3.StringTable.GetString(20820);
            pointsLabel.Size = new System.Drawing.Size(101, 12);
            pointsLabel.TabIndex = 25;
            pointsLabel.Text = Resources3.StringTable.GetString(20846);
            // 
            // toUserIdLabel
            // 
            toUserIdLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            toUserIdLabel.AutoSize = true;
            toUserIdLabel.BackColor = System.Drawing.Color.Transparent;
            toUserIdLabel.BorderColor = System.Drawing.Color.White;
            toUserIdLabel.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            toUserIdLabel.Location = new System.Drawing.Point(34, 103);
            toUserIdLabel.Name = Resources3.StringTable.GetString(1060);
            toUserIdLabel.Size = new System.Drawing.Size(113, 12);
            toUserIdLabel.TabIndex = 26;
            toUserIdLabel.Text = Resources3.StringTable.GetString(20866);
            // 
            // RechargeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(631, 291);
            this.Controls.Add(this.settingsGroupBox);
            this.Controls.Add(this.rechargeButton);
            this.Controls.Add(this.hintLabel);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.pointsTextBox);
            this.Controls.Add(this.toUserIdTextBox);
            this.Controls.Add(this.pointsLabel);
            this.Controls.Add(this.toUserIdLabel);
            this.Name = Resources3.StringTable.GetString(20890);
            this.Text = Resources3.StringTable.GetString(20758);
            settingsGroupBox.ResumeLayout(false);
            settingsGroupBox.PerformLayout();
            amountTextBox.ResumeLayout(false);
            amountTextBox.PerformLayout();
            rateTextBox.ResumeLayout(false);
            rateTextBox.PerformLayout();
            pointsTextBox.ResumeLayout(false);
            pointsTextBox.PerformLayout();
            toUserIdTextBox.ResumeLayout(false);
            toUserIdTextBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        //------------------------------------------------------------------------------ 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeStatics() { Bootstrap5.StartupHelper.Run2(); }
    }
}
