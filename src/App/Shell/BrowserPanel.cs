using Gecko;
using Gecko.Events;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using VeldeLia;

namespace App.Shell
{
    internal partial class BrowserPanel : UserControl
    {
        private List<Control> controls;
        private object sessionState;
        private object historyState;
        private object bookmarkState;
        private object filterState;
        private object loginState;
        private bool activeFlag;
        private object resourceHandle;
        private object statusState;
        private ToolStripLabel zoomState;
        private ToolStripSeparator printState;
        private ToolStripComboBox addressBar;
        private ToolStripButton backButton;
        private ToolStripSeparator forwardButton;
        private ToolStripButton reloadButton;
        private ToolStripButton refreshButton;
        private ToolStripButton homeButton;
        private ToolStripButton favoritesButton;
        private ToolStripButton deleteButton;
        private object toolState;
        private ToolStrip navigationStrip;
        private ToolStripButton disposeButton;
        private ToolStripButton progressBar;
        private ToolStripButton tabSelector;
        private object selectedTabIndex;
        private object closeButton;
        private ToolStripStatusLabel newTabButton;
        private ToolStripStatusLabel cookieValue;
        private object busyFlag;
        private object autoRefreshToggle;
        private object cacheState;
        private ToolStripLabel scriptHost;
        private ToolStripLabel profileState;
        private ToolStripLabel userState;
        private ToolStripStatusLabel sidebarState;
        private string currentUrl;
        private string currentCaption;
        private long ticksStore;
        private TBAccount account;
        private List<TradeItem> tradeItems;
        private static ThreadStart backgroundStart;
        private static ThreadStart retryStart;

        [DllImport("WinInet.dll", CharSet=CharSet.Auto, EntryPoint="InternetSetCookie", SetLastError=true)]
        public static extern bool InternetSetCookie(string lpszUrlName, string lpszCookieName, string lpszCookieData);

        public BrowserPanel()
        {
            InitializeEngine();
            this.controls = new List<Control>();
            // The field is set rather than IsActive, so the two toolbar items are not touched
            // before InitializeComponent runs.
            this.activeFlag = true;
            PrepareControl(this);
            // LauncherDialog.Download is static, so every panel instance adds its own handler.
            Gecko.LauncherDialog.Download += new EventHandler<LauncherDialogEvent>(this.OnLauncherDialogDownload);
            this.InitializeComponent();
            this.Account = new TBAccount();
            this.SetTradeItems(new List<TradeItem>());
        }

        private void OnLauncherDialogDownload(object sender, LauncherDialogEvent e)
        {
            WebBrowser browser = new WebBrowser();
            browser.Navigate(e.Uri);
        }

        /// <summary>
        /// This always returns false, so OnLoad always tries to open the start page.
        /// </summary>
        protected bool IsLoadSuppressed()
        {
            return false;
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!this.IsLoadSuppressed())
            {
                try
                {
                    // A null or empty Url opens no tab and leaves the toolbar items unchanged.
                    if (!string.IsNullOrEmpty(this.Url))
                    {
                        GeckoWebBrowser browser = this.CreateBrowserTab();
                        browser.Navigate(this.Url);
                        // Refresh and reload are enabled only once a tab exists.
                        SetItemEnabled(this.refreshButton, true);
                        SetItemEnabled(this.reloadButton, true);
                        SetItemText(this.addressBar, this.Url);
                    }
                }
                catch { }
            }
            // Base loading runs even when opening the tab throws, so Load handlers still fire.
            base.OnLoad(e);
        }

        public bool IsActive
        {
            get { return this.activeFlag; }
            set {
                // The early return skips the toolbar updates when the state does not change.
                if (this.activeFlag == value) return;
                this.activeFlag = value;
                // The address bar and back button always mirror the on/off state together.
                SetItemEnabled(this.addressBar, this.activeFlag);
                SetItemEnabled(this.backButton, this.activeFlag);
            }
        }

        public string Url
        {
            get { return this.currentUrl; }
            set { this.currentUrl = value; }
        }

        public string Caption
        {
            get { return this.currentCaption; }
            set { this.currentCaption = value; }
        }

        public long RefreshTicks
        {
            get { return this.ticksStore; }
            set { this.ticksStore = value; }
        }

        public string StoredCookie {
            get { return (string)GetItemText(this.cookieValue); }
            set { SetItemText(this.cookieValue, value); }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // The address bar takes all but 700 pixels of the panel width; a 1000-pixel panel
            // gives a 300-pixel bar.
            SetItemWidth(this.addressBar, this.Width - 700);
            base.OnSizeChanged(e);
        }

        private void DisposeSelectedBrowser(object sender, EventArgs e)
        {
            try
            {
                // The tab index is used directly as a list index, which holds only while each tab
                // and its browser are added together, in the same order, by CreateBrowserTab.
                Control browser = this.controls[GetSelectedTabIndex(this.selectedTabIndex)];
                // Any control that is not a GeckoWebBrowser is treated as a WinForms WebBrowser.
                if (browser is GeckoWebBrowser)
                {
                    StopGecko((GeckoWebBrowser) browser);
                }
                else
                {
                    StopWebBrowser((WebBrowser)browser);
                }
            }
            catch (Exception)
            {
            }
        }

