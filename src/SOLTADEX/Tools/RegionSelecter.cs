using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ESBasic;

namespace SOLTADEX.Tools
{
    /// <summary>
    /// Lets the user drag a rectangle on a host control; the rectangle is drawn on the control and
    /// reported through RegionSelected when the mouse is released.
    /// </summary>
    public class RegionSelecter : Component
    {
        private Control host;
        private Rectangle selectedRegion = Rectangle.Empty;
        private Point startPoint;
        private bool dragging;

        public event CbGeneric<Rectangle> RegionSelected;

        public RegionSelecter(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        public Rectangle SelectedRegion
        {
            get { return this.selectedRegion; }
        }

        public void Initialize(Control control)
        {
            this.Detach();
            this.host = control;
            // Until the user drags, the largest centred square of the control is selected.
            int side = Math.Min(control.Width, control.Height);
            this.selectedRegion = new Rectangle((control.Width - side) / 2, (control.Height - side) / 2, side, side);
            control.MouseDown += this.OnMouseDown;
            control.MouseMove += this.OnMouseMove;
            control.MouseUp += this.OnMouseUp;
            control.Paint += this.OnPaint;
            control.Invalidate();
        }

        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            this.dragging = true;
            this.startPoint = e.Location;
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (!this.dragging)
            {
                return;
            }
            this.selectedRegion = this.MakeRegion(e.Location);
            this.host.Invalidate();
        }

        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (!this.dragging)
            {
                return;
            }
            this.dragging = false;
            Rectangle region = this.MakeRegion(e.Location);
            if (region.Width <= 0 || region.Height <= 0)
            {
                return;
            }
            this.selectedRegion = region;
            this.host.Invalidate();
            if (this.RegionSelected != null)
            {
                this.RegionSelected(region);
            }
        }

        private Rectangle MakeRegion(Point p)
        {
            Rectangle rect = Rectangle.FromLTRB(Math.Min(this.startPoint.X, p.X), Math.Min(this.startPoint.Y, p.Y),
                Math.Max(this.startPoint.X, p.X), Math.Max(this.startPoint.Y, p.Y));
            rect.Intersect(this.host.ClientRectangle);
            return rect;
        }

        private void OnPaint(object sender, PaintEventArgs e)
        {
            if (this.selectedRegion.Width > 0 && this.selectedRegion.Height > 0)
            {
                using (Pen pen = new Pen(Color.Red, 1))
                {
                    e.Graphics.DrawRectangle(pen, this.selectedRegion.X, this.selectedRegion.Y, this.selectedRegion.Width - 1, this.selectedRegion.Height - 1);
                }
            }
        }

        private void Detach()
        {
            if (this.host != null)
            {
                this.host.MouseDown -= this.OnMouseDown;
                this.host.MouseMove -= this.OnMouseMove;
                this.host.MouseUp -= this.OnMouseUp;
                this.host.Paint -= this.OnPaint;
                this.host = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Detach();
            }
            base.Dispose(disposing);
        }
    }
}
