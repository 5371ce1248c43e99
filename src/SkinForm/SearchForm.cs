using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;
using CCWin.SkinControl;
using ColorControls;
using MemberModels;
using Resources3;

namespace SkinForm
{
    /// <summary>
    /// 搜索窗体
    /// </summary>
    internal class SearchForm : Forms2.SkinFormBase
    {
        public SearchForm()
        {
            InitializeComponent();
        }

        #region 变量属性
        private IContainer components = null;
        private SkinPanel skinPanel;
        private SkinTextBox searchTextBox;
        private ColorListBox colorListBox;
        private SkinButton searchButton;
        #endregion

        void colorListBox_ItemSourceChanged(object sender, EventArgs e)
        {
            // Setup clears the selection, so this can be null.
            TaskNode selected = colorListBox.GetSelectedItem();
            if (selected != null)
            {
                string.IsNullOrEmpty(selected.GetLabel());
            }
        }

        void searchButton_Click(object sender, EventArgs e)
        {
        }

        void searchTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Reuses the click handler so Enter and the button behave alike; the button is
                // passed as sender, as in a real click.
                searchButton_Click(searchButton, EventArgs.Empty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null unless assigned, hence the check.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.skinPanel = new SkinPanel();
            this.searchButton = new SkinButton();
            this.searchTextBox = new SkinTextBox();
            this.colorListBox = new ColorListBox();
            this.skinPanel.SuspendLayout();
            this.searchTextBox.SuspendLayout();
            this.SuspendLayout();
            //
            // skinPanel
            //
            this.skinPanel.BackColor = Color.Transparent;
            this.skinPanel.Controls.Add(this.searchButton);
            this.skinPanel.Controls.Add(this.searchTextBox);
            this.skinPanel.Controls.Add(this.colorListBox);
            this.skinPanel.ControlState = ControlState.Normal;
            this.skinPanel.DownBack = null;
            this.skinPanel.Location = new Point(18, 41);
            this.skinPanel.MouseBack = null;
            this.skinPanel.Name = StringTable.GetString(19620);
            this.skinPanel.NormlBack = null;
            this.skinPanel.Size = new Size(324, 412);
            this.skinPanel.TabIndex = 146;
            //
            // searchButton
            //
            this.searchButton.BackColor = Color.Transparent;
            this.searchButton.ControlState = ControlState.Normal;
            this.searchButton.DownBack = null;
            this.searchButton.Location = new Point(267, 2);
            this.searchButton.MouseBack = null;
            this.searchButton.Name = StringTable.GetString(42732);
            this.searchButton.NormlBack = null;
            this.searchButton.Size = new Size(52, 23);
            this.searchButton.TabIndex = 146;
            this.searchButton.Text = StringTable.GetString(42754);
            this.searchButton.UseVisualStyleBackColor = false;
            this.searchButton.Click += new EventHandler(this.searchButton_Click);
            //
            // searchTextBox
            //
            this.searchTextBox.BackColor = Color.Transparent;
            this.searchTextBox.Icon = null;
            this.searchTextBox.IconIsButton = false;
            this.searchTextBox.IconMouseState = ControlState.Normal;
            this.searchTextBox.Location = new Point(0, 0);
            this.searchTextBox.Margin = new Padding(0);
            this.searchTextBox.MinimumSize = new Size(28, 28);
            this.searchTextBox.MouseBack = null;
            this.searchTextBox.MouseState = ControlState.Normal;
            this.searchTextBox.Name = StringTable.GetString(41186);
            this.searchTextBox.NormlBack = null;
            this.searchTextBox.Padding = new Padding(5);
            this.searchTextBox.Size = new Size(266, 28);
            //
            // searchTextBox.SkinTxt
            //
            this.searchTextBox.SkinTxt.BorderStyle = BorderStyle.None;
            this.searchTextBox.SkinTxt.Dock = DockStyle.Fill;
            this.searchTextBox.SkinTxt.Font = new Font(StringTable.GetString(1276), 9.75f);
            this.searchTextBox.SkinTxt.Location = new Point(5, 5);
            this.searchTextBox.SkinTxt.Name = StringTable.GetString(7378);
            this.searchTextBox.SkinTxt.Size = new Size(256, 18);
            this.searchTextBox.SkinTxt.TabIndex = 0;
            this.searchTextBox.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            this.searchTextBox.SkinTxt.WaterText = StringTable.GetString(41218);
            this.searchTextBox.SkinTxt.KeyDown += new KeyEventHandler(this.searchTextBox_KeyDown);
            this.searchTextBox.TabIndex = 145;
            //
            // colorListBox
            //
            this.colorListBox.BackColor = Color.White;
            this.colorListBox.ForeColor = Color.Black;
            this.colorListBox.ItemBackColor = Color.White;
            this.colorListBox.Location = new Point(0, 29);
            this.colorListBox.Name = StringTable.GetString(42762);
            this.colorListBox.SetSelectedItem(null);
            this.colorListBox.SetInteractive(false);
            this.colorListBox.Size = new Size(321, 380);
            this.colorListBox.SubItemBackColor = Color.FromArgb(249, 249, 249);
            this.colorListBox.TabIndex = 144;
            this.colorListBox.Text = StringTable.GetString(31306);
            this.colorListBox.SelectedValueChanged += new EventHandler(this.colorListBox_ItemSourceChanged);
            //
            // SearchForm
            //
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(360, 477);
            this.Controls.Add(this.skinPanel);
            this.Name = StringTable.GetString(42786);
            this.Text = StringTable.GetString(42816);
            this.TopMost = true;
            this.skinPanel.ResumeLayout(false);
            this.searchTextBox.ResumeLayout(false);
            this.searchTextBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
