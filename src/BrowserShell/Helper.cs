using System;
using System.Windows.Forms;
using System.Threading;
using LicenseChecks;

namespace BrowserShell
{
    internal partial class MainForm : Form
    {
        /// <summary>The page the window is opened on.</summary>
        public string TargetUrl { get; set; }
        private long reloadIntervalTicks;

        /// <summary>How often, in ticks, the page is to be loaded again.</summary>
        public void SetReloadIntervalTicks(long ticks)
        {
            this.reloadIntervalTicks = ticks;
        }

        internal static void LayoutControl(object control)
        {
            ((Control)control).PerformLayout();
        }

        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void Pause(int milliseconds)
        {
            // Blocks the calling thread; called on the UI thread, the window stops repainting for
            // that time.
            Thread.Sleep(milliseconds);
        }

        internal static bool IsAuthorized()
        {
            return LicenseCheckService.Hhn57vyY9OY();
        }

        internal static bool IsSessionValid()
        {
            return LicenseCheckService.aRb57gldiZS();
        }

        internal static bool IsControlDisposed(object control)
        {
            return ((Control)control).IsDisposed;
        }

        internal static object InvokeOnControl(object control, object method)
        {
            // Invoke runs the delegate on the thread that owns the control's handle and blocks the
            // caller until it returns, passing its result back.
            return ((Control)control).Invoke((Delegate)method);
        }

        private sealed class ItemMessage
        {
            public VeldeLia.TradeItem item;

            public void ShowTradeDetails()
            {
                // The placeholders are filled in this order: seller nick, title, price, actual
                // fee, trade number.
                string text = string.Format(Resources3.StringTable.GetString(161366), item.SelerNick, item.Title, item.Price, item.ActualFee, item.TradeNo);
                MessageBox.Show(text, Resources3.StringTable.GetString(161460));
            }
        }

        internal struct IntPair2
        {
            public int First;
            public int Second;
        }

        public struct NotifyHeader
        {
            public int Code;
            public IntPtr HandleFrom;
            public IntPtr IdFrom;
        }
    }
}

namespace VeldeLia
{
    public class HttpRequestResponseObserver : Gecko.Observers.BaseHttpRequestResponseObserver
    {
        public HttpRequestResponseObserver() : base()
        {
        }
        /// <summary>
        /// Hands the channel to the base observer unchanged.
        /// </summary>
        protected override void Request(Gecko.Net.HttpChannel channel)
        {
            base.Request(channel);
        }
        protected override void Response(Gecko.Net.HttpChannel channel)
        {
            base.Response(channel);
        }
    }
}
