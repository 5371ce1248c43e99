// Stands in for the lost room hall that JionRoomCtrls shows while no room is joined: the recent
// rooms kept by ClientState (most recent first), a box to join a room by its number, and the
// create-room dialog. Joining goes through RoomCommandHandler.JoinRoom (420); JionRoomCtrls then
// handles the wait, the password and the result.
using System;
using System.Drawing;
using System.Windows.Forms;
using ClientCore;
using RoomCommands;

namespace VeldeLia.TaskCtrls
{
    public class TDHallCtrls : WorkSpace
    {
        private Panel topPanel;
        private TextBox roomIdTextBox;
        private Button joinButton;
        private Button createButton;
        private ListView roomListView;
        private ColumnHeader roomIdColumn;
        private ColumnHeader roomNameColumn;

        public TDHallCtrls()
        {
            this.topPanel = new Panel();
            this.roomIdTextBox = new TextBox();
            this.joinButton = new Button();
            this.createButton = new Button();
            this.roomListView = new ListView();
            this.roomIdColumn = new ColumnHeader();
            this.roomNameColumn = new ColumnHeader();
            this.SuspendLayout();
            this.roomIdTextBox.Location = new Point(8, 9);
            this.roomIdTextBox.Size = new Size(160, 21);
            this.joinButton.Location = new Point(176, 7);
            this.joinButton.Size = new Size(80, 25);
            this.joinButton.Text = Resources3.StringTable.GetString(31404);
            this.joinButton.Click += new EventHandler(this.OnJoinClick);
            this.createButton.Location = new Point(264, 7);
            this.createButton.Size = new Size(80, 25);
            this.createButton.Text = Resources3.StringTable.GetString(10754);
            this.createButton.Click += new EventHandler(this.OnCreateClick);
            this.topPanel.Dock = DockStyle.Top;
            this.topPanel.Height = 40;
            this.topPanel.Controls.Add(this.roomIdTextBox);
            this.topPanel.Controls.Add(this.joinButton);
            this.topPanel.Controls.Add(this.createButton);
            this.roomIdColumn.Text = Resources3.StringTable.GetString(45872);
            this.roomIdColumn.Width = 160;
            this.roomNameColumn.Name = "roomNameColumn";
            this.roomNameColumn.Text = this.roomNameColumn.Name;
            this.roomNameColumn.Width = 300;
            this.roomListView.Columns.AddRange(new ColumnHeader[] { this.roomIdColumn, this.roomNameColumn });
            this.roomListView.Dock = DockStyle.Fill;
            this.roomListView.FullRowSelect = true;
            this.roomListView.MultiSelect = false;
            this.roomListView.View = View.Details;
            this.roomListView.DoubleClick += new EventHandler(this.OnRoomDoubleClick);
            this.Controls.Add(this.roomListView);
            this.Controls.Add(this.topPanel);
            this.Name = "TDHallCtrls";
            this.Size = new Size(830, 542);
            this.ResumeLayout(false);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible)
            {
                this.RefreshRooms();
            }
        }

        /// <summary>Lists the recent rooms; each row keeps its ResRoom in Tag.</summary>
        private void RefreshRooms()
        {
            this.roomListView.BeginUpdate();
            this.roomListView.Items.Clear();
            // A copy, since a pool thread may add a room to the list meanwhile.
            foreach (ResRoom room in ClientState.GetRooms().ToArray())
            {
                ListViewItem item = new ListViewItem(room.RoomID);
                item.SubItems.Add(room.RoomName);
                item.Tag = room;
                this.roomListView.Items.Add(item);
            }
            this.roomListView.EndUpdate();
        }

        private void OnRoomDoubleClick(object sender, EventArgs e)
        {
            if (this.roomListView.SelectedItems.Count == 0)
            {
                return;
            }
            ResRoom room = (ResRoom)this.roomListView.SelectedItems[0].Tag;
            RoomCommandHandler.GetInstance().JoinRoom(room.RoomID, room.SubRoomID ?? string.Empty);
        }

        private void OnJoinClick(object sender, EventArgs e)
        {
            string roomId = this.roomIdTextBox.Text.Trim();
            if (roomId.Length == 0)
            {
                return;
            }
            RoomCommandHandler.GetInstance().JoinRoom(roomId, string.Empty);
        }

        private void OnCreateClick(object sender, EventArgs e)
        {
            using (CreateRoomDialog.CreateRoomForm form = new CreateRoomDialog.CreateRoomForm())
            {
                form.ShowDialog(this.FindForm());
            }
        }
    }
}
