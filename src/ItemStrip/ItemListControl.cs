using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ItemStrip
{
	internal partial class ItemListControl : Control
	{
		private Color backgroundColor;

		private List<RoomTiles.RoomTile> items;

		private Point mouseLocation;

		private ScrollBarControls.ScrollBar scrollBar;

		internal bool IsSuspended;

		private RoomTiles.RoomTile selectedItem;

		private EventHandler selectionChanged;

		private StringFormat textFormat;

		private int itemHeight;

		private int itemWidth;

		private int itemSpacing;

		private int columnCount;

		private RoomTiles.RoomTile hoveredItem;

		public StringFormat GetTextFormat()
		{
			return textFormat;
		}

		private void SetTextFormat(StringFormat value)
		{
			textFormat = value;
		}

		public List<RoomTiles.RoomTile> GetItems()
		{
			return items;
		}

		public int GetItemHeight()
		{
			return itemHeight;
		}

		public void SetItemHeight(int value)
		{
			itemHeight = value;
		}

		public int GetItemWidth()
		{
			return itemWidth;
		}

		public void SetItemWidth(int value)
		{
			itemWidth = value;
		}

		public int GetItemSpacing()
		{
			return itemSpacing;
		}

		public void SetItemSpacing(int value)
		{
			itemSpacing = value;
		}

		public int GetColumnCount()
		{
			return columnCount;
		}

		public void SetColumnCount(int value)
		{
			columnCount = value;
		}

		partial void InitializeControl(ItemListControl instance);

		public ItemListControl()
		{
			items = new List<RoomTiles.RoomTile>();
			InitializeControl(this);
			Size = new Size(150, 250);
			itemHeight = 40;
			itemWidth = 150;
			itemSpacing = 10;
			columnCount = 3;
			BackColor = Color.WhiteSmoke;
			scrollBar = new ScrollBarControls.ScrollBar(this);
			// Repaints the whole control on resize, since the column count depends on the width.
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			textFormat = new StringFormat();
			textFormat.Alignment = StringAlignment.Center;
		}

		/// <summary>
		/// Doesn't invalidate, so the tile gets bounds only at the next paint.
		/// </summary>
		public void AddItem(RoomTiles.RoomTile item)
		{
			item.SetRoomControl(this);
			items.Add(item);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics graphics = e.Graphics;
			// Tile bounds are kept in client coordinates because the first row starts at the
			// negative scroll offset, so hit tests compare them directly with the mouse position.
			Rectangle rectangle = new Rectangle(GetItemSpacing() / 2, -scrollBar.Value + 1, GetItemWidth(), GetItemHeight());
			Size clientSize = ClientSize;
			// Counts the columns that fit the width, e.g. 500 / (150 + 10) = 3; a control narrower
			// than one tile still gets one column.
			int columns = clientSize.Width / (GetItemWidth() + GetItemSpacing());
			if (columns == 0)
			{
				columns = 1;
			}
			try
			{
				int column = 0;
				int index = 0;
				int count = items.Count;
				while (index < count)
				{
					if (column >= columns)
					{
						column = 0;
						rectangle.Y += rectangle.Height + GetItemSpacing();
						rectangle.X = GetItemSpacing() / 2;
					}
					else
					{
						rectangle.X = column * (GetItemWidth() + GetItemSpacing());
					}
					column++;
					// Layout happens only here, so every tile, even off-screen, gets new bounds on
					// each paint, and mouse hit tests use the bounds from the last paint.
					items[index].SetBounds(rectangle);
					// Only tiles overlapping the visible height are drawn.
					if (rectangle.Bottom > 0 && rectangle.Top < Height)
					{
						items[index].Paint(graphics);
					}
					index++;
				}
				// Turns the last tile's bottom back into content height: with Value 100 and a
				// bottom of 400, Maximum is 500.
				scrollBar.Maximum = rectangle.Bottom + scrollBar.Value;
				if (scrollBar.IsDragging)
				{
					scrollBar.DrawControl(graphics);
				}
			}
			catch
			{
			}
			base.OnPaint(e);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			// Each wheel message scrolls a fixed 50, whatever the size of Delta.
			if (e.Delta > 0)
			{
				scrollBar.Value -= 50;
			}
			else if (e.Delta < 0)
			{
				scrollBar.Value += 50;
			}
			base.OnMouseWheel(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			mouseLocation = e.Location;
			if (scrollBar.IsHovered)
			{
				// IsHovered stays set from a left press on the handle until the left button is
				// released, so moves drive the drag and skip tile hit testing.
				scrollBar.DragHandle(e.Y);
				return;
			}
			if (scrollBar.IsDragging)
			{
				Rectangle thumbBounds = scrollBar.ThumbBounds;
				if (thumbBounds.Contains(mouseLocation))
				{
					Rectangle handleBounds = scrollBar.HandleBounds;
					if (handleBounds.Contains(mouseLocation))
					{
						scrollBar.IsHighlighted = true;
					}
					else
					{
						scrollBar.IsHighlighted = false;
					}
					Rectangle highlightBounds = scrollBar.HighlightBounds;
					if (highlightBounds.Contains(mouseLocation))
					{
						scrollBar.ShowsArrows = true;
					}
					else
					{
						scrollBar.ShowsArrows = false;
					}
					Rectangle footerBounds = scrollBar.FooterBounds;
					if (footerBounds.Contains(mouseLocation))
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
			mouseLocation.Y += scrollBar.Value;
			foreach (RoomTiles.RoomTile current in GetItems())
			{
				Rectangle bounds = current.GetBounds();
				if (!bounds.Contains(e.X, e.Y))
				{
					continue;
				}
				// The tile under the pointer becomes the selected item; moving over empty space
				// keeps the previous one.
				SetSelectedItem(current);
				break;
			}
			base.OnMouseMove(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			scrollBar.ResetStates();
			base.OnMouseLeave(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				Rectangle handleBounds = scrollBar.HandleBounds;
				if (handleBounds.Contains(e.Location))
				{
					scrollBar.IsHovered = true;
					scrollBar.DragOffset = e.Y;
				}
				Rectangle highlightBounds = scrollBar.HighlightBounds;
				// Clicks on the arrow areas scroll by 40 and return, so they never count as tile
				// clicks.
				if (highlightBounds.Contains(e.Location))
				{
					scrollBar.Value -= 40;
					return;
				}
				Rectangle footerBounds = scrollBar.FooterBounds;
				if (footerBounds.Contains(e.Location))
				{
					scrollBar.Value += 40;
					return;
				}
			}
			foreach (RoomTiles.RoomTile current in GetItems())
			{
				Rectangle rectangle = current.GetBounds();
				if (!rectangle.Contains(e.X, e.Y))
				{
					continue;
				}
				SetHoveredItem(current);
				if (selectionChanged != null)
				{
					selectionChanged(this, EventArgs.Empty);
				}
				break;
			}
			// Taking focus lets the control receive mouse-wheel messages.
			Focus();
			base.OnMouseDown(e);
		}

		public void SuspendRefresh()
		{
			IsSuspended = true;
		}

		public void ResumeRefresh()
		{
			// Suspends don't nest: one resume clears the flag and repaints everything once.
			IsSuspended = false;
			Invalidate();
		}

		public void RequestRefresh()
		{
			if (!IsSuspended)
			{
				Invalidate();
			}
		}

		public void RequestRegionRefresh(Rectangle region)
		{
			if (!IsSuspended)
			{
				Invalidate(region);
			}
		}

		public RoomTiles.RoomTile GetHoveredItem()
		{
			return hoveredItem;
		}

		public void SetHoveredItem(RoomTiles.RoomTile value)
		{
			hoveredItem = value;
		}

		public RoomTiles.RoomTile GetSelectedItem()
		{
			return selectedItem;
		}

		public void SetSelectedItem(RoomTiles.RoomTile value)
		{
			// Setting the same tile again returns early with no repaint; otherwise both the old
			// and new bounds are repainted, unless refresh is suspended.
			if (selectedItem == value)
			{
				return;
			}
			if (selectedItem != null)
			{
				selectedItem.SetIsSelected(false);
				RequestRegionRefresh(selectedItem.GetBounds());
			}
			selectedItem = value;
			if (selectedItem != null)
			{
				selectedItem.SetIsSelected(true);
				RequestRegionRefresh(selectedItem.GetBounds());
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				scrollBar.IsHovered = false;
			}
			base.OnMouseUp(e);
		}
	}
}
