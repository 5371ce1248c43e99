// Stands in for PaintFramework.Views (the whiteboard's document model): pages holding drawn views
// (pen strokes, pictures) in drawing order, the notifications a shared work takes from other
// members, and the workspace device that carries the laser pointer and the scroll position.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using ESBasic;

namespace PaintFramework.Views
{
    public interface IView
    {
        string ID { get; set; }
        Rectangle Bounds { get; }
        float LineWidth { get; set; }
        bool IsDash { get; set; }
        Color LineColor { get; set; }
        Color FilledColor { get; set; }
        TextFont Font { get; set; }
        string Content { get; set; }
        void Move(int dx, int dy);
        void Draw(Graphics g);
    }

    // Changes the size of one view by dragging one of its handles to an end point.
    public interface IResizeAction
    {
        string ViewID { get; }
        void Apply(IView view, Point endPoint);
    }

    // Gives each new view an ID that is unique among the members of a work.
    public interface IViewIDCreator
    {
        string CreateID();
    }

    [Serializable]
    public class TextFont
    {
        public TextFont(string name, float size, FontStyle style)
        {
            Name = name;
            Size = size;
            Style = style;
        }

        public string Name { get; private set; }
        public float Size { get; private set; }
        public FontStyle Style { get; private set; }
    }

    [Serializable]
    public abstract class ViewBase : IView
    {
        protected ViewBase()
        {
            LineWidth = 2;
            LineColor = Color.Black;
            FilledColor = Color.Transparent;
        }

        public string ID { get; set; }
        public abstract Rectangle Bounds { get; }
        public float LineWidth { get; set; }
        public bool IsDash { get; set; }
        public Color LineColor { get; set; }
        public Color FilledColor { get; set; }
        public TextFont Font { get; set; }
        public string Content { get; set; }
        public abstract void Move(int dx, int dy);
        public abstract void Draw(Graphics g);

        protected Pen CreatePen()
        {
            Pen pen = new Pen(LineColor, LineWidth);
            pen.StartCap = pen.EndCap = LineCap.Round;
            pen.LineJoin = LineJoin.Round;
            if (IsDash)
            {
                pen.DashStyle = DashStyle.Dash;
            }
            return pen;
        }
    }

    // A free-hand stroke.
    [Serializable]
    public class PenView : ViewBase
    {
        private readonly List<Point> points = new List<Point>();

        public PenView(Point start)
        {
            points.Add(start);
        }

        public void AddPoint(Point p)
        {
            points.Add(p);
        }

        public override Rectangle Bounds
        {
            get
            {
                int left = int.MaxValue, top = int.MaxValue, right = int.MinValue, bottom = int.MinValue;
                foreach (Point p in points)
                {
                    left = Math.Min(left, p.X);
                    top = Math.Min(top, p.Y);
                    right = Math.Max(right, p.X);
                    bottom = Math.Max(bottom, p.Y);
                }
                int pad = (int)Math.Ceiling(LineWidth / 2) + 1;
                return Rectangle.FromLTRB(left - pad, top - pad, right + pad, bottom + pad);
            }
        }

        public override void Move(int dx, int dy)
        {
            for (int i = 0; i < points.Count; i++)
            {
                points[i] = new Point(points[i].X + dx, points[i].Y + dy);
            }
        }

        public override void Draw(Graphics g)
        {
            using (Pen pen = CreatePen())
            {
                if (points.Count == 1)
                {
                    g.DrawEllipse(pen, points[0].X, points[0].Y, 1, 1);
                }
                else
                {
                    g.DrawLines(pen, points.ToArray());
                }
            }
        }
    }

    // A picture placed on the page.
    [Serializable]
    public class ImageView : ViewBase
    {
        private readonly Image image;
        private Rectangle bounds;

        public ImageView(Image image, Point location)
        {
            this.image = image;
            bounds = new Rectangle(location, image.Size);
        }

        public override Rectangle Bounds
        {
            get { return bounds; }
        }

        public override void Move(int dx, int dy)
        {
            bounds.Offset(dx, dy);
        }

