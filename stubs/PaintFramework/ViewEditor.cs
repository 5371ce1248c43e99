// Stands in for PaintFramework.Application's ViewEditor: shows one page of a work at a scale and
// lets the user draw on it. With ViewType Pen a left drag draws a stroke; with Operation a left
// drag moves the view under the pointer, Delete removes it and the arrow keys nudge it; with
// LaserPointer the pointer is shown to the other members.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PaintFramework.Views;

namespace PaintFramework.Application
{
    public enum ViewType
    {
        Operation,
        Pen,
        LaserPointer
    }

    public class ViewEditor : ScrollableControl
    {
        private readonly WorkSpaceDevice device;
        private Page page;
        private float scale = 1f;
        private PenView stroke;
        private IView selected;
        private Point dragStart;
        private Point dragLast;
        private bool dragging;

        public ViewEditor()
        {
            device = new WorkSpaceDevice(this);
            ViewType = ViewType.Pen;
            KeepSameViewType = true;
            ArrowKeyEnabled = true;
            KeyMoveDistance = 1;
            BackColor = Color.White;
            AutoScroll = true;
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.Selectable, true);
        }

        public WorkSpaceDevice WorkSpaceDevice
        {
            get { return device; }
        }

        public ViewType ViewType { get; set; }

        // When false, the editor goes back to Operation after each finished stroke.
        public bool KeepSameViewType { get; set; }

        // Views and the page cannot be changed when true.
        public bool ReadOnly { get; set; }

        // Draws a frame around the page.
        public bool DisplayBorder { get; set; }

        // Selects a view as soon as another member adds it.
        public bool FocusOnNewViewByOther { get; set; }

        public bool ArrowKeyEnabled { get; set; }

        public int KeyMoveDistance { get; set; }

        public void SetPage(Page page)
        {
            if (this.page != null)
            {
                this.page.PassiveViewAdded -= OnPassiveViewAdded;
            }
            this.page = page;
            selected = null;
            if (page != null)
            {
                page.PassiveViewAdded += OnPassiveViewAdded;
            }
            UpdateScrollSize();
            Invalidate();
        }

        // Places a picture at the top left of the visible part of the page.
        public void InsertImage(Image img)
        {
            if (page == null || ReadOnly)
            {
                return;
            }
            ImageView view = new ImageView(img, ToPage(Point.Empty));
            page.AddView(view);
            selected = view;
            Invalidate();
        }

        public void SetScacle(float scale)
        {
            if (scale > 0)
            {
                this.scale = scale;
                UpdateScrollSize();
                Invalidate();
            }
        }

        private void OnPassiveViewAdded(IView view)
        {
            if (FocusOnNewViewByOther)
            {
                selected = view;
            }
        }

        private void UpdateScrollSize()
        {
            Size size = page == null ? Size.Empty : page.Boundary.Size;
            AutoScrollMinSize = new Size((int)(size.Width * scale), (int)(size.Height * scale));
        }

        private Point ToPage(Point client)
        {
            return new Point((int)((client.X - AutoScrollPosition.X) / scale), (int)((client.Y - AutoScrollPosition.Y) / scale));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            g.ScaleTransform(scale, scale);
            if (page != null)
            {
                if (DisplayBorder)
                {
                    g.DrawRectangle(Pens.Gray, page.Boundary);
                }
                page.Draw(g);
            }
            if (stroke != null)
            {
                stroke.Draw(g);
            }
            if (selected != null)
            {
                using (Pen pen = new Pen(Color.SteelBlue) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dot })
                {
                    g.DrawRectangle(pen, selected.Bounds);
                }
            }
            Point? laser = device.RemoteLaserPointerPosition;
            if (laser.HasValue)
            {
                g.FillEllipse(Brushes.Red, laser.Value.X - 4, laser.Value.Y - 4, 8, 8);
            }
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            device.RaiseScrolled();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (page == null || ReadOnly || e.Button != MouseButtons.Left)
            {
                return;
            }
            Point p = ToPage(e.Location);
            if (ViewType == ViewType.Pen)
            {
                stroke = new PenView(p);
            }
            else if (ViewType == ViewType.Operation)
            {
                selected = page.HitTest(p);
                dragging = selected != null;
                dragStart = dragLast = p;
                Invalidate();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Point p = ToPage(e.Location);
            if (ViewType == ViewType.LaserPointer && !ReadOnly)
            {
                device.RaiseLaserPointer(p);
            }
            else if (stroke != null)
            {
                stroke.AddPoint(p);
                Invalidate();
            }
            else if (dragging)
            {
                // The view follows the pointer here; the others see one move when the drag ends.
                selected.Move(p.X - dragLast.X, p.Y - dragLast.Y);
                dragLast = p;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (stroke != null)
            {
                PenView done = stroke;
                stroke = null;
                page.AddView(done);
                if (!KeepSameViewType)
                {
                    ViewType = ViewType.Operation;
                }
                Invalidate();
            }
            else if (dragging)
            {
                dragging = false;
                int dx = dragLast.X - dragStart.X;
                int dy = dragLast.Y - dragStart.Y;
                if (dx != 0 || dy != 0)
                {
                    selected.Move(-dx, -dy);
                    page.MoveViews(new List<string> { selected.ID }, dx, dy);
                }
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (ViewType == ViewType.LaserPointer && !ReadOnly)
            {
                device.RaiseLaserPointer(null);
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return (ArrowKeyEnabled && (keyData == Keys.Left || keyData == Keys.Right || keyData == Keys.Up || keyData == Keys.Down)) || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (page == null || ReadOnly || selected == null)
            {
                return;
            }
            if (e.KeyCode == Keys.Delete)
            {
                page.RemoveView(selected.ID);
                selected = null;
                Invalidate();
                return;
            }
            if (!ArrowKeyEnabled)
            {
                return;
            }
            int d = KeyMoveDistance;
            int dx = e.KeyCode == Keys.Left ? -d : e.KeyCode == Keys.Right ? d : 0;
            int dy = e.KeyCode == Keys.Up ? -d : e.KeyCode == Keys.Down ? d : 0;
            if (dx != 0 || dy != 0)
            {
                page.MoveViews(new List<string> { selected.ID }, dx, dy);
                Invalidate();
            }
        }
    }
}
