using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;
using CCWin.SkinControl;
using RoomCommands;
using ESPlus.Serialization;
using Resources3;

namespace PasswordProtection
{
    internal class PasswordProtectForm : Forms2.SkinFormBase
    {
        private IContainer components;
        private SkinButton buttonQuery;
        private SkinTextBox textBoxConfirmPassword;
        private SkinTextBox textBoxPassword;
        private SkinLabel labelConfirmPassword;
        private SkinLabel labelPassword;
        private SkinButton buttonOk;
        private SkinComboBox comboBoxQuestion;
        private SkinTextBox textBoxAnswer;
        private SkinLabel labelAnswer;
        private SkinLabel labelQuestion;
        private SkinLabel labelAccount;
        private SkinTextBox textBoxUserId;
        private SkinButton buttonCancel;

        public PasswordProtectForm()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (textBoxPassword.SkinTxt.Text != textBoxConfirmPassword.SkinTxt.Text)
            {
                MessageBox.Show(StringTable.GetString(11320));
                DialogResult = DialogResult.None;
                return;
            }
            if (comboBoxQuestion.SelectedItem == null)
            {
                MessageBox.Show(StringTable.GetString(11976));
                DialogResult = DialogResult.None;
                return;
            }
            try
            {
                VeldeLia.ChangePwdProtectContract contract = new VeldeLia.ChangePwdProtectContract();
                contract.NewPasswordMD5 = textBoxPassword.SkinTxt.Text;
                contract.Question = comboBoxQuestion.SelectedItem.ToString();
                contract.Answer = textBoxAnswer.SkinTxt.Text;
                contract.UserID = textBoxUserId.SkinTxt.Text;
                ICompactSerializer serializer = CompactPropertySerializer.Default;
                byte[] response = RoomCommandHandler.GetInstance().GetRapidEngine().CustomizeOutter.Query(553, serializer.Serialize<VeldeLia.ChangePwdProtectContract>(contract));
                VeldeLia.ChangePasswordResult result = (VeldeLia.ChangePasswordResult)BitConverter.ToInt32(response, 0);
                if (result == VeldeLia.ChangePasswordResult.UserNotExist)
                {
                    MessageBox.Show(StringTable.GetString(11362));
                    DialogResult = DialogResult.None;
                    return;
                }
                if (result == VeldeLia.ChangePasswordResult.PwdProtectError)
                {
                    MessageBox.Show(StringTable.GetString(12008));
                    DialogResult = DialogResult.None;
                    return;
                }
                MessageBox.Show(StringTable.GetString(11378));
                RoomCommandHandler.GetInstance().GetCurrentUser().PasswordMD5 = textBoxPassword.SkinTxt.Text;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString(11396) + ex.Message);
                DialogResult = DialogResult.None;
            }
            Close();
        }

        private void buttonQuery_Click(object sender, EventArgs e)
        {
            string userId = textBoxUserId.SkinTxt.Text;
            if (string.IsNullOrEmpty(userId))
            {
                return;
            }
            if (userId.Length < 3)
            {
                return;
            }
            try
            {
                byte[] response = RoomCommandHandler.GetInstance().GetRapidEngine().CustomizeOutter.Query(554, System.Text.Encoding.UTF8.GetBytes(userId));
                ICompactSerializer serializer = CompactPropertySerializer.Default;
                VeldeLia.UserPwdProtect protect = serializer.Deserialize<VeldeLia.UserPwdProtect>(response, 0);
                if (protect != null)
                {
                    comboBoxQuestion.SelectedItem = protect.Question;
                }
                else
                {
                    comboBoxQuestion.SelectedIndex = -1;
                }
            }
            catch (Exception)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PasswordProtectForm));
            comboBoxQuestion = new SkinComboBox();
            textBoxAnswer = new SkinTextBox();
            labelAnswer = new SkinLabel();
            labelQuestion = new SkinLabel();
            buttonQuery = new SkinButton();
            textBoxConfirmPassword = new SkinTextBox();
            textBoxPassword = new SkinTextBox();
            labelConfirmPassword = new SkinLabel();
            labelPassword = new SkinLabel();
            buttonOk = new SkinButton();
            labelAccount = new SkinLabel();
            textBoxUserId = new SkinTextBox();
            buttonCancel = new SkinButton();
            textBoxAnswer.SuspendLayout();
            textBoxConfirmPassword.SuspendLayout();
            textBoxPassword.SuspendLayout();
            textBoxUserId.SuspendLayout();
            SuspendLayout();

            comboBoxQuestion.DrawMode = DrawMode.OwnerDrawFixed;
            comboBoxQuestion.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxQuestion.FormattingEnabled = true;
            comboBoxQuestion.Items.AddRange(new object[]
            {
                StringTable.GetString(12028),
                StringTable.GetString(12048),
                StringTable.GetString(12068),
                StringTable.GetString(12088),
                StringTable.GetString(12106),
                StringTable.GetString(12132),
                StringTable.GetString(12158),
                StringTable.GetString(12184),
                StringTable.GetString(12204),
                StringTable.GetString(12230),
                StringTable.GetString(12250),
                StringTable.GetString(12048),
                StringTable.GetString(12270),
                StringTable.GetString(12290),
                StringTable.GetString(12310)
            });
            comboBoxQuestion.Location = new Point(98, 73);
            comboBoxQuestion.Name = StringTable.GetString(12330);
            comboBoxQuestion.Size = new Size(197, 22);
            comboBoxQuestion.TabIndex = 3;
            comboBoxQuestion.WaterText = "";

            textBoxAnswer.BackColor = Color.Transparent;
            textBoxAnswer.Icon = null;
            textBoxAnswer.IconIsButton = false;
            textBoxAnswer.IconMouseState = ControlState.Normal;
            textBoxAnswer.Location = new Point(98, 109);
            textBoxAnswer.Margin = new Padding(0);
            textBoxAnswer.MinimumSize = new Size(28, 28);
            textBoxAnswer.MouseBack = null;
            textBoxAnswer.MouseState = ControlState.Normal;
            textBoxAnswer.Name = StringTable.GetString(12356);
            textBoxAnswer.NormlBack = null;
            textBoxAnswer.Padding = new Padding(5);
            textBoxAnswer.Size = new Size(198, 28);
            textBoxAnswer.SkinTxt.BorderStyle = BorderStyle.None;
            textBoxAnswer.SkinTxt.Dock = DockStyle.Fill;
            textBoxAnswer.SkinTxt.Font = new Font(StringTable.GetString(1276), 9.75f);
            textBoxAnswer.SkinTxt.Location = new Point(5, 5);
            textBoxAnswer.SkinTxt.Name = StringTable.GetString(7378);
            textBoxAnswer.SkinTxt.Size = new Size(188, 15);
            textBoxAnswer.SkinTxt.TabIndex = 7;
            textBoxAnswer.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            textBoxAnswer.SkinTxt.WaterText = StringTable.GetString(12376);
            textBoxAnswer.TabIndex = 4;

            labelAnswer.ArtTextStyle = ArtTextStyle.None;
            labelAnswer.AutoSize = true;
            labelAnswer.BackColor = Color.Transparent;
            labelAnswer.BorderColor = Color.White;
            labelAnswer.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            labelAnswer.Location = new Point(52, 113);
            labelAnswer.Name = StringTable.GetString(12396);
            labelAnswer.Size = new Size(41, 12);
            labelAnswer.TabIndex = 145;
            labelAnswer.Text = StringTable.GetString(12422);

            labelQuestion.ArtTextStyle = ArtTextStyle.None;
            labelQuestion.AutoSize = true;
            labelQuestion.BackColor = Color.Transparent;
            labelQuestion.BorderColor = Color.White;
            labelQuestion.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            labelQuestion.Location = new Point(28, 78);
            labelQuestion.Name = StringTable.GetString(12432);
            labelQuestion.Size = new Size(65, 12);
            labelQuestion.TabIndex = 146;
            labelQuestion.Text = StringTable.GetString(12458);

            buttonQuery.BackColor = Color.Transparent;
            buttonQuery.BaseColor = Color.FromArgb(97, 159, 215);
            buttonQuery.ControlState = ControlState.Normal;
            buttonQuery.DownBack = (Image)resources.GetObject(StringTable.GetString(12472));
            buttonQuery.DrawType = DrawStyle.Img;
            buttonQuery.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            buttonQuery.Location = new Point(234, 43);
            buttonQuery.MouseBack = (Image)resources.GetObject(StringTable.GetString(12506));
            buttonQuery.Name = StringTable.GetString(12542);
            buttonQuery.NormlBack = (Image)resources.GetObject(StringTable.GetString(12558));
            buttonQuery.Size = new Size(69, 24);
            buttonQuery.TabIndex = 2;
            buttonQuery.Text = StringTable.GetString(12594);
            buttonQuery.UseVisualStyleBackColor = false;
            buttonQuery.Click += new EventHandler(buttonQuery_Click);

            textBoxConfirmPassword.BackColor = Color.Transparent;
            textBoxConfirmPassword.Icon = null;
            textBoxConfirmPassword.IconIsButton = false;
            textBoxConfirmPassword.IconMouseState = ControlState.Normal;
            textBoxConfirmPassword.Location = new Point(98, 183);
            textBoxConfirmPassword.Margin = new Padding(0);
            textBoxConfirmPassword.MinimumSize = new Size(28, 28);
            textBoxConfirmPassword.MouseBack = null;
            textBoxConfirmPassword.MouseState = ControlState.Normal;
            textBoxConfirmPassword.Name = StringTable.GetString(11576);
            textBoxConfirmPassword.NormlBack = null;
            textBoxConfirmPassword.Padding = new Padding(5);
            textBoxConfirmPassword.Size = new Size(205, 28);
            textBoxConfirmPassword.SkinTxt.BorderStyle = BorderStyle.None;
            textBoxConfirmPassword.SkinTxt.Dock = DockStyle.Fill;
            textBoxConfirmPassword.SkinTxt.Font = new Font(StringTable.GetString(1276), 9.75f);
            textBoxConfirmPassword.SkinTxt.Location = new Point(5, 5);
            textBoxConfirmPassword.SkinTxt.Name = StringTable.GetString(7378);
            textBoxConfirmPassword.SkinTxt.PasswordChar = '*';
            textBoxConfirmPassword.SkinTxt.Size = new Size(195, 15);
            textBoxConfirmPassword.SkinTxt.TabIndex = 2;
            textBoxConfirmPassword.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            textBoxConfirmPassword.SkinTxt.WaterText = "";
            textBoxConfirmPassword.TabIndex = 6;

            textBoxPassword.BackColor = Color.Transparent;
            textBoxPassword.Icon = null;
            textBoxPassword.IconIsButton = false;
            textBoxPassword.IconMouseState = ControlState.Normal;
            textBoxPassword.Location = new Point(98, 147);
            textBoxPassword.Margin = new Padding(0);
            textBoxPassword.MinimumSize = new Size(28, 28);
            textBoxPassword.MouseBack = null;
            textBoxPassword.MouseState = ControlState.Normal;
            textBoxPassword.Name = StringTable.GetString(11612);
            textBoxPassword.NormlBack = null;
            textBoxPassword.Padding = new Padding(5);
            textBoxPassword.Size = new Size(205, 28);
            textBoxPassword.SkinTxt.BorderStyle = BorderStyle.None;
            textBoxPassword.SkinTxt.Dock = DockStyle.Fill;
            textBoxPassword.SkinTxt.Font = new Font(StringTable.GetString(1276), 9.75f);
            textBoxPassword.SkinTxt.Location = new Point(5, 5);
            textBoxPassword.SkinTxt.Name = StringTable.GetString(7378);
            textBoxPassword.SkinTxt.PasswordChar = '*';
            textBoxPassword.SkinTxt.Size = new Size(195, 15);
            textBoxPassword.SkinTxt.TabIndex = 1;
            textBoxPassword.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            textBoxPassword.SkinTxt.WaterText = "";
            textBoxPassword.TabIndex = 5;

            labelConfirmPassword.ArtTextStyle = ArtTextStyle.None;
            labelConfirmPassword.AutoSize = true;
            labelConfirmPassword.BackColor = Color.Transparent;
            labelConfirmPassword.BorderColor = Color.White;
            labelConfirmPassword.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            labelConfirmPassword.Location = new Point(17, 187);
            labelConfirmPassword.Name = StringTable.GetString(6624);
            labelConfirmPassword.Size = new Size(77, 12);
            labelConfirmPassword.TabIndex = 140;
            labelConfirmPassword.Text = StringTable.GetString(11646);

            labelPassword.ArtTextStyle = ArtTextStyle.None;
            labelPassword.AutoSize = true;
            labelPassword.BackColor = Color.Transparent;
            labelPassword.BorderColor = Color.White;
            labelPassword.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            labelPassword.Location = new Point(40, 152);
            labelPassword.Name = StringTable.GetString(1060);
            labelPassword.Size = new Size(53, 12);
            labelPassword.TabIndex = 141;
            labelPassword.Text = StringTable.GetString(11662);

            buttonOk.BackColor = Color.Transparent;
            buttonOk.BaseColor = Color.FromArgb(97, 159, 215);
            buttonOk.ControlState = ControlState.Normal;
            buttonOk.DialogResult = DialogResult.Cancel;
            buttonOk.DownBack = (Image)resources.GetObject(StringTable.GetString(3378));
            buttonOk.DrawType = DrawStyle.Img;
            buttonOk.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            buttonOk.Location = new Point(172, 224);
            buttonOk.MouseBack = (Image)resources.GetObject(StringTable.GetString(3416));
            buttonOk.Name = StringTable.GetString(3456);
            buttonOk.NormlBack = (Image)resources.GetObject(StringTable.GetString(3476));
            buttonOk.Size = new Size(69, 24);
            buttonOk.TabIndex = 7;
            buttonOk.Text = StringTable.GetString(11226);
            buttonOk.UseVisualStyleBackColor = false;
            buttonOk.Click += new EventHandler(buttonOk_Click);

            labelAccount.ArtTextStyle = ArtTextStyle.None;
            labelAccount.AutoSize = true;
            labelAccount.BackColor = Color.Transparent;
            labelAccount.BorderColor = Color.White;
            labelAccount.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            labelAccount.Location = new Point(46, 43);
            labelAccount.Name = StringTable.GetString(1026);
            labelAccount.Size = new Size(41, 12);
            labelAccount.TabIndex = 140;
            labelAccount.Text = StringTable.GetString(12602);

            textBoxUserId.BackColor = Color.Transparent;
            textBoxUserId.Icon = null;
            textBoxUserId.IconIsButton = false;
            textBoxUserId.IconMouseState = ControlState.Normal;
            textBoxUserId.Location = new Point(98, 39);
            textBoxUserId.Margin = new Padding(0);
            textBoxUserId.MinimumSize = new Size(28, 28);
            textBoxUserId.MouseBack = null;
            textBoxUserId.MouseState = ControlState.Normal;
            textBoxUserId.Name = StringTable.GetString(12612);
            textBoxUserId.NormlBack = null;
            textBoxUserId.Padding = new Padding(5);
            textBoxUserId.Size = new Size(133, 28);
            textBoxUserId.SkinTxt.BorderStyle = BorderStyle.None;
            textBoxUserId.SkinTxt.Dock = DockStyle.Fill;
            textBoxUserId.SkinTxt.Font = new Font(StringTable.GetString(1276), 9.75f);
            textBoxUserId.SkinTxt.Location = new Point(5, 5);
            textBoxUserId.SkinTxt.Name = StringTable.GetString(7378);
            textBoxUserId.SkinTxt.Size = new Size(123, 15);
            textBoxUserId.SkinTxt.TabIndex = 2;
            textBoxUserId.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            textBoxUserId.SkinTxt.WaterText = "";
            textBoxUserId.TabIndex = 1;

            buttonCancel.BackColor = Color.Transparent;
            buttonCancel.BaseColor = Color.FromArgb(97, 159, 215);
            buttonCancel.ControlState = ControlState.Normal;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.DownBack = (Image)resources.GetObject(StringTable.GetString(11746));
            buttonCancel.DrawType = DrawStyle.Img;
            buttonCancel.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            buttonCancel.Location = new Point(97, 224);
            buttonCancel.MouseBack = (Image)resources.GetObject(StringTable.GetString(11790));
            buttonCancel.Name = StringTable.GetString(11836);
            buttonCancel.NormlBack = (Image)resources.GetObject(StringTable.GetString(11862));
            buttonCancel.Size = new Size(69, 24);
            buttonCancel.TabIndex = 8;
            buttonCancel.Text = StringTable.GetString(4516);
            buttonCancel.UseVisualStyleBackColor = false;
            buttonCancel.Click += new EventHandler(buttonCancel_Click);

            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(335, 258);
            Controls.Add(comboBoxQuestion);
            Controls.Add(textBoxAnswer);
            Controls.Add(labelAnswer);
            Controls.Add(labelQuestion);
            Controls.Add(buttonCancel);
            Controls.Add(buttonQuery);
            Controls.Add(textBoxUserId);
            Controls.Add(textBoxConfirmPassword);
            Controls.Add(textBoxPassword);
            Controls.Add(labelAccount);
            Controls.Add(labelConfirmPassword);
            Controls.Add(labelPassword);
            Controls.Add(buttonOk);
            Name = StringTable.GetString(12632);
            Text = StringTable.GetString(12680);
            textBoxAnswer.ResumeLayout(false);
            textBoxAnswer.PerformLayout();
            textBoxConfirmPassword.ResumeLayout(false);
            textBoxConfirmPassword.PerformLayout();
            textBoxPassword.ResumeLayout(false);
            textBoxPassword.PerformLayout();
            textBoxUserId.ResumeLayout(false);
            textBoxUserId.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
