#pragma warning disable 1591, 0414

namespace App.Shell
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Threading;
    using System.Web;
    using System.Windows.Forms;
    using Gecko;
    using Gecko.DOM;
    using VeldeLia;
    using Bootstrap5;
    using Resources3;
    
    internal partial class BrowserPanel : UserControl
    {
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ScheduleNavigation(object state)
        {
            // The state must be a string or null. The cast runs before the try block, so any other
            // type throws out of this method.
            string url = (string)state;
            // A null or empty address does nothing. No page is loaded and no wait happens.
            if (IsEmptyText(url))
            {
                return;
            }
            // The disposed check runs once, before the wait. The wait that follows does not check
            // again.
            if (IsControlDisposed(this))
            {
                return;
            }
            // Exceptions from the wait or the hand-off are dropped here. An unhandled exception on
            // a worker thread would end the process.
            try
            {
                // The string-only StartsWith overload compares case-sensitively and by the current
                // culture. An address that matches the prefix only when case is ignored takes the
                // other branch.
                if (StartsWithText(url, StringTable.GetString(116148)))
                {
                    // Addresses with the prefix wait 5000 ms before loading. All others wait 3000
                    // ms. The wait blocks this worker thread, not the thread that owns the panel.
                    SleepThread(5000);
                    // The navigation touches a control, so it goes through InvokeOnControl rather
                    // than being called directly from this worker.
                    InvokeOnControl(this, new ThreadStart(LoadPrimaryPage));
                }
                else
                {
                    SleepThread(3000);
                    InvokeOnControl(this, new ThreadStart(LoadSecondaryPage));
                }
            }
            catch
            {
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadPrimaryPage()
        {
            NavigateGecko(bookmarkState, StringTable.GetString(125010));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadSecondaryPage()
        {
            NavigateGecko(bookmarkState, StringTable.GetString(32082));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CountTradeItems(object state)
        {
            // Every counter starts at zero. An empty trade list still produces a summary, with all
            // three totals at zero.
            OrderCounters counters = new OrderCounters();
            counters.wpay = 0;
            counters.ShipCount = 0;
            counters.wpingjia = 0;
            // List<T>.Enumerator is a struct. It is kept in one local so that MoveNext and Current
            // work on the same copy, and so that the finally block disposes that copy.
            List<TradeItem>.Enumerator items = GetTradeItems().GetEnumerator();
            try
            {
                while (items.MoveNext())
                {
                    TradeItem item = items.Current;
                    // The checks form a chain, so each item adds to at most one counter. Trade
                    // state is tested before operations. An item whose state matches either of the
                    // first two values is never counted for the third, even when its operations
                    // also match.
                    if (AreEqualText(GetTradeState(item), StringTable.GetString(127618)))
                    {
                        counters.wpay++;
                    }
                    else if (AreEqualText(GetTradeState(item), StringTable.GetString(120392)))
                    {
                        counters.ShipCount++;
                    }
                    else if (AreEqualText(GetTradeOperations(item), StringTable.GetString(120406)))
                    {
                        // Example: for items with states pay, pay, ship and a fourth item whose
                        // operations match, the totals are 2, 1 and 1. An item that matches none
                        // of the values adds to no counter.
                        counters.wpingjia++;
                    }
                }
            }
            finally
            {
                items.Dispose();
            }
            // The summary is posted with BeginInvokeOnControl after the loop has finished. The
            // totals are complete before they are shown.
            BeginInvokeOnControl(this, new ThreadStart(counters.ShowSummary));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void StartPrimaryWorker(object state)
        {
            BrowserPanel panel = this;
            // The delegate is created on the first call and reused after that. If two calls race,
            // each may build its own copy, but both copies point to the same static method.
            if (backgroundStart == null)
            {
                backgroundStart = new ThreadStart(RunPrimaryTask);
            }
            // BeginInvokeOnControl is used here, and this method's own code does not wait for the
            // message to be shown.
            BeginInvokeOnControl(panel, backgroundStart);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void StartSecondaryWorker(object state)
        {
            BrowserPanel panel = this;
            // The same one-time caching applies here, using a separate field.
            if (retryStart == null)
            {
                retryStart = new ThreadStart(RunSecondaryTask);
            }
            BeginInvokeOnControl(panel, retryStart);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void RunPrimaryTask()
        {
            ShowMessage(StringTable.GetString(128580));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void RunSecondaryTask()
        {
            ShowMessage(StringTable.GetString(127200));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeEngine()
        {
            StartupHelper.Run2();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsReady()
        {
            // This always reports true. Nothing here inspects any state.
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsStopped()
        {
            // This always reports false.
            return false;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLauncherUrl(object dialogEvent)
        {
            // The argument must be a LauncherDialogEvent. Any other type throws
            // InvalidCastException.
            return ((LauncherDialogEvent)(dialogEvent)).Url;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void NavigateWebBrowser(object browser, object url)
        {
            ((WebBrowser)(browser)).Navigate(((string)(url)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsEmptyText(object text)
        {
            // Null and the empty string are both treated as empty. Whitespace-only text is not
            // empty.
            return string.IsNullOrEmpty(((string)(text)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void NavigateGecko(object browser, object url)
        {
            ((GeckoWebBrowser)(browser)).Navigate(((string)(url)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemEnabled(object item, bool enabled)
        {
            ((ToolStripItem)(item)).Enabled = enabled;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemText(object item, object text)
        {
            ((ToolStripItem)(item)).Text = ((string)(text));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RaiseOnLoad(object control, object e)
        {
            ((BrowserPanel)(control)).OnLoad(((EventArgs)(e)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetItemText(object item)
        {
            return ((ToolStripItem)(item)).Text;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetControlWidth(object control)
        {
            // This is the outer width in pixels, including borders.
            return ((Control)(control)).Width;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemWidth(object item, int width)
        {
            ((ToolStripItem)(item)).Width = width;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RaiseSizeChanged(object control, object e)
        {
            ((BrowserPanel)(control)).OnSizeChanged(((EventArgs)(e)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSelectedTabIndex(object tabControl)
        {
            // Returns -1 when no tab is selected.
            return ((TabControl)(tabControl)).SelectedIndex;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void StopGecko(object browser)
        {
            ((GeckoWebBrowser)(browser)).Stop();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void StopWebBrowser(object browser)
        {
            ((WebBrowser)(browser)).Stop();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((Control)(control)).Controls;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)(controls)).Add(((Control)(control)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text)
        {
            ((Control)(control)).Text = ((string)(text));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTabPages(object tabControl)
        {
            return ((TabControl)(tabControl)).TabPages;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddTabPage(object tabPages, object page)
        {
            ((TabControl.TabPageCollection)(tabPages)).Add(((TabPage)(page)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSelectedTab(object tabControl, object page)
        {
            ((TabControl)(tabControl)).SelectedTab = ((TabPage)(page));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EnableFullscreen(object browser)
        {
            ((GeckoWebBrowser)(browser)).EnableDefaultFullscreen();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDock(object control, DockStyle dock)
        {
            ((Control)(control)).Dock = dock;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddGeckoDocumentTitleChanged(object browser, object handler)
        {
            ((GeckoWebBrowser)(browser)).DocumentTitleChanged += ((EventHandler)(handler));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ContainsText(object text, object value)
        {
            // The comparison is ordinal and case-sensitive. A null value throws
            // ArgumentNullException.
            return ((string)(text)).Contains(((string)(value)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDomDocument(object browser)
        {
            return ((GeckoWebBrowser)(browser)).DomDocument;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDocumentElement(object document)
        {
            return ((GeckoDomDocument)(document)).DocumentElement;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGeckoDocument(object browser)
        {
            return ((GeckoWebBrowser)(browser)).Document;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDocumentUri(object document)
        {
            return ((GeckoDomDocument)(document)).Uri;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetForms(object document)
        {
            return ((GeckoDocument)(document)).Forms;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetElementAt(object collection, int index)
        {
            // The index must be within the collection's range.
            return ((GeckoElementCollection)(collection))[index];
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFormAction(object form)
        {
            return ((GeckoFormElement)(form)).Action;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEncodingByName(object name)
        {
            // An unknown encoding name throws ArgumentException rather than returning null.
            return Encoding.GetEncoding(((string)(name)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetInputName(object input)
        {
            return ((GeckoInputElement)(input)).Name;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetInputValue(object input)
        {
            return ((GeckoInputElement)(input)).Value;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object UrlEncodeWithEncoding(object text, object encoding)
        {
            // The text is first converted to bytes in the given encoding and then escaped. Spaces
            // become '+'. The same text can give different results with different encodings.
            return HttpUtility.UrlEncode(((string)(text)), ((Encoding)(encoding)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FormatText(object format, object arg0, object arg1)
        {
            // The format may only use the placeholders {0} and {1}. A higher index throws
            // FormatException.
            return string.Format(((string)(format)), arg0, arg1);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatText(object first, object second)
        {
            // string.Concat treats null arguments as empty strings, so a null input does not
            // throw.
            return string.Concat(((string)(first)), ((string)(second)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object UrlEncodeText(object text)
        {
            // This uses UTF-8. Spaces become '+'.
            return HttpUtility.UrlEncode(((string)(text)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool MoveNextItem(object enumerator)
        {
            // This returns false once the enumeration has ended. Collections that were changed
            // during enumeration may throw instead.
            return ((System.Collections.IEnumerator)(enumerator)).MoveNext();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)(disposable)).Dispose();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetInnerHtml(object element, object html)
        {
            ((GeckoHtmlElement)(element)).InnerHtml = ((string)(html));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetTextLength(object text)
        {
            return ((string)(text)).Length;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSubstring(object text, int start, int length)
        {
            // start plus length must not exceed the text length. Otherwise
            // ArgumentOutOfRangeException is thrown.
            return ((string)(text)).Substring(start, length);
        }
        
        /// <summary>
        /// This also stops other listeners on the same element, not only listeners further up or
        /// down the tree.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void StopEventPropagation(object e)
        {
            ((DomEventArgs)(e)).StopImmediatePropagation();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GoBackGecko(object browser)
        {
            // The result reports whether Geckofx went back. Callers should not assume the page
            // changed.
            return ((GeckoWebBrowser)(browser)).GoBack();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOuterHtml(object element)
        {
            return ((GeckoHtmlElement)(element)).OuterHtml;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeComponent(object component)
        {
            ((System.ComponentModel.Component)(component)).Dispose();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTabPageAt(object tabPages, int index)
        {
            // The index must be within the tab page range, or ArgumentOutOfRangeException is
            // thrown.
            return ((TabControl.TabPageCollection)(tabPages))[index];
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ProcessPendingEvents()
        {
            // Pending window messages are handled before this returns. Other event handlers,
            // including this panel's own, can run inside the call.
            Application.DoEvents();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static WebBrowserReadyState GetReadyState(object browser)
        {
            return ((WebBrowser)(browser)).ReadyState;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWebDocument(object browser)
        {
            return ((WebBrowser)(browser)).Document;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WriteHtml(object document, object html)
        {
            ((HtmlDocument)(document)).Write(((string)(html)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBytesOf(object encoding, object text)
        {
            // Characters the encoding cannot represent are replaced according to that encoding's
            // fallback.
            return ((Encoding)(encoding)).GetBytes(((string)(text)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatThreeText(object first, object second, object third)
        {
            // As with ConcatText, null parts count as empty strings.
            return string.Concat(((string)(first)), ((string)(second)), ((string)(third)));
        }
        
        /// <summary>
        /// A non-null postData makes the request a POST with those bytes as the body. Headers must
        /// be in the raw "Name: value" form, with each header ending in CRLF.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void NavigateWithData(object browser, object url, object targetFrame, object postData, object headers)
        {
            ((WebBrowser)(browser)).Navigate(((string)(url)), ((string)(targetFrame)), ((byte[])(postData)), ((string)(headers)));
        }
        
        /// <summary>
        /// true stops script error dialogs from appearing for this browser.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetScriptErrorsSuppressed(object browser, bool suppressed)
        {
            ((WebBrowser)(browser)).ScriptErrorsSuppressed = suppressed;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddNewWindowHandler(object browser, object handler)
        {
            ((WebBrowser)(browser)).NewWindow += ((System.ComponentModel.CancelEventHandler)(handler));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddWebDocumentTitleChanged(object browser, object handler)
        {
            ((WebBrowser)(browser)).DocumentTitleChanged += ((EventHandler)(handler));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddDocumentCompletedHandler(object browser, object handler)
        {
            ((WebBrowser)(browser)).DocumentCompleted += ((WebBrowserDocumentCompletedEventHandler)(handler));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetParentControl(object control)
        {
            return ((Control)(control)).Parent;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWebDocumentTitle(object browser)
        {
            return ((WebBrowser)(browser)).DocumentTitle;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimText(object text)
        {
            // Removes white space at both ends. A null argument throws NullReferenceException.
            return ((string)(text)).Trim();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStatusText(object browser)
        {
            return ((WebBrowser)(browser)).StatusText;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object text, object prefix)
        {
            // Case-sensitive and culture-sensitive. A null prefix throws ArgumentNullException.
            return ((string)(text)).StartsWith(((string)(prefix)));
        }
        
        /// <summary>
        /// Setting Cancel to true in a NewWindow handler stops the browser from opening the new
        /// window.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCancel(object e, bool cancel)
        {
            ((System.ComponentModel.CancelEventArgs)(e)).Cancel = cancel;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGeckoUrl(object browser)
        {
            return ((GeckoWebBrowser)(browser)).Url;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWebUrl(object browser)
        {
            return ((WebBrowser)(browser)).Url;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AreEqualText(object first, object second)
        {
            // Ordinal, case-sensitive equality. Two nulls are equal, and null never equals the
            // empty string.
            return ((string)(first)) == ((string)(second));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetListItems(object listBox)
        {
            return ((System.Windows.Forms.ListBox)(listBox)).Items;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGeckoDocumentTitle(object browser)
        {
            return ((GeckoWebBrowser)(browser)).DocumentTitle;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddListItem(object items, object item)
        {
            // Returns the index at which the item was placed. In a sorted list this may not be the
            // last position.
            return ((System.Windows.Forms.ListBox.ObjectCollection)(items)).Add(item);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetVisible(object control, bool visible)
        {
            ((Control)(control)).Visible = visible;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool QueueWorkItem(object callback, object state)
        {
            // The callback runs on a thread-pool thread. It must not touch controls directly. The
            // return value reports only whether the item was queued, not whether it has run.
            return ThreadPool.QueueUserWorkItem(((WaitCallback)(callback)), state);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTradeState(object item)
        {
            return ((TradeItem)(item)).TradeState;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FindHtmlElementById(object document, object id)
        {
            return ((GeckoDocument)(document)).GetElementById(((string)(id)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTBAccountDayTasks(object account, int count)
        {
            ((TBAccount)(account)).DayTasks = count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTBAccountWeekTasks(object account, int count)
        {
            ((TBAccount)(account)).WeekTasks = count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTBAccountMonthTask(object account, int count)
        {
            ((TBAccount)(account)).MonthTask = count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int IndexOfString(object text, object value)
        {
            return ((string)(text)).IndexOf(((string)(value)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int LastIndexOfString(object text, object value)
        {
            return ((string)(text)).LastIndexOf(((string)(value)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHtmlElementInnerHtml(object element)
        {
            return ((GeckoHtmlElement)(element)).InnerHtml;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object DeserializeJson(object json, object settings)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject(((string)(json)), ((Newtonsoft.Json.JsonSerializerSettings)(settings)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearTradeItemList(object list)
        {
            ((List<TradeItem>)(list)).Clear();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetJTokenFirst(object token)
        {
            return ((Newtonsoft.Json.Linq.JToken)(token)).First;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetJTokenByKey(object token, object key)
        {
            return ((Newtonsoft.Json.Linq.JToken)(token))[((string)(key))];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetJTokenNext(object token)
        {
            return ((Newtonsoft.Json.Linq.JToken)(token)).Next;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTradeItemCreateTime(object item, object value)
        {
            ((TradeItem)(item)).CreateTime = ((string)(value));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTradeItemState(object item, object value)
        {
            ((TradeItem)(item)).TradeState = ((string)(value));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTradeItemOperations(object item, object value)
        {
            ((TradeItem)(item)).Operations = ((string)(value));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTradeItemSellerNick(object item, object value)
        {
            ((TradeItem)(item)).SelerNick = ((string)(value));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTradeItemShopName(object item, object value)
        {
            ((TradeItem)(item)).ShopName = ((string)(value));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTradeItemTradeNo(object item, object value)
        {
            ((TradeItem)(item)).TradeNo = ((string)(value));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTradeItemTitle(object item, object value)
        {
            ((TradeItem)(item)).Title = ((string)(value));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTradeItemPrice(object item, object value)
        {
            ((TradeItem)(item)).Price = ((string)(value));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTradeItemActualFee(object item, object value)
        {
            ((TradeItem)(item)).ActualFee = ((string)(value));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTradeItemPrice(object item)
        {
            return ((TradeItem)(item)).Price;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTradeItemActualFee(object item)
        {
            return ((TradeItem)(item)).ActualFee;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTradeOperations(object item)
        {
            return ((TradeItem)(item)).Operations;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProgressBarMaximum(object progressBar, int maximum)
        {
            ((ProgressBar)(progressBar)).Maximum = maximum;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProgressBarValue(object progressBar, int value)
        {
            ((ProgressBar)(progressBar)).Value = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetControlVisible(object control)
        {
            return ((Control)(control)).Visible;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RefreshControl(object control)
        {
            ((Control)(control)).Refresh();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GoBackWebBrowser(object browser)
        {
            return ((WebBrowser)(browser)).GoBack();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GoForwardGeckoBrowser(object browser)
        {
            return ((GeckoWebBrowser)(browser)).GoForward();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GoForwardWebBrowser(object browser)
        {
            return ((WebBrowser)(browser)).GoForward();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetGeckoCanGoBack(object browser)
        {
            return ((GeckoWebBrowser)(browser)).CanGoBack;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetWebBrowserCanGoBack(object browser)
        {
            return ((WebBrowser)(browser)).CanGoBack;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetTabCount(object tabControl)
        {
            return ((TabControl)(tabControl)).TabCount;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearControlList(object list)
        {
            ((List<Control>)(list)).Clear();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearTabPages(object tabPages)
        {
            ((TabControl.TabPageCollection)(tabPages)).Clear();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsControlDisposed(object control)
        {
            return ((Control)(control)).IsDisposed;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SleepThread(int milliseconds)
        {
            Thread.Sleep(milliseconds);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InvokeOnControl(object control, object method)
        {
            return ((Control)(control)).Invoke(((Delegate)(method)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object BeginInvokeOnControl(object control, object method)
        {
            return ((Control)(control)).BeginInvoke(((Delegate)(method)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowMessage(object text)
        {
            MessageBox.Show(((string)(text)));
        }
    }
}
