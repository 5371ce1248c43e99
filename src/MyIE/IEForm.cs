using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Resources3;

namespace MyIE
{
    /// <summary>
    /// IEForm 浏览器
    /// </summary>
    public class IEForm : Form
    {
        /// <summary>
        /// Browsers in step with tabControl.TabPages: tabs[i] is the browser hosted on page i.
        /// Every add, remove and clear must touch both so that tabs[tabControl.SelectedIndex] stays
        /// the visible browser.
        /// </summary>
        List<WebBrowser> tabs = new List<WebBrowser>();
        /// <summary>
        /// Last address taken from the box by the Enter path, after any rewriting.
        /// </summary>
        string ie;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.ToolStripMenuItem fileMenu;
        private System.Windows.Forms.ToolStripMenuItem viewMenu;
        private System.Windows.Forms.ToolStripMenuItem editMenu;
        private System.Windows.Forms.ToolStripLabel addressLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripComboBox tbURL;
        private System.Windows.Forms.ToolStripButton btnGo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.ToolStripStatusLabel UrlText;
        private System.Windows.Forms.ToolStripButton btnCloseAll;
        private System.Windows.Forms.ToolStripButton btnCloseTab;
        private System.Windows.Forms.ToolStripMenuItem newTabMenu;
        private System.Windows.Forms.ToolStripMenuItem openMenu;
        private System.Windows.Forms.ToolStripMenuItem saveAsMenu;
        private System.Windows.Forms.ToolStripMenuItem printMenu;
        private System.Windows.Forms.ToolStripMenuItem otherMenu;
        private System.Windows.Forms.ToolStripMenuItem lNewWindow;
        private System.Windows.Forms.ToolStripMenuItem statusBarMenu;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ToolStripMenuItem printPreviewMenu;
        private System.Windows.Forms.ToolStripMenuItem pageSetupMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem propertiesMenu;
        private System.Windows.Forms.ToolStripMenuItem exitMenu;
        private System.Windows.Forms.ToolStripMenuItem refreshMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem stopMenu;
        private System.Windows.Forms.ToolStripMenuItem findMenu;
        private System.Windows.Forms.ToolStripMenuItem goMenu;
        private System.Windows.Forms.ToolStripMenuItem forwardMenu;
        private System.Windows.Forms.ToolStripMenuItem backMenu;
        private System.Windows.Forms.ToolStripMenuItem homeMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem FullMenu;
        private System.Windows.Forms.ToolStripButton btnExitFullScreen;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ProgressBar xpProgressBar;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.Panel headerPanel;
        private System.Windows.Forms.ToolStripButton btnBack;
        private System.Windows.Forms.ToolStripButton btnForward;
        private System.Windows.Forms.ToolStripButton btnStop;
        private System.Windows.Forms.ToolStripButton btnRefresh;
        private System.Windows.Forms.ToolStripButton btnHome;


        /// <summary>
        /// 调用类来实现IE浏览器控件的功能；
        /// 支持打印;
        /// 支持多页面显示;
        /// </summary>
        public IEForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent because GoHome needs the tab control and address box
            // to exist.
            GoHome();
        }


        private void btnStop_Click(Object sender, EventArgs e)
        {
            try
            {
                // With no tab open SelectedIndex is -1 and the index throws; the empty catch turns
                // the click into a no-op.
                tabs[tabControl.SelectedIndex].Stop();
            }
            catch (Exception) { }
        }


        /// <summary>
        /// 转到特定网址
        /// </summary>
        private void btnGo_Click(Object sender, EventArgs e)
        {
            // Reuses the Enter handling so the button and the key behave the same.
            var tbURL = new KeyEventArgs(Keys.Enter);

            tbURL_KeyDown(sender, tbURL);
        }


