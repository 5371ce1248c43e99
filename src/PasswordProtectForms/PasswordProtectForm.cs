using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Bootstrap5;
using CCWin.SkinClass;
using CCWin.SkinControl;
using ESBasic;
using Forms2;
using VeldeLia;
using Reflection3;
using RoomCommands;

namespace PasswordProtectForms
{
    /// <summary>
    /// Dialog that sends the old and new security question and answer to the server and shows the
    /// reply.
    /// </summary>
    internal class PasswordProtectForm : SkinFormBase
    {
        private IContainer components = null;
        private SkinComboBox comboBox1;
        private SkinButton button1;
        private SkinTextBox textBox1;
        private SkinLabel label2;
        private SkinLabel label1;
        private SkinLabel label5;
        private SkinLabel label3;
        private SkinTextBox textBox2;
        private SkinComboBox comboBox2;

        public PasswordProtectForm()
        {
            InitializeComponent();
            RoomCommandHandler.GetInstance().AddPacketReceivedListener(new CbGeneric<string, int, byte[]>(OnInformationReceived));
        }

        private void OnInformationReceived(string sourceUserId, int informationType, byte[] info)
        {
            // Only replies tagged 555 belong to this dialog, the same tag the request is sent with
            // in onButton1Clicked.
            if (informationType != 555)
            {
                return;
            }

            string message = Encoding.UTF8.GetString(info);
            MessageBox.Show(message);
            // Re-enables the button that was disabled when the request was sent.
            button1.Enabled = true;
            Close();
        }

        protected override void OnLoad(EventArgs e)
        {
            if (RoomCommandHandler.GetInstance().GetUserPwdProtect() != null)
            {
                // The stored question is only shown as selected if it matches an entry in the
                // list.
                comboBox1.SelectedItem = RoomCommandHandler.GetInstance().GetUserPwdProtect().Question;
            }

            base.OnLoad(e);
        }

        private void onButton1Clicked(object sender, EventArgs e)
        {
            // SelectedItem is checked for null before ToString is called on it; the old and new
            // pairs each have their own error message.
            if (comboBox1.SelectedItem == null)
            {
                MessageBox.Show(Resources3.StringTable.GetString(18298));
                return;
            }

            ModifyUserPwdProtect userPwdProtect = new ModifyUserPwdProtect();
            userPwdProtect.OldAnswer = textBox1.SkinTxt.Text;
            userPwdProtect.OldQuestion = comboBox1.SelectedItem.ToString();
            if (string.IsNullOrEmpty(userPwdProtect.OldAnswer) || string.IsNullOrEmpty(userPwdProtect.OldQuestion))
            {
                MessageBox.Show(Resources3.StringTable.GetString(18298));
                return;
            }

            if (comboBox2.SelectedItem == null)
            {
                MessageBox.Show(Resources3.StringTable.GetString(18334));
                return;
            }

            userPwdProtect.NewAnswer = textBox2.SkinTxt.Text;
            userPwdProtect.NewQuestion = comboBox2.SelectedItem.ToString();
            if (string.IsNullOrEmpty(userPwdProtect.NewAnswer) || string.IsNullOrEmpty(userPwdProtect.NewQuestion))
            {
                MessageBox.Show(Resources3.StringTable.GetString(18334));
                return;
            }

            RoomCommandHandler.GetInstance().SendSerialized(
                Type.GetTypeFromHandle(TypeHandleResolver.ResolveHandle(33555364)), userPwdProtect, 555);
            // Blocks duplicate requests until the server's reply arrives.
            button1.Enabled = false;
        }

