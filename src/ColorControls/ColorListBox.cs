using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MemberModels;
using ScrollBar = ScrollBarControls.ScrollBar;

namespace ColorControls
{
    internal class ColorListBox : Control
    {
        #region 内部定义的属性
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ItemCollection2 Items
        {
            // The constructor already creates items. This guard only covers a null field.
            get { if (items == null) { items = new ItemCollection2(this); } return items; }
        }
        [Category("ControlColor"), Description("滚动条的背景颜色"), DefaultValue(typeof(Color), "LightYellow")]
        public Color ScrollBarBackColor
        {
            get { return scrollBar.ThumbColor; }
            set { scrollBar.ThumbColor = value; }
        }
        /// <summary>
        /// 滚动条滑块默认情况下的颜色
        /// </summary>
        [Category("ControlColor"), Description("滚动条滑块默认情况下的颜色"), DefaultValue(typeof(Color), "Gray")]
        public Color ThumbColor
        {
            get { return scrollBar.HoverColor; }
            set { scrollBar.HoverColor = value; }
        }
        /// <summary>
        /// 滚动条滑块被点击或者鼠标移动到上面时候的颜色
        /// </summary>
        [Category("ControlColor"), Description("滚动条滑块被点击或者鼠标移动到上面时候的颜色"), DefaultValue(typeof(Color), "DarkGray")]
        public Color ThumbHoverColor
        {
            get { return scrollBar.PressedColor; }
            set { scrollBar.PressedColor = value; }
        }
        /// <summary>
        /// 滚动条向上向下侧箭头的背景颜色
        /// </summary>
        [Category("ControlColor"), Description("滚动条箭头的背景颜色"), DefaultValue(typeof(Color), "Gray")]
        public Color ArrowBackColor
        {
            get { return scrollBar.TrackColor; }
            set { scrollBar.TrackColor = value; }
        }
        /// <summary>
        /// 滚动条箭头的颜色
        /// </summary>
        [Category("ControlColor"), Description("滚动条箭头的颜色"), DefaultValue(typeof(Color), "White")]
        public Color ArrowColor
        {
            get { return scrollBar.DisabledColor; }
            set { scrollBar.DisabledColor = value; }
        }
        private Color itemArrowColor = Color.DarkGray;
        /// <summary>
        /// 列表项上面的箭头的颜色
        /// </summary>
        [Category("ControlColor"), Description("列表项上面的箭头的颜色"), DefaultValue(typeof(Color), "DarkGray")]
        public Color ItemArrowColor
        {
            get { return itemArrowColor; }
            set 
            { 
                // Skipping equal values avoids a needless repaint.
                if(itemArrowColor == value) 
                    return;
                itemArrowColor = value; 
                InvalidateIfNotSuspended(); 
            }
        }
        private Color itemBackColor = Color.White;
        /// <summary>
        /// 列表项的背景色
        /// </summary>
        [Description("列表项的背景色")]
        public Color ItemBackColor
        {
            get { return itemBackColor; }
            set 
            {
                if (itemBackColor == value) 
                    return;
                itemBackColor = value; 
            }
        }
        private Color subItemBackColor = Color.FromArgb(249, 249, 249);
        /// <summary>
        /// 列表子项的背景色
        /// </summary>
        [Description("列表子项的背景色")]
        public Color SubItemBackColor
        {
            get { return subItemBackColor; }
            set 
            {
                if (subItemBackColor == value)
                    return; 
                subItemBackColor = value; 
            }
        }
        /// <summary>
        /// 当鼠标移动到列表项上面的颜色
        /// </summary>
        [Category("ControlColor"), Description("当鼠标移动到列表项上面的颜色"), DefaultValue(typeof(Color), "LightYellow")]
        public Color ItemHoverColor
        {
            get { return itemHoverColor; }
            set { itemHoverColor = value; }
        }
        private Color itemHoverColor = Color.LightYellow;
        /// <summary>
        /// 当鼠标移动到子项上面的颜色
        /// </summary>
        [Category("ControlColor"), Description("当鼠标移动到子项上面的颜色"), DefaultValue(typeof(Color), "LightBlue")]
        public Color SubItemHoverColor
        {
            get { return subItemHoverColor; }
            set { subItemHoverColor = value; }
        }
        private Color subItemHoverColor = Color.LightBlue;
        /// <summary>
        /// 当列表子项被选中时候的颜色
        /// </summary>
        [Category("ControlColor"), Description("当列表子项被选中时候的颜色"), DefaultValue(typeof(Color), "Wheat")]
        public Color SelectedSubItemColor
        {
            get { return selectedSubItemColor; }
            set { selectedSubItemColor = value; }
        }
        private Color selectedSubItemColor = Color.Wheat;
        #endregion