        /// <summary>
        /// 转到特定网址
        /// </summary>
        private void tbURL_KeyDown(Object sender, KeyEventArgs e)
        {
            try
            {
                // Only Enter navigates; other keys fall through to normal editing of the box.
                if (e.KeyCode == Keys.Enter)
                {
                    ie = tbURL.Text.Trim();
                    // Text beginning with either of these two prefixes is wrapped in a fixed
                    // prefix and suffix before use.
                    if (ie.StartsWith(StringTable.GetString(168004)) || ie.StartsWith(StringTable.GetString(168016)))
                    {
                        ie = StringTable.GetString(33036) + ie + StringTable.GetString(33054);
                    }
                    // The box is rewritten only when the address begins with one of these two
                    // prefixes; otherwise the typed text is left as is.
                    if (ie.StartsWith(StringTable.GetString(33036)) || ie.StartsWith(StringTable.GetString(168028)))
                    {
                        tbURL.Text = ie;
                    }

                    // Creates the first tab on demand. Once its page is added, SelectedIndex is 0,
                    // so tabs[SelectedIndex] below is this new browser.
                    if (tabControl.TabPages.Count == 0)
                    {
                        WebBrowser temp = new WebBrowser();
                        temp.ScriptErrorsSuppressed = true;
                        tabs.Add(temp);
                        tabControl.TabPages.Add("", StringTable.GetString(123880), 0);
                        tabControl.TabPages[0].Controls.Add(tabs[tabControl.SelectedIndex]);
                        // Handlers are attached once, when a browser is created; all tabs share
                        // them.
                        tabs[tabControl.SelectedIndex].Navigated += webBrowser1_Navigated;
                        tabs[tabControl.SelectedIndex].NewWindow += wbBrowser_NewWindow;
                        tabs[tabControl.SelectedIndex].ProgressChanged += wbBrowser_ProgressChanged;
                        tabs[tabControl.SelectedIndex].Navigating += wbBrowser_Navigating;
                        tabs[tabControl.SelectedIndex].DocumentCompleted += tabs_Navigated;
                    }

                    tabControl.TabPages[tabControl.SelectedIndex].Text = StringTable.GetString(123880);
                    // The menu strip is hidden only in full screen, so the progress bar stays
                    // hidden there.
                    if (menuStrip.Visible)
                        xpProgressBar.Visible = true;
                    tabs[tabControl.SelectedIndex].Dock = DockStyle.Fill;
                    tabs[tabControl.SelectedIndex].Navigate(ie);
                    btnCloseTab.Enabled = true;
                    btnCloseAll.Enabled = true;

                    // History keeps one entry per address; the match is exact and case-sensitive,
                    // so the same address with different case is added again.
                    bool found = false;
                    for (int i = 0; i < tbURL.Items.Count; i++)
                    {
                        if (ie.Equals((string)tbURL.Items[i]))
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                        tbURL.Items.Add(ie);
                }
            }
            catch (Exception) { }
        }


        private void wbBrowser_NewWindow(object sender, System.ComponentModel.CancelEventArgs e)
        {

            try
            {
                // Cancelling stops a separate window; the link opens in a new tab of this form
                // instead.
                e.Cancel = true;

                tabControl.TabPages.Add("", StringTable.GetString(123880), 0);
                // Selecting the new page first makes tabs[SelectedIndex] below refer to the
                // browser added next.
                tabControl.SelectedIndex = tabControl.TabPages.Count - 1;

                WebBrowser temp = new WebBrowser();
                temp.ScriptErrorsSuppressed = true;
                tabs.Add(temp);
                tabControl.TabPages[tabControl.TabPages.Count - 1].Controls.Add(tabs[tabControl.SelectedIndex]);
                tabs[tabControl.SelectedIndex].Dock = DockStyle.Fill;

                if (menuStrip.Visible)
                    xpProgressBar.Visible = true;

                // The target address is read from the opening browser's status text.
                string URL = ((WebBrowser)sender).StatusText;
                tbURL.Text = URL;

                tabs[tabControl.SelectedIndex].Navigate(URL);

                tabs[tabControl.SelectedIndex].Navigated += webBrowser1_Navigated;

                tabs[tabControl.SelectedIndex].NewWindow += wbBrowser_NewWindow;

                tabs[tabControl.SelectedIndex].ProgressChanged += wbBrowser_ProgressChanged;
                tabs[tabControl.SelectedIndex].Navigating += wbBrowser_Navigating;
                tabs[tabControl.SelectedIndex].DocumentCompleted += tabs_Navigated;
            }
            catch (Exception) { }

        }


        /// <summary>
        /// 显示网页的加载状态
        /// </summary>
        private void wbBrowser_ProgressChanged(object sender, WebBrowserProgressChangedEventArgs e)
        {
            // Progress outside 0..100 is ignored and leaves the bar unchanged.
            if (e.CurrentProgress < 0)
            {

                return;
            }
            if (e.CurrentProgress > 100)
            {
                return;
            }

            // Maximum is set before Value because ProgressBar throws when Value lies outside
            // Minimum..Maximum.
            xpProgressBar.Maximum = (int)e.MaximumProgress;

            xpProgressBar.Value = (int)e.CurrentProgress;

        }


        private void webBrowser1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {

        }


        void wbBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            UrlText.Text = e.Url.ToString();
        }


