using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ColorControls;

namespace MemberModels
{
    internal class TaskNode: IComparable
    {
        private Rectangle iconBounds = Rectangle.Empty;
        private string text = Resources3.StringTable.GetString(51576);
        private bool expanded;
        private int index;
        private bool hot;
        private Rectangle bounds;
        private ColorListBox host;
        private Color backColor = Color.Empty;
        private Color foreColor = Color.Empty;
        private TaskNodeCollection children;
        private string label;
        private int rank;
        private object tag;
        private int indentLevel;
        private bool collapsible;
        private bool showsIcon;
        private bool highlighted;
        private VeldeLia.MemberVIP memberRole;
        private int imageMode;
        private bool showBadge;
        private bool showAvatar;
        private bool useLargeIcon;
        private bool showCheckBox;
        private TaskNode parentNode;
        private int baseWidth;

        #region Implementation

        #region Painting

        /// <summary>
        /// Member rows (collapsible set) get a role icon, with image mode 2 choosing the other set.
        /// Group rows get an icon by size, then by whether they have children and are expanded.
        /// </summary>
        protected Image GetIcon()
        {
            if (GetCollapsible())
            {
                switch (GetMemberRole())
                {
                    case VeldeLia.MemberVIP.None:
                        if (GetImageMode() == 2)
                            return VeldeLia.Properties.Resources.LoadBitmap222();
                        return VeldeLia.Properties.Resources.LoadBitmap21();
                    case VeldeLia.MemberVIP.Member:
                        if (GetImageMode() == 2)
                            return VeldeLia.Properties.Resources.LoadBitmap29();
                        return VeldeLia.Properties.Resources.LoadMemberBitmap();
                    case VeldeLia.MemberVIP.Guest:
                        if (GetImageMode() == 2)
                            return VeldeLia.Properties.Resources.LoadBitmap172();
                        return VeldeLia.Properties.Resources.LoadBitmap162();
                    case VeldeLia.MemberVIP.SubMgr:
                        if (GetImageMode() == 2)
                            return VeldeLia.Properties.Resources.LoadBitmap27();
                        return VeldeLia.Properties.Resources.LoadBitmap262();
                    case VeldeLia.MemberVIP.MainMgr:
                        if (GetImageMode() == 2)
                            return VeldeLia.Properties.Resources.LoadBitmap192();
                        return VeldeLia.Properties.Resources.LoadBitmap182();
                    case VeldeLia.MemberVIP.SubAdmin:
                        if (GetImageMode() == 2)
                            return VeldeLia.Properties.Resources.LoadBitmap25();
                        return VeldeLia.Properties.Resources.LoadBitmap24();
                    case VeldeLia.MemberVIP.Admin:
                        if (GetImageMode() == 2)
                            return VeldeLia.Properties.Resources.LoadBitmap152();
                        return VeldeLia.Properties.Resources.LoadBitmap142();
                    default:
                        return VeldeLia.Properties.Resources.LoadBitmap21();
                }
            }

            if (GetUseLargeIcon())
            {
                if (Children.GetCount() <= 0)
                {
                    return VeldeLia.Properties.Resources.LoadBitmap160704();
                }
                if (Expanded)
                {
                    return VeldeLia.Properties.Resources.LoadBitmap160648();
                }
                return VeldeLia.Properties.Resources.LoadBitmap160758();
            }

            if (Children.GetCount() <= 0)
            {
                return VeldeLia.Properties.Resources.LoadBitmap160682();
            }
            if (Expanded)
            {
                return VeldeLia.Properties.Resources.LoadBitmap160624();
            }
            return VeldeLia.Properties.Resources.LoadBitmap160736();
        }