        #region 内部定义的事件
        /// <summary>
        /// 当选择项目变化的时候发生
        /// </summary>
        public event EventHandler SelectedValueChanged
        {
            add { selectedValueChangedHandler = (EventHandler)Delegate.Combine(selectedValueChangedHandler, value); }
            remove { selectedValueChangedHandler = (EventHandler)Delegate.Remove(selectedValueChangedHandler, value); }
        }
        /// <summary>
        /// 当ite中包含的SelectIndex变化的时候发生
        /// </summary>
        public event EventHandler SelectedValueChanged_Inter
        {
            add { innerSelectedValueChangedHandler = (EventHandler)Delegate.Combine(innerSelectedValueChangedHandler, value); }
            remove { innerSelectedValueChangedHandler = (EventHandler)Delegate.Remove(innerSelectedValueChangedHandler, value); }
        }
        /// <summary>
        /// 当消息传递相应到达之后发生
        /// </summary>
        public event EventHandler PanelMessageRespond
        {
            add { panelMessageRespondHandler = (EventHandler)Delegate.Combine(panelMessageRespondHandler, value); }
            remove { panelMessageRespondHandler = (EventHandler)Delegate.Remove(panelMessageRespondHandler, value); }
        }
        public bool GetInteractive(){
            return interactive;}
        public void SetInteractive(bool a){
            interactive=a;}
        public TaskNode GetSelectedItem(){
            return selectedItem;}
        public void SetSelectedItem(TaskNode a){
            // Setting the same item again returns early, so PanelMessageRespond is not raised
            // twice. Setting null still raises it.
            if (selectedItem == a) return;
            // The previous item goes back to the control's own colours before the new one is
            // highlighted. Otherwise two items would stay coloured as selected.
            if (selectedItem != null){
                selectedItem.SetBackColor(BackColor);
                selectedItem.SetForeColor(ForeColor);
                selectedItem.Selected =false;}
            selectedItem = a;
            if (selectedItem != null){
                selectedItem.SetBackColor(selectedItemBackColor);
                selectedItem.SetForeColor(Color.White);
                selectedItem.Selected =true;}
            if (panelMessageRespondHandler != null){panelMessageRespondHandler(this, EventArgs.Empty);}
            InvalidateIfNotSuspended();}
        public TaskNode GetFocusedItem(){
            return focusedItem;}
        public void SetFocusedItem(TaskNode a){
            // Only a real change raises SelectedValueChanged_Inter and requests a repaint.
            if (focusedItem == a) return;focusedItem =a;if (innerSelectedValueChangedHandler != null){innerSelectedValueChangedHandler(this, EventArgs.Empty);}
            InvalidateIfNotSuspended();}
        #endregion
        #region 控件加载合并事件
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
        }
        internal bool updateSuspended;
        /// <summary>
        /// While updates are suspended, change notifications are dropped rather than queued.
        /// ResumeUpdate raises a single one afterwards.
        /// </summary>
        internal void RaiseItemsChanged()
        { if (updateSuspended)
                return;
            if(selectedValueChangedHandler!=null)
            selectedValueChangedHandler(this, EventArgs.Empty);
        }
        #endregion

