using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Forms2;
using Resources3;
using RoomCommands;

namespace SubRoomCreation
{
    class CreateSubRoomForm : SkinFormBase
    {
        private System.ComponentModel.IContainer components = null;
        private CCWin.SkinControl.SkinLabel skinLabel1;
        private CCWin.SkinControl.SkinTextBox skinTextBox3;
        private CCWin.SkinControl.SkinCheckBox skinCheckBox1;
        private CCWin.SkinControl.SkinLabel skinLabel2;
        private CCWin.SkinControl.SkinTextBox skinTextBox4;
        private CCWin.SkinControl.SkinButton skinButton1;
        private CCWin.SkinControl.SkinButton skinButton2;

        public CreateSubRoomForm()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs a)
        {
            this.skinLabel2.Focus();
            base.OnLoad(a);
        }

        protected override void OnShown(EventArgs a) 
        {
            this.Focus();
            base.OnShown(a);
        }

        private void skinButton1_Click(object a, EventArgs b)
        {
            VeldeLia.CreateSubRoomReq c;
            // Only a room manager may create a sub-room. Anyone else gets no message, and the
            // dialog stays open.
            if (!RoomCommandHandler.GetInstance().GetUserBelongRoom2().IsMgr())
            {
                return;
            }
            // An empty name warns and keeps the dialog open. A name made only of spaces passes
            // this check.
            if (string.IsNullOrEmpty(skinTextBox3.SkinTxt.Text))
            {
                MessageBox.Show(StringTable.GetString(38632));
                return;
            }
            c = new VeldeLia.CreateSubRoomReq();
            c.CreateID = RoomCommandHandler.GetInstance().GetCurrentUser().UserID;
            c.RoomID = RoomCommandHandler.GetInstance().GetRoom().RoomID;
            c.RoomName = skinTextBox3.SkinTxt.Text;
            // With an empty password box, Password is left unassigned rather than set to an empty
            // string.
            if (!string.IsNullOrEmpty(skinTextBox4.SkinTxt.Text))
            {
                c.Password = skinTextBox4.SkinTxt.Text;
            }
            // ParentID is sent as the caller set it, including null if it was never set.
            c.ParentID = this.ParentID;
            RoomCommandHandler.GetInstance().SendSerialized(typeof(VeldeLia.CreateSubRoomReq), c, 506);
            this.Close();
        }

        private void skinButton2_Click(object a, EventArgs b)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        public string ParentID
        {
            set;
            get;
        }

        protected override void Dispose(bool a)
        {
            if (a && components != null)
            {
                components.Dispose();
            }
            base.Dispose(a);
        }

