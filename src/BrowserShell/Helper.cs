using System;
using System.Windows.Forms;
using System.Threading;
using LicenseChecks;

namespace BrowserShell
{
    internal partial class MainForm : Form
    {
        /// <summary>The account whose pending counts and day tasks the scrape updates.</summary>
        public VeldeLia.TBAccount Account = new VeldeLia.TBAccount();
        /// <summary>Trade numbers recorded by the scrape, each once.</summary>
        public System.Collections.Generic.List<string> Messages = new System.Collections.Generic.List<string>();
        /// <summary>Every trade row the scrape could read.</summary>
        public System.Collections.Generic.List<VeldeLia.TradeItem> TradeItems = new System.Collections.Generic.List<VeldeLia.TradeItem>();
        public string StatusText;
        public DateTime LastUpdated;
        public int RetryCount;
        public bool IsStopped;
        /// <summary>The page the window is opened on.</summary>
        public string TargetUrl { get; set; }
        private long reloadIntervalTicks;

        /// <summary>How often, in ticks, the page is to be loaded again.</summary>
        public void SetReloadIntervalTicks(long ticks)
        {
            this.reloadIntervalTicks = ticks;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDocument(object a) { return ((Gecko.GeckoWebBrowser)a).Document; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetElementById(object a, object b) { return ((Gecko.GeckoDomDocument)a).GetElementById((string)b); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetInnerHtml(object a) { return ((Gecko.GeckoHtmlElement)a).InnerHtml; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFirstChild(object a) { return ((Gecko.GeckoNode)a).FirstChild; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNodeChildNodes(object a) { return ((Gecko.GeckoNode)a).ChildNodes; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNodeTextContent(object a) { return ((Gecko.GeckoNode)a).TextContent; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object RemoveNodeChild(object a, object b) { return ((Gecko.GeckoNode)a).RemoveChild((Gecko.GeckoNode)b); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetElementClassName(object a) { return ((Gecko.GeckoElement)a).ClassName; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetGeckoArrayLength(object a) { return ((Gecko.Collections.IDomHtmlCollection<Gecko.GeckoElement>)a).Length; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WriteCellValue(object a, byte b) { ((Gecko.GeckoNode)a).TextContent = b.ToString(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBrowserUrl(object a) { return ((Gecko.GeckoWebBrowser)a).Url; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAbsoluteUri(object a) { return ((Uri)a).AbsoluteUri; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetElementListCount(object a) { return ((System.Collections.Generic.List<Gecko.GeckoHtmlElement>)a).Count; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object a, object b) { return ((string)a).IndexOf((string)b); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int IndexOfTextFrom(object a, object b, int c) { return ((string)a).IndexOf((string)b, c); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int LastIndexOfText(object a, object b) { return ((string)a).LastIndexOf((string)b); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Substring5(object a, int b, int c) { return ((string)a).Substring(b, c); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringEqualsOp(object a, object b) { return (string)a == (string)b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringContains(object a, object b) { return ((string)a).Contains((string)b); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object DeserializeJson(object a, object b) { return Newtonsoft.Json.JsonConvert.DeserializeObject((string)a, (Newtonsoft.Json.JsonSerializerSettings)b); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetJsonProperty(object a, object b) { return ((Newtonsoft.Json.Linq.JToken)a)[(string)b]; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFirstToken(object a) { return ((Newtonsoft.Json.Linq.JToken)a).First; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNextToken(object a) { return ((Newtonsoft.Json.Linq.JToken)a).Next; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double CeilingValue(double a) { return Math.Ceiling(a); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DateTime ParseExactDate(object a, object b, object c) { return DateTime.ParseExact((string)a, (string)b, (IFormatProvider)c); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentCulture() { return System.Globalization.CultureInfo.CurrentCulture; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static TimeSpan SubtractDates(DateTime a, DateTime b) { return a - b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DateTime GetNow() { return DateTime.Now; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAccountDaiFa(object a, byte b) { ((VeldeLia.TBAccount)a).PendingShipment = b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static byte GetAccountDaiFa(object a) { return ((VeldeLia.TBAccount)a).PendingShipment; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAccountDaiPing(object a, byte b) { ((VeldeLia.TBAccount)a).DaiPing = b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static byte GetAccountDaiPing(object a) { return ((VeldeLia.TBAccount)a).DaiPing; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAccountDaiShou(object a, byte b) { ((VeldeLia.TBAccount)a).DaiShou = b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static byte GetAccountDaiShou(object a) { return ((VeldeLia.TBAccount)a).DaiShou; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAccountDayTasks(object a, int b) { ((VeldeLia.TBAccount)a).DayTasks = b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetAccountDayTasks(object a) { return ((VeldeLia.TBAccount)a).DayTasks; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTradeItemCreateTime(object a, object b) { ((VeldeLia.TradeItem)a).CreateTime = (string)b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTradeItemCreateTime(object a) { return ((VeldeLia.TradeItem)a).CreateTime; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTradeItemState(object a, object b) { ((VeldeLia.TradeItem)a).TradeState = (string)b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTradeItemState(object a) { return ((VeldeLia.TradeItem)a).TradeState; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTradeItemOperations(object a, object b) { ((VeldeLia.TradeItem)a).Operations = (string)b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTradeItemOperations(object a) { return ((VeldeLia.TradeItem)a).Operations; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTradeItemSelerNick(object a, object b) { ((VeldeLia.TradeItem)a).SelerNick = (string)b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTradeItemShopName(object a, object b) { ((VeldeLia.TradeItem)a).ShopName = (string)b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTradeItemTradeNo(object a, object b) { ((VeldeLia.TradeItem)a).TradeNo = (string)b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetTradeItemTradeNo(object a) { return ((VeldeLia.TradeItem)a).TradeNo; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTradeItemTitle(object a, object b) { ((VeldeLia.TradeItem)a).Title = (string)b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTradeItemPrice(object a, object b) { ((VeldeLia.TradeItem)a).Price = (string)b; }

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