        private void OnAddressEnterPressed(object sender, EventArgs e)
        {
            // Enter in the address bar goes through the same Return key handling as a key press.
            KeyEventArgs k = new KeyEventArgs(Keys.Return);
            this.OnKeyDown(sender, k);
        }

        private GeckoWebBrowser CreateBrowserTab()
        {
            GeckoWebBrowser webBrowser = new GeckoWebBrowser();
            // The browser joins the list before its tab page is added, so list position and tab
            // position advance together.
            this.controls.Add(webBrowser);

            TabPage page = new TabPage();
            AddControl(GetControls(page), webBrowser);
            SetControlText(page, "      Loading       ");
            AddTabPage(GetTabPages(this.selectedTabIndex), page);
            // The new tab becomes the selected one, so a stop request acts on it.
            SetSelectedTab(this.selectedTabIndex, page);
            EnableFullscreen(webBrowser);
            webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            // Events are wired before OnLoad calls Navigate, so the first page load is observed.
            this.WireBrowserEvents(webBrowser);

            return webBrowser;
        }

        private void WireBrowserEvents(GeckoWebBrowser b)
        {
            b.DomSubmit += new EventHandler<DomEventArgs>(this.OnFormSubmit); 
            b.RequestProgressChanged += new EventHandler<GeckoRequestProgressEventArgs>(this.OnRequestProgressChanged);
            b.DOMContentLoaded += new EventHandler<DomEventArgs>(this.ExtractPageContent);

            b.ProgressChanged += new EventHandler<GeckoProgressEventArgs>(this.OnBrowserProgress);
            b.Navigated += new EventHandler<GeckoNavigatedEventArgs>(this.OnBrowserNavigated);
            b.CreateWindow += new EventHandler<GeckoCreateWindowEventArgs>(this.OnNewWindow); 

            b.DocumentCompleted += new EventHandler<GeckoDocumentCompletedEventArgs>(this.OnTabDocumentCompleted);
            b.DocumentTitleChanged += new EventHandler(this.OnNavigated);
        }

        private void OnBrowserNavigated(object sender, GeckoNavigatedEventArgs e)
        {
            string paramString = e.Uri.ToString();
            ContainsText(paramString, Resources3.StringTable.GetString(123896));
        }

        private void OnRequestProgressChanged(object sender, GeckoRequestProgressEventArgs e)
        {
           
        }

        // Constructor hook of the obfuscator; nothing is left to run.
        partial void PrepareControl(BrowserPanel panel);

        private void DisposeContainer(object control, bool disposing)
        {
            base.Dispose(disposing);
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            // Return opens the address bar's text in a new tab, the way OnLoad opens Url.
            if (e.KeyCode != Keys.Return || IsEmptyText(GetItemText(this.addressBar)))
            {
                return;
            }
            GeckoWebBrowser browser = this.CreateBrowserTab();
            browser.Navigate((string)GetItemText(this.addressBar));
            SetItemEnabled(this.refreshButton, true);
            SetItemEnabled(this.reloadButton, true);
        }

        private void OnFormSubmit(object sender, DomEventArgs e)
        {
            // What the panel did with a submitted form is lost; the submit goes on unchanged.
        }

        private void ExtractPageContent(object sender, DomEventArgs e)
        {
            // The trade list is read from every loaded page (ParseTradeItems stops when the page
            // has no list); the counting runs on a pool thread and posts its summary back.
            this.ParseTradeItems((GeckoWebBrowser)sender);
            QueueWorkItem(new WaitCallback(this.CountTradeItems), null);
        }

        private void OnNewWindow(object sender, GeckoCreateWindowEventArgs e)
        {
            // A page that opens a window gets a new tab.
            this.CreateBrowserTab();
            SetItemEnabled(this.refreshButton, true);
            SetItemEnabled(this.reloadButton, true);
        }

        private void OnTabDocumentCompleted(object sender, GeckoDocumentCompletedEventArgs e)
        {
            // The address bar and the back/forward buttons follow the selected tab only.
            int index = GetSelectedTabIndex(this.selectedTabIndex);
            if (index < 0 || index >= this.controls.Count || this.controls[index] != sender)
            {
                return;
            }
            if (e.Uri != null)
            {
                SetItemText(this.addressBar, e.Uri.ToString());
            }
            this.RefreshBrowserState();
        }

        private void OnNavigated(object sender, EventArgs e)
        {
            // The tab page shows the title of the page in its browser.
            object page = GetParentControl(sender);
            if (page != null)
            {
                SetControlText(page, GetGeckoDocumentTitle(sender));
            }
        }

        // The three totals CountTradeItems gathers and posts back to the panel's thread.
        private sealed class OrderCounters
        {
            public int wpay;
            public int ShipCount;
            public int wpingjia;

            public void ShowSummary()
            {
                ShowMessage(string.Format("{0} / {1} / {2}", this.wpay, this.ShipCount, this.wpingjia));
            }
        }
    }
}
