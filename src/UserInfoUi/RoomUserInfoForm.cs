// Stands in for the lost room-user window a manager opens from the main menu: the members of the
// current room, one page at a time, as the room manager dialog asks for them (UserBelongRoomPage on
// 510, optionally narrowed to one user ID). A double click opens the member's info window.
using System;
using System.Drawing;
using System.Windows.Forms;
using ESBasic;
using ESPlus.Serialization;
using RoomCommands;
using VeldeLia;

namespace UserInfoUi
{
    internal class RoomUserInfoForm : Forms2.SkinFormBase
    {
        private int pageIndex = 1;
        private Panel topPanel;
        private TextBox userIdTextBox;
        private Button queryButton;
        private Button prevPageButton;
        private Button nextPageButton;
        private DataGridView memberGrid;

        public RoomUserInfoForm()
        {
            this.topPanel = new Panel();
            this.userIdTextBox = new TextBox();
            this.queryButton = new Button();
            this.prevPageButton = new Button();
            this.nextPageButton = new Button();
            this.memberGrid = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)this.memberGrid).BeginInit();
            this.SuspendLayout();
            this.userIdTextBox.Location = new Point(4, 7);
            this.userIdTextBox.Size = new Size(140, 21);
            this.queryButton.Location = new Point(150, 5);
            this.queryButton.Size = new Size(70, 25);
            this.queryButton.Text = Resources3.StringTable.GetString(26288);
            this.queryButton.Click += new EventHandler(this.OnQueryClick);
            this.prevPageButton.Location = new Point(226, 5);
            this.prevPageButton.Size = new Size(70, 25);
            this.prevPageButton.Text = Resources3.StringTable.GetString(13222);
            this.prevPageButton.Click += new EventHandler(this.OnPrevPageClick);
            this.nextPageButton.Location = new Point(302, 5);
            this.nextPageButton.Size = new Size(70, 25);
            this.nextPageButton.Text = Resources3.StringTable.GetString(13044);
            this.nextPageButton.Click += new EventHandler(this.OnNextPageClick);
            this.topPanel.Dock = DockStyle.Top;
            this.topPanel.Height = 36;
            this.topPanel.Controls.Add(this.userIdTextBox);
            this.topPanel.Controls.Add(this.queryButton);
            this.topPanel.Controls.Add(this.prevPageButton);
            this.topPanel.Controls.Add(this.nextPageButton);
            this.memberGrid.AllowUserToAddRows = false;
            this.memberGrid.AllowUserToDeleteRows = false;
            this.memberGrid.ReadOnly = true;
            this.memberGrid.RowHeadersVisible = false;
            this.memberGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.memberGrid.Dock = DockStyle.Fill;
            this.memberGrid.ColumnCount = 6;
            this.memberGrid.Columns[0].Name = "UserID";
            this.memberGrid.Columns[1].Name = "UserNick";
            this.memberGrid.Columns[2].Name = "MemberVip";
            this.memberGrid.Columns[3].Name = "Contribution";
            this.memberGrid.Columns[4].Name = "Orders";
            this.memberGrid.Columns[5].Name = "FailedOrders";
            foreach (DataGridViewColumn column in this.memberGrid.Columns)
            {
                column.HeaderText = column.Name;
            }
            this.memberGrid.CellDoubleClick += new DataGridViewCellEventHandler(this.OnMemberDoubleClick);
            this.Padding = new Padding(4, 28, 4, 4);
            this.ClientSize = new Size(620, 460);
            this.Controls.Add(this.memberGrid);
            this.Controls.Add(this.topPanel);
            this.Name = "RoomUserInfoForm";
            // The title is the menu item's text; the caller appends the user's room nick.
            this.Text = Resources3.StringTable.GetString(27188);
            ((System.ComponentModel.ISupportInitialize)this.memberGrid).EndInit();
            this.ResumeLayout(false);
            RoomCommandHandler.GetInstance().AddPacketReceivedListener(new CbGeneric<string, int, byte[]>(this.OnPacketReceived));
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.RequestPage(1);
        }

        protected override void OnClosed(EventArgs e)
        {
            RoomCommandHandler.GetInstance().RemovePacketReceivedListener(new CbGeneric<string, int, byte[]>(this.OnPacketReceived));
            base.OnClosed(e);
        }

        private void OnQueryClick(object sender, EventArgs e)
        {
            this.RequestPage(1);
        }

        private void OnPrevPageClick(object sender, EventArgs e)
        {
            if (this.pageIndex > 1)
            {
                this.RequestPage(this.pageIndex - 1);
            }
        }

        private void OnNextPageClick(object sender, EventArgs e)
        {
            this.RequestPage(this.pageIndex + 1);
        }

        private void RequestPage(int page)
        {
            RoomCommandHandler handler = RoomCommandHandler.GetInstance();
            if (handler.GetRoom() == null || handler.GetCurrentUser() == null)
            {
                return;
            }
            UserBelongRoomPage request = new UserBelongRoomPage();
            request.UserID = this.userIdTextBox.Text.Trim();
            request.PageIndex = page;
            request.RoomID = handler.GetRoom().RoomID;
            request.OPID = handler.GetCurrentUser().UserID;
            handler.SendSerialized(typeof(UserBelongRoomPage), request, 510);
        }

        /// <summary>Only member pages of the current room replace the grid.</summary>
        private void OnPacketReceived(string sourceId, int messageType, byte[] data)
        {
            if (messageType != 510 || this.IsDisposed)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new CbGeneric<string, int, byte[]>(this.OnPacketReceived), sourceId, messageType, data);
                return;
            }
            UserBelongRoomPage page = CompactPropertySerializer.Default.Deserialize<UserBelongRoomPage>(data, 0);
            Room room = RoomCommandHandler.GetInstance().GetRoom();
            if (page == null || string.IsNullOrEmpty(page.RoomID) || room == null || page.RoomID != room.RoomID)
            {
                return;
            }
            this.pageIndex = page.PageIndex;
            this.prevPageButton.Enabled = page.PageIndex > 1;
            this.nextPageButton.Enabled = page.PageIndex * page.PageSize < page.TotalCount;
            this.memberGrid.Rows.Clear();
            if (page.UserBelongRooms == null)
            {
                return;
            }
            foreach (UserBelongRoom member in page.UserBelongRooms)
            {
                int row = this.memberGrid.Rows.Add(member.UserID, member.UserNick, member.MemberVip.ToString(), member.Contribution, member.Orders, member.FailedOrders);
                this.memberGrid.Rows[row].Tag = member;
            }
        }

        private void OnMemberDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= this.memberGrid.Rows.Count)
            {
                return;
            }
            UserBelongRoom member = this.memberGrid.Rows[e.RowIndex].Tag as UserBelongRoom;
            if (member == null)
            {
                return;
            }
            RoomMemberUi.RoomMemberForm form = new RoomMemberUi.RoomMemberForm();
            form.CurrentUser = member;
            form.Show(this);
        }
    }
}
