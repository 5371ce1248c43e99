using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace ItemList
{
	internal partial class ItemListView : Control
	{
		partial void PrepareControl(ItemListView a);

		public ItemListView()
		{
			this.items = new List<Counters.ListRow>();
			PrepareControl(this);
			base.Size = new Size(150, 250);
			this.SetItemWidth(160);
			this.SetItemSpacing(10);
			this.SetRow(3);
			base.BackColor = Color.FromArgb(94, 132, 174);
			this.scrollBar = new ScrollBarControls.ScrollBar(this);
			base.SetStyle(ControlStyles.ResizeRedraw, true);
			base.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			base.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			base.SetStyle(ControlStyles.UserPaint, true);
			base.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.SetTextFormat(new StringFormat());
			this.GetTextFormat().Alignment = StringAlignment.Center;
		}

		public StringFormat GetTextFormat()
		{
			return this.textFormat;
		}

		private void SetTextFormat(StringFormat a)
		{
			this.textFormat = a;
		}

		public List<Counters.ListRow> GetItems()
		{
			return this.items;
		}

		public int GetItemWidth()
		{
			return this.itemWidth;
		}

		public void SetItemWidth(int a)
		{
			this.itemWidth = a;
		}

		public int GetItemSpacing()
		{
			return this.itemSpacing;
		}

		public void SetItemSpacing(int a)
		{
			this.itemSpacing = a;
		}

		public int GetRow()
		{
			return this.row;
		}

		public void SetRow(int a)
		{
			this.row = a;
		}

		public void AddItem(Counters.ListRow a)
		{
			a.SetHost(this);
			// The mode is copied at add time, so a later SetRow does not change items already
			// added.
			a.SetMode(this.GetRow());
			this.items.Add(a);
		}

		protected override void OnPaint(PaintEventArgs a)
		{
			Graphics g = a.Graphics;
			// Tiles are laid out in scrolled coordinates, starting at minus the scroll value. Each
			// tile is 20 pixels taller than it is wide.
			Rectangle r = new Rectangle(this.GetItemSpacing() / 2, -this.scrollBar.Value + 1, this.GetItemWidth(), this.GetItemWidth() + 20);
			
			Size cSize = this.ClientSize;
			// Column count is the client width over one tile plus its spacing, at least one. With
			// width 500, item 160 and spacing 10 that gives 500 / 170 = 2; with the default width
			// 150 it gives 0, raised to 1.
			int serverscolumn = cSize.Width / (this.GetItemWidth() + this.GetItemSpacing());
			if (serverscolumn == 0)
			{
				serverscolumn = 1;
			}
			
			// Any exception from layout or drawing is discarded, so base.OnPaint is still reached.
			try
			{
				int column = 0;
				int row = 0;
				int count = this.items.Count;
				
				while (row < count)
				{
					if (column >= serverscolumn)
					{
						column = 0;
						r.Y += r.Height + this.GetItemSpacing();
						r.X = this.GetItemSpacing() / 2;
					}
					else
					{
						r.X = column * (this.GetItemWidth() + this.GetItemSpacing());
					}
					column++;
					// Bounds are assigned here for every item, including off-screen ones, so mouse
					// handling uses the layout from the last paint.
					this.items[row].SetBounds(r);
					if ((r.Bottom > 0) && (r.Top < this.Height))
					{
						this.items[row].PaintBase(g);
					}
					row++;
				}
				
				// Adds the scroll offset back to the last tile's bottom to get the full content
				// height. A bottom of 400 at offset 100 gives a maximum of 500.
				this.scrollBar.Maximum = r.Bottom + this.scrollBar.Value;
				if (this.scrollBar.IsDragging)
				{
					this.scrollBar.DrawControl(g);
				}
			}
			catch
			{
			}
			base.OnPaint(a);
		}

		protected override void OnMouseWheel(MouseEventArgs a)
		{
			// Each wheel notch moves a fixed 50 pixels, whatever the size of the delta.
			if (a.Delta > 0)
			{
				this.scrollBar.Value = this.scrollBar.Value - 50;
			}
			else if (a.Delta < 0)
			{
				this.scrollBar.Value = this.scrollBar.Value + 50;
			}
			base.OnMouseWheel(a);
		}

		protected override void OnMouseDown(MouseEventArgs a)
		{
			bool flag = false;
			if (a.Button == MouseButtons.Left)
			{
				Rectangle explorer = this.scrollBar.HandleBounds;
				if (explorer.Contains(a.Location))
				{
					this.scrollBar.IsHovered = true;
					this.scrollBar.DragOffset = a.Y;
				}
			}
			// Items are offered the click in list order. The first one that sets the flag stops
			// the rest.
			using (List<Counters.ListRow>.Enumerator enumerator = this.GetItems().GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Counters.ListRow item = enumerator.Current;
					item.OnMouseDown(a, ref flag);
					if (flag)
					{
						break;
					}
				}
			}
			// Focus is taken so that mouse-wheel events reach this control.
			base.Focus();
			base.OnMouseDown(a);
		}

		public void SuspendRefresh()
		{
			this.refreshSuspended = true;
		}

		public void ResumeRefresh()
		{
			// Invalidation requests made while suspended are dropped, so the whole control is
			// repainted once here.
			this.refreshSuspended = false;
			base.Invalidate();
		}

		public void RequestRefresh()
		{
			if (!this.refreshSuspended)
			{
				base.Invalidate();
			}
		}

		public void InvalidateRegion(Rectangle a)
		{
			if (!this.refreshSuspended)
			{
				base.Invalidate(a);
			}
		}

		public Counters.ListRow GetSelectedItem()
		{
			return this.selectedItem;
		}

		public void SetSelectedItem(Counters.ListRow a)
		{
			this.selectedItem = a;
		}

		public Counters.ListRow GetHoveredItem()
		{
			return this.hoveredItem;
		}

		public void SetHoveredItem(Counters.ListRow a)
		{
			// Only an actual change clears the previous item and repaints just the new item's
			// bounds.
			if (this.hoveredItem != a)
			{
				if (this.hoveredItem != null)
				{
					this.hoveredItem.ClearSelection();
				}
				this.hoveredItem = a;
				if (this.hoveredItem != null)
				{
					this.InvalidateRegion(this.hoveredItem.GetBounds());
				}
			}
		}

		public Packets2.PageView GetClickTarget()
		{
			return this.clickTarget;
		}

		public void SetClickTarget(Packets2.PageView a)
		{
			this.clickTarget = a;
			if (this.clickTargetChanged != null)
			{
				this.clickTargetChanged(this, System.EventArgs.Empty);
			}
		}

		public void AddItemClickHandler(EventHandler a)
		{
			this.clickTargetChanged = (EventHandler)Delegate.Combine(this.clickTargetChanged, a);
		}

		protected override void OnMouseUp(MouseEventArgs a)
		{
			if (a.Button == MouseButtons.Left)
			{
				this.scrollBar.IsHovered = false;
			}
			base.OnMouseUp(a);
		}

		protected override void OnMouseMove(MouseEventArgs a)
		{
			bool flag = false;
			this.mouseLocation = a.Location;
			// While the handle is pressed, all movement drives the scroll bar and no item receives
			// it.
			if (this.scrollBar.IsHovered)
			{
				this.scrollBar.DragHandle(a.Y);
				return;
			}
			if (this.scrollBar.IsDragging)
			{
				Rectangle rectangle = this.scrollBar.ThumbBounds;
				if (rectangle.Contains(this.mouseLocation))
				{
					Rectangle rectangle2 = this.scrollBar.HandleBounds;
					if (rectangle2.Contains(this.mouseLocation))
					{
						this.scrollBar.IsHighlighted = true;
					}
					else
					{
						this.scrollBar.IsHighlighted = false;
					}
					Rectangle rectangle3 = this.scrollBar.HighlightBounds;
					if (rectangle3.Contains(this.mouseLocation))
					{
						this.scrollBar.ShowsArrows = true;
					}
					else
					{
						this.scrollBar.ShowsArrows = false;
					}
					Rectangle rectangle4 = this.scrollBar.FooterBounds;
					if (rectangle4.Contains(this.mouseLocation))
					{
						this.scrollBar.IsSelected = true;
					}
					else
					{
						this.scrollBar.IsSelected = false;
					}
					return;
				}
				this.scrollBar.ResetStates();
			}
			this.mouseLocation.Y += this.scrollBar.Value;
			flag = false;
			using (List<Counters.ListRow>.Enumerator enumerator = this.GetItems().GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Counters.ListRow item = enumerator.Current;
					item.HandleMouseMove(a, ref flag);
					if (flag)
					{
						break;
					}
				}
			}
			// If no item claimed the move, the cursor falls back to the arrow.
			if (!flag)
			{
				base.Cursor = Cursors.Arrow;
			}
			base.OnMouseMove(a);
		}

		protected override void OnMouseLeave(EventArgs a)
		{
			this.scrollBar.ResetStates();
			base.OnMouseLeave(a);
		}

		private Color baseColor;

		private List<Counters.ListRow> items;

		private Point mouseLocation;

		private ScrollBarControls.ScrollBar scrollBar;

		internal bool refreshSuspended;

		private Counters.ListRow hoveredItem;

		private Packets2.PageView clickTarget;

		private EventHandler clickTargetChanged;

		private StringFormat textFormat;

		private int itemWidth;

		private int itemSpacing;

		private int row;

		private Counters.ListRow selectedItem;
	}
}
