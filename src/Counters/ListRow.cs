using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ItemList;
using VeldeLia.Properties;
using Packets2;

namespace Counters
{
    internal class ListRow
    {
        #region 变量

        private int iconSize;
        private int mode;

        private Rectangle displayArea;
        private Rectangle hitArea;
        private bool selected;
        private System.Collections.Generic.List<PageView> items;

        private int index;
        private string text;
        private ItemListView owner;

        private object tag;
        #endregion

        public int GetIndex()
        {
            return index;
        }

        public void SetIndex(int value)
        {
            index = value;
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        #region 绘制

        public void PaintBase(Graphics graphics)
        {
            // With no items this stays true, so the filled icon is drawn.
            bool allFilled = true;
            foreach (PageView item in items)
            {
                if (item.GetHasItems() == false)
                {
                    allFilled = false;
                }
            }

            // 中间图标
            if (allFilled == true)
            {
                if (mode == 3)
                {
                    graphics.DrawImage(Resources.GetBitmap161194(), hitArea);
                }
                else
                {
                    graphics.DrawImage(Resources.GetBitmap161272(), hitArea);
                }
            }
            else if (mode == 3)
            {
                if (selected == true)
                {
                    graphics.DrawImage(Resources.GetBitmap161162(), hitArea);
                }
                else
                {
                    graphics.DrawImage(Resources.GetBitmap161138(), hitArea);
                }
            }
            else
            {
                if (selected == true)
                {
                    graphics.DrawImage(Resources.GetBitmap161240(), hitArea);
                }
                else
                {
                    graphics.DrawImage(Resources.GetBitmap161216(), hitArea);
                }
            }

            // 继续绘画每个Item
            foreach (PageView item in items)
            {
                item.SetIsLoaded(allFilled);
                item.DrawPage(graphics);
            }

            // Text
            Rectangle textArea = new Rectangle(displayArea.X, displayArea.Bottom - 20, displayArea.Width, 20);
            // The Font is created per paint and disposed here.
            using (Font font = new Font(GetHost().Font, FontStyle.Regular))
            {
                graphics.DrawString(Text, font, Brushes.White, textArea, GetHost().GetTextFormat());
            }
        }
        #endregion

        #region 模式

        public int GetMode()
        {
            return mode;
        }

        public void SetMode(int value)
        {
            // Entries are rebuilt but not laid out. Call SetBounds afterwards, or the new entries
            // keep empty bounds.
            mode = value;
            items.Clear();
            for (int i = 0; i < mode; i++)
            {
                PageView item = new PageView();
                item.SetLayout(this);
                item.SetPosition(i);
                items.Add(item);
            }
        }
        #endregion

        #region 区域

        public void ReportBounds()
        {
            GetHost().InvalidateRegion(GetBounds());
        }

        public void ReportHitArea(Rectangle area)
        {
            GetHost().InvalidateRegion(area);
        }

        public Rectangle GetBounds()
        {
            return displayArea;
        }

        /// <summary>
        /// 设置全部区域
        /// </summary>
        public void SetBounds(Rectangle bounds)
        {
            displayArea = bounds;
            LayoutItems();
        }

        /// <summary>
        /// Preconditions: SetMode must have run with the same mode, or items[n] throws
        /// ArgumentOutOfRangeException. Any mode other than 3 or 4 lays out nothing and leaves
        /// hitArea unchanged.
        /// </summary>
        private void LayoutItems()
        {
            if (mode == 3)
            {
                // The central icon area is the bounds shrunk by iconSize on every side, less the
                // 20 px caption strip. With iconSize 32 and bounds (0,0,200,160) it is
                // (32,32,136,76).
                hitArea = Rectangle.Inflate(displayArea, -iconSize, -iconSize);
                hitArea.Height -= 20;

                // Mode 3 places entries left, right and bottom. Each 16x16 frame sits inward of
                // its entry. With the bounds above, entry 0 is at (10,50) and its frame at
                // (64,58).
                Rectangle area = new Rectangle(
                    displayArea.X + 10,
                    displayArea.Y + displayArea.Height / 4 + 10,
                    iconSize,
                    iconSize);
                items[0].SetBounds(area);
                area.Width = 16;
                area.Height = 16;
                area.Y += (iconSize - 16) / 2;
                area.X += iconSize + 22;
                items[0].SetFrame(area);

                area = new Rectangle(
                    displayArea.Right - iconSize - 10,
                    displayArea.Y + displayArea.Height / 4 + 10,
                    iconSize,
                    iconSize);
                items[1].SetBounds(area);
                area.Width = 16;
                area.Height = 16;
                area.Y += (iconSize - 16) / 2;
                area.X -= 36;
                items[1].SetFrame(area);

                // The bottom entry starts at hitArea.Bottom, so it moves whenever hitArea does:
                // 84,108 in the example.
                area = new Rectangle(
                    displayArea.X + (displayArea.Width - iconSize) / 2,
                    hitArea.Bottom,
                    iconSize,
                    iconSize);
                items[2].SetBounds(area);
                area.Width = 16;
                area.Height = 16;
                area.X += (iconSize - 16) / 2;
                area.Y -= 36;
                items[2].SetFrame(area);
            }
            else if (mode == 4)
            {
                hitArea = Rectangle.Inflate(displayArea, -iconSize, -iconSize);
                hitArea.Height -= 20;

                // Mode 4 places entries at top, right, bottom and left. With bounds (0,0,200,200),
                // hitArea is (32,32,136,116) and the entries are at (84,0), (168,74), (84,148) and
                // (0,74).
                Rectangle area = new Rectangle(
                    displayArea.X + (displayArea.Width - iconSize) / 2,
                    displayArea.Y,
                    iconSize,
                    iconSize);
                items[0].SetBounds(area);
                area.Width = 16;
                area.Height = 16;
                area.X += (iconSize - 16) / 2;
                area.Y += iconSize + 20;
                items[0].SetFrame(area);

                area = new Rectangle(
                    displayArea.Right - iconSize,
                    hitArea.Y + (hitArea.Height - iconSize) / 2,
                    iconSize,
                    iconSize);
                items[1].SetBounds(area);
                area.Width = 16;
                area.Height = 16;
                area.Y += (iconSize - 16) / 2;
                area.X -= 36;
                items[1].SetFrame(area);

                area = new Rectangle(
                    displayArea.X + (displayArea.Width - iconSize) / 2,
                    displayArea.Bottom - iconSize - 20,
                    iconSize,
                    iconSize);
                items[2].SetBounds(area);
                area.Width = 16;
                area.Height = 16;
                area.X += (iconSize - 16) / 2;
                area.Y -= 36;
                items[2].SetFrame(area);

                area = new Rectangle(
                    displayArea.X,
                    hitArea.Y + (hitArea.Height - iconSize) / 2,
                    iconSize,
                    iconSize);
                items[3].SetBounds(area);
                area.Width = 16;
                area.Height = 16;
                area.Y += (iconSize - 16) / 2;
                area.X += iconSize + 20;
                items[3].SetFrame(area);
            }
        }
        #endregion

        #region 鼠标
        internal virtual void OnMouseDown(MouseEventArgs e, ref bool handled)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            Rectangle bounds = GetBounds();
            if (bounds.Contains(e.X, e.Y) == false)
            {
                return;
            }

            foreach (PageView item in GetItems())
            {
                Rectangle itemBounds = item.GetBounds();
                if (itemBounds.Contains(e.X, e.Y) == true)
                {
                    // Only the first entry containing the point becomes the click target.
                    GetHost().SetClickTarget(item);
                    break;
                }
            }

            // Any left press inside the row is marked handled, even one that hits no entry.
            handled = true;
        }