        private void InitializeComponent()
        {
            this.skinLabel1 = new CCWin.SkinControl.SkinLabel();
            this.skinTextBox3 = new CCWin.SkinControl.SkinTextBox();
            this.skinCheckBox1 = new CCWin.SkinControl.SkinCheckBox();
            this.skinLabel2 = new CCWin.SkinControl.SkinLabel();
            this.skinTextBox4 = new CCWin.SkinControl.SkinTextBox();
            this.skinButton1 = new CCWin.SkinControl.SkinButton();
            this.skinButton2 = new CCWin.SkinControl.SkinButton();
            this.skinTextBox3.SuspendLayout();
            this.skinTextBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // skinLabel1
            // 
            this.skinLabel1.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel1.AutoSize = true;
            this.skinLabel1.BackColor = Color.Transparent;
            this.skinLabel1.BorderColor = Color.White;
            this.skinLabel1.Font = new Font(StringTable.GetString(6306), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel1.Location = new Point(21, 50);
            this.skinLabel1.Name = StringTable.GetString(1026);
            this.skinLabel1.Size = new Size(68, 17);
            this.skinLabel1.TabIndex = 0;
            this.skinLabel1.Text = StringTable.GetString(38684);
            // 
            // skinTextBox3
            // 
            this.skinTextBox3.BackColor = Color.Transparent;
            this.skinTextBox3.Icon = null;
            this.skinTextBox3.IconIsButton = false;
            this.skinTextBox3.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox3.Location = new Point(101, 46);
            this.skinTextBox3.Margin = new Padding(0);
            this.skinTextBox3.MinimumSize = new Size(28, 28);
            this.skinTextBox3.MouseBack = null;
            this.skinTextBox3.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox3.Name = StringTable.GetString(38742);
            this.skinTextBox3.NormlBack = null;
            this.skinTextBox3.Padding = new Padding(5);
            this.skinTextBox3.Size = new Size(185, 28);
            this.skinTextBox3.SkinTxt.BorderStyle = BorderStyle.None;
            this.skinTextBox3.SkinTxt.Dock = DockStyle.Fill;
            this.skinTextBox3.SkinTxt.Font = new Font(StringTable.GetString(6306), 9.75F);
            this.skinTextBox3.SkinTxt.Location = new Point(5, 5);
            this.skinTextBox3.SkinTxt.Name = StringTable.GetString(7378);
            this.skinTextBox3.SkinTxt.Size = new Size(175, 18);
            this.skinTextBox3.SkinTxt.TabIndex = 0;
            this.skinTextBox3.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox3.SkinTxt.WaterText = StringTable.GetString(38758);
            this.skinTextBox3.TabIndex = 1;
            // 
            // skinCheckBox1
            // 
            this.skinCheckBox1.AutoSize = true;
            this.skinCheckBox1.BackColor = Color.Transparent;
            this.skinCheckBox1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinCheckBox1.DownBack = null;
            this.skinCheckBox1.Font = new Font(StringTable.GetString(6306), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinCheckBox1.Location = new Point(24, 88);
            this.skinCheckBox1.MouseBack = null;
            this.skinCheckBox1.Name = StringTable.GetString(38776);
            this.skinCheckBox1.NormlBack = null;
            this.skinCheckBox1.SelectedDownBack = null;
            this.skinCheckBox1.SelectedMouseBack = null;
            this.skinCheckBox1.SelectedNormlBack = null;
            this.skinCheckBox1.Size = new Size(75, 21);
            this.skinCheckBox1.TabIndex = 2;
            this.skinCheckBox1.Text = StringTable.GetString(38808);
            this.skinCheckBox1.UseVisualStyleBackColor = false;
            // 
            // skinLabel2
            // 
            this.skinLabel2.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel2.AutoSize = true;
            this.skinLabel2.BackColor = Color.Transparent;
            this.skinLabel2.BorderColor = Color.White;
            this.skinLabel2.Font = new Font(StringTable.GetString(6306), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel2.Location = new Point(21, 116);
            this.skinLabel2.Name = StringTable.GetString(1060);
            this.skinLabel2.Size = new Size(80, 17);
            this.skinLabel2.TabIndex = 0;
            this.skinLabel2.Text = StringTable.GetString(38820);
            // 
            // skinTextBox4
            // 
            this.skinTextBox4.BackColor = Color.Transparent;
            this.skinTextBox4.Icon = null;
            this.skinTextBox4.IconIsButton = false;
            this.skinTextBox4.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox4.Location = new Point(101, 111);
            this.skinTextBox4.Margin = new Padding(0);
            this.skinTextBox4.MinimumSize = new Size(28, 28);
            this.skinTextBox4.MouseBack = null;
            this.skinTextBox4.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox4.Name = StringTable.GetString(38836);
            this.skinTextBox4.NormlBack = null;
            this.skinTextBox4.Padding = new Padding(5);
            this.skinTextBox4.Size = new Size(185, 28);
            this.skinTextBox4.SkinTxt.BorderStyle = BorderStyle.None;
            this.skinTextBox4.SkinTxt.Dock = DockStyle.Fill;
            this.skinTextBox4.SkinTxt.Font = new Font(StringTable.GetString(6306), 9.75F);
            this.skinTextBox4.SkinTxt.Location = new Point(5, 5);
            this.skinTextBox4.SkinTxt.Name = StringTable.GetString(7378);
            this.skinTextBox4.SkinTxt.Size = new Size(175, 18);
            this.skinTextBox4.SkinTxt.TabIndex = 0;
            this.skinTextBox4.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox4.SkinTxt.WaterText = "";
            this.skinTextBox4.TabIndex = 1;
            // 
            // skinButton1
            // 
            this.skinButton1.BackColor = Color.Transparent;
            this.skinButton1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton1.DownBack = null;
            this.skinButton1.Location = new Point(131, 153);
            this.skinButton1.MouseBack = null;
            this.skinButton1.Name = StringTable.GetString(10732);
            this.skinButton1.NormlBack = null;
            this.skinButton1.Size = new Size(75, 23);
            this.skinButton1.TabIndex = 3;
            this.skinButton1.Text = StringTable.GetString(10754);
            this.skinButton1.UseVisualStyleBackColor = false;
            this.skinButton1.Click += new System.EventHandler(this.skinButton1_Click);
            // 
            // skinButton2
            // 
            this.skinButton2.BackColor = Color.Transparent;
            this.skinButton2.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton2.DownBack = null;
            this.skinButton2.Location = new Point(212, 153);
            this.skinButton2.MouseBack = null;
            this.skinButton2.Name = StringTable.GetString(10762);
            this.skinButton2.NormlBack = null;
            this.skinButton2.Size = new Size(75, 23);
            this.skinButton2.TabIndex = 3;
            this.skinButton2.Text = StringTable.GetString(4516);
            this.skinButton2.UseVisualStyleBackColor = false;
            this.skinButton2.Click += new System.EventHandler(this.skinButton2_Click);
            // 
            // CreateSubRoomForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(311, 189);
            this.Controls.Add(this.skinButton2);
            this.Controls.Add(this.skinButton1);
            this.Controls.Add(this.skinCheckBox1);
            this.Controls.Add(this.skinTextBox4);
            this.Controls.Add(this.skinTextBox3);
            this.Controls.Add(this.skinLabel2);
            this.Controls.Add(this.skinLabel1);
            this.Name = StringTable.GetString(38860);
            this.Text = StringTable.GetString(38898);
            this.skinTextBox3.ResumeLayout(false);
            this.skinTextBox3.PerformLayout();
            this.skinTextBox4.ResumeLayout(false);
            this.skinTextBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