        public override void Draw(Graphics g)
        {
            g.DrawImage(image, bounds);
        }
    }

    // What a work takes from the other members: each call changes the work without echoing it
    // back to the network.
    public interface IWorkInputs
    {
        void OnViewAdded(int pageID, IView view);
        void OnViewRemoved(int pageID, string viewID);
        void OnViewsMoved(int pageID, List<string> views, int deltX, int deltY);
        void OnViewResized(int pageID, IResizeAction action, Point endPt);
        void OnViewTopMost(int pageID, string viewID);
        void OnViewBotMost(int pageID, string viewID);
        void OnViewTopStep(int pageID, string viewID);
        void OnViewBotStep(int pageID, string viewID);
        void OnLineWidthChanged(int pageID, string viewID, float lineWidth);
        void OnLineDashChanged(int pageID, string viewID, bool isDash);
        void OnLineColorChanged(int pageID, string viewID, Color color);
        void OnFilledColorChanged(int pageID, string viewID, Color color);
        void OnTextFontChanged(int pageID, string viewID, TextFont font);
        void OnContentChanged(int pageID, string viewID, string content);
        void OnPageRemoved(int pageIndex);
        void OnPageAdded(Page page);
        void OnPageCleared(int pageID);
        void OnWorkCleared();
        void OnCurrentPageIndexChanged(int pageIndex);
    }

    // A shared work. Its events report the changes made here, named so that a listener's
    // "On" + event name method takes them; the Passive event reports changes taken from others.
    public interface IWork : IWorkInputs
    {
        event CbGeneric<int, IView> ViewAdded;
        event CbGeneric<int, string> ViewRemoved;
        event CbGeneric<int, List<string>, int, int> ViewsMoved;
        event CbGeneric<int> PageCleared;
        event CbGeneric<int> ViewChanged;
        event CbGeneric<int> ViewChangedPassive;
    }

    [Serializable]
    public class Page
    {
        private readonly int id;
        private readonly List<IView> views = new List<IView>();
        private Image backImage;
        private Rectangle boundary = new Rectangle(0, 0, 800, 600);
        [NonSerialized]
        private IViewIDCreator idCreator;

        [field: NonSerialized]
        internal event CbGeneric<Page, IView> ViewAdded;
        [field: NonSerialized]
        internal event CbGeneric<Page, string> ViewRemoved;
        [field: NonSerialized]
        internal event CbGeneric<Page, List<string>, int, int> ViewsMoved;
        [field: NonSerialized]
        internal event CbGeneric<Page> Cleared;
        // A view arrived from another member (the editor may focus it).
        [field: NonSerialized]
        internal event CbGeneric<IView> PassiveViewAdded;

        internal Page(int id)
        {
            this.id = id;
        }

        public int ID
        {
            get { return id; }
        }

        public Image BackImage
        {
            get { return backImage; }
            set { backImage = value; }
        }

        // The drawing area, set by the work the page belongs to.
        internal Rectangle Boundary
        {
            get { return boundary; }
            set { boundary = value; }
        }

        internal IViewIDCreator IDCreator
        {
            set { idCreator = value; }
        }

        // A copy of this page and its views with no event handlers attached, fit to be sent.
        public Page CopyAndClearEventHandler()
        {
            BinaryFormatter formatter = new BinaryFormatter();
            using (MemoryStream stream = new MemoryStream())
            {
                lock (views)
                {
                    formatter.Serialize(stream, this);
                }
                stream.Position = 0;
                return (Page)formatter.Deserialize(stream);
            }
        }

        public void Clear()
        {
            lock (views)
            {
                views.Clear();
            }
            if (Cleared != null)
            {
                Cleared(this);
            }
        }

        internal IView FindView(string viewID)
        {
            lock (views)
            {
                return views.Find(v => v.ID == viewID);
            }
        }

        // The topmost view under a point, or null.
        internal IView HitTest(Point p)
        {
            lock (views)
            {
                for (int i = views.Count - 1; i >= 0; i--)
                {
                    if (views[i].Bounds.Contains(p))
                    {
                        return views[i];
                    }
                }
            }
            return null;
        }

