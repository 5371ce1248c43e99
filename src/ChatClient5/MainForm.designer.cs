using ChatListCustomDrawing;

namespace ChatClient5
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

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
            CCWin.SkinControl.ChatListItem chatListItem1 = new CCWin.SkinControl.ChatListItem();
            this.skinChatListBox1 = new CustomChatListBox();
            this.skinPanel1 = new CCWin.SkinControl.SkinPanel();
            this.SuspendLayout();
            //
            // skinChatListBox1
            //
            this.skinChatListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.skinChatListBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.skinChatListBox1.SelectedSubItem = null;
            this.skinChatListBox1.DrawContentType = CCWin.SkinControl.DrawContentType.Text;
            this.skinChatListBox1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinChatListBox1.ForeColor = System.Drawing.Color.Black;
            this.skinChatListBox1.FriendsMobile = true;
            chatListItem1.Bounds = new System.Drawing.Rectangle(0, 1, 186, 25);
            chatListItem1.IsOpen = true;
            chatListItem1.IsTwinkleHide = false;
            chatListItem1.OwnerChatListBox = this.skinChatListBox1;
            chatListItem1.Text = "D666";
            chatListItem1.TwinkleSubItemNumber = 0;
            this.skinChatListBox1.Items.AddRange(new CCWin.SkinControl.ChatListItem[] {
            chatListItem1});
            this.skinChatListBox1.ListHadOpenGroup = null;
            this.skinChatListBox1.ListSubItemMenu = null;
            this.skinChatListBox1.Location = new System.Drawing.Point(0, 0);
            this.skinChatListBox1.Name = "skinChatListBox1";
            this.skinChatListBox1.SelectSubItem = null;
            this.skinChatListBox1.ShowNicName = false;
            this.skinChatListBox1.Size = new System.Drawing.Size(186, 526);
            this.skinChatListBox1.SubItemMenu = null;
            this.skinChatListBox1.SubItemMouseOnColor = System.Drawing.Color.DarkTurquoise;
            this.skinChatListBox1.SubItemSelectColor = System.Drawing.Color.DodgerBlue;
            this.skinChatListBox1.TabIndex = 2;
            this.skinChatListBox1.Text = "skinChatListBox1";
            //
            // skinPanel1
            // 
            this.skinPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.skinPanel1.BackColor = System.Drawing.Color.Transparent;
            this.skinPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.skinPanel1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinPanel1.DownBack = null;
            this.skinPanel1.Location = new System.Drawing.Point(189, 1);
            this.skinPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.skinPanel1.MouseBack = null;
            this.skinPanel1.Name = "skinPanel1";
            this.skinPanel1.NormlBack = null;
            this.skinPanel1.Radius = 4;
            this.skinPanel1.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinPanel1.Size = new System.Drawing.Size(648, 518);
            this.skinPanel1.TabIndex = 7;
            this.skinPanel1.SizeChanged += new System.EventHandler(this.skinPanel1_SizeChanged);
            //
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::VeldeLia.Properties.Resources.LoadBitmap502();
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CanResize = true;
            this.ClientSize = new System.Drawing.Size(843, 526);
            this.Controls.Add(this.skinPanel1);
            this.Controls.Add(this.skinChatListBox1);
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "VisitorChatRecordForm";
            this.ShowBorder = false;
            this.ShowDrawIcon = false;
            this.ResumeLayout(false);
        }

        private CCWin.SkinControl.SkinPanel skinPanel1;
        private CustomChatListBox skinChatListBox1;
    }
}