        private void IEForm_Resize(Object sender, EventArgs e)
        {
        }


        private void btnHome_Click(Object sender, EventArgs e)
        {
            GoHome();
        }

        private void GoHome()
        {
            try
            {
                KeyEventArgs args = new KeyEventArgs(Keys.Enter);
                tbURL_KeyDown(new object(), args);
                // The Enter path runs first so at least one tab and its browser exist before this
                // Navigate indexes tabs[SelectedIndex].
                tabs[tabControl.SelectedIndex].Navigate(StringTable.GetString(168044));
                tbURL.Text = StringTable.GetString(168044);
            }
            catch (Exception) { }
        }


        private void btnRefresh_Click(Object sender, EventArgs e)
        {
            try
            {
                tabs[tabControl.SelectedIndex].Refresh();
            }
            catch (Exception) { }
        }


        private void tabControl_SelectedIndexChanged(Object sender, EventArgs e)
        {
            try
            {
                tbURL.Text = tabs[tabControl.SelectedIndex].Url.ToString();
                string txt = tabs[tabControl.SelectedIndex].DocumentTitle + StringTable.GetString(168090);
                // The caption is the first six characters of title plus suffix; for example "Example
                // Domain" gives "Exampl". Substring throws if the combined text is shorter than six.
                tabControl.TabPages[tabControl.SelectedIndex].Text = txt.Substring(0, 6);
                UpdateNavigationButtons();
            }
            catch (Exception) { }
        }


        private void frisBtn_Click(Object sender, EventArgs e)
        {
            try
            {
                tabs[tabControl.SelectedIndex].GoBack();
            }
            catch (Exception) { }
        }

        private void twBtn_Click(Object sender, EventArgs e)
        {
            try
            {
                tabs[tabControl.SelectedIndex].GoForward();
            }
            catch (Exception) { }
        }

        private void thineBtn_Click(Object sender, EventArgs e)
        {
            try
            {
                if (tabControl.TabCount > 0)
                {
                    // The list and the pages are cleared together to keep them in step.
                    tabs.Clear();

                    tabControl.TabPages.Clear();

                    tbURL.Text = "";
                    btnBack.Enabled = false;
                    btnForward.Enabled = false;
                    forwardMenu.Enabled = false;
                    backMenu.Enabled = false;
                    btnCloseTab.Enabled = false;
                    btnCloseAll.Enabled = false;
                    UrlText.Text = "";
                }
            }

            catch (Exception) { }
        }