        #region 构造函数以及相关的成员
        private ItemCollection2 items = null;
        private ScrollBar scrollBar; 
        private Point mouseLocation;
        private TaskNode hotItem; 
        #region 预定义的颜色
        /// <summary>
        /// 选中项的背景颜色
        /// </summary>
        Color selectedItemBackColor = Color.FromArgb(89, 170, 220);
        #endregion
        private TaskNode selectedItem;private EventHandler panelMessageRespondHandler;
        private EventHandler selectedValueChangedHandler, innerSelectedValueChangedHandler;
        private TaskNode focusedItem;
        private bool interactive;
        /// <summary>
        /// 构造函数
        /// </summary>
        public ColorListBox()
        {
            RefreshLayout();
            // 设置大小
            Size = new Size(150, 250);
            items = new ItemCollection2(this);
            // The colour properties read and write through scrollBar, so it must exist before any
            // of them is set, including by the designer.
            scrollBar = new ScrollBar(this);
            // 设置背景颜色
            BackColor = Color.White;
            // 设置字体颜色
            ForeColor = Color.Black;
            itemBackColor = Color.White;
            subItemBackColor = Color.FromArgb(249, 249, 249);
            itemHoverColor = Color.LightYellow;
            subItemHoverColor = Color.LightBlue;
            selectedSubItemColor = Color.Wheat;
            itemArrowColor = Color.DarkGray;
            selectedItemBackColor = Color.FromArgb(89, 170, 220);
            // 设置ResizeRedraw属性
            // 当控件高度变化或宽度变化时候,将发送重新绘制命令
            SetStyle(ControlStyles.ResizeRedraw, true);
            // 设置OptimizedDoubleBuffer为True.
            // 如果设置为True, 则控件的所有的绘制将在与Graphics相关的缓冲区进行
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // 设置AllPaintingInWmPaint为True.
            // 如果设置为True, 则系统将忽略在Paint事件中擦除背景
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // UserPaint together with AllPaintingInWmPaint and OptimizedDoubleBuffer makes OnPaint
            // do all drawing into one buffer, which avoids flicker.
            SetStyle(ControlStyles.UserPaint, true);

            // 使该控件支持透明处理.
            // 如果该值被设置为False, 则将不能设置BackColor属性的值为Transparent
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
        /// <summary>
        /// 计算各项的位置并把滚动条滚动到指定项
        /// </summary>
        /// <param name="a"></param>
        public void LayoutItem(TaskNode a)
        {
            // Rows are laid out as in OnPaint: 25 pixels high with a 1 pixel gap, starting at 1 -
            // Value. DrawItem runs for every visible node so that each item's Bounds is current.
            Rectangle b = new Rectangle(0, -scrollBar.Value + 1, Width, 25);
            Graphics g = CreateGraphics();
            SolidBrush t = new SolidBrush(itemBackColor);
            try
            {
                int count = items.GetCount();
                for (int c = 0; c < count; c++)
                {
                    DrawNode(g, items[c], ref b, t);
                    b.Y = b.Bottom + 1;
                    b.Height = 25;
                }
            }
            catch
            {
            }
            finally
            {
                t.Dispose();
                g.Dispose();
            }
            // The scroll offset moves by the item's Bounds.Y. A null a throws here.
            scrollBar.Value = scrollBar.Value + a.Bounds.Y;
            InvalidateIfNotSuspended();
        }
        #region 重载的自定义的在其上绘制的方法
        /// <summary>
        /// 绘制所有的列表项以及滚动条
        /// </summary>
        /// <param name="a"></param>
        protected override void OnPaint(PaintEventArgs a)
        {
            Graphics e = a.Graphics;
            Rectangle b = new Rectangle(0, -scrollBar.Value + 1, Width, 25);
            // One brush is shared by every row in this paint pass and is disposed in the finally
            // block, even if drawing throws.
            SolidBrush t = new SolidBrush(itemBackColor);
            try
            {
                int c = 0;
                int d = items.GetCount();
                for (; c < d;c++)
                {
                    DrawNode(e, items[c], ref b, t);
                    b.Y = b.Bottom + 1;
                    b.Height = 25;
                }
                // After the loop b.Y sits one pixel past the last row and b.Height is 25, so
                // b.Bottom - 26 is the last row's bottom. Adding Value gives the full content
                // height. For example, three collapsed rows at Value 0 have bottoms 26, 52 and 78,
                // b.Bottom is 104, and Maximum becomes 78.
                scrollBar.Maximum = b.Bottom - 26 + scrollBar.Value;
                // The scroll bar is drawn after the items so that it lies on top of them.
                if (scrollBar.IsDragging)
                {
                    scrollBar.DrawControl(e);
                }
            }
            finally { t.Dispose(); }
            base.OnPaint(a);
        }
        #endregion
        /// <summary>
        /// 使用递归的方式绘制树形控件的子项
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void DrawNode(Graphics a, TaskNode b, ref Rectangle c, SolidBrush e)
        {
            // c is shared by reference, so every drawn node moves the caller's rectangle down. An
            // expanded node's descendants take up rows before its next sibling.
            int g = 0;
            TaskNode h;
            if (a != null) {
                DrawItem(a, b, c, e);
            }
            if (b.Expanded)
            {
                // The first child starts right below its parent. Height is still 25 because
                // DrawItem receives c by value.
                c.Y = c.Bottom + 1;
                for (; g < b.Children.GetCount();g++ )
                {
                    h = b.Children[g];
                    DrawNode(a,h, ref c, e);
                    // The step after the last child is left to the caller, which advances b after
                    // DrawNode returns. Stepping here too would leave a blank row.
                    if (g < b.Children.GetCount() - 1)
                    {
                        c.Y = c.Bottom + 1;
                        c.Height = 25;
                    }
                }
            }
        }
        /// <summary>
        /// 鼠标滚轮事件
        /// </summary>
        /// <param name="a"></param>
        protected override void OnMouseWheel(MouseEventArgs a)
        {
            // Only the sign of Delta counts. Each notch or burst scrolls a fixed 50 pixels.
            if (a.Delta > 0)
            {
                scrollBar.Value = scrollBar.Value - 50;
            }
            else if (a.Delta < 0)
            {
                scrollBar.Value = scrollBar.Value + 50;
            }
            base.OnMouseWheel(a);
        }
        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="a"></param>
        protected override void OnMouseDown(MouseEventArgs a)
        {
            bool b;
            if (a.Button == MouseButtons.Left)
            {
                // While IsHovered is set, OnMouseMove drags the handle instead of hit-testing
                // items. OnMouseUp clears it. DragOffset records the press position.
                Rectangle e = scrollBar.HandleBounds;
                if (e.Contains(a.Location))
                {
                    scrollBar.IsHovered = true;
                    scrollBar.DragOffset = a.Y;
                }
            }
            b = false;
            // Only top-level items receive the press, and each passes it on itself. The first one
            // that sets b stops the loop. If none does, the selection is cleared.
            foreach (TaskNode c in Items)
            {
                c.OnMouseDown(a, ref b);
                if (b)
                {
                    break;
                }
            }
            if (b == false)
            {
                SetSelectedItem(null);
            }
            // Focus is needed so that later wheel and keyboard input reaches this control.
            Focus();
            base.OnMouseDown(a);
        }
        /// <summary>
        /// 当鼠标抬起的时候发生
        /// </summary>
        /// <param name="a"></param>
        protected override void OnMouseUp(MouseEventArgs a)
        {
            if (a.Button == MouseButtons.Left)
            {
                // Releasing the left button ends a handle drag started in OnMouseDown.
                scrollBar.IsHovered = false;
            }
            base.OnMouseUp(a);
        }
        /// <summary>
        /// 当鼠标离开本控件的时候发生的事件
        /// </summary>
        /// <param name="a"></param>
        protected override void OnMouseLeave(EventArgs a)
        {
            ClearHotItem();
            // Clears the scroll bar's hover and pressed states so nothing stays highlighted once
            // the pointer is gone.
            scrollBar.ResetStates();
            base.OnMouseLeave(a);
        }
        /// <summary>
        /// 当鼠标移动到目标项上的时候
        /// </summary>
        /// <param name="a"></param>
        protected override void OnMouseMove(MouseEventArgs a)
        {
            Rectangle b, c, e, g;
            mouseLocation = a.Location;
            if (scrollBar.IsHovered)
            {
                scrollBar.DragHandle(a.Y);
                return;
            }
            if (scrollBar.IsDragging)
            {
                b = scrollBar.ThumbBounds;
                if (b.Contains(mouseLocation))
                {
                    ClearHotItem();
                    c = scrollBar.HandleBounds;
                    if (c.Contains(mouseLocation))
                    {
                        scrollBar.IsHighlighted = true;
                    }
                    else
                    {
                        scrollBar.IsHighlighted = false;
                    }
                    e = scrollBar.HighlightBounds;
                    if (e.Contains(mouseLocation))
                    {
                        scrollBar.ShowsArrows = true;
                    }
                    else
                    {
                        scrollBar.ShowsArrows = false;
                    }
                    g = scrollBar.FooterBounds;
                    if (g.Contains(mouseLocation))
                    {
                        scrollBar.IsSelected = true;
                    }
                    else
                    {
                        scrollBar.IsSelected = false;
                    }
                    return;
                }
                scrollBar.ResetStates();
            }
            // Past this point mouseLocation is shifted into content coordinates. The return above
            // skips the shift while the pointer is over ThumbBounds, so OnClick can hit-test the
            // scroll bar rectangles in client coordinates.
            mouseLocation.Y += scrollBar.Value;
            ClearHotItem();
            base.OnMouseMove(a);
        }
        /// <summary>
        /// 当单击空间的时候发生的事件
        /// </summary>
        /// <param name="a"></param>
        protected override void OnClick(EventArgs a)
        {
            Rectangle b, c, e, g;
            // A press that started on the handle also raises Click on release. Returning here
            // keeps it from also acting as an arrow or track click.
            if (scrollBar.IsHovered)
            {
                return;
            }
            if (!scrollBar.IsDragging)
            {
                base.OnClick(a);
                return;
            }
            b = scrollBar.ThumbBounds;
            if (!b.Contains(mouseLocation))
            {
                base.OnClick(a);
                return;
            }
            // Hit tests run in this order: HighlightBounds scrolls up 50, FooterBounds scrolls
            // down 50, the handle itself does nothing, and any other point in ThumbBounds jumps
            // the handle there.
            c = scrollBar.HighlightBounds;
            if (c.Contains(mouseLocation))
            {
                scrollBar.Value = scrollBar.Value - 50;
                return;
            }
            e = scrollBar.FooterBounds;
            if (e.Contains(mouseLocation))
            {
                scrollBar.Value = scrollBar.Value + 50;
                return;
            }
            g = scrollBar.HandleBounds;
            if (g.Contains(mouseLocation))
            {
                return;
            }
            scrollBar.MoveHandleToPoint(mouseLocation.Y);
        }
        /// <summary>
        /// 当双击控件的时候发生该事件
        /// </summary>
        /// <param name="a"></param>
        protected override void OnDoubleClick(EventArgs a)
        {
            Point b;
            bool c;
            Rectangle g;
            // Click is raised before the DoubleClick handlers. EventArgs has no position, so the
            // pointer is read from MousePosition.
            base.OnClick(a);
            b = PointToClient(MousePosition);
            g = scrollBar.ThumbBounds;
            if (g.Contains(b))
            {
                return;
            }
            c = false;
            foreach (TaskNode e in Items)
            {
                e.OnPointDown(b, ref c);
                if (c)
                    break;
            }
            base.OnDoubleClick(a);
        }
        #endregion

        /// <summary>
        /// 绘制项目的时候进行的处理
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        /// <param name="e"></param>
        protected virtual void DrawItem(Graphics a, TaskNode b, Rectangle c, SolidBrush e)
        {
            b.DrawItem(a, c, e, Height);
        }
        /// <summary>
        /// 清除当前的热点项并重绘其区域
        /// </summary>
        private void ClearHotItem()
        {
            if (hotItem != null)
            {
                // hotItem.Bounds is shifted up by the scroll offset before invalidating, so the
                // redrawn region is the one on screen.
                InvalidateRegion(new Rectangle(hotItem.Bounds.X, hotItem.Bounds.Y - scrollBar.Value, hotItem.Bounds.Width, hotItem.Bounds.Height));
                hotItem = null;
            }
        }
        #region 是否重绘
        /// <summary>
        /// 暂停绘制
        /// </summary>
        public void SuspendUpdate()
        {
            updateSuspended = true;
        }
        /// <summary>
        /// 恢复绘制
        /// </summary>
        public void ResumeUpdate()
        {
            // The repaint here is unconditional because repaints requested during the suspension
            // were skipped.
            updateSuspended = false;
            RaiseItemsChanged();
            Invalidate();
        }
        /// <summary>
        /// 绘制
        /// </summary>
        public void InvalidateIfNotSuspended()
        {
            if (updateSuspended) { return; }
            Invalidate();
        }
        /// <summary>
        /// 重新绘制
        /// </summary>
        /// <param name="a"></param>
        public void InvalidateRegion(Rectangle a)
        {
            if (updateSuspended) { return; }
            Invalidate(a);
        }
        #endregion

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="a"></param>
        protected override void Dispose(bool a)
        {
            if (a)
            {
                if (disposableResource != null)
                {
                    ((IDisposable)disposableResource).Dispose();
                }
            }
            base.Dispose(a); // 调用基类
        }
        /// <summary>
        /// 刷新布局.
        /// </summary>
        private void RefreshLayout()
        {
            // An empty suspend/resume pair that does not force a layout pass.
            SuspendLayout();
            ResumeLayout(false);
        }

        private object disposableResource;
        #region 内部嵌套类
        internal class ItemCollection2 : IList
        {
            private List<TaskNode> list;
            private ColorListBox owner;

            public int GetCount() {return list.Count;}

            // 通过指定构造函数将引用保存到内部定义的元素
            public ItemCollection2(ColorListBox a)
            {
                list = new List<TaskNode>();
                owner = a;
            }

            public int IndexOf(TaskNode a)
            {
                return list.IndexOf(a);
            }
            
            public void EndUpdate() { }
            public void AddItem(TaskNode a)
            {
                if (a == null)
                {
                    throw new ArgumentNullException(Resources3.StringTable.GetString(51378));
                }
                // Host is set before the item enters the list. SetRank receives the new count, so
                // the first item gets rank 1.
                a.Host = owner;
                list.Add(a);
                a.SetRank(list.Count);
                owner.RaiseItemsChanged();
                owner.InvalidateIfNotSuspended();
            }
            public void AddRange(TaskNode[] a)
            {
                if (a == null)
                {
                    throw new ArgumentNullException(Resources3.StringTable.GetString(51420));
                }

                try
                {
                    // Items already in the list are skipped, so duplicates in the array add once.
                    // A null element throws part way through. Earlier elements stay added, and the
                    // finally block still notifies and repaints.
                    foreach (TaskNode c in a)
                    {
                        if (c != null )
                        {
                            if (IndexOf(c) == -1)
                            {c.Host = owner;list.Add(c);}
                        }else
                            {throw new ArgumentNullException(Resources3.StringTable.GetString(51378));}
                    }
                }
                finally
                {
                    EndUpdate();
                    owner.RaiseItemsChanged();
                    owner.InvalidateIfNotSuspended();
                }
            }
            public void RemoveItem(TaskNode a)
            {
                int b;
                b = IndexOf(a);
                if (-1 != b)
                {
                    RemoveItemAt(b);
                }
            }
            public void RemoveItemAt(int a)
            {
                list.RemoveAt(a);
                EndUpdate();
                owner.RaiseItemsChanged();
                owner.InvalidateIfNotSuspended();
            }
            public void ClearItems()
            {
                list.Clear();
                owner.RaiseItemsChanged();
                owner.InvalidateIfNotSuspended();
            }
            public void InsertItem(int a, TaskNode b)
            {
                if (b == null)
                {
                    throw new ArgumentNullException(Resources3.StringTable.GetString(51378));
                }
                // Unlike AddRange, this does not reject an item that is already in the list.
                list.Insert(a, b);
                b.Host = owner;
                EndUpdate();
                owner.RaiseItemsChanged();
                owner.InvalidateIfNotSuspended();
            }
            public bool ContainsItem(TaskNode a)
            {
                return -1 != IndexOf(a);
            }
            public void CopyItemsTo(Array a, int b)
            {
                if (a == null)
                {
                    throw new ArgumentNullException(Resources3.StringTable.GetString(51464)); 
                }
                // Through "as", an array that is not a TaskNode[] arrives as null, and List.CopyTo
                // then throws ArgumentNullException.
                list.CopyTo(a as TaskNode[], b);
            }
            public TaskNode this[int a]
            {
                get { return list[a]; }
                set { list[a] = value; }
            }
            int IList.Add(Object a)
            {
                if (!(a is TaskNode))
                {
                    throw new ArgumentException(Resources3.StringTable.GetString(51508));
                }
                AddItem((TaskNode)a);
                // IndexOf returns the first match, so if the item was already present this is its
                // earlier index.
                return IndexOf((TaskNode)a);
            }
            void IList.Clear() { ClearItems(); }
            bool IList.Contains(Object a)
            {
                if (!(a is TaskNode))
                {
                    throw new ArgumentException(Resources3.StringTable.GetString(51508));
                }
               
                return ContainsItem((TaskNode)a);
            }
            int IList.IndexOf(Object a)
            {
                if (!(a is TaskNode))
                {
                    throw new ArgumentException(Resources3.StringTable.GetString(51508)); 
                }
                return IndexOf((TaskNode)a);
            }
            void IList.Insert(int a, Object b)
            {
                if (!(b is TaskNode))
                {
                    throw new ArgumentException(Resources3.StringTable.GetString(51508));
                }
                InsertItem(a, (TaskNode)b);
            }
            bool IList.IsFixedSize
            {
                get { return false; }
            }
            bool IList.IsReadOnly
            {
                get { return false; }
            }
            void IList.Remove(Object a)
            {
                if (!(a is TaskNode))
                {
                    throw new ArgumentException(Resources3.StringTable.GetString(51508));
                }
                RemoveItem((TaskNode)a); 
            }
            void IList.RemoveAt(int a) { RemoveItemAt(a); }
            Object IList.this[int a]
            {
                get { return this[a]; }
                set
                {
                    if (!(value is TaskNode))
                    {
                        throw new ArgumentException(Resources3.StringTable.GetString(51508));
                    }
                    this[a] = (TaskNode)value;
                }
            }
            void ICollection.CopyTo(Array a, int b){ CopyItemsTo(a, b); }
            int ICollection.Count
            {
                get { return GetCount(); }
            }
            bool ICollection.IsSynchronized
            {
                get { return true; }
            }
            Object ICollection.SyncRoot
            {
                get { return this; }
            }
            IEnumerator IEnumerable.GetEnumerator()
            {
                // The count is taken once. Items added while enumerating are not visited, and
                // removing items makes a later list[index] throw. The mouse handlers enumerate
                // this collection while items handle input.
                int count = GetCount();
                for (int index = 0; index < count; index++)
                {
                    yield return list[index];
                }
            }
        }
        #endregion
    }
}