        internal virtual void DrawItem(Graphics g, Rectangle rect, SolidBrush brush, int min_top)
        {
            // Bounds is stored before the early returns, so hit tests use the current position
            // even for rows scrolled out of view.
            Bounds = rect;

            // Row lies entirely above the visible area.
            if (rect.Bottom < 0)
                return;

            // min_top is the largest top still drawn; rows starting below it are skipped.
            if (rect.Top > min_top)
                return;

            StringFormat line_format = new StringFormat();
            line_format.LineAlignment = StringAlignment.Center;
            // Tab characters in the text advance in 20-pixel steps.
            line_format.SetTabStops(0, new float[] { 20 });

            // Member rows use the host's sub-item color unless selected. Selected rows and groups
            // use their own back color, or the host's.
            if (GetCollapsible() && !Selected)
            {
                brush.Color = ResolveInheritedBackColor();
            }
            else
            {
                brush.Color = ResolveBackColor();
            }
            g.FillRectangle(brush, rect);

            // 20x20 icon, indented 15 pixels per level and centered vertically. For a 30-pixel row
            // at indent 2, it sits at X+30, Y+5.
            iconBounds = new Rectangle(rect.X + GetIndentLevel() * 15, rect.Y, 20, 20);
            iconBounds.Y = rect.Y + (rect.Height - 20) / 2;

            if (GetCollapsible())
            {
                if (GetShowCheckBox())
                {
                    // The check box or badge goes 15 pixels left of the icon, in the previous
                    // indent step. X is restored afterwards, so text placement below is
                    // unaffected.
                    iconBounds.X -= 15;
                    g.DrawImage(VeldeLia.Properties.Resources.LoadBitmap20(), iconBounds);
                    iconBounds.X += 15;
                }
                else if (GetShowBadge())
                {
                    iconBounds.X -= 15;
                    g.DrawImage(VeldeLia.Properties.Resources.LoadBitmap232(), iconBounds);
                    iconBounds.X += 15;
                }
            }

            g.DrawImage(GetIcon(), iconBounds);

            // Text starts one pixel right of the icon. With indent 2 and width 200, it starts at
            // X+51 and is 150 wide.
            rect.X = iconBounds.Right + 1;
            rect.Width -= GetIndentLevel() * 15;
            rect.Width -= iconBounds.Width;

            // Color priority: the showsIcon flag wins, then highlight on unselected rows, then the
            // resolved fore color.
            if (GetShowsIcon())
            {
                brush.Color = Color.OrangeRed;
            }
            else if (GetHighlighted() && !Selected)
            {
                brush.Color = Color.DeepSkyBlue;
            }
            else
            {
                brush.Color = ResolveForeColor();
            }
            line_format.Alignment = StringAlignment.Near;

            // Only the host font's name and size carry over; its style is dropped. The font is
            // disposed after drawing.
            using (Font font = new Font(ResolveFont().Name, ResolveFont().Size))
            {
                g.DrawString(Text, font, brush, rect, line_format);

                line_format.Alignment = StringAlignment.Far;
                // Member count is right-aligned with a 15-pixel margin. It is shown only on group
                // rows, and only when the count is above zero.
                if (!GetCollapsible())
                {
                    int memberCnt = CountDescendants();
                    if (memberCnt > 0)
                    {
                        brush.Color = Color.OrangeRed;
                        g.DrawString(memberCnt.ToString(), font, brush, new Rectangle(rect.X, rect.Y, rect.Width - 15, rect.Height), line_format);
                    }
                }
            }
        }

        #endregion

        #region Event

        /// <summary>
        /// Hit test that selects and focuses the node under the point, searching expanded
        /// descendants depth first. b must come in false; it is set true on a hit.
        /// </summary>
        internal void OnPointDown(Point point, ref bool b)
        {
            Rectangle rect = Bounds;
            if (rect.Contains(point))
            {
                AttachNode(this);
                DetachNode(this);
                b = true;
                return;
            }
            // Children are laid out below their parent. A point at or above this row's bottom that
            // missed the row can't hit any descendant.
            if (point.Y <= Bounds.Bottom)
                return;
            // Collapsed children are not drawn, so they take no hits.
            if (!Expanded)
                return;
            foreach (TaskNode sn in Children)
            {
                sn.OnPointDown(point, ref b);
                // Stops at the first hit; b tells the caller and the enclosing loops that the
                // point was taken.
                if (b)
                    break;
            }
        }