        internal void AddView(IView view)
        {
            view.ID = idCreator != null ? idCreator.CreateID() : Guid.NewGuid().ToString("N");
            lock (views)
            {
                views.Add(view);
            }
            if (ViewAdded != null)
            {
                ViewAdded(this, view);
            }
        }

        internal void RemoveView(string viewID)
        {
            if (RemoveViewPassive(viewID) && ViewRemoved != null)
            {
                ViewRemoved(this, viewID);
            }
        }

        internal void MoveViews(List<string> viewIDs, int dx, int dy)
        {
            MoveViewsPassive(viewIDs, dx, dy);
            if (ViewsMoved != null)
            {
                ViewsMoved(this, viewIDs, dx, dy);
            }
        }

        internal void AddViewPassive(IView view)
        {
            lock (views)
            {
                views.Add(view);
            }
            if (PassiveViewAdded != null)
            {
                PassiveViewAdded(view);
            }
        }

        internal bool RemoveViewPassive(string viewID)
        {
            lock (views)
            {
                return views.RemoveAll(v => v.ID == viewID) > 0;
            }
        }

        internal void MoveViewsPassive(List<string> viewIDs, int dx, int dy)
        {
            lock (views)
            {
                foreach (IView view in views)
                {
                    if (viewIDs.Contains(view.ID))
                    {
                        view.Move(dx, dy);
                    }
                }
            }
        }

        internal void ClearPassive()
        {
            lock (views)
            {
                views.Clear();
            }
        }

        // Moves a view in the drawing order: to the top or bottom, or one step up or down.
        internal void ChangeLevel(string viewID, bool up, bool toEnd)
        {
            lock (views)
            {
                int i = views.FindIndex(v => v.ID == viewID);
                if (i < 0)
                {
                    return;
                }
                IView view = views[i];
                views.RemoveAt(i);
                int target = toEnd ? (up ? views.Count : 0) : Math.Max(0, Math.Min(views.Count, up ? i + 1 : i - 1));
                views.Insert(target, view);
            }
        }

        internal void Draw(Graphics g)
        {
            if (backImage != null)
            {
                g.DrawImage(backImage, 0, 0, backImage.Width, backImage.Height);
            }
            lock (views)
            {
                foreach (IView view in views)
                {
                    view.Draw(g);
                }
            }
        }
    }

    // The editor's view port as other members see it: the laser pointer and the scroll position.
    public class WorkSpaceDevice
    {
        private readonly ScrollableControl owner;
        private Point? remoteLaserPointerPosition;

        public event CbGeneric<bool> LaserPointerVisibleChanged;
        public event CbGeneric<Point> LaserPointerPositionChanged;
        public event CbGeneric<Point> WorkSpaceScrollPositionChanged;

        internal WorkSpaceDevice(ScrollableControl owner)
        {
            this.owner = owner;
        }

        // Another member's laser pointer, in page coordinates; null when it is hidden.
        public Point? RemoteLaserPointerPosition
        {
            get { return remoteLaserPointerPosition; }
            set
            {
                remoteLaserPointerPosition = value;
                OnOwner(owner.Invalidate);
            }
        }

        // Scrolls the owner to a position (positive offsets), as sent by another member.
        public void SetScrollPosition(Point position)
        {
            OnOwner(delegate { owner.AutoScrollPosition = position; });
        }

        internal void RaiseLaserPointer(Point? position)
        {
            if (position.HasValue)
            {
                if (LaserPointerPositionChanged != null)
                {
                    LaserPointerPositionChanged(position.Value);
                }
            }
            else if (LaserPointerVisibleChanged != null)
            {
                LaserPointerVisibleChanged(false);
            }
        }

        internal void RaiseScrolled()
        {
            if (WorkSpaceScrollPositionChanged != null)
            {
                WorkSpaceScrollPositionChanged(owner.AutoScrollPosition);
            }
        }

        private void OnOwner(MethodInvoker action)
        {
            if (owner.IsHandleCreated && owner.InvokeRequired)
            {
                owner.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
