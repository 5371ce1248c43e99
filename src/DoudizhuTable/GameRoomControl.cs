using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using ESBasic;
using ESBasic.ObjectManagement.Managers;
using ESPlus.Serialization;
using CCWin.SkinControl;
using VeldeLia;
using Counters;
using Packets2;
using ItemList;
using ColorControls;
using App.Ui;
using MemberModels;
using RoomCommands;
using Resources3;
using Reflection3;

namespace DouDizhuTable
{
    /// <summary>
    /// Lists rooms grouped by type, shows the tables and seats of the entered room, and keeps them
    /// in step with server messages.
    /// </summary>
    internal class GameRoomControl : UserControl
    {
        private DDZRoom m_SelectedRoom;
        private DDZRoom m_CurrentRoom;
        private ObjectManager<string, DDZRoom> m_DDZRoomManager = new ObjectManager<string, DDZRoom>();
        private System.ComponentModel.IContainer components = null;
        private ColorListBox m_TreeListView;
        private ItemListView DDZRoomDataGridView;
        private SkinContextMenuStrip m_RoomMouseMenu;
        private ToolStripMenuItem m_EnterRoomMenuItem;
        private SkinLabel m_RoomTitleLabel;
        private SkinButton m_RefreshButton;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GameRoomControl()
        {
            this.InitializeComponent();

            // These listeners stay registered until Dispose calls UnregisterCallbacks.
            RoomCommandHandler.GetInstance().AddPacketReceivedListener(new CbGeneric<string, int, byte[]>(this.ResponseReceiver));
            RoomCommandHandler.GetInstance().AddPacketListener(new CbGeneric<string, string, int, byte[]>(this.MsgReceiver));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MsgReceiver(string sender, string receiver, int msgID, byte[] dataMsg)
        {
            // Message 31 sets a seat, 33 moves or updates a user, and 34 clears a seat. Other IDs
            // are ignored.
            switch (msgID)
            {
                case 31:
                    {
                        this.RecvRoomJoinRoomMsg(sender, receiver, msgID, dataMsg);
                    }
                    break;
                case 33:
                    {
                        this.RecvRoomUpdateUserMsg(sender, receiver, msgID, dataMsg);
                    }
                    break;
                case 34:
                    {
                        JionOrExitHSZhuoPacket packet = CompactPropertySerializer.Default.Deserialize<JionOrExitHSZhuoPacket>(dataMsg, 0);
                        if (packet == null || this.m_CurrentRoom == null)
                        {
                            return;
                        }

                        // Messages for any room other than the one on screen are dropped.
                        if (packet.HSRoomID != this.m_CurrentRoom.DDZRoomID)
                        {
                            return;
                        }

                        // The index is checked against both the table list and the grid rows,
                        // because the two counts can differ.
                        if (packet.ZhuoIndex < 0 || packet.ZhuoIndex >= this.m_CurrentRoom.DDZZhuoItems.Count
                            || packet.ZhuoIndex >= this.DDZRoomDataGridView.GetItems().Count)
                        {
                            return;
                        }

                        DDZZhuoItem zhuoItem = this.m_CurrentRoom.DDZZhuoItems[packet.ZhuoIndex];
                        ListRow row = this.DDZRoomDataGridView.GetItems()[packet.ZhuoIndex];
                        if (packet.SeatIndex < 0 || packet.SeatIndex >= row.GetItems().Count)
                        {
                            return;
                        }

                        // An empty seat gives null; in that case no user entry is removed, but the
                        // seat view is still cleared below.
                        DDZUserItem seler = row.GetItems()[packet.SeatIndex].GetCurrentUser();
                        if (seler != null && zhuoItem.DDZUserItems != null)
                        {
                            for (int i = 0; i < zhuoItem.DDZUserItems.Count; i++)
                            {
                                if (zhuoItem.DDZUserItems[i].UserID == seler.UserID)
                                {
                                    zhuoItem.DDZUserItems.RemoveAt(i);
                                    break;
                                }
                            }
                        }
                        row.GetItems()[packet.SeatIndex].SetCurrentUser(null);
                    }
                    break;
                default:
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RecvRoomJoinRoomMsg(string sender, string receiver, int msgID, byte[] data)
        {
            try
            {
                DDZUserItem zhuoUserItem = CompactPropertySerializer.Default.Deserialize<DDZUserItem>(data, 0);
                if (zhuoUserItem == null)
                {
                    return;
                }

                DDZRoom room = m_DDZRoomManager.Get(zhuoUserItem.DDZRoomID);
                if (room == null)
                {
                    return;
                }

                if (zhuoUserItem.ZhuoIndex < 0 || zhuoUserItem.ZhuoIndex >= room.DDZZhuoItems.Count)
                {
                    return;
                }

                DDZZhuoItem zhuoItem = room.DDZZhuoItems[zhuoUserItem.ZhuoIndex];
                zhuoItem.SetDDZUserItemBySeatIndex(zhuoUserItem.SeatIndex, zhuoUserItem);

                // The table data of the stored room is updated even when another room is on
                // screen; only the grid update below waits for the current room.
                if (this.m_CurrentRoom == null || this.m_CurrentRoom.DDZRoomID != zhuoUserItem.DDZRoomID)
                {
                    return;
                }

                // This seat index has no range check, so an out-of-range seat throws and the empty
                // catch ignores the message.
                this.DDZRoomDataGridView.GetItems()[zhuoUserItem.ZhuoIndex].GetItems()[zhuoUserItem.SeatIndex].SetCurrentUser(zhuoUserItem);
            }
            catch
            { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RecvRoomUpdateUserMsg(string sender, string receiver, int msgID, byte[] data)
        {
            // This handler has no try/catch, unlike the join handler, so the checks below guard
            // every index it uses.
            DDZUserItem zhuoUserItem = CompactPropertySerializer.Default.Deserialize<DDZUserItem>(data, 0);
            if (zhuoUserItem == null || this.m_CurrentRoom == null)
            {
                return;
            }

            if (this.m_CurrentRoom.DDZRoomID != zhuoUserItem.DDZRoomID)
            {
                return;
            }

            if (zhuoUserItem.ZhuoIndex < 0 || zhuoUserItem.ZhuoIndex >= this.DDZRoomDataGridView.GetItems().Count
                || zhuoUserItem.ZhuoIndex >= this.m_CurrentRoom.DDZZhuoItems.Count)
            {
                return;
            }

            ListRow row = this.DDZRoomDataGridView.GetItems()[zhuoUserItem.ZhuoIndex];
            DDZZhuoItem zhuoItem = this.m_CurrentRoom.DDZZhuoItems[zhuoUserItem.ZhuoIndex];
            // Any existing entry for this user is removed before the add, so each table keeps at
            // most one entry per UserID, even when the seat changes.
            if (zhuoItem.DDZUserItems == null)
            {
                zhuoItem.DDZUserItems = new List<DDZUserItem>();
            }
            for (int i = 0; i < zhuoItem.DDZUserItems.Count; i++)
            {
                if (zhuoItem.DDZUserItems[i].UserID == zhuoUserItem.UserID)
                {
                    zhuoItem.DDZUserItems.RemoveAt(i);
                    break;
                }
            }
            zhuoItem.AddDDZUserItem(zhuoUserItem);

            // Rows take their index from each table's ZhuoIndex in ShowZhuoItems, so the row at
            // this grid position is updated only when its index matches the table index.
            if (row.GetIndex() != zhuoUserItem.ZhuoIndex)
            {
                return;
            }

            if (zhuoUserItem.SeatIndex >= 0 && zhuoUserItem.SeatIndex < row.GetItems().Count)
            {
                row.GetItems()[zhuoUserItem.SeatIndex].SetCurrentUser(zhuoUserItem);
            }

            this.DDZRoomDataGridView.RequestRefresh();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResponseReceiver(string sender, int msgType, byte[] data)
        {
            if (msgType == 258)
            {
                List<DDZRoom> rooms = CompactPropertySerializer.Default.Deserialize<List<DDZRoom>>(data, 0);
                if (rooms != null && rooms.Count > 0)
                {
                    this.RefreshRoomList(rooms);
                }
                // Re-enabled on every reply of type 258, including a null or empty list, which
                // undoes the disable in RefreshButton_Click.
                this.m_RefreshButton.Enabled = true;
                return;
            }

            if (msgType == 250)
            {
                // Table lists are accepted only after a room has been entered.
                if (this.m_CurrentRoom == null)
                {
                    return;
                }

                List<DDZZhuoItem> zhuoItems = CompactPropertySerializer.Default.Deserialize<List<DDZZhuoItem>>(data, 0);
                if (zhuoItems == null || zhuoItems.Count <= 0)
                {
                    return;
                }

                // Only the first table's room ID is compared, so every table in the reply is taken
                // to belong to that room.
                if (this.m_CurrentRoom.DDZRoomID != zhuoItems[0].DDZRoomID)
                {
                    return;
                }

                this.m_CurrentRoom.DDZZhuoItems = zhuoItems;
                // Called with PeopleCount before ShowZhuoItems builds the rows for this room.
                this.DDZRoomDataGridView.SetRow(this.m_CurrentRoom.PeopleCount);
                string typeName = DDZRoom.GetName(this.m_CurrentRoom.DDZRoomType);
                this.m_RoomTitleLabel.Text = string.Format(StringTable.GetString(31060), typeName, typeName + this.m_CurrentRoom.DDZRoomIndex.ToString());
                this.ShowZhuoItems(zhuoItems);
                return;
            }

            if (msgType == 251)
            {
                if (this.m_CurrentRoom == null)
                {
                    return;
                }

                JionOrExitDDZZhuoResultPacket result = CompactPropertySerializer.Default.Deserialize<JionOrExitDDZZhuoResultPacket>(data, 0);
                if (result.DDZRoomID != this.m_CurrentRoom.DDZRoomID)
                {
                    return;
                }

                // Called whether or not the join succeeded.
                RoomCommandHandler.GetInstance().FindFillPanel(this);
                if (!result.IsOK)
                {
                    MessageBox.Show(result.Message);
                    return;
                }

                MainForm form = new MainForm();
                // Uses the last clicked seat, so this reply is applied to whatever seat was
                // clicked most recently.
                form.Room = this.DDZRoomDataGridView.GetClickTarget();
                DDZZhuoItem zhuoItem = this.DDZRoomDataGridView.GetClickTarget().GetLayout().GetTag() as DDZZhuoItem;
                zhuoItem.DDZUserItems = result.DDZUserItems;
                form.Player = zhuoItem;
                // While this form stays undisposed, the checks on PendingForm block new joins and
                // room entries.
                RoomCommandHandler.GetInstance().RegisterPendingForm(form);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnLoad(EventArgs e)
        {
            // Applied again on load, matching the value set in InitializeComponent.
            this.DDZRoomDataGridView.SetRow(3);
            this.DDZRoomDataGridView.AddItemClickHandler(new EventHandler(this.ZhuoItem_Click));
            base.OnLoad(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ZhuoItem_Click(object sender, EventArgs e)
        {
            PageView target = this.DDZRoomDataGridView.GetClickTarget();
            if (target == null)
            {
                return;
            }

            // A seat whose GetThumbnail returns non-null cannot be joined from here.
            if (target.GetThumbnail() != null)
            {
                return;
            }

            RoomCommandHandler handler = RoomCommandHandler.GetInstance();
            // Only one pending game form is allowed; a disposed form no longer blocks.
            if (handler.PendingForm != null && !((Form)handler.PendingForm).IsDisposed)
            {
                MessageBox.Show(StringTable.GetString(31104));
                return;
            }

            if (handler.GetCurrentUser().CurrentBelongRoom == null)
            {
                MessageBox.Show(StringTable.GetString(31130));
                return;
            }

            // A MemberVip value below 2 is refused.
            if ((int)handler.GetCurrentUser().CurrentBelongRoom.MemberVip < 2)
            {
                MessageBox.Show("您不是会员，所以不可进入牌桌...");
                return;
            }

            handler.AttachHandlerToControl(this, (s, args) => { });

            JionOrExitHSZhuoPacket packet = new JionOrExitHSZhuoPacket();
            packet.HSRoomID = this.m_CurrentRoom.DDZRoomID;
            packet.SeatIndex = target.GetPosition();
            packet.ZhuoIndex = target.GetLayout().GetIndex();
            handler.SendSerialized(Type.GetTypeFromHandle(TypeHandleResolver.ResolveHandle(33555351)), packet, 251);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RoomList_SelectedItemChanged(object sender, EventArgs e)
        {
            if (this.m_TreeListView.GetSelectedItem() == null)
            {
                return;
            }
            m_SelectedRoom = this.m_TreeListView.GetSelectedItem().GetTag() as DDZRoom;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EnterRoomMenuItem_Click(object sender, EventArgs e)
        {
            if (this.m_SelectedRoom == null)
            {
                return;
            }

            RoomCommandHandler handler = RoomCommandHandler.GetInstance();
            if (handler.PendingForm != null && !((Form)handler.PendingForm).IsDisposed)
            {
                MessageBox.Show(StringTable.GetString(31104));
                return;
            }

            if (handler.GetCurrentUser() == null || handler.GetCurrentUser().CurrentBelongRoom == null)
            {
                MessageBox.Show(StringTable.GetString(31172));
                return;
            }

            if (handler.GetCurrentUser().CurrentBelongRoom.IsLook)
            {
                MessageBox.Show(StringTable.GetString(31216));
                return;
            }

            // A balance equal to the room minimum is enough to enter.
            if (this.m_SelectedRoom.GetMinMoney() > handler.AccountInfo.FabuPoint)
            {
                MessageBox.Show("发布积分不足");
                return;
            }

            // Set before the request is sent, so the table reply with type 250 passes the
            // current-room checks.
            this.m_CurrentRoom = this.m_SelectedRoom;
            // The room ID goes out as UTF-8 bytes with type 191.
            handler.SendPacket(Encoding.UTF8.GetBytes(this.m_CurrentRoom.DDZRoomID), 191);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RoomList_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.m_TreeListView.GetSelectedItem() == null)
            {
                return;
            }

            switch (e.Button)
            {
                case MouseButtons.Right:
                    {
                        DDZRoom room = this.m_TreeListView.GetSelectedItem().GetTag() as DDZRoom;
                        if (room == null)
                        {
                            return;
                        }
                        this.m_RoomMouseMenu.Show(this.m_TreeListView, new Point(e.X, e.Y));
                    }
                    break;
                case MouseButtons.Left:
                    {
                        // A double left click enters the room the same way as the menu item.
                        if (e.Clicks == 2)
                        {
                            this.EnterRoomMenuItem_Click(this.m_EnterRoomMenuItem, System.EventArgs.Empty);
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UnregisterCallbacks()
        {
            RoomCommandHandler.GetInstance().RemovePacketReceivedListener(new CbGeneric<string, int, byte[]>(this.ResponseReceiver));
            RoomCommandHandler.GetInstance().RemovePacketListener(new CbGeneric<string, string, int, byte[]>(this.MsgReceiver));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RefreshRoomList(List<DDZRoom> rooms)
        {
            // Each non-empty room list, including those from the refresh button, replaces the rooms
            // held in the manager and rebuilds the tree.
            if (m_DDZRoomManager == null)
            {
                return;
            }
            m_DDZRoomManager.Clear();

            // The tree is cleared before updates are suspended.
            this.m_TreeListView.Items.ClearItems();
            this.m_TreeListView.SuspendUpdate();
            try
            {
                foreach (DDZRoom room in rooms)
                {
                    try
                    {
                        // Any exception from Add is ignored. The tree below is built from rooms
                        // rather than the manager, so every room in the list still appears.
                        m_DDZRoomManager.Add(room.DDZRoomID, room);
                    }
                    catch
                    {
                    }
                }

                TaskNode item;
                TaskNode roomItem;
                TaskNode rootItem = new TaskNode(StringTable.GetString(31276));
                // There is one branch per DDZRoomType value, even when no room of that type
                // exists.
                foreach (DDZRoomType type in Enum.GetValues(typeof(DDZRoomType)))
                {
                    item = new TaskNode(DDZRoom.GetName(type));
                    rootItem.Children.AddNode(item);
                    foreach (DDZRoom room in rooms)
                    {
                        if (room.DDZRoomType != type)
                        {
                            continue;
                        }

                        roomItem = new TaskNode(DDZRoom.GetName(type) + room.DDZRoomIndex.ToString());
                        roomItem.SetBaseWidth(room.TotalCount);
                        roomItem.SetTag(room);
                        item.Children.AddNode(roomItem);
                    }
                }
                rootItem.Expanded = true;
                this.m_TreeListView.Items.AddItem(rootItem);
            }
            finally
            {
                this.m_TreeListView.ResumeUpdate();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowZhuoItems(List<DDZZhuoItem> zhuoItems)
        {
            // The old rows are removed before refresh is suspended, and the finally block always
            // resumes refresh, even when a table fails.
            this.DDZRoomDataGridView.GetItems().Clear();
            this.DDZRoomDataGridView.SuspendRefresh();

            try
            {
                ListRow zhuoControl;
                PageView seatView;
                foreach (DDZZhuoItem zhuo in zhuoItems)
                {
                    zhuoControl = new ListRow();
                    zhuoControl.SetIndex(zhuo.ZhuoIndex);
                    zhuoControl.Text = string.Format("第{0}牌桌", zhuoControl.GetIndex());
                    zhuoControl.SetTag(zhuo);
                    this.DDZRoomDataGridView.AddItem(zhuoControl);

                    // Tables with a null user list still get a row, but they have no seated users.
                    if (zhuo.DDZUserItems == null)
                    {
                        continue;
                    }
                    foreach (DDZUserItem userItem in zhuo.DDZUserItems)
                    {
                        try
                        {
                            // A seat index outside the row throws, and that user is skipped
                            // without a seat view.
                            seatView = zhuoControl.GetItems()[userItem.SeatIndex];
                            seatView.SetCurrentUser(userItem);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            finally
            {
                this.DDZRoomDataGridView.ResumeRefresh();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshButton_Click(object sender, EventArgs e)
        {
            RoomCommandHandler.GetInstance().LoadSettingsBlob();
            // Stays disabled until a reply of type 258 arrives.
            this.m_RefreshButton.Enabled = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Listeners are removed whether or not disposing is true, so a disposed control no
            // longer receives server messages.
            this.UnregisterCallbacks();
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.m_TreeListView = new ColorListBox();
            this.DDZRoomDataGridView = new ItemListView();
            this.m_RoomMouseMenu = new SkinContextMenuStrip();
            this.m_EnterRoomMenuItem = new ToolStripMenuItem();
            this.m_RoomTitleLabel = new SkinLabel();
            this.m_RefreshButton = new SkinButton();
            this.m_RoomMouseMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TreeListView
            // 
            this.m_TreeListView.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.m_TreeListView.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_TreeListView.ForeColor = System.Drawing.Color.Black;
            this.m_TreeListView.ItemBackColor = System.Drawing.Color.White;
            this.m_TreeListView.Location = new System.Drawing.Point(0, 0);
            this.m_TreeListView.Name = StringTable.GetString(31306);
            this.m_TreeListView.SetSelectedItem(null);
            this.m_TreeListView.SetInteractive(false);
            this.m_TreeListView.Size = new System.Drawing.Size(270, 725);
            this.m_TreeListView.SubItemBackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.m_TreeListView.TabIndex = 0;
            this.m_TreeListView.Text = StringTable.GetString(31306);
            this.m_TreeListView.PanelMessageRespond += new System.EventHandler(this.RoomList_SelectedItemChanged);
            this.m_TreeListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RoomList_MouseDown);
            // 
            // DDZRoomDataGridView
            // 
            this.DDZRoomDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DDZRoomDataGridView.BackColor = System.Drawing.Color.FromArgb(94, 132, 174);
            this.DDZRoomDataGridView.SetHoveredItem(null);
            this.DDZRoomDataGridView.SetItemWidth(180);
            this.DDZRoomDataGridView.SetItemSpacing(10);
            this.DDZRoomDataGridView.Location = new System.Drawing.Point(270, 24);
            this.DDZRoomDataGridView.Name = StringTable.GetString(31330);
            this.DDZRoomDataGridView.SetRow(3);
            this.DDZRoomDataGridView.SetSelectedItem(null);
            this.DDZRoomDataGridView.SetClickTarget(null);
            this.DDZRoomDataGridView.Size = new System.Drawing.Size(608, 701);
            this.DDZRoomDataGridView.TabIndex = 1;
            this.DDZRoomDataGridView.Text = StringTable.GetString(31330);
            // 
            // m_RoomMouseMenu
            // 
            this.m_RoomMouseMenu.Arrow = System.Drawing.Color.Black;
            this.m_RoomMouseMenu.Back = System.Drawing.Color.White;
            this.m_RoomMouseMenu.BackRadius = 4;
            this.m_RoomMouseMenu.Base = System.Drawing.Color.FromArgb(105, 200, 254);
            this.m_RoomMouseMenu.DropDownImageSeparator = System.Drawing.Color.FromArgb(197, 197, 197);
            this.m_RoomMouseMenu.Fore = System.Drawing.Color.Black;
            this.m_RoomMouseMenu.HoverFore = System.Drawing.Color.White;
            this.m_RoomMouseMenu.ItemAnamorphosis = true;
            this.m_RoomMouseMenu.ItemBorder = System.Drawing.Color.FromArgb(60, 148, 212);
            this.m_RoomMouseMenu.ItemBorderShow = true;
            this.m_RoomMouseMenu.ItemHover = System.Drawing.Color.FromArgb(60, 148, 212);
            this.m_RoomMouseMenu.ItemPressed = System.Drawing.Color.FromArgb(60, 148, 212);
            this.m_RoomMouseMenu.ItemRadius = 4;
            this.m_RoomMouseMenu.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.m_RoomMouseMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_EnterRoomMenuItem});
            this.m_RoomMouseMenu.ItemSplitter = System.Drawing.Color.FromArgb(60, 148, 212);
            this.m_RoomMouseMenu.Name = StringTable.GetString(31360);
            this.m_RoomMouseMenu.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.m_RoomMouseMenu.Size = new System.Drawing.Size(135, 26);
            this.m_RoomMouseMenu.SkinAllColor = true;
            this.m_RoomMouseMenu.TitleAnamorphosis = true;
            this.m_RoomMouseMenu.TitleColor = System.Drawing.Color.FromArgb(209, 228, 236);
            this.m_RoomMouseMenu.TitleRadius = 4;
            this.m_RoomMouseMenu.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // m_EnterRoomMenuItem
            // 
            this.m_EnterRoomMenuItem.Name = StringTable.GetString(31380);
            this.m_EnterRoomMenuItem.Size = new System.Drawing.Size(134, 22);
            this.m_EnterRoomMenuItem.Text = StringTable.GetString(31404);
            this.m_EnterRoomMenuItem.Click += new System.EventHandler(this.EnterRoomMenuItem_Click);
            // 
            // m_RoomTitleLabel
            // 
            this.m_RoomTitleLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.m_RoomTitleLabel.AutoSize = true;
            this.m_RoomTitleLabel.BackColor = System.Drawing.Color.Transparent;
            this.m_RoomTitleLabel.BorderColor = System.Drawing.Color.White;
            this.m_RoomTitleLabel.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_RoomTitleLabel.Location = new System.Drawing.Point(312, 4);
            this.m_RoomTitleLabel.Name = StringTable.GetString(31418);
            this.m_RoomTitleLabel.Size = new System.Drawing.Size(68, 17);
            this.m_RoomTitleLabel.TabIndex = 2;
            this.m_RoomTitleLabel.Text = StringTable.GetString(31440);
            // 
            // m_RefreshButton
            // 
            this.m_RefreshButton.BackColor = System.Drawing.Color.Transparent;
            this.m_RefreshButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.m_RefreshButton.DownBack = null;
            this.m_RefreshButton.InheritColor = false;
            this.m_RefreshButton.Location = new System.Drawing.Point(270, 0);
            this.m_RefreshButton.MouseBack = null;
            this.m_RefreshButton.Name = StringTable.GetString(11504);
            this.m_RefreshButton.NormlBack = null;
            this.m_RefreshButton.Size = new System.Drawing.Size(45, 24);
            this.m_RefreshButton.TabIndex = 3;
            this.m_RefreshButton.Text = StringTable.GetString(15296);
            this.m_RefreshButton.UseVisualStyleBackColor = false;
            this.m_RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // GameRoomControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_RefreshButton);
            this.Controls.Add(this.m_RoomTitleLabel);
            this.Controls.Add(this.DDZRoomDataGridView);
            this.Controls.Add(this.m_TreeListView);
            this.Name = StringTable.GetString(31454);
            this.Size = new System.Drawing.Size(878, 725);
            this.m_RoomMouseMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
