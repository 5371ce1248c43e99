namespace RoomBroadcast
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using CCWin.SkinControl;
    using ZenroNex.Controls;
    using VeldeLia;
    using VeldeLia.Properties;
    using Resources3;
    using RoomCommands;

    internal class BroadcastForm : Forms2.SkinFormBase
    {
        private IContainer components;
        private SkinTextBox broadcastTextBox;
        private SkinCheckBox vip15CheckBox;
        private SkinCheckBox vip13CheckBox;
        private SkinCheckBox vip8CheckBox;
        private SkinCheckBox vip7CheckBox;
        private SkinCheckBox vip2CheckBox;
        private SkinCheckBox vip1CheckBox;
        private SkinCheckBox vip0CheckBox;
        private SkinLabel vipLabel;
        private SkinLabel countLabel;
        private SkinButton sendButton;
        private ImageList imageList;
        private TriStateTreeView roomTreeView;

        public BroadcastForm()
        {
            InitializeComponent();
        }

        private void SendButton_Click(object sender, EventArgs e)
        {
            RoomBroadcastPacket packet = new RoomBroadcastPacket();
            packet.OperatorID = RoomCommandHandler.GetInstance().GetCurrentUser().UserID;
            packet.MemberVIPs = new List<ushort>();
            packet.SubRoomIDs = new List<string>();
            packet.BroadcastText = broadcastTextBox.SkinTxt.Text;

            // Only the root's direct children and their children are read, and a child counts only
            // when its parent is checked. Assumes the tree holds at least one root node.
            foreach (TreeNode node in GetRoomTree().Nodes[0].Nodes)
            {
                if (!node.Checked)
                {
                    continue;
                }
                SubRoom subRoom = node.Tag as SubRoom;
                packet.SubRoomIDs.Add(subRoom.SubRoomID);
                foreach (TreeNode child in node.Nodes)
                {
                    if (child.Checked)
                    {
                        subRoom = child.Tag as SubRoom;
                        packet.SubRoomIDs.Add(subRoom.SubRoomID);
                    }
                }
            }

            // Sub-rooms are checked before levels, so with neither chosen only the sub-room
            // warning shows.
            if (packet.SubRoomIDs.Count == 0)
            {
                MessageBox.Show(StringTable.GetString(39620));
                return;
            }

            // Levels go into the packet in descending order: 15, 13, 8, 7, 2, 1, 0.
            if (vip15CheckBox.Checked)
            {
                packet.MemberVIPs.Add(15);
            }
            if (vip13CheckBox.Checked)
            {
                packet.MemberVIPs.Add(13);
            }
            if (vip8CheckBox.Checked)
            {
                packet.MemberVIPs.Add(8);
            }
            if (vip7CheckBox.Checked)
            {
                packet.MemberVIPs.Add(7);
            }
            if (vip2CheckBox.Checked)
            {
                packet.MemberVIPs.Add(2);
            }
            if (vip1CheckBox.Checked)
            {
                packet.MemberVIPs.Add(1);
            }
            if (vip0CheckBox.Checked)
            {
                packet.MemberVIPs.Add(0);
            }

            if (packet.MemberVIPs.Count == 0)
            {
                MessageBox.Show(StringTable.GetString(39646));
                return;
            }

            RoomCommandHandler.GetInstance().BroadcastToRoom(packet);
            MessageBox.Show(StringTable.GetString(39676));
            // Clearing fires TextChanged, which resets the count label to 0.
            broadcastTextBox.SkinTxt.Text = string.Empty;
        }

        public TreeView GetRoomTree()
        {
            return roomTreeView;
        }

        private void BroadcastTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace and '.' are let through even at the 500 limit.
            if (e.KeyChar == '\b' || e.KeyChar == '.')
            {
                return;
            }
            if (broadcastTextBox.SkinTxt.Text.Length >= 500)
            {
                e.Handled = true;
            }
        }

        private void BroadcastTextBox_TextChanged(object sender, EventArgs e)
        {
            // Pasted text bypasses KeyPress, so it is trimmed here. Setting Text fires this
            // handler again, but the length is then 500 and it stops.
            if (broadcastTextBox.SkinTxt.Text.Length > 500)
            {
                broadcastTextBox.SkinTxt.Text = broadcastTextBox.SkinTxt.Text.Substring(0, 500);
            }
            // The count reflects the text after any trimming.
            countLabel.Text = string.Format(StringTable.GetString(39690), broadcastTextBox.SkinTxt.Text.Length);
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
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BroadcastForm));
            sendButton = new SkinButton();
            countLabel = new SkinLabel();
            vipLabel = new SkinLabel();
            vip0CheckBox = new SkinCheckBox();
            vip1CheckBox = new SkinCheckBox();
            vip2CheckBox = new SkinCheckBox();
            vip7CheckBox = new SkinCheckBox();
            vip8CheckBox = new SkinCheckBox();
            vip13CheckBox = new SkinCheckBox();
            vip15CheckBox = new SkinCheckBox();
            broadcastTextBox = new SkinTextBox();
            imageList = new ImageList(components);
            roomTreeView = new TriStateTreeView();
            broadcastTextBox.SuspendLayout();
            SuspendLayout();
            // 
            // sendButton
            // 
            sendButton.BackColor = Color.Transparent;
            sendButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            sendButton.DownBack = null;
            sendButton.Location = new Point(605, 517);
            sendButton.MouseBack = null;
            sendButton.Name = StringTable.GetString(39708);
            sendButton.NormlBack = null;
            sendButton.Size = new Size(75, 23);
            sendButton.TabIndex = 5;
            sendButton.Text = StringTable.GetString(2130);
            sendButton.UseVisualStyleBackColor = false;
            sendButton.Click += new EventHandler(SendButton_Click);
            // 
            // countLabel
            // 
            countLabel.ArtTextStyle = ArtTextStyle.None;
            countLabel.AutoSize = true;
            countLabel.BackColor = Color.Transparent;
            countLabel.BorderColor = Color.White;
            countLabel.Font = new Font(StringTable.GetString(6306), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            countLabel.Location = new Point(543, 519);
            countLabel.Name = StringTable.GetString(39726);
            countLabel.Size = new Size(41, 17);
            countLabel.TabIndex = 4;
            countLabel.Text = StringTable.GetString(39754);
            // 
            // vipLabel
            // 
            vipLabel.ArtTextStyle = ArtTextStyle.None;
            vipLabel.AutoSize = true;
            vipLabel.BackColor = Color.Transparent;
            vipLabel.BorderColor = Color.White;
            vipLabel.Font = new Font(StringTable.GetString(6306), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            vipLabel.Location = new Point(15, 425);
            vipLabel.Name = StringTable.GetString(1026);
            vipLabel.Size = new Size(176, 17);
            vipLabel.TabIndex = 3;
            vipLabel.Text = StringTable.GetString(39768);
            // 
            // vip0CheckBox
            // 
            vip0CheckBox.AutoSize = true;
            vip0CheckBox.BackColor = Color.Transparent;
            vip0CheckBox.BackgroundImage = Resources.LoadBitmap21();
            vip0CheckBox.BackgroundImageLayout = ImageLayout.Center;
            vip0CheckBox.Checked = true;
            vip0CheckBox.CheckState = CheckState.Checked;
            vip0CheckBox.ControlState = CCWin.SkinClass.ControlState.Normal;
            vip0CheckBox.DownBack = null;
            vip0CheckBox.Font = new Font(StringTable.GetString(6306), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            vip0CheckBox.Location = new Point(137, 485);
            vip0CheckBox.MouseBack = null;
            vip0CheckBox.Name = StringTable.GetString(39800);
            vip0CheckBox.NormlBack = null;
            vip0CheckBox.SelectedDownBack = null;
            vip0CheckBox.SelectedMouseBack = null;
            vip0CheckBox.SelectedNormlBack = null;
            vip0CheckBox.Size = new Size(55, 21);
            vip0CheckBox.TabIndex = 2;
            vip0CheckBox.Text = StringTable.GetString(39816);
            vip0CheckBox.TextAlign = ContentAlignment.MiddleRight;
            vip0CheckBox.UseVisualStyleBackColor = false;
            // 
            // vip1CheckBox
            // 
            vip1CheckBox.AutoSize = true;
            vip1CheckBox.BackColor = Color.Transparent;
            vip1CheckBox.BackgroundImage = Resources.LoadBitmap162();
            vip1CheckBox.BackgroundImageLayout = ImageLayout.Center;
            vip1CheckBox.Checked = true;
            vip1CheckBox.CheckState = CheckState.Checked;
            vip1CheckBox.ControlState = CCWin.SkinClass.ControlState.Normal;
            vip1CheckBox.DownBack = null;
            vip1CheckBox.Font = new Font(StringTable.GetString(6306), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            vip1CheckBox.Location = new Point(76, 485);
            vip1CheckBox.MouseBack = null;
            vip1CheckBox.Name = StringTable.GetString(39834);
            vip1CheckBox.NormlBack = null;
            vip1CheckBox.SelectedDownBack = null;
            vip1CheckBox.SelectedMouseBack = null;
            vip1CheckBox.SelectedNormlBack = null;
            vip1CheckBox.Size = new Size(55, 21);
            vip1CheckBox.TabIndex = 2;
            vip1CheckBox.Text = StringTable.GetString(39816);
            vip1CheckBox.TextAlign = ContentAlignment.MiddleRight;
            vip1CheckBox.UseVisualStyleBackColor = false;
            // 
            // vip2CheckBox
            // 
            vip2CheckBox.AutoSize = true;
            vip2CheckBox.BackColor = Color.Transparent;
            vip2CheckBox.BackgroundImage = Resources.LoadMemberBitmap();
            vip2CheckBox.BackgroundImageLayout = ImageLayout.Center;
            vip2CheckBox.Checked = true;
            vip2CheckBox.CheckState = CheckState.Checked;
            vip2CheckBox.ControlState = CCWin.SkinClass.ControlState.Normal;
            vip2CheckBox.DownBack = null;
            vip2CheckBox.Font = new Font(StringTable.GetString(6306), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            vip2CheckBox.Location = new Point(15, 485);
            vip2CheckBox.MouseBack = null;
            vip2CheckBox.Name = StringTable.GetString(39848);
            vip2CheckBox.NormlBack = null;
            vip2CheckBox.SelectedDownBack = null;
            vip2CheckBox.SelectedMouseBack = null;
            vip2CheckBox.SelectedNormlBack = null;
            vip2CheckBox.Size = new Size(55, 21);
            vip2CheckBox.TabIndex = 2;
            vip2CheckBox.Text = StringTable.GetString(39816);
            vip2CheckBox.TextAlign = ContentAlignment.MiddleRight;
            vip2CheckBox.UseVisualStyleBackColor = false;
            // 
            // vip7CheckBox
            // 
            vip7CheckBox.AutoSize = true;
            vip7CheckBox.BackColor = Color.Transparent;
            vip7CheckBox.BackgroundImage = Resources.LoadBitmap262();
            vip7CheckBox.BackgroundImageLayout = ImageLayout.Center;
            vip7CheckBox.Checked = true;
            vip7CheckBox.CheckState = CheckState.Checked;
            vip7CheckBox.ControlState = CCWin.SkinClass.ControlState.Normal;
            vip7CheckBox.DownBack = null;
            vip7CheckBox.Font = new Font(StringTable.GetString(6306), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            vip7CheckBox.Location = new Point(191, 453);
            vip7CheckBox.MouseBack = null;
            vip7CheckBox.Name = StringTable.GetString(39866);
            vip7CheckBox.NormlBack = null;
            vip7CheckBox.SelectedDownBack = null;
            vip7CheckBox.SelectedMouseBack = null;
            vip7CheckBox.SelectedNormlBack = null;
            vip7CheckBox.Size = new Size(55, 21);
            vip7CheckBox.TabIndex = 2;
            vip7CheckBox.Text = StringTable.GetString(39816);
            vip7CheckBox.TextAlign = ContentAlignment.MiddleRight;
            vip7CheckBox.UseVisualStyleBackColor = false;
            // 
            // vip8CheckBox
            // 
            vip8CheckBox.AutoSize = true;
            vip8CheckBox.BackColor = Color.Transparent;
            vip8CheckBox.BackgroundImage = Resources.LoadBitmap182();
            vip8CheckBox.BackgroundImageLayout = ImageLayout.Center;
            vip8CheckBox.Checked = true;
            vip8CheckBox.CheckState = CheckState.Checked;
            vip8CheckBox.ControlState = CCWin.SkinClass.ControlState.Normal;
            vip8CheckBox.DownBack = null;
            vip8CheckBox.Font = new Font(StringTable.GetString(6306), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            vip8CheckBox.Location = new Point(137, 453);
            vip8CheckBox.MouseBack = null;
            vip8CheckBox.Name = StringTable.GetString(39894);
            vip8CheckBox.NormlBack = null;
            vip8CheckBox.SelectedDownBack = null;
            vip8CheckBox.SelectedMouseBack = null;
            vip8CheckBox.SelectedNormlBack = null;
            vip8CheckBox.Size = new Size(55, 21);
            vip8CheckBox.TabIndex = 2;
            vip8CheckBox.Text = StringTable.GetString(39816);
            vip8CheckBox.TextAlign = ContentAlignment.MiddleRight;
            vip8CheckBox.UseVisualStyleBackColor = false;
            // 
            // vip13CheckBox
            // 
            vip13CheckBox.AutoSize = true;
            vip13CheckBox.BackColor = Color.Transparent;
            vip13CheckBox.BackgroundImage = Resources.LoadBitmap24();
            vip13CheckBox.BackgroundImageLayout = ImageLayout.Center;
            vip13CheckBox.Checked = true;
            vip13CheckBox.CheckState = CheckState.Checked;
            vip13CheckBox.ControlState = CCWin.SkinClass.ControlState.Normal;
            vip13CheckBox.DownBack = null;
            vip13CheckBox.Font = new Font(StringTable.GetString(6306), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            vip13CheckBox.Location = new Point(76, 453);
            vip13CheckBox.MouseBack = null;
            vip13CheckBox.Name = StringTable.GetString(39916);
            vip13CheckBox.NormlBack = null;
            vip13CheckBox.SelectedDownBack = null;
            vip13CheckBox.SelectedMouseBack = null;
            vip13CheckBox.SelectedNormlBack = null;
            vip13CheckBox.Size = new Size(55, 21);
            vip13CheckBox.TabIndex = 2;
            vip13CheckBox.Text = StringTable.GetString(39816);
            vip13CheckBox.TextAlign = ContentAlignment.MiddleRight;
            vip13CheckBox.UseVisualStyleBackColor = false;
            // 
            // vip15CheckBox
            // 
            vip15CheckBox.AutoSize = true;
            vip15CheckBox.BackColor = Color.Transparent;
            vip15CheckBox.BackgroundImage = Resources.LoadBitmap142();
            vip15CheckBox.BackgroundImageLayout = ImageLayout.Center;
            vip15CheckBox.Checked = true;
            vip15CheckBox.CheckState = CheckState.Checked;
            vip15CheckBox.ControlState = CCWin.SkinClass.ControlState.Normal;
            vip15CheckBox.DownBack = null;
            vip15CheckBox.Font = new Font(StringTable.GetString(6306), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            vip15CheckBox.Location = new Point(15, 453);
            vip15CheckBox.MouseBack = null;
            vip15CheckBox.Name = StringTable.GetString(39940);
            vip15CheckBox.NormlBack = null;
            vip15CheckBox.SelectedDownBack = null;
            vip15CheckBox.SelectedMouseBack = null;
            vip15CheckBox.SelectedNormlBack = null;
            vip15CheckBox.Size = new Size(55, 21);
            vip15CheckBox.TabIndex = 2;
            vip15CheckBox.Text = StringTable.GetString(39816);
            vip15CheckBox.TextAlign = ContentAlignment.MiddleRight;
            vip15CheckBox.UseVisualStyleBackColor = false;
            // 
            // broadcastTextBox
            // 
            broadcastTextBox.BackColor = Color.Transparent;
            broadcastTextBox.Icon = null;
            broadcastTextBox.IconIsButton = false;
            broadcastTextBox.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            broadcastTextBox.Location = new Point(256, 47);
            broadcastTextBox.Margin = new Padding(0);
            broadcastTextBox.MinimumSize = new Size(28, 28);
            broadcastTextBox.MouseBack = null;
            broadcastTextBox.MouseState = CCWin.SkinClass.ControlState.Normal;
            broadcastTextBox.Name = StringTable.GetString(39958);
            broadcastTextBox.NormlBack = null;
            broadcastTextBox.Padding = new Padding(5);
            broadcastTextBox.Size = new Size(437, 457);
            broadcastTextBox.SkinTxt.BorderStyle = BorderStyle.None;
            broadcastTextBox.SkinTxt.Dock = DockStyle.Fill;
            broadcastTextBox.SkinTxt.Font = new Font(StringTable.GetString(6306), 9.75f);
            broadcastTextBox.SkinTxt.Location = new Point(5, 5);
            broadcastTextBox.SkinTxt.Multiline = true;
            broadcastTextBox.SkinTxt.Name = StringTable.GetString(7378);
            broadcastTextBox.SkinTxt.Size = new Size(427, 447);
            broadcastTextBox.SkinTxt.TabIndex = 0;
            broadcastTextBox.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            broadcastTextBox.SkinTxt.WaterText = StringTable.GetString(39984);
            broadcastTextBox.SkinTxt.TextChanged += new EventHandler(BroadcastTextBox_TextChanged);
            broadcastTextBox.SkinTxt.KeyPress += new KeyPressEventHandler(BroadcastTextBox_KeyPress);
            broadcastTextBox.TabIndex = 1;
            // 
            // imageList
            // 
            imageList.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.GetString(8952));
            imageList.TransparentColor = Color.Fuchsia;
            // The six pictures are lost: blank placeholders stand for them.
            while (imageList.Images.Count < 6) imageList.Images.Add(new Bitmap(16, 16));
            imageList.Images.SetKeyName(0, "");
            imageList.Images.SetKeyName(1, "");
            imageList.Images.SetKeyName(2, "");
            imageList.Images.SetKeyName(3, "");
            imageList.Images.SetKeyName(4, "");
            imageList.Images.SetKeyName(5, "");
            // 
            // roomTreeView
            // 
            roomTreeView.Font = new Font(StringTable.GetString(1276), 11f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            roomTreeView.ItemHeight = 23;
            roomTreeView.Location = new Point(16, 48);
            roomTreeView.Name = StringTable.GetString(40006);
            roomTreeView.Size = new Size(235, 375);
            roomTreeView.TabIndex = 6;
            roomTreeView.TriStateStyleProperty = TriStateTreeView.TriStateStyles.Standard;
            // 
            // BroadcastForm
            // 
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(711, 564);
            Controls.Add(roomTreeView);
            Controls.Add(sendButton);
            Controls.Add(countLabel);
            Controls.Add(vipLabel);
            Controls.Add(vip0CheckBox);
            Controls.Add(vip1CheckBox);
            Controls.Add(vip2CheckBox);
            Controls.Add(vip7CheckBox);
            Controls.Add(vip8CheckBox);
            Controls.Add(vip13CheckBox);
            Controls.Add(vip15CheckBox);
            Controls.Add(broadcastTextBox);
            Name = StringTable.GetString(40044);
            Text = StringTable.GetString(40082);
            TopMost = false;
            broadcastTextBox.ResumeLayout(false);
            broadcastTextBox.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