        /// <summary>
        /// Same search as OnPointDown, but a hit only selects. Clicking the icon of a group row
        /// also toggles Expanded.
        /// </summary>
        internal virtual void OnMouseDown(MouseEventArgs e, ref bool b)//鼠标点击事件
        {
            Rectangle rect = Bounds;
            if (rect.Contains(e.X, e.Y))
            {
                // Uses iconBounds from the last DrawItem that got past the visibility checks.
                // Before any such draw it is empty and never contains the point.
                if (iconBounds.Contains(e.X, e.Y) && !GetCollapsible())
                {
                    Expanded = !Expanded;
                }
                AttachNode(this);
                b = true;
                return;
            }
            if (e.Y > Bounds.Bottom)
            {
                if (!Expanded)
                    return;
                foreach (TaskNode sn in Children)
                {
                    sn.OnMouseDown(e, ref b);
                    if (b)
                        break;
                }
            }
        }

        #region Node operations

        /// <summary>
        /// Selection, focus, layout, repaint and change notices all climb the parent chain to the
        /// first node with a host. A chain with no host drops the call.
        /// </summary>
        public void AttachNode(TaskNode node)
        {
            if (Host != null)
            {
                Host.SetSelectedItem(node);
            }
            else if (GetParentNode() != null)
            {
                GetParentNode().AttachNode(node);
            }
        }

        public void DetachNode(TaskNode node)
        {
            if (Host != null)
            {
                Host.SetFocusedItem(node);
            }
            else if (GetParentNode() != null)
            {
                GetParentNode().DetachNode(node);
            }
        }

        public void RemoveNode(TaskNode node)
        {
            if (Host != null)
            {
                Host.LayoutItem(node);
            }
            else if (GetParentNode() != null)
            {
                GetParentNode().RemoveNode(node);
            }
        }

        public void RemoveSelf()
        {
            RemoveNode(this);
        }

        /// <summary>
        /// Removes this node from its host's item list or from its parent's children. A node with
        /// neither throws on the parent lookup.
        /// </summary>
        public void RegisterWithParent()
        {
            if (Host != null)
            {
                Host.Items.RemoveItem(this);
                return;
            }
            GetParentNode().Children.RemoveNode(this);
        }

        public void RefreshBounds()
        {
            LayoutBounds(Bounds);
        }

        public void RefreshLayout()
        {
            if (Host != null)
            {
                Host.InvalidateIfNotSuspended();
            }
            else if (GetParentNode() != null)
            {
                GetParentNode().RefreshLayout();
            }
        }

        private void NotifyChanged()
        {
            if (Host != null)
            {
                Host.RaiseItemsChanged();
            }
            else if (GetParentNode() != null)
            {
                GetParentNode().NotifyChanged();
            }
        }

        public void LayoutBounds(Rectangle rect)
        {
            if (Host != null)
            {
                Host.InvalidateRegion(rect);
            }
            else if (GetParentNode() != null)
            {
                GetParentNode().LayoutBounds(rect);
            }
        }

        /// <summary>
        /// Number shown beside a group row. It starts from the base width. When the base width is
        /// zero, each member child adds one; otherwise member children add nothing. Group children
        /// always add their own count. With three members and a subgroup of two members, the result
        /// is 5 at base width 0 and 12 at base width 10.
        /// </summary>
        public int CountDescendants()
        {
            int total = GetBaseWidth();
            foreach (TaskNode sn in Children)
            {
                if (GetBaseWidth() == 0)
                {
                    if (sn.GetCollapsible())
                    {
                        total++;
                    }
                    else
                    {
                        total += sn.CountDescendants();
                    }
                }
                else if (!sn.GetCollapsible())
                {
                    total += sn.CountDescendants();
                }
            }
            return total;
        }

        #endregion

        #endregion

        #region Attributes/Members

