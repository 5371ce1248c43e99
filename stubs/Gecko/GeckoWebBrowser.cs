// Stands in for the GeckoFX browser control. No browser engine is built here: the control shows
// the address it is given, keeps a back/forward history, gives each page an empty document, and
// raises the navigation events in the order a finished page load would.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Gecko.Events;

namespace Gecko
{
    public class GeckoWebBrowser : Control
    {
        private readonly List<Uri> history = new List<Uri>();
        private int position = -1;
        private bool pending;
        private GeckoDocument document = new GeckoDocument(null);

        public event EventHandler<DomEventArgs> DomSubmit;
        public event EventHandler<DomEventArgs> DOMContentLoaded;
        public event EventHandler<GeckoRequestProgressEventArgs> RequestProgressChanged;
        public event EventHandler<GeckoProgressEventArgs> ProgressChanged;
        public event EventHandler<GeckoNavigatedEventArgs> Navigated;
        public event EventHandler<GeckoCreateWindowEventArgs> CreateWindow;
        public event EventHandler<GeckoDocumentCompletedEventArgs> DocumentCompleted;
        public event EventHandler DocumentTitleChanged;

        public GeckoWebBrowser()
        {
            BackColor = Color.White;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public Uri Url
        {
            get { return position >= 0 ? history[position] : null; }
        }

        public string DocumentTitle
        {
            get { return document.Title; }
        }

        public GeckoDomDocument DomDocument
        {
            get { return document; }
        }

        public GeckoDocument Document
        {
            get { return document; }
        }

        public bool CanGoBack
        {
            get { return position > 0; }
        }

        public bool CanGoForward
        {
            get { return position < history.Count - 1; }
        }

        public void Navigate(string url)
        {
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                uri = new Uri("http://" + url);
            }
            history.RemoveRange(position + 1, history.Count - position - 1);
            history.Add(uri);
            position = history.Count - 1;
            BeginLoad();
        }

        public bool GoBack()
        {
            if (!CanGoBack)
            {
                return false;
            }
            position--;
            BeginLoad();
            return true;
        }

        public bool GoForward()
        {
            if (!CanGoForward)
            {
                return false;
            }
            position++;
            BeginLoad();
            return true;
        }

        // Drops a load that has been started but has not completed yet.
        public void Stop()
        {
            pending = false;
        }

        // Pages may ask for full screen only once this is on; no page content runs here.
        public void EnableDefaultFullscreen()
        {
        }

        // The load completes on the UI thread after the current message, as a real load would.
        private void BeginLoad()
        {
            pending = true;
            if (IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(CompleteLoad));
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (pending)
            {
                BeginInvoke(new MethodInvoker(CompleteLoad));
            }
        }

        private void CompleteLoad()
        {
            if (!pending || IsDisposed)
            {
                return;
            }
            pending = false;
            Uri uri = Url;
            document = new GeckoDocument(uri);
            Invalidate();
            if (Navigated != null)
            {
                Navigated(this, new GeckoNavigatedEventArgs(uri));
            }
            if (RequestProgressChanged != null)
            {
                RequestProgressChanged(this, new GeckoRequestProgressEventArgs(1, 1));
            }
            if (ProgressChanged != null)
            {
                ProgressChanged(this, new GeckoProgressEventArgs(100, 100));
            }
            DomEventArgs.Raise(DOMContentLoaded, this, new DomEventArgs("DOMContentLoaded"));
            if (DocumentTitleChanged != null)
            {
                DocumentTitleChanged(this, EventArgs.Empty);
            }
            if (DocumentCompleted != null)
            {
                DocumentCompleted(this, new GeckoDocumentCompletedEventArgs(uri));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Uri uri = Url;
            TextRenderer.DrawText(e.Graphics, uri == null ? string.Empty : uri.ToString(), Font, new Rectangle(8, 8, Math.Max(0, Width - 16), Math.Max(0, Height - 16)), ForeColor, TextFormatFlags.WordBreak);
        }
    }

    public class GeckoProgressEventArgs : EventArgs
    {
        public GeckoProgressEventArgs(long current, long max)
        {
            CurrentProgress = current;
            MaximumProgress = max;
        }

        public long CurrentProgress { get; private set; }
        public long MaximumProgress { get; private set; }
    }

    public class DomEventArgs : EventArgs
    {
        private bool stopped;

        public DomEventArgs(string type)
        {
            Type = type;
        }

        public string Type { get; private set; }

        // Listeners after the current one are not called.
        public void StopImmediatePropagation()
        {
            stopped = true;
        }

        internal static void Raise(EventHandler<DomEventArgs> handlers, object sender, DomEventArgs e)
        {
            if (handlers == null)
            {
                return;
            }
            foreach (EventHandler<DomEventArgs> handler in handlers.GetInvocationList())
            {
                handler(sender, e);
                if (e.stopped)
                {
                    break;
                }
            }
        }
    }

    // Raised when a page hands a file to the download launcher; no page runs here, so never.
    public static class LauncherDialog
    {
        public static event EventHandler<LauncherDialogEvent> Download;
    }

    public class LauncherDialogEvent : EventArgs
    {
        public LauncherDialogEvent(Uri uri)
        {
            Uri = uri;
        }

        public Uri Uri { get; private set; }

        public string Url
        {
            get { return Uri.ToString(); }
        }
    }

    public class Cookie
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public string Host { get; set; }
        public string RawHost { get; set; }
        public string Path { get; set; }
        public bool IsDomain { get; set; }
        public bool IsSecure { get; set; }
        public bool IsHttpOnly { get; set; }
        public bool IsSession { get; set; }
        public long CreationTime { get; set; }
        public long LastAccessed { get; set; }
        public long Expiry { get; set; }
    }
}

namespace Gecko.Events
{
    public class GeckoNavigatedEventArgs : EventArgs
    {
        public GeckoNavigatedEventArgs(Uri uri)
        {
            Uri = uri;
        }

        public Uri Uri { get; private set; }
    }

    public class GeckoRequestProgressEventArgs : GeckoProgressEventArgs
    {
        public GeckoRequestProgressEventArgs(long current, long max) : base(current, max) { }
    }

    // Raised when a page opens a new window; no page runs here, so never.
    public class GeckoCreateWindowEventArgs : EventArgs
    {
    }

    public class GeckoDocumentCompletedEventArgs : EventArgs
    {
        public GeckoDocumentCompletedEventArgs(Uri uri)
        {
            Uri = uri;
        }

        public Uri Uri { get; private set; }
    }
}

namespace Gecko.Net
{
    // One HTTP request/response as an observer sees it.
    public class HttpChannel
    {
        public HttpChannel(Uri uri)
        {
            Uri = uri;
        }

        public Uri Uri { get; private set; }
    }
}

namespace Gecko.Observers
{
    // Base for observers of HTTP traffic; no traffic is made here, so neither is ever called.
    public abstract class BaseHttpRequestResponseObserver
    {
        protected virtual void Request(Gecko.Net.HttpChannel channel)
        {
        }

        protected virtual void Response(Gecko.Net.HttpChannel channel)
        {
        }
    }
}