        private void closeTabBtn_Click(Object sender, EventArgs e)
        {
            try
            {
                // The browser is disposed and removed while SelectedIndex still points at its
                // page; disposing the page afterwards changes SelectedIndex.
                tabs[tabControl.SelectedIndex].Dispose();

                tabs.Remove(tabs[tabControl.SelectedIndex]);

                tabControl.TabPages[tabControl.SelectedIndex].Dispose();

                // SelectedIndex is -1 once the last page is gone; the address, status text and
                // navigation controls are then reset.
                if (tabControl.SelectedIndex >= 0)
                {
                    UpdateNavigationButtons();
                }
                else
                {
                    tbURL.Text = "";
                    UrlText.Text = "";
                    btnBack.Enabled = false;
                    backMenu.Enabled = false;
                    btnForward.Enabled = false;
                    forwardMenu.Enabled = false;
                    btnCloseTab.Enabled = false;
                    btnCloseAll.Enabled = false;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Acts on the selected tab, not on the sender, and hides the progress bar once a document
        /// finishes.
        /// </summary>
        void tabs_Navigated(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            string txt = tabs[tabControl.SelectedIndex].DocumentTitle + StringTable.GetString(168114);
            // Same six-character cut as in tabControl_SelectedIndexChanged, with its own suffix.
            tabControl.TabPages[tabControl.SelectedIndex].Text = txt.Substring(0, 6);
            tbURL.Text = tabs[tabControl.SelectedIndex].Url.ToString();
            UpdateNavigationButtons();
            xpProgressBar.Visible = false;
        }

        /// <summary>
        /// Keeps the toolbar buttons and the matching Go menu items enabled in step with the
        /// selected browser's history.
        /// </summary>
        private void UpdateNavigationButtons()
        {
            if (tabs[tabControl.SelectedIndex].CanGoBack == true)
            {
                btnBack.Enabled = true;
                backMenu.Enabled = true;
            }
            else
            {
                btnBack.Enabled = false;
                backMenu.Enabled = false;
            }
            if (tabs[tabControl.SelectedIndex].CanGoForward == true)
            {
                btnForward.Enabled = true;
                forwardMenu.Enabled = true;
            }
            else
            {
                btnForward.Enabled = false;
                forwardMenu.Enabled = false;
            }
        }


        private void webBrowser2_DocumentTitleChanged(object sender, EventArgs e)
        {

        }

        private void openMenu_Click(Object sender, EventArgs e)
        {
            string filePath = "";

            // A cancelled dialog leaves the current page unchanged.
            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;

            filePath = openFileDialog.FileName;
            try
            {
                tabs[tabControl.SelectedIndex].Navigate(filePath);
            }
            catch (Exception) { }
        }

        private void newTabMenu_Click(Object sender, EventArgs e)
        {
            tabControl.TabPages.Add(StringTable.GetString(168134));
            WebBrowser temp = new WebBrowser();
            temp.ScriptErrorsSuppressed = true;
            tabs.Add(temp);
            // The page and its browser are both added before selecting, so tabs[SelectedIndex] is
            // valid here.
            tabControl.SelectedIndex = tabControl.TabPages.Count - 1;
            tabControl.TabPages[tabControl.TabPages.Count - 1].Controls.Add(tabs[tabControl.SelectedIndex]);
            tabs[tabControl.SelectedIndex].Dock = DockStyle.Fill;
            tabs[tabControl.SelectedIndex].Navigate("");
            tbURL.Text = StringTable.GetString(124886);
        }

        private void oPMenu_Click(Object sender, EventArgs e)
        {
            if (tabControl.SelectedIndex < 0) return;

            tabs[tabControl.SelectedIndex].ShowPrintPreviewDialog();
        }

        private void opsetMenu_Click(Object sender, EventArgs e)
        {
            if (tabControl.SelectedIndex < 0) return;
            tabs[tabControl.SelectedIndex].ShowPageSetupDialog();
        }

        private void printMenu_Click(Object sender, EventArgs e)
        {
            if (tabControl.SelectedIndex < 0) return;
            tabs[tabControl.SelectedIndex].ShowPrintDialog();
        }

        private void pFont_Click(Object sender, EventArgs e)
        {

        }

        private void insetMenu_Click(Object sender, EventArgs e)
        {
            if (tabControl.SelectedIndex < 0) return;
            tabs[tabControl.SelectedIndex].ShowSaveAsDialog();
        }

        private void oplbtn_Click(Object sender, EventArgs e)
        {
            tabs[tabControl.SelectedIndex].ShowPrintDialog();
        }

        private void uplinkMenu_Click(Object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only flips the check mark.
        /// </summary>
        private void lNewWindow_Click(Object sender, EventArgs e)
        {
            if (lNewWindow.Checked)
            {
                lNewWindow.Checked = false;
            }
            else
            {
                lNewWindow.Checked = true;
            }
        }

        /// <summary>
        /// The check mark mirrors whether the status strip is shown.
        /// </summary>
        private void statusBarMenu_Click(Object sender, EventArgs e)
        {
            if (statusBarMenu.Checked)
            {
                statusBarMenu.Checked = false;

                statusStrip.Hide();
            }
            else
            {
                statusBarMenu.Checked = true;

                statusStrip.Show();
            }
        }

        private void otherMenu_Click(Object sender, EventArgs e)
        {
        }

        private void onewbtn_Click(Object sender, EventArgs e)
        {
            if (tabControl.SelectedIndex < 0) return;
            tabs[tabControl.SelectedIndex].Stop();
        }

        private void findMenu_Click(Object sender, EventArgs e)
        {
        }

        private void homeMenu_Click(Object sender, EventArgs e)
        {
            // The click handlers ignore sender and e, so null is passed for both.
            btnHome_Click(null, null);
        }

        private void forwardMenu_Click(Object sender, EventArgs e)
        {
            twBtn_Click(null, null);
        }

        private void backMenu_Click(Object sender, EventArgs e)
        {
            frisBtn_Click(null, null);
        }


        private void HandleTabPageControlCollection(Object sender, TabControlEventArgs e)
        {
        }

        private void oppgMenu_Click(Object sender, EventArgs e)
        {
            if (tabControl.SelectedIndex < 0) return;
            tabs[tabControl.SelectedIndex].ShowPropertiesDialog();
        }

        private void FullMenu_Click(Object sender, EventArgs e)
        {
            // TopMost keeps the window above the others while in full screen.
            this.TopMost = true;

            menuStrip.Hide();

            statusStrip.Hide();

            // The border is removed before maximizing so the maximized bounds are taken for a
            // borderless window.
            this.FormBorderStyle = FormBorderStyle.None;

            this.WindowState = FormWindowState.Maximized;

            btnExitFullScreen.Visible = true;

            xpProgressBar.Visible = false;

            // The hidden status strip keeps its width; at the designer width of 874 the box
            // becomes 674 wide.
            tbURL.Width = statusStrip.Width - 200;
        }

        /// <summary>
        /// Undoes the border, TopMost and strip changes; the window state and address box width
        /// stay as full screen left them.
        /// </summary>
        private void btnExitFullScreen_Click(Object sender, EventArgs e)
        {
            this.FormBorderStyle = FormBorderStyle.Sizable;

            this.TopMost = false;

            menuStrip.Show();

            statusStrip.Show();

            btnExitFullScreen.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {

            // components holds only the items created with it, here the image list.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IEForm));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.newTabMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.openMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.pageSetupMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.printPreviewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.printMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.propertiesMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.exitMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.editMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.findMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.viewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.stopMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.lNewWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.statusBarMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.goMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.forwardMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.backMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.homeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.otherMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.FullMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.addressLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbURL = new System.Windows.Forms.ToolStripComboBox();
            this.btnGo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnCloseAll = new System.Windows.Forms.ToolStripButton();
            this.btnCloseTab = new System.Windows.Forms.ToolStripButton();
            this.btnExitFullScreen = new System.Windows.Forms.ToolStripButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.UrlText = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel = new System.Windows.Forms.Panel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.xpProgressBar = new System.Windows.Forms.ProgressBar();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.btnBack = new System.Windows.Forms.ToolStripButton();
            this.btnForward = new System.Windows.Forms.ToolStripButton();
            this.btnStop = new System.Windows.Forms.ToolStripButton();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.btnHome = new System.Windows.Forms.ToolStripButton();
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.panel.SuspendLayout();
            this.headerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.editMenu,
            this.viewMenu});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = StringTable.GetString(168166);
            this.menuStrip.Size = new System.Drawing.Size(874, 25);
            this.menuStrip.TabIndex = 1;
            this.menuStrip.TabStop = true;
            this.menuStrip.Text = StringTable.GetString(168166);
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newTabMenu,
            this.openMenu,
            this.saveAsMenu,
            this.toolStripSeparator3,
            this.pageSetupMenu,
            this.printPreviewMenu,
            this.printMenu,
            this.toolStripSeparator4,
            this.propertiesMenu,
            this.exitMenu});
            this.fileMenu.Name = StringTable.GetString(168190);
            this.fileMenu.Size = new System.Drawing.Size(58, 21);
            this.fileMenu.Text = StringTable.GetString(168234);
            // 
            // newTabMenu
            // 
            this.newTabMenu.Name = StringTable.GetString(168250);
            this.newTabMenu.ShortcutKeys = (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N);
            this.newTabMenu.Size = new System.Drawing.Size(201, 22);
            this.newTabMenu.Text = StringTable.GetString(168292);
            this.newTabMenu.Click += new System.EventHandler(this.newTabMenu_Click);
            // 
            // openMenu
            // 
            this.openMenu.Name = StringTable.GetString(168314);
            this.openMenu.ShortcutKeys = (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O);
            this.openMenu.Size = new System.Drawing.Size(201, 22);
            this.openMenu.Text = StringTable.GetString(168360);
            this.openMenu.Click += new System.EventHandler(this.openMenu_Click);
            // 
            // saveAsMenu
            // 
            this.saveAsMenu.Name = StringTable.GetString(168380);
            this.saveAsMenu.ShortcutKeys = (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S);
            this.saveAsMenu.Size = new System.Drawing.Size(201, 22);
            this.saveAsMenu.Text = StringTable.GetString(168426);
            this.saveAsMenu.Click += new System.EventHandler(this.insetMenu_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = StringTable.GetString(49168);
            this.toolStripSeparator3.Size = new System.Drawing.Size(198, 6);
            // 
            // pageSetupMenu
            // 
            this.pageSetupMenu.Name = StringTable.GetString(168448);
            this.pageSetupMenu.Size = new System.Drawing.Size(201, 22);
            this.pageSetupMenu.Text = StringTable.GetString(168494);
            this.pageSetupMenu.Click += new System.EventHandler(this.opsetMenu_Click);
            // 
            // printPreviewMenu
            // 
            this.printPreviewMenu.Name = StringTable.GetString(168514);
            this.printPreviewMenu.Size = new System.Drawing.Size(201, 22);
            this.printPreviewMenu.Text = StringTable.GetString(168560);
            this.printPreviewMenu.Click += new System.EventHandler(this.oPMenu_Click);
            // 
            // printMenu
            // 
            this.printMenu.Name = StringTable.GetString(168580);
            this.printMenu.Size = new System.Drawing.Size(201, 22);
            this.printMenu.Text = StringTable.GetString(168624);
            this.printMenu.Click += new System.EventHandler(this.printMenu_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = StringTable.GetString(35902);
            this.toolStripSeparator4.Size = new System.Drawing.Size(198, 6);
            // 
            // propertiesMenu
            // 
            this.propertiesMenu.Name = StringTable.GetString(168640);
            this.propertiesMenu.Size = new System.Drawing.Size(201, 22);
            this.propertiesMenu.Text = StringTable.GetString(168682);
            this.propertiesMenu.Click += new System.EventHandler(this.oppgMenu_Click);
            // 
            // exitMenu
            // 
            this.exitMenu.Name = StringTable.GetString(168698);
            this.exitMenu.ShortcutKeys = (System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Q);
            this.exitMenu.Size = new System.Drawing.Size(201, 22);
            this.exitMenu.Text = StringTable.GetString(7738);
            this.exitMenu.Click += new System.EventHandler(this.uplinkMenu_Click);
            // 
            // editMenu
            // 
            this.editMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.findMenu});
            this.editMenu.Name = StringTable.GetString(168740);
            this.editMenu.Size = new System.Drawing.Size(59, 21);
            this.editMenu.Text = StringTable.GetString(168784);
            // 
            // findMenu
            // 
            this.findMenu.Name = StringTable.GetString(168800);
            this.findMenu.ShortcutKeys = (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F);
            this.findMenu.Size = new System.Drawing.Size(157, 22);
            this.findMenu.Text = StringTable.GetString(168842);
            this.findMenu.Click += new System.EventHandler(this.findMenu_Click);
            // 
            // viewMenu
            // 
            this.viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshMenu,
            this.stopMenu,
            this.toolStripSeparator5,
            this.lNewWindow,
            this.statusBarMenu,
            this.goMenu,
            this.toolStripSeparator6,
            this.otherMenu,
            this.FullMenu});
            this.viewMenu.Name = StringTable.GetString(168858);
            this.viewMenu.Size = new System.Drawing.Size(60, 21);
            this.viewMenu.Text = StringTable.GetString(168900);
            // 
            // refreshMenu
            // 
            this.refreshMenu.Name = StringTable.GetString(165858);
            this.refreshMenu.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.refreshMenu.Size = new System.Drawing.Size(159, 22);
            this.refreshMenu.Text = StringTable.GetString(168916);
            this.refreshMenu.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // stopMenu
            // 
            this.stopMenu.Name = StringTable.GetString(165810);
            this.stopMenu.Size = new System.Drawing.Size(159, 22);
            this.stopMenu.Text = StringTable.GetString(168932);
            this.stopMenu.Click += new System.EventHandler(this.onewbtn_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = StringTable.GetString(35684);
            this.toolStripSeparator5.Size = new System.Drawing.Size(156, 6);
            // 
            // lNewWindow
            // 
            this.lNewWindow.Checked = true;
            this.lNewWindow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.lNewWindow.Name = StringTable.GetString(168948);
            this.lNewWindow.Size = new System.Drawing.Size(159, 22);
            this.lNewWindow.Text = StringTable.GetString(168992);
            this.lNewWindow.Click += new System.EventHandler(this.lNewWindow_Click);
            // 
            // statusBarMenu
            // 
            this.statusBarMenu.Checked = true;
            this.statusBarMenu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.statusBarMenu.Name = StringTable.GetString(169014);
            this.statusBarMenu.Size = new System.Drawing.Size(159, 22);
            this.statusBarMenu.Text = StringTable.GetString(169058);
            this.statusBarMenu.Click += new System.EventHandler(this.statusBarMenu_Click);
            // 
            // goMenu
            // 
            this.goMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.forwardMenu,
            this.backMenu,
            this.homeMenu});
            this.goMenu.Name = StringTable.GetString(169076);
            this.goMenu.Size = new System.Drawing.Size(159, 22);
            this.goMenu.Text = StringTable.GetString(169118);
            // 
            // forwardMenu
            // 
            this.forwardMenu.Name = StringTable.GetString(169134);
            this.forwardMenu.ShortcutKeys = (System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Right);
            this.forwardMenu.Size = new System.Drawing.Size(176, 22);
            this.forwardMenu.Text = StringTable.GetString(169178);
            this.forwardMenu.Click += new System.EventHandler(this.forwardMenu_Click);
            // 
            // backMenu
            // 
            this.backMenu.Name = StringTable.GetString(169194);
            this.backMenu.ShortcutKeys = (System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Left);
            this.backMenu.Size = new System.Drawing.Size(176, 22);
            this.backMenu.Text = StringTable.GetString(169238);
            this.backMenu.Click += new System.EventHandler(this.backMenu_Click);
            // 
            // homeMenu
            // 
            this.homeMenu.Name = StringTable.GetString(165948);
            this.homeMenu.ShortcutKeys = (System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.H);
            this.homeMenu.Size = new System.Drawing.Size(176, 22);
            this.homeMenu.Text = StringTable.GetString(169254);
            this.homeMenu.Click += new System.EventHandler(this.homeMenu_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = StringTable.GetString(49682);
            this.toolStripSeparator6.Size = new System.Drawing.Size(156, 6);
            // 
            // otherMenu
            // 
            this.otherMenu.Name = StringTable.GetString(169270);
            this.otherMenu.Size = new System.Drawing.Size(159, 22);
            this.otherMenu.Text = StringTable.GetString(169318);
            this.otherMenu.Click += new System.EventHandler(this.otherMenu_Click);
            // 
            // FullMenu
            // 
            this.FullMenu.Name = StringTable.GetString(169340);
            this.FullMenu.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.FullMenu.Size = new System.Drawing.Size(159, 22);
            this.FullMenu.Text = StringTable.GetString(169388);
            this.FullMenu.Click += new System.EventHandler(this.FullMenu_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.AutoSize = false;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addressLabel,
            this.toolStripSeparator1,
            this.tbURL,
            this.btnGo,
            this.toolStripSeparator2,
            this.btnCloseAll,
            this.btnCloseTab,
            this.btnExitFullScreen,
            this.btnBack,
            this.btnForward,
            this.btnStop,
            this.btnRefresh,
            this.btnHome});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = StringTable.GetString(127718);
            this.toolStrip.Size = new System.Drawing.Size(874, 27);
            this.toolStrip.TabIndex = 3;
            this.toolStrip.TabStop = true;
            this.toolStrip.Text = StringTable.GetString(127718);
            // 
            // addressLabel
            // 
            this.addressLabel.Name = StringTable.GetString(13182);
            this.addressLabel.Size = new System.Drawing.Size(44, 24);
            this.addressLabel.Text = StringTable.GetString(127742);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = StringTable.GetString(4326);
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // tbURL
            // 
            this.tbURL.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.tbURL.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.HistoryList;
            this.tbURL.AutoSize = false;
            this.tbURL.Name = StringTable.GetString(127752);
            this.tbURL.Size = new System.Drawing.Size(300, 25);
            this.tbURL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbURL_KeyDown);
            // 
            // btnGo
            // 
            this.btnGo.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(127792))));
            this.btnGo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGo.Name = StringTable.GetString(127840);
            this.btnGo.Size = new System.Drawing.Size(52, 24);
            this.btnGo.Text = StringTable.GetString(127876);
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = StringTable.GetString(4524);
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
            // 
            // btnCloseAll
            // 
            this.btnCloseAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCloseAll.Enabled = false;
            this.btnCloseAll.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(127884))));
            this.btnCloseAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCloseAll.Name = StringTable.GetString(127932);
            this.btnCloseAll.Size = new System.Drawing.Size(23, 24);
            this.btnCloseAll.Text = StringTable.GetString(127968);
            this.btnCloseAll.Click += new System.EventHandler(this.thineBtn_Click);
            // 
            // btnCloseTab
            // 
            this.btnCloseTab.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCloseTab.Enabled = false;
            this.btnCloseTab.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(127980))));
            this.btnCloseTab.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCloseTab.Name = StringTable.GetString(128030);
            this.btnCloseTab.Size = new System.Drawing.Size(23, 24);
            this.btnCloseTab.Text = StringTable.GetString(15362);
            this.btnCloseTab.Click += new System.EventHandler(this.closeTabBtn_Click);
            // 
            // btnExitFullScreen
            // 
            this.btnExitFullScreen.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnExitFullScreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnExitFullScreen.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(128068))));
            this.btnExitFullScreen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExitFullScreen.Name = StringTable.GetString(128118);
            this.btnExitFullScreen.Size = new System.Drawing.Size(23, 24);
            this.btnExitFullScreen.Text = StringTable.GetString(128156);
            this.btnExitFullScreen.Visible = false;
            this.btnExitFullScreen.Click += new System.EventHandler(this.btnExitFullScreen_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.UrlText});
            this.statusStrip.Location = new System.Drawing.Point(0, 351);
            this.statusStrip.Name = StringTable.GetString(128218);
            this.statusStrip.Size = new System.Drawing.Size(874, 22);
            this.statusStrip.TabIndex = 4;
            this.statusStrip.Text = StringTable.GetString(128218);
            // 
            // statusLabel
            // 
            this.statusLabel.Name = StringTable.GetString(128246);
            this.statusLabel.Size = new System.Drawing.Size(32, 17);
            this.statusLabel.Text = StringTable.GetString(87388);
            // 
            // UrlText
            // 
            this.UrlText.Name = StringTable.GetString(128292);
            this.UrlText.Size = new System.Drawing.Size(148, 17);
            this.UrlText.Text = StringTable.GetString(169408);
            // 
            // panel
            // 
            this.panel.AutoSize = true;
            this.panel.Controls.Add(this.tabControl);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 58);
            this.panel.Name = StringTable.GetString(19620);
            this.panel.Size = new System.Drawing.Size(874, 293);
            this.panel.TabIndex = 5;
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = StringTable.GetString(126412);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(874, 293);
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetString(8952))));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, StringTable.GetString(169482));
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = StringTable.GetString(169518);
            // 
            // xpProgressBar
            // 
            this.xpProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.xpProgressBar.Location = new System.Drawing.Point(709, 351);
            this.xpProgressBar.Name = StringTable.GetString(128364);
            this.xpProgressBar.Size = new System.Drawing.Size(142, 22);
            this.xpProgressBar.Step = 1;
            this.xpProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.xpProgressBar.TabIndex = 6;
            // 
            // headerPanel
            // 
            this.headerPanel.Controls.Add(this.toolStrip);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(0, 25);
            this.headerPanel.Name = StringTable.GetString(86040);
            this.headerPanel.Size = new System.Drawing.Size(874, 33);
            this.headerPanel.TabIndex = 7;
            // 
            // btnBack
            // 
            this.btnBack.Enabled = false;
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(13232))));
            this.btnBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBack.Name = StringTable.GetString(3734);
            this.btnBack.Size = new System.Drawing.Size(52, 24);
            this.btnBack.Text = StringTable.GetString(128168);
            this.btnBack.Click += new System.EventHandler(this.frisBtn_Click);
            // 
            // btnForward
            // 
            this.btnForward.Enabled = false;
            this.btnForward.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(4144))));
            this.btnForward.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnForward.Name = StringTable.GetString(3886);
            this.btnForward.Size = new System.Drawing.Size(52, 24);
            this.btnForward.Text = StringTable.GetString(128176);
            this.btnForward.Click += new System.EventHandler(this.twBtn_Click);
            // 
            // btnStop
            // 
            this.btnStop.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(4050))));
            this.btnStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStop.Name = StringTable.GetString(4098);
            this.btnStop.Size = new System.Drawing.Size(52, 24);
            this.btnStop.Text = StringTable.GetString(126652);
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(12988))));
            this.btnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefresh.Name = StringTable.GetString(4002);
            this.btnRefresh.Size = new System.Drawing.Size(52, 24);
            this.btnRefresh.Text = StringTable.GetString(15296);
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnHome
            // 
            this.btnHome.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(4800))));
            this.btnHome.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHome.Name = StringTable.GetString(4848);
            this.btnHome.Size = new System.Drawing.Size(52, 24);
            this.btnHome.Text = StringTable.GetString(126678);
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // IEForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(874, 373);
            this.Controls.Add(this.xpProgressBar);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.headerPanel);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.GetString(1284))));
            this.MainMenuStrip = this.menuStrip;
            this.Name = StringTable.GetString(169552);
            this.Text = StringTable.GetString(169568);
            this.Resize += new System.EventHandler(this.IEForm_Resize);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.panel.ResumeLayout(false);
            this.headerPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