        internal void HandleMouseMove(MouseEventArgs e, ref bool handled)
        {
            Rectangle bounds = GetBounds();
            if (bounds.Contains(e.X, e.Y) == false)
            {
                return;
            }

            bool overAny = false;
            // Over the central icon, entry highlights are not updated in this branch.
            if (hitArea.Contains(e.X, e.Y) == true)
            {
                SetSelected(true);
                overAny = true;
            }
            else
            {
                SetSelected(false);
                // Every entry is updated, so entries left by the mouse lose their highlight.
                foreach (PageView item in items)
                {
                    Rectangle itemBounds = item.GetBounds();
                    if (itemBounds.Contains(e.X, e.Y) == true)
                    {
                        overAny = true;
                        item.SetIsSelected(true);
                    }
                    else
                    {
                        item.SetIsSelected(false);
                    }
                }
            }

            if (overAny == true)
            {
                GetHost().Cursor = Cursors.Hand;
            }
            else
            {
                GetHost().Cursor = Cursors.Arrow;
            }

            handled = true;
            // The host is told even when the mouse is over nothing clickable inside the row.
            GetHost().SetHoveredItem(this);
        }
        #endregion

        #region 操作

        public bool IsSelected()
        {
            return selected;
        }

        private void SetSelected(bool value)
        {
            // Skipping an unchanged value avoids repainting on every mouse move.
            if (selected == value)
            {
                return;
            }
            selected = value;
            // Only the central icon area is invalidated, because that is all the selection
            // changes.
            ReportHitArea(hitArea);
        }

        public void ClearSelection()
        {
            // Entry highlights are cleared without invalidation, so they repaint only when the
            // host next redraws.
            SetSelected(false);
            foreach (PageView item in items)
            {
                item.SetIsSelected(false);
            }
        }

        public ItemListView GetHost()
        {
            return owner;
        }

        internal void SetHost(ItemListView host)
        {
            owner = host;
        }

        public System.Collections.Generic.List<PageView> GetItems()
        {
            return items;
        }

        public object GetTag()
        {
            return tag;
        }

        public void SetTag(object value)
        {
            tag = value;
        }
        #endregion

        #region 构造函数
        public ListRow()
        {
            iconSize = 32;
            // Items stay empty until SetMode is called, even though mode already reads 3.
            mode = 3;
            items = new List<PageView>();
        }
        #endregion
    }
}