        protected override void OnClosed(EventArgs e)
        {
            // Removes this form's reply handler so replies that arrive after closing no longer
            // reach it.
            RoomCommandHandler.GetInstance().RemovePacketReceivedListener(new CbGeneric<string, int, byte[]>(OnInformationReceived));
            base.OnClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            comboBox1 = new SkinComboBox();
            button1 = new SkinButton();
            textBox1 = new SkinTextBox();
            label2 = new SkinLabel();
            label1 = new SkinLabel();
            label5 = new SkinLabel();
            label3 = new SkinLabel();
            textBox2 = new SkinTextBox();
            comboBox2 = new SkinComboBox();
            textBox1.SuspendLayout();
            textBox2.SuspendLayout();
            SuspendLayout();
            // 
            // comboBox1
            // 
            comboBox1.DrawMode = DrawMode.OwnerDrawFixed;
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.FormattingEnabled = true;
            comboBox1.Items.AddRange(new object[] {
                Resources3.StringTable.GetString(12028),
                Resources3.StringTable.GetString(12048),
                Resources3.StringTable.GetString(12068),
                Resources3.StringTable.GetString(12088),
                Resources3.StringTable.GetString(12106),
                Resources3.StringTable.GetString(12132),
                Resources3.StringTable.GetString(12158),
                Resources3.StringTable.GetString(12184),
                Resources3.StringTable.GetString(12204),
                Resources3.StringTable.GetString(12230),
                Resources3.StringTable.GetString(12250),
                Resources3.StringTable.GetString(12048),
                Resources3.StringTable.GetString(12270),
                Resources3.StringTable.GetString(12290),
                Resources3.StringTable.GetString(12310)});
            comboBox1.Location = new Point(95, 55);
            comboBox1.Name = Resources3.StringTable.GetString(18370);
            comboBox1.Size = new Size(197, 22);
            comboBox1.TabIndex = 53;
            comboBox1.WaterText = "";
            // 
            // button1
            // 
            button1.BackColor = Color.Transparent;
            button1.ControlState = ControlState.Normal;
            button1.DownBack = null;
            button1.InheritColor = false;
            button1.Location = new Point(122, 238);
            button1.MouseBack = null;
            button1.Name = Resources3.StringTable.GetString(18402);
            button1.NormlBack = null;
            button1.Size = new Size(75, 23);
            button1.TabIndex = 52;
            button1.Text = Resources3.StringTable.GetString(18444);
            button1.UseVisualStyleBackColor = false;
            button1.Click += new EventHandler(onButton1Clicked);
            // 
            // textBox1
            // 
            textBox1.BackColor = Color.Transparent;
            textBox1.Icon = null;
            textBox1.IconIsButton = false;
            textBox1.IconMouseState = ControlState.Normal;
            textBox1.Location = new Point(94, 94);
            textBox1.Margin = new Padding(0);
            textBox1.MinimumSize = new Size(28, 28);
            textBox1.MouseBack = null;
            textBox1.MouseState = ControlState.Normal;
            textBox1.Name = Resources3.StringTable.GetString(18452);
            textBox1.NormlBack = null;
            textBox1.Padding = new Padding(5);
            textBox1.Size = new Size(198, 28);
            // 
            // textBox1.SkinTxt
            // 
            textBox1.SkinTxt.BorderStyle = BorderStyle.None;
            textBox1.SkinTxt.Dock = DockStyle.Fill;
            textBox1.SkinTxt.Font = new Font(Resources3.StringTable.GetString(1276), 9.75f);
            textBox1.SkinTxt.Location = new Point(5, 5);
            textBox1.SkinTxt.Name = Resources3.StringTable.GetString(7378);
            textBox1.SkinTxt.Size = new Size(188, 18);
            textBox1.SkinTxt.TabIndex = 7;
            textBox1.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            textBox1.SkinTxt.WaterText = Resources3.StringTable.GetString(18478);
            textBox1.TabIndex = 51;
            // 
            // label2
            // 
            label2.ArtTextStyle = ArtTextStyle.None;
            label2.AutoSize = true;
            label2.BackColor = Color.Transparent;
            label2.BorderColor = Color.White;
            label2.Font = new Font(Resources3.StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            label2.Location = new Point(38, 98);
            label2.Name = Resources3.StringTable.GetString(12396);
            label2.Size = new Size(56, 17);
            label2.TabIndex = 49;
            label2.Text = Resources3.StringTable.GetString(18502);
            // 
            // label1
            // 
            label1.ArtTextStyle = ArtTextStyle.None;
            label1.AutoSize = true;
            label1.BackColor = Color.Transparent;
            label1.BorderColor = Color.White;
            label1.Font = new Font(Resources3.StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            label1.Location = new Point(10, 60);
            label1.Name = Resources3.StringTable.GetString(12432);
            label1.Size = new Size(80, 17);
            label1.TabIndex = 50;
            label1.Text = Resources3.StringTable.GetString(18514);
            // 
            // label5
            // 
            label5.ArtTextStyle = ArtTextStyle.None;
            label5.AutoSize = true;
            label5.BackColor = Color.Transparent;
            label5.BorderColor = Color.White;
            label5.Font = new Font(Resources3.StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            label5.Location = new Point(10, 154);
            label5.Name = Resources3.StringTable.GetString(1026);
            label5.Size = new Size(80, 17);
            label5.TabIndex = 50;
            label5.Text = Resources3.StringTable.GetString(18530);
            // 
            // label3
            // 
            label3.ArtTextStyle = ArtTextStyle.None;
            label3.AutoSize = true;
            label3.BackColor = Color.Transparent;
            label3.BorderColor = Color.White;
            label3.Font = new Font(Resources3.StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            label3.Location = new Point(38, 192);
            label3.Name = Resources3.StringTable.GetString(1060);
            label3.Size = new Size(56, 17);
            label3.TabIndex = 49;
            label3.Text = Resources3.StringTable.GetString(18546);
            // 
            // textBox2
            // 
            textBox2.BackColor = Color.Transparent;
            textBox2.Icon = null;
            textBox2.IconIsButton = false;
            textBox2.IconMouseState = ControlState.Normal;
            textBox2.Location = new Point(94, 188);
            textBox2.Margin = new Padding(0);
            textBox2.MinimumSize = new Size(28, 28);
            textBox2.MouseBack = null;
            textBox2.MouseState = ControlState.Normal;
            textBox2.Name = Resources3.StringTable.GetString(18558);
            textBox2.NormlBack = null;
            textBox2.Padding = new Padding(5);
            textBox2.Size = new Size(198, 28);
            // 
            // textBox2.SkinTxt
            // 
            textBox2.SkinTxt.BorderStyle = BorderStyle.None;
            textBox2.SkinTxt.Dock = DockStyle.Fill;
            textBox2.SkinTxt.Font = new Font(Resources3.StringTable.GetString(1276), 9.75f);
            textBox2.SkinTxt.Location = new Point(5, 5);
            textBox2.SkinTxt.Name = Resources3.StringTable.GetString(7378);
            textBox2.SkinTxt.Size = new Size(188, 18);
            textBox2.SkinTxt.TabIndex = 7;
            textBox2.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            textBox2.SkinTxt.WaterText = Resources3.StringTable.GetString(18584);
            textBox2.TabIndex = 51;
            // 
            // comboBox2
            // 
            comboBox2.DrawMode = DrawMode.OwnerDrawFixed;
            comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox2.FormattingEnabled = true;
            comboBox2.Items.AddRange(new object[] {
                Resources3.StringTable.GetString(12028),
                Resources3.StringTable.GetString(12048),
                Resources3.StringTable.GetString(12068),
                Resources3.StringTable.GetString(12088),
                Resources3.StringTable.GetString(12106),
                Resources3.StringTable.GetString(12132),
                Resources3.StringTable.GetString(12158),
                Resources3.StringTable.GetString(12184),
                Resources3.StringTable.GetString(12204),
                Resources3.StringTable.GetString(12230),
                Resources3.StringTable.GetString(12250),
                Resources3.StringTable.GetString(12048),
                Resources3.StringTable.GetString(12270),
                Resources3.StringTable.GetString(12290),
                Resources3.StringTable.GetString(12310)});
            comboBox2.Location = new Point(95, 149);
            comboBox2.Name = Resources3.StringTable.GetString(18614);
            comboBox2.Size = new Size(197, 22);
            comboBox2.TabIndex = 53;
            comboBox2.WaterText = "";
            // 
            // PasswordProtectForm
            // 
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(345, 284);
            Controls.Add(comboBox2);
            Controls.Add(comboBox1);
            Controls.Add(button1);
            Controls.Add(textBox2);
            Controls.Add(textBox1);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label5);
            Controls.Add(label1);
            Name = Resources3.StringTable.GetString(18646);
            Text = Resources3.StringTable.GetString(18682);
            textBox1.ResumeLayout(false);
            textBox1.PerformLayout();
            textBox2.ResumeLayout(false);
            textBox2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        internal static void InitializeEnvironment() => StartupHelper.Run2();
    }
}
