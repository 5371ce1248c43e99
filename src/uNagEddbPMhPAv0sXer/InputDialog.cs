using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;
using CCWin.SkinControl;
using Reflection3;
using Resources3;

namespace uNagEddbPMhPAv0sXer
{
    /// <summary>
    /// Modal prompt whose OK result guarantees UserInput is non-empty.
    /// </summary>
    internal class InputDialog : Forms2.SkinFormBase
    {
        private IContainer components;
        private SkinButton confirmButton;
        private SkinTextBox inputTextBox;
        private SkinLabel promptLabel;

        public InputDialog()
        {
            InitializeComponent();
        }

        private void InputDialog_Load(object sender, EventArgs e)
        {
        }

        private void ConfirmButton_Click(object sender, EventArgs e)
        {
            // Empty input keeps the Cancel result the button assigns before Click runs, so the
            // dialog closes as cancelled.
            if (!string.IsNullOrEmpty(this.inputTextBox.SkinTxt.Text))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        #region Public Properties
        /// <summary>
        /// Read after the dialog returns OK; otherwise it may be empty.
        /// </summary>
        public string UserInput
        {
            get { return this.inputTextBox.SkinTxt.Text; }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(Type.GetTypeFromHandle(TypeHandleResolver.ResolveHandle(33554493)));
            this.confirmButton = new SkinButton();
            this.inputTextBox = new SkinTextBox();
            this.promptLabel = new SkinLabel();
            this.inputTextBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // confirmButton
            // 
            this.confirmButton.BackColor = Color.Transparent;
            this.confirmButton.BaseColor = Color.FromArgb(97, 159, 215);
            this.confirmButton.ControlState = ControlState.Normal;
            this.confirmButton.DialogResult = DialogResult.Cancel;
            this.confirmButton.DownBack = (Image)resources.GetObject(StringTable.GetString(3378));
            this.confirmButton.DrawType = DrawStyle.Img;
            this.confirmButton.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.confirmButton.Location = new Point(250, 122);
            this.confirmButton.MouseBack = (Image)resources.GetObject(StringTable.GetString(3416));
            this.confirmButton.Name = StringTable.GetString(3456);
            this.confirmButton.NormlBack = (Image)resources.GetObject(StringTable.GetString(3476));
            this.confirmButton.Size = new Size(69, 24);
            this.confirmButton.TabIndex = 141;
            this.confirmButton.Text = StringTable.GetString(11226);
            this.confirmButton.UseVisualStyleBackColor = false;
            this.confirmButton.Click += new EventHandler(this.ConfirmButton_Click);
            // 
            // inputTextBox
            // 
            this.inputTextBox.BackColor = Color.Transparent;
            this.inputTextBox.Icon = null;
            this.inputTextBox.IconIsButton = false;
            this.inputTextBox.IconMouseState = ControlState.Normal;
            this.inputTextBox.Location = new Point(19, 80);
            this.inputTextBox.Margin = new Padding(0);
            this.inputTextBox.MinimumSize = new Size(28, 28);
            this.inputTextBox.MouseBack = null;
            this.inputTextBox.MouseState = ControlState.Normal;
            this.inputTextBox.Name = StringTable.GetString(11612);
            this.inputTextBox.NormlBack = null;
            this.inputTextBox.Padding = new Padding(5);
            this.inputTextBox.Size = new Size(300, 28);
            this.inputTextBox.SkinTxt.BorderStyle = BorderStyle.None;
            this.inputTextBox.SkinTxt.Dock = DockStyle.Fill;
            this.inputTextBox.SkinTxt.Font = new Font(StringTable.GetString(1276), 9.75f);
            this.inputTextBox.SkinTxt.Location = new Point(5, 5);
            this.inputTextBox.SkinTxt.Name = StringTable.GetString(7378);
            this.inputTextBox.SkinTxt.Size = new Size(290, 15);
            this.inputTextBox.SkinTxt.TabIndex = 1;
            this.inputTextBox.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            this.inputTextBox.SkinTxt.WaterText = StringTable.GetString(22094);
            this.inputTextBox.TabIndex = 140;
            // 
            // promptLabel
            // 
            this.promptLabel.ArtTextStyle = ArtTextStyle.None;
            this.promptLabel.AutoSize = true;
            this.promptLabel.BackColor = Color.Transparent;
            this.promptLabel.BorderColor = Color.White;
            this.promptLabel.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.promptLabel.Location = new Point(26, 54);
            this.promptLabel.Name = StringTable.GetString(1060);
            this.promptLabel.Size = new Size(293, 12);
            this.promptLabel.TabIndex = 139;
            this.promptLabel.Text = StringTable.GetString(22152);
            // 
            // InputDialog
            // 
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(353, 163);
            this.Controls.Add(this.confirmButton);
            this.Controls.Add(this.inputTextBox);
            this.Controls.Add(this.promptLabel);
            this.Name = StringTable.GetString(22210);
            this.Text = StringTable.GetString(22240);
            this.Load += new EventHandler(this.InputDialog_Load);
            this.inputTextBox.ResumeLayout(false);
            this.inputTextBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
