using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CCWin.SkinControl;
using RoomCommands;

namespace RoomGroupEditor
{
    /// <summary>
    /// 房间分组的编辑
    /// </summary>
    internal class RoomGroupEditForm : Forms2.SkinFormBase
    {
        private System.ComponentModel.IContainer components = null;

        private SkinComboBox comboParent;

        private SkinLabel labelParent;

        private SkinButton buttonCancel;

        private SkinButton buttonOk;

        private SkinTextBox textOwnerAccount;

        private SkinTextBox textOwner;

        private SkinTextBox textName;

        private SkinLabel labelOwnerAccount;

        private SkinLabel labelOwner;

        private SkinLabel labelName;

        private VeldeLia.RoomGroup roomGroup;

        public RoomGroupEditForm()
        {
            InitializeComponent();
        }

        public VeldeLia.RoomGroup RoomGroup
        {
            get
            {
                return roomGroup;
            }
            set
            {
                roomGroup = value;
            }
        }

        private void InitializeComponent()
        {
            this.comboParent = new SkinComboBox();
            this.labelParent = new SkinLabel();
            this.buttonCancel = new SkinButton();
            this.buttonOk = new SkinButton();
            this.textOwnerAccount = new SkinTextBox();
            this.textOwner = new SkinTextBox();
            this.textName = new SkinTextBox();
            this.labelOwnerAccount = new SkinLabel();
            this.labelOwner = new SkinLabel();
            this.labelName = new SkinLabel();
            this.textOwnerAccount.SuspendLayout();
            this.textOwner.SuspendLayout();
            this.textName.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboParent
            // 
            this.comboParent.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboParent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboParent.FormattingEnabled = true;
            this.comboParent.Location = new System.Drawing.Point(108, 151);
            this.comboParent.Name = Resources3.StringTable.GetString(10784);
            this.comboParent.Size = new System.Drawing.Size(169, 22);
            this.comboParent.TabIndex = 155;
            this.comboParent.WaterText = "";
            // 
            // labelParent
            // 
            this.labelParent.ArtTextStyle = ArtTextStyle.None;
            this.labelParent.AutoSize = true;
            this.labelParent.BackColor = System.Drawing.Color.Transparent;
            this.labelParent.BorderColor = System.Drawing.Color.White;
            this.labelParent.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelParent.Location = new System.Drawing.Point(34, 154);
            this.labelParent.Name = Resources3.StringTable.GetString(6624);
            this.labelParent.Size = new System.Drawing.Size(65, 12);
            this.labelParent.TabIndex = 154;
            this.labelParent.Text = Resources3.StringTable.GetString(10814);
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.buttonCancel.DownBack = null;
            this.buttonCancel.InheritColor = false;
            this.buttonCancel.Location = new System.Drawing.Point(181, 183);
            this.buttonCancel.MouseBack = null;
            this.buttonCancel.Name = Resources3.StringTable.GetString(10762);
            this.buttonCancel.NormlBack = null;
            this.buttonCancel.Size = new System.Drawing.Size(53, 23);
            this.buttonCancel.TabIndex = 152;
            this.buttonCancel.Text = Resources3.StringTable.GetString(4516);
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.BackColor = System.Drawing.Color.Transparent;
            this.buttonOk.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.buttonOk.DownBack = null;
            this.buttonOk.InheritColor = false;
            this.buttonOk.Location = new System.Drawing.Point(253, 183);
            this.buttonOk.MouseBack = null;
            this.buttonOk.Name = Resources3.StringTable.GetString(10732);
            this.buttonOk.NormlBack = null;
            this.buttonOk.Size = new System.Drawing.Size(53, 23);
            this.buttonOk.TabIndex = 153;
            this.buttonOk.Text = Resources3.StringTable.GetString(15390);
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // textOwnerAccount
            // 
            this.textOwnerAccount.BackColor = System.Drawing.Color.Transparent;
            this.textOwnerAccount.Icon = null;
            this.textOwnerAccount.IconIsButton = false;
            this.textOwnerAccount.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.textOwnerAccount.Location = new System.Drawing.Point(85, 117);
            this.textOwnerAccount.Margin = new System.Windows.Forms.Padding(0);
            this.textOwnerAccount.MinimumSize = new System.Drawing.Size(28, 28);
            this.textOwnerAccount.MouseBack = null;
            this.textOwnerAccount.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.textOwnerAccount.Name = Resources3.StringTable.GetString(10842);
            this.textOwnerAccount.NormlBack = null;
            this.textOwnerAccount.Padding = new System.Windows.Forms.Padding(5);
            this.textOwnerAccount.Size = new System.Drawing.Size(194, 28);
            this.textOwnerAccount.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textOwnerAccount.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textOwnerAccount.SkinTxt.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9.75F);
            this.textOwnerAccount.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.textOwnerAccount.SkinTxt.Name = Resources3.StringTable.GetString(7378);
            this.textOwnerAccount.SkinTxt.Size = new System.Drawing.Size(184, 15);
            this.textOwnerAccount.SkinTxt.TabIndex = 0;
            this.textOwnerAccount.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.textOwnerAccount.SkinTxt.WaterText = "";
            this.textOwnerAccount.TabIndex = 149;
            // 
            // textOwner
            // 
            this.textOwner.BackColor = System.Drawing.Color.Transparent;
            this.textOwner.Icon = null;
            this.textOwner.IconIsButton = false;
            this.textOwner.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.textOwner.Location = new System.Drawing.Point(85, 86);
            this.textOwner.Margin = new System.Windows.Forms.Padding(0);
            this.textOwner.MinimumSize = new System.Drawing.Size(28, 28);
            this.textOwner.MouseBack = null;
            this.textOwner.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.textOwner.Name = Resources3.StringTable.GetString(10704);
            this.textOwner.NormlBack = null;
            this.textOwner.Padding = new System.Windows.Forms.Padding(5);
            this.textOwner.Size = new System.Drawing.Size(194, 28);
            this.textOwner.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textOwner.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textOwner.SkinTxt.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9.75F);
            this.textOwner.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.textOwner.SkinTxt.Name = Resources3.StringTable.GetString(7378);
            this.textOwner.SkinTxt.Size = new System.Drawing.Size(184, 15);
            this.textOwner.SkinTxt.TabIndex = 0;
            this.textOwner.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.textOwner.SkinTxt.WaterText = "";
            this.textOwner.TabIndex = 150;
            // 
            // textName
            // 
            this.textName.BackColor = System.Drawing.Color.Transparent;
            this.textName.Icon = null;
            this.textName.IconIsButton = false;
            this.textName.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.textName.Location = new System.Drawing.Point(85, 48);
            this.textName.Margin = new System.Windows.Forms.Padding(0);
            this.textName.MinimumSize = new System.Drawing.Size(28, 28);
            this.textName.MouseBack = null;
            this.textName.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.textName.Name = Resources3.StringTable.GetString(10656);
            this.textName.NormlBack = null;
            this.textName.Padding = new System.Windows.Forms.Padding(5);
            this.textName.Size = new System.Drawing.Size(194, 28);
            this.textName.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textName.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textName.SkinTxt.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9.75F);
            this.textName.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.textName.SkinTxt.Name = Resources3.StringTable.GetString(7378);
            this.textName.SkinTxt.Size = new System.Drawing.Size(184, 15);
            this.textName.SkinTxt.TabIndex = 0;
            this.textName.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.textName.SkinTxt.WaterText = "";
            this.textName.TabIndex = 151;
            // 
            // labelOwnerAccount
            // 
            this.labelOwnerAccount.ArtTextStyle = ArtTextStyle.None;
            this.labelOwnerAccount.AutoSize = true;
            this.labelOwnerAccount.BackColor = System.Drawing.Color.Transparent;
            this.labelOwnerAccount.BorderColor = System.Drawing.Color.White;
            this.labelOwnerAccount.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelOwnerAccount.Location = new System.Drawing.Point(17, 126);
            this.labelOwnerAccount.Name = Resources3.StringTable.GetString(7208);
            this.labelOwnerAccount.Size = new System.Drawing.Size(65, 12);
            this.labelOwnerAccount.TabIndex = 146;
            this.labelOwnerAccount.Text = Resources3.StringTable.GetString(10828);
            // 
            // labelOwner
            // 
            this.labelOwner.ArtTextStyle = ArtTextStyle.None;
            this.labelOwner.AutoSize = true;
            this.labelOwner.BackColor = System.Drawing.Color.Transparent;
            this.labelOwner.BorderColor = System.Drawing.Color.White;
            this.labelOwner.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelOwner.Location = new System.Drawing.Point(34, 91);
            this.labelOwner.Name = Resources3.StringTable.GetString(1060);
            this.labelOwner.Size = new System.Drawing.Size(41, 12);
            this.labelOwner.TabIndex = 147;
            this.labelOwner.Text = Resources3.StringTable.GetString(10694);
            // 
            // labelName
            // 
            this.labelName.ArtTextStyle = ArtTextStyle.None;
            this.labelName.AutoSize = true;
            this.labelName.BackColor = System.Drawing.Color.Transparent;
            this.labelName.BorderColor = System.Drawing.Color.White;
            this.labelName.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelName.Location = new System.Drawing.Point(34, 53);
            this.labelName.Name = Resources3.StringTable.GetString(1026);
            this.labelName.Size = new System.Drawing.Size(53, 12);
            this.labelName.TabIndex = 148;
            this.labelName.Text = Resources3.StringTable.GetString(10682);
            // 
            // RoomGroupEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(326, 222);
            this.Controls.Add(this.comboParent);
            this.Controls.Add(this.labelParent);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.textOwnerAccount);
            this.Controls.Add(this.textOwner);
            this.Controls.Add(this.textName);
            this.Controls.Add(this.labelOwnerAccount);
            this.Controls.Add(this.labelOwner);
            this.Controls.Add(this.labelName);
            this.Name = Resources3.StringTable.GetString(18698);
            this.Text = Resources3.StringTable.GetString(18740);
            this.textOwnerAccount.ResumeLayout(false);
            this.textOwnerAccount.PerformLayout();
            this.textOwner.ResumeLayout(false);
            this.textOwner.PerformLayout();
            this.textName.ResumeLayout(false);
            this.textName.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void buttonCancel_Click(
            object sender,
            EventArgs e
        )
        {
            // DialogResult is set before Close so ShowDialog returns Cancel.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            RoomGroup.Name = textName.SkinTxt.Text;
            RoomGroup.GroupOwer = textOwner.SkinTxt.Text;
            RoomGroup.GroupOwerAccount = textOwnerAccount.SkinTxt.Text;

            // Picking the root entry sets ParentID to 0. With no selection, ParentID keeps its old
            // value.
            VeldeLia.RoomGroup parent = comboParent.SelectedItem as VeldeLia.RoomGroup;
            if (parent != null)
            {
                RoomGroup.ParentID = parent.AutoID;
            }

            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnLoad(
            EventArgs e
        )
        {
            comboParent.Items.Clear();
            // The groups are reloaded before RoomGroups is read, so the list reflects the latest
            // load.
            RoomCommandHandler.GetInstance().LoadRoomGroups();

            // The root entry has AutoID 0 and goes in first, so a group whose ParentID is 0
            // selects it below.
            VeldeLia.RoomGroup rootGroup = new VeldeLia.RoomGroup();
            rootGroup.AutoID = 0;
            rootGroup.GroupOwer = Resources3.StringTable.GetString(10590);
            rootGroup.Name = Resources3.StringTable.GetString(10598);
            comboParent.Items.Add(rootGroup);

            if (RoomCommandHandler.GetInstance().RoomGroups != null)
            {
                foreach (VeldeLia.RoomGroup group in RoomCommandHandler.GetInstance().RoomGroups)
                {
                    comboParent.Items.Add(group);
                }
            }

            // With no group to edit the form closes, but base.OnLoad still runs below.
            if (RoomGroup == null)
            {
                Close();
            }
            else
            {
                textName.SkinTxt.Text = RoomGroup.Name;
                textOwner.SkinTxt.Text = RoomGroup.GroupOwer;
                textOwnerAccount.SkinTxt.Text = RoomGroup.GroupOwerAccount;

                // The first item whose AutoID equals ParentID wins. If none matches, nothing is
                // selected and OK leaves ParentID unchanged.
                foreach (object item in comboParent.Items)
                {
                    VeldeLia.RoomGroup group = item as VeldeLia.RoomGroup;
                    if (group == null)
                    {
                        continue;
                    }
                    if (group.AutoID == RoomGroup.ParentID)
                    {
                        comboParent.SelectedItem = group;
                        break;
                    }
                }
            }

            // This runs last, so Load event handlers see the fields already filled.
            base.OnLoad(e);
        }
    }
}