        /// <summary>
        /// The setter repaints only when this node's own host is set, using the bounds from the
        /// last draw. Nodes under a parent are not repainted here.
        /// </summary>
        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
                if (host != null)
                {
                    host.InvalidateRegion(bounds);
                }
            }
        }

        public string GetLabel()
        {
            return label;
        }

        public void SetLabel(string value)
        {
            label = value;
        }

        public int GetRank()
        {
            return rank;
        }

        public void SetRank(int value)
        {
            rank = value;
        }

        public object GetTag()
        {
            return tag;
        }

        public void SetTag(object value)
        {
            tag = value;
        }

        [DefaultValue(false)]
        public bool Expanded
        {
            get
            {
                return expanded;
            }
            // A node with no children can't stay expanded. Layout is refreshed even when the value
            // snaps back to false.
            set
            {
                if (expanded == value)
                    return;
                expanded = value;
                if (Children.GetCount() == 0)
                {
                    expanded = false;
                }
                RefreshLayout();
            }
        }

        [Browsable(false)]
        public int Index
        {
            get
            {
                return index;
            }
            internal set
            {
                index = value;
            }
        }

        internal bool GetHot()
        {
            return hot;
        }

        internal void SetHot(bool value)
        {
            hot = value;
        }

        [Browsable(false)]
        public Rectangle Bounds
        {
            get
            {
                return bounds;
            }
            internal set
            {
                bounds = value;
            }
        }

        public int GetIndentLevel()
        {
            return indentLevel;
        }

        private void SetIndentLevel(int value)
        {
            indentLevel = value;
        }

        [Browsable(false)]
        public ColorListBox Host
        {
            get
            {
                return host;
            }
            internal set
            {
                host = value;
            }
        }

        /// <summary>
        /// Own color if set, else the back color of the nearest node with a host. Needs such a
        /// node: with none, the walk ends on null and the return line throws.
        /// </summary>
        public Color ResolveBackColor()
        {
            if (backColor != Color.Empty)
            {
                return backColor;
            }
            TaskNode node = this;
            while (node.Host == null)
            {
                node = node.GetParentNode();
                if (node == null)
                    break;
            }
            return node.Host.BackColor;
        }

        public void SetBackColor(Color value)
        {
            backColor = value;
        }

        /// <summary>
        /// Ignores this node's own back color and always takes the nearest host's SubItemBackColor.
        /// Needs a hosted node in the chain, as ResolveBackColor does.
        /// </summary>
        public Color ResolveInheritedBackColor()
        {
            TaskNode node = this;
            while (node.Host == null)
            {
                node = node.GetParentNode();
                if (node == null)
                    break;
            }
            return node.Host.SubItemBackColor;
        }

        public Color ResolveForeColor()
        {
            if (foreColor != Color.Empty)
            {
                return foreColor;
            }
            TaskNode node = this;
            while (node.Host == null)
            {
                node = node.GetParentNode();
                if (node == null)
                    break;
            }
            return node.Host.ForeColor;
        }

        public void SetForeColor(Color value)
        {
            foreColor = value;
        }

        /// <summary>
        /// Recursive; a node with neither host nor parent throws here.
        /// </summary>
        public Font ResolveFont()
        {
            if (Host != null)
            {
                return Host.Font;
            }
            return GetParentNode().ResolveFont();
        }

        public bool GetCollapsible()
        {
            return collapsible;
        }

        public void SetCollapsible(bool value)
        {
            collapsible = value;
        }

        public bool GetShowsIcon()
        {
            return showsIcon;
        }

        public void SetShowsIcon(bool value)
        {
            showsIcon = value;
        }

        public bool GetHighlighted()
        {
            return highlighted;
        }

        public void SetHighlighted(bool value)
        {
            highlighted = value;
        }

        public VeldeLia.MemberVIP GetMemberRole()
        {
            return memberRole;
        }

        public void SetMemberRole(VeldeLia.MemberVIP value)
        {
            memberRole = value;
        }

        public int GetImageMode()
        {
            return imageMode;
        }

        public void SetImageMode(int value)
        {
            imageMode = value;
        }

        public bool GetShowBadge()
        {
            return showBadge;
        }

        public void SetShowBadge(bool value)
        {
            showBadge = value;
        }

        public bool GetShowAvatar()
        {
            return showAvatar;
        }

        public void SetShowAvatar(bool value)
        {
            showAvatar = value;
        }

        public bool GetUseLargeIcon()
        {
            return useLargeIcon;
        }

        public void SetUseLargeIcon(bool value)
        {
            useLargeIcon = value;
        }

        public bool GetShowCheckBox()
        {
            return showCheckBox;
        }

        public void SetShowCheckBox(bool value)
        {
            showCheckBox = value;
        }

        public bool Selected { get; set; }

        public TaskNode GetParentNode()
        {
            return parentNode;
        }

        private void SetParentNode(TaskNode value)
        {
            parentNode = value;
        }

        /// <summary>
        /// Returns updateSuspended of the nearest node with a host. A chain with no host anywhere
        /// ends in true.
        /// </summary>
        public bool IsVisible()
        {
            if (Host != null)
            {
                return Host.updateSuspended;
            }
            return GetParentNode() == null || GetParentNode().IsVisible();
        }

        public int GetBaseWidth()
        {
            return baseWidth;
        }

        public void SetBaseWidth(int value)
        {
            baseWidth = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TaskNodeCollection Children
        {
            get
            {
                if (children == null)
                {
                    children = new TaskNodeCollection(this);
                }
                return children;
            }
        }

        #endregion

        #endregion

        #region Constructor

        /// <summary>
        /// text already holds the string-table value from its initializer. The check turns a null
        /// lookup into an empty string.
        /// </summary>
        public TaskNode()
        {
            if (text == null)
            {
                text = string.Empty;
            }
        }

        public TaskNode(string text)
        {
            this.text = text;
        }

        public TaskNode(string text, bool expanded)
        {
            this.text = text;
            this.expanded = expanded;
        }

        public TaskNode(TaskNode[] items)
        {
            Children.AddRange(items);
        }

        public TaskNode(string text, TaskNode[] items)
        {
            this.text = text;
            Children.AddRange(items);
        }

        public TaskNode(string text, bool expanded, TaskNode[] items)
        {
            this.text = text;
            this.expanded = expanded;
            Children.AddRange(items);
        }

        #endregion

        #region Implementation

        public override string ToString()
        {
            return Text;
        }

        #region IComparable Members

        /// <summary>
        /// Sort order for siblings: members (collapsible set) come before groups. Two groups order
        /// by rank, ascending. Two members order by role, higher value first, then by text. A
        /// non-TaskNode argument sorts this node after it. Any exception, such as one from a null
        /// Text, makes the pair compare equal.
        /// </summary>
        public int CompareTo(object obj)
        {
            int reliT;
            try
            {
                TaskNode si = obj as TaskNode;
                if (si != null)
                {
                    if (!GetCollapsible() && !IsCollapsibleNode(si))
                    {
                        int min_member_cnt = GetRank();
                        return min_member_cnt.CompareTo(GetRankOf(si));
                    }
                    if (GetCollapsible() != IsCollapsibleNode(si))
                    {
                        if (GetCollapsible())
                        {
                                reliT = -1;
                        }
                        else
                        {
                            reliT = 1;
                        }

                    }
                    else
                    {
                        if (GetMemberRole() > GetRoleOf(si))
                        {
                            reliT = -1;
                        
                        }
                        else 
                        {
                            if(GetMemberRole()<GetRoleOf(si))
                            {
                                reliT = 1;
                            }
                            else
                            {                               
                                    // string.CompareTo(object) compares with the current culture,
                                    // not ordinally.
                                    reliT = Text.CompareTo(GetTextOf(si));
                            }
                        }
                    }
                }
                else
                {
                    reliT = 1;
                }
            }
            catch (Exception)
            {
                return 0;
            }
            return reliT;
        }

        #endregion

        #region Helpers

        internal static bool IsCollapsibleNode(object a)
        {
            return ((TaskNode)a).GetCollapsible();
        }

        internal static int GetRankOf(object a)
        {
            return ((TaskNode)a).GetRank();
        }

        internal static VeldeLia.MemberVIP GetRoleOf(object a)
        {
            return ((TaskNode)a).GetMemberRole();
        }

        internal static object GetTextOf(object a)
        {
            return ((TaskNode)a).Text;
        }

        #endregion

        #endregion

        #region Structures/Classes

        internal class TaskNodeCollection: IList, ICollection, IEnumerable
        {
            private List<TaskNode> nodes;
            private TaskNode owner;

            public int GetCount()
            {
                return GetListCount(nodes);
            }

            #region Constructor

            public TaskNodeCollection(TaskNode _owner)
            {
                nodes = new List<TaskNode>();
                owner = _owner;
            }

            #endregion

            #region Methods
            /// <summary>
            /// Sorts only when the owner's IsVisible is false. IsVisible reports the hosted
            /// ancestor's updateSuspended flag, and is true for an owner with no host above it.
            /// Children passed to the constructors therefore stay in the given order.
            /// </summary>
            public void EnsureSorted()
            {
                if (!CheckNodeVisible(owner))
                {
                    SortAndNotify();
                }
            }
            public void SortAndNotify()
            {
                SortNodes(nodes);
                RefreshNodeBounds(owner);
            }
            public int IndexOfNode(TaskNode _item)
            {
                return nodes.IndexOf(_item);
            }
            public void AddNode(TaskNode _item)
            {
                // A null node is refused before any state changes.
                if (_item == null)
                {
                    throw new ArgumentNullException(Resources3.StringTable.GetString(51588));
                }
                SetNodeParent(_item, owner);
                SetNodeIndent(_item, GetNodeIndent(owner) + 1);
                nodes.Add(_item);
                // Rank becomes the list length after the add, so groups added one by one sort in
                // insertion order: the first gets 1, the second 2. AddRange and InsertNode leave
                // rank as it is.
                SetNodeRank(_item, GetListCount(nodes));
                EnsureSorted();
                CollapseNode(owner);
                RefreshNode(owner);
            }
            public void AddRange(TaskNode[] _items)
            {
                if (_items == null)
                {
                    throw new ArgumentNullException(Resources3.StringTable.GetString(51636));
                }
                try
                {
                    foreach (TaskNode _item in _items)
                    {
                        if (_item == null)
                        {
                            throw new ArgumentNullException(Resources3.StringTable.GetString(51588));
                        }
                        // Nodes already in this list are skipped. This includes a repeat inside
                        // _items, since the first copy is already added when the second is
                        // checked.
                        if(-1 == IndexOfNode(_item))
                        {
                            SetNodeParent(_item, owner);
                            SetNodeIndent(_item, GetNodeIndent(owner) + 1);
                            nodes.Add(_item);
                        }
                    }
                }
                finally
                {
                    // Runs even when a null item throws partway. Items before it stay added, and
                    // the owner is still notified and repainted.
                    CollapseNode(owner);
                    EnsureSorted();
                    RefreshNode(owner);
                }
            }
            public void RemoveNode(TaskNode _item)
            {
                int _index = IndexOfNode(_item);
                if (-1 != _index)
                {
                    RemoveAtIndex(_index);
                }
            }
            /// <summary>
            /// Removing the last child also collapses the owner.
            /// </summary>
            public void RemoveAtIndex(int _index)
            {
                RemoveNodeAt(nodes, _index);
                EnsureSorted();
                if (0 == GetListCount(nodes))
                {
                    SetNodeExpanded(owner, false);
                }
                CollapseNode(owner);
                RefreshNode(owner);
            }

            /// <summary>
            /// Always collapses the owner, even if it was already empty.
            /// </summary>
            public void ClearNodes()
            {
                ClearNodeList(nodes);
                SetNodeExpanded(owner, false);
                CollapseNode(owner);
                RefreshNode(owner);
            }
            public void InsertNode(int _index, TaskNode _item)
            {
                SetNodeParent(_item, owner);
                SetNodeIndent(_item, GetNodeIndent(owner) + 1);
                nodes.Insert(_index, _item);
                EnsureSorted();
                CollapseNode(owner);
                RefreshNode(owner);
            }
            /// <summary>
            /// Only a TaskNode[] works; the as cast turns any other array into null before the
            /// copy.
            /// </summary>
            public void CopyToArray(System.Array _array, int _index)
            {
                CopyNodesTo(nodes, _array as TaskNode[], _index);
            }
            public bool ContainsNode(TaskNode _item)
            {
                return !(IndexOfNode(_item) == -1);
            }

            #endregion

            #region Attributes/Members

            public TaskNode this[int _index]
            {
                get
                {
                    return nodes[_index];
                }
                // Stores the node as is, without setting its parent or indent. It then repaints
                // the rectangle the new node was last drawn in.
                set
                {
                    nodes[_index] = value;
                    RefreshNodeBounds(nodes[_index]);
                }
            }

            #endregion

            #region IList Members

            /// <summary>
            /// Returns the node's index after any sort, which may differ from the end of the list.
            /// </summary>
            int IList.Add(object _item)
            {
                if (!(_item is TaskNode))
                {
                    throw new System.ArgumentException(Resources3.StringTable.GetString(51686));
                }
                AddNode((TaskNode)_item);
                return IndexOfNode((TaskNode)_item);
            }

            void IList.Clear()
            {
                ClearNodes();
            }

            bool IList.Contains(object _item)
            {
                if (!(_item is TaskNode))
                {
                    throw new System.ArgumentException(Resources3.StringTable.GetString(51686));
                }
                return ContainsNode((TaskNode)_item);
            }

            int IList.IndexOf(object _item)
            {
                if (!(_item is TaskNode))
                {
                    throw new System.ArgumentException(Resources3.StringTable.GetString(51686));
                }
                return IndexOfNode((TaskNode)_item);
            }

            void IList.Insert(int _index, object _item)
            {
                if (!(_item is TaskNode))
                {
                    throw new System.ArgumentException(Resources3.StringTable.GetString(51686));
                }
                InsertNode(_index, (TaskNode)_item);
            }

            bool IList.IsFixedSize
            {
                get { return false; }
            }

            bool IList.IsReadOnly
            {
                get { return false; }
            }

            void IList.Remove(object _item)
            {
                if (!(_item is TaskNode))
                {
                    throw new System.ArgumentException(Resources3.StringTable.GetString(51686));
                }
                RemoveNode((TaskNode)_item);
            }

            void IList.RemoveAt(int _index)
            {
                RemoveAtIndex(_index);
            }

            object IList.this[int _index]
            {
                get { return this[_index]; }
                set
                {
                    if (!(value is TaskNode))
                    {
                        throw new System.ArgumentException(Resources3.StringTable.GetString(51686));
                    }
                    this[_index] = (TaskNode)value;
                }
            }

            #endregion

            #region ICollection Members
            void ICollection.CopyTo(System.Array _array, int _index)
            {
                CopyToArray(_array, _index);
            }

            int ICollection.Count
            {
                get { return GetCount(); }
            }

            bool ICollection.IsSynchronized
            {
                get { return true; }
            }

            object ICollection.SyncRoot
            {
                get { return this; }
            }

            #endregion

            #region IEnumerable Members

            IEnumerator IEnumerable.GetEnumerator()
            {
                // Count is read once, so the list must not shrink while enumerating. Nodes added
                // meanwhile are not visited.
                for (int _i = 0, _count = GetCount(); _i < _count; _i++)
                {
                    yield return nodes[_i];
                }
            }

            #endregion
            #region Helpers

            /// <summary>
            /// These helpers take object and cast it; a wrong type throws InvalidCastException.
            /// </summary>
            internal static int GetListCount(object a)
            {
                return ((List<TaskNode>)a).Count;
            }

            internal static bool CheckNodeVisible(object a)
            {
                return ((TaskNode)a).IsVisible();
            }

            internal static void SortNodes(object a)
            {
                ((List<TaskNode>)a).Sort();
            }

            internal static void RefreshNodeBounds(object a)
            {
                ((TaskNode)a).RefreshBounds();
            }

            internal static void SetNodeParent(object a, object b)
            {
                ((TaskNode)a).SetParentNode((TaskNode)b);
            }

            internal static int GetNodeIndent(object a)
            {
                return ((TaskNode)a).GetIndentLevel();
            }

            internal static void SetNodeIndent(object a, int b)
            {
                ((TaskNode)a).SetIndentLevel(b);
            }

            internal static void SetNodeRank(object a, int b)
            {
                ((TaskNode)a).SetRank(b);
            }

            internal static void CollapseNode(object a)
            {
                ((TaskNode)a).NotifyChanged();
            }

            internal static void RefreshNode(object a)
            {
                ((TaskNode)a).RefreshLayout();
            }

            internal static void RemoveNodeAt(object a, int b)
            {
                ((List<TaskNode>)a).RemoveAt(b);
            }

            internal static void SetNodeExpanded(object a, bool b)
            {
                ((TaskNode)a).Expanded = b;
            }

            internal static void ClearNodeList(object a)
            {
                ((List<TaskNode>)a).Clear();
            }

            internal static void CopyNodesTo(object a, object b, int c)
            {
                ((List<TaskNode>)a).CopyTo((TaskNode[])b, c);
            }
            #endregion
        }

        #endregion
    }
}
