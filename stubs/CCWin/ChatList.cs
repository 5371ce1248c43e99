// Stand-in for the skin-control library's contact list (CCWin.SkinControl.ChatListBox, ChatListItem,
// ChatListSubItem): groups of contacts drawn one row each, with click and double-click events.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    public class ChatListEventArgs : EventArgs
    {
        public ChatListEventArgs(ChatListSubItem selectSubItem)
        {
            SelectSubItem = selectSubItem;
        }

        public ChatListSubItem SelectSubItem { get; private set; }
    }

    /// <summary>A list that hands each item added to its owner and tells the owner of every change.</summary>
    public abstract class OwnedCollection<T> : Collection<T>
    {
        protected abstract void Adopt(T item);
        protected abstract void Changed();

        public void AddRange(T[] items)
        {
            foreach (T i in items) Add(i);
        }

        protected override void InsertItem(int index, T item) { Adopt(item); base.InsertItem(index, item); Changed(); }
        protected override void SetItem(int index, T item) { Adopt(item); base.SetItem(index, item); Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed(); }
        protected override void ClearItems() { base.ClearItems(); Changed(); }
    }

    /// <summary>One contact of a group.</summary>
    public class ChatListSubItem
    {
        /// <summary>The contact's status; the designers' casts use 2 for online.</summary>
        public enum UserStatus { Online = 2, Away, Busy, DontDisturb, OffLine }

        public ChatListSubItem() { Status = UserStatus.Online; }

        public ChatListSubItem(string id, string nicName, string displayName, string personalMsg, UserStatus status, Image headImage)
        {
            ID = id;
            NicName = nicName;
            DisplayName = displayName;
            PersonalMsg = personalMsg;
            Status = status;
            HeadImage = headImage;
        }

        public string ID { get; set; }
        public string NicName { get; set; }
        public string DisplayName { get; set; }
        public string PersonalMsg { get; set; }
        public string LastWords { get; set; }
        public Image HeadImage { get; set; }
        public UserStatus Status { get; set; }
        public PlatformType PlatformTypes { get; set; }
        public string IpAddress { get; set; }
        public int TcpPort { get; set; }
        public int UpdPort { get; set; }
        public bool IsTwinkle { get; set; }
        public bool IsTwinkleHide { get; set; }
        public bool IsVip { get; set; }
        public object Tag { get; set; }
        public Rectangle Bounds { get; set; }
        public Rectangle HeadRect { get; set; }
        public ChatListItem OwnerListItem { get; set; }
    }

    /// <summary>A group of contacts, shown as a header row that opens and closes.</summary>
    public class ChatListItem
    {
        public class ChatListSubItemCollection : OwnedCollection<ChatListSubItem>
        {
            private readonly ChatListItem owner;

            public ChatListSubItemCollection(ChatListItem owner) { this.owner = owner; }

            protected override void Adopt(ChatListSubItem item) { item.OwnerListItem = owner; }
            protected override void Changed() { owner.Changed(); }

            /// <summary>Adds the sub-item after the last one whose status is the same or more present.</summary>
            public void AddAccordingToStatus(ChatListSubItem subItem)
            {
                int i = 0;
                while (i < Count && this[i].Status <= subItem.Status) i++;
                Insert(i, subItem);
            }
        }

        private readonly ChatListSubItemCollection subItems;

        public ChatListItem() { subItems = new ChatListSubItemCollection(this); }

        public string Text { get; set; }
        public bool IsOpen { get; set; }
        public bool IsTwinkleHide { get; set; }
        public int TwinkleSubItemNumber { get; set; }
        public Rectangle Bounds { get; set; }
        public ChatListBox OwnerChatListBox { get; set; }
        public ChatListSubItemCollection SubItems { get { return subItems; } }

        internal void Changed()
        {
            if (OwnerChatListBox != null) OwnerChatListBox.Invalidate();
        }
    }

    /// <summary>A scrolling list of contact groups.</summary>
    public class ChatListBox : Control
    {
        public delegate void ChatListEventHandler(object sender, ChatListEventArgs e);

        public class ChatListItemCollection : OwnedCollection<ChatListItem>
        {
            private readonly ChatListBox owner;

            public ChatListItemCollection(ChatListBox owner) { this.owner = owner; }

            protected override void Adopt(ChatListItem item) { item.OwnerChatListBox = owner; }
            protected override void Changed() { owner.Invalidate(); }
        }

        private const int HeaderHeight = 25;
        private readonly ChatListItemCollection items;
        private readonly VScrollBar scroll = new VScrollBar();
        private ChatListSubItem mouseOn;

        public event ChatListEventHandler ClickSubItem;
        public event ChatListEventHandler DoubleClickSubItem;

        public ChatListBox()
        {
            items = new ChatListItemCollection(this);
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            scroll.Dock = DockStyle.Right;
            scroll.Visible = false;
            scroll.ValueChanged += (s, e) => Invalidate();
            Controls.Add(scroll);
            SubItemMouseOnColor = Color.FromArgb(200, 225, 250);
            SubItemSelectColor = Color.FromArgb(150, 200, 245);
            IconSizeMode = ChatListItemIcon.Small;
        }

        public ChatListItemCollection Items { get { return items; } }
        public ChatListSubItem SelectSubItem { get; set; }
        public DrawContentType DrawContentType { get; set; }
        public bool FriendsMobile { get; set; }
        public ChatListItemIcon IconSizeMode { get; set; }
        public ChatListItem ListHadOpenGroup { get; set; }
        public ContextMenuStrip ListSubItemMenu { get; set; }
        public ContextMenuStrip SubItemMenu { get; set; }
        public bool ShowNicName { get; set; }
        public Color SubItemMouseOnColor { get; set; }
        public Color SubItemSelectColor { get; set; }

        /// <summary>Every sub-item, of every group, whose NicName is the given one.</summary>
        public ChatListSubItem[] GetSubItemsByNicName(string nicName)
        {
            var found = new List<ChatListSubItem>();
            foreach (ChatListItem item in items)
                foreach (ChatListSubItem sub in item.SubItems)
                    if (sub.NicName == nicName) found.Add(sub);
            return found.ToArray();
        }

        /// <summary>Row height of a contact: the icon mode's value (the designers cast 27 to it), at least 20.</summary>
        private int SubItemHeight { get { return Math.Max(20, (int)IconSizeMode); } }

        /// <summary>Gives every group and visible contact its bounds in client coordinates and sets up the scroll bar.</summary>
        private void LayoutItems()
        {
            int y = 0, h = SubItemHeight;
            foreach (ChatListItem item in items)
            {
                y += HeaderHeight;
                if (item.IsOpen) y += item.SubItems.Count * h;
            }
            bool needScroll = y > Height;
            scroll.Visible = needScroll;
            if (needScroll)
            {
                scroll.Maximum = y;
                scroll.LargeChange = Math.Max(1, Height);
                scroll.SmallChange = h;
                if (scroll.Value > y - Height + 1) scroll.Value = Math.Max(0, y - Height + 1);
            }
            else if (scroll.Value != 0) scroll.Value = 0;
            int width = Width - (needScroll ? scroll.Width : 0);
            y = -(needScroll ? scroll.Value : 0);
            foreach (ChatListItem item in items)
            {
                item.Bounds = new Rectangle(0, y, width, HeaderHeight);
                y += HeaderHeight;
                foreach (ChatListSubItem sub in item.SubItems)
                {
                    if (!item.IsOpen) { sub.Bounds = Rectangle.Empty; continue; }
                    sub.Bounds = new Rectangle(0, y, width, h);
                    int head = h - 7;
                    sub.HeadRect = new Rectangle(5, y + 3, head, head);
                    y += h;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            LayoutItems();
            Graphics g = e.Graphics;
            foreach (ChatListItem item in items)
            {
                if (item.Bounds.IntersectsWith(e.ClipRectangle))
                {
                    int online = 0;
                    foreach (ChatListSubItem s in item.SubItems) if (s.Status != ChatListSubItem.UserStatus.OffLine) online++;
                    string header = (item.IsOpen ? "▾ " : "▸ ") + item.Text + " [" + online + "/" + item.SubItems.Count + "]";
                    TextRenderer.DrawText(g, header, Font, item.Bounds, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                }
                if (!item.IsOpen) continue;
                foreach (ChatListSubItem sub in item.SubItems)
                {
                    if (!sub.Bounds.IntersectsWith(e.ClipRectangle)) continue;
                    if (sub == SelectSubItem || sub == mouseOn)
                        using (var b = new SolidBrush(sub == SelectSubItem ? SubItemSelectColor : SubItemMouseOnColor)) g.FillRectangle(b, sub.Bounds);
                    if (sub.HeadImage != null && !(sub.IsTwinkle && sub.IsTwinkleHide))
                    {
                        if (sub.Status == ChatListSubItem.UserStatus.OffLine)
                            using (var small = new Bitmap(sub.HeadImage, sub.HeadRect.Size))
                                ControlPaint.DrawImageDisabled(g, small, sub.HeadRect.X, sub.HeadRect.Y, Color.Transparent);
                        else
                            g.DrawImage(sub.HeadImage, sub.HeadRect);
                    }
                    string name = string.IsNullOrEmpty(sub.DisplayName) ? sub.NicName : sub.DisplayName;
                    if (ShowNicName && !string.IsNullOrEmpty(sub.NicName) && sub.NicName != name) name += "(" + sub.NicName + ")";
                    int x = sub.HeadRect.Right + 6;
                    Rectangle text = new Rectangle(x, sub.Bounds.Y, Math.Max(0, sub.Bounds.Width - x), sub.Bounds.Height);
                    if (sub.Bounds.Height >= 40 && !string.IsNullOrEmpty(sub.PersonalMsg))
                    {
                        Rectangle top = new Rectangle(text.X, text.Y + 4, text.Width, text.Height / 2 - 4);
                        Rectangle bottom = new Rectangle(text.X, text.Y + text.Height / 2, text.Width, text.Height / 2 - 4);
                        TextRenderer.DrawText(g, name, Font, top, sub.IsVip ? Color.Red : ForeColor, TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                        TextRenderer.DrawText(g, sub.PersonalMsg, Font, bottom, Color.Gray, TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                    }
                    else
                        TextRenderer.DrawText(g, name, Font, text, sub.IsVip ? Color.Red : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                }
            }
        }

        private ChatListSubItem SubItemAt(Point p)
        {
            foreach (ChatListItem item in items)
                if (item.IsOpen)
                    foreach (ChatListSubItem sub in item.SubItems)
                        if (sub.Bounds.Contains(p)) return sub;
            return null;
        }

        private ChatListItem HeaderAt(Point p)
        {
            foreach (ChatListItem item in items)
                if (item.Bounds.Contains(p)) return item;
            return null;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            ChatListSubItem now = SubItemAt(e.Location);
            if (now != mouseOn) { mouseOn = now; Invalidate(); }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (mouseOn != null) { mouseOn = null; Invalidate(); }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            ChatListItem header = HeaderAt(e.Location);
            ChatListSubItem sub = header == null ? SubItemAt(e.Location) : null;
            if (header != null && e.Button == MouseButtons.Left)
            {
                header.IsOpen = !header.IsOpen;
                if (header.IsOpen) ListHadOpenGroup = header;
                Invalidate();
            }
            else if (sub != null)
            {
                SelectSubItem = sub;
                Invalidate();
            }
            base.OnMouseDown(e);
            if (sub != null && e.Button == MouseButtons.Left && ClickSubItem != null)
                ClickSubItem(this, new ChatListEventArgs(sub));
            if (e.Button == MouseButtons.Right)
            {
                ContextMenuStrip menu = sub != null ? SubItemMenu : header != null ? ListSubItemMenu : null;
                if (menu != null) menu.Show(this, e.Location);
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            ChatListSubItem sub = SubItemAt(e.Location);
            if (sub != null && e.Button == MouseButtons.Left && DoubleClickSubItem != null)
                DoubleClickSubItem(this, new ChatListEventArgs(SelectSubItem));
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!scroll.Visible) return;
            int v = scroll.Value - Math.Sign(e.Delta) * SubItemHeight * 3;
            scroll.Value = Math.Max(scroll.Minimum, Math.Min(scroll.Maximum - scroll.LargeChange + 1, v));
        }
    }
}
