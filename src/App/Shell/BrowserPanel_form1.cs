using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Web;

namespace App.Shell
{
    partial class BrowserPanel : System.Windows.Forms.UserControl
    {
        private void ParseTradeItems(Gecko.GeckoWebBrowser a)
        {
            Gecko.GeckoHtmlElement c = (Gecko.GeckoHtmlElement)FindHtmlElementById(GetGeckoDocument(a), Resources3.StringTable.GetString(117584));
            if (c == null)
            {
                return;
            }
            // The counters are zeroed once the container element exists, even if parsing then
            // stops at a missing marker.
            SetTBAccountDayTasks(Account, 0);
            SetTBAccountWeekTasks(Account, 0);
            SetTBAccountMonthTask(Account, 0);
            // A result of zero is rejected along with not-found, so a marker at the very start of
            // the HTML also ends parsing.
            int f = IndexOfString(GetHtmlElementInnerHtml(c), Resources3.StringTable.GetString(118062));
            if (f <= 0)
            {
                return;
            }
            // The start position moves nine characters past where the start marker was found, so
            // this count must match that marker's length.
            f += 9;
            int m = IndexOfString(GetHtmlElementInnerHtml(c), Resources3.StringTable.GetString(117624));
            if (m <= 0)
            {
                return;
            }
            string o = (string)GetSubstring(GetHtmlElementInnerHtml(c), f, m - f);
            f = IndexOfString(o, Resources3.StringTable.GetString(115634));
            m = LastIndexOfString(o, Resources3.StringTable.GetString(115640));
            // The slice runs from the first start token up to the last end token, excluding that
            // end token; with f = 5 and m = 20 it keeps 15 characters from index 5.
            o = (string)GetSubstring(o, f, m - f);
            Newtonsoft.Json.JsonSerializerSettings t = new Newtonsoft.Json.JsonSerializerSettings();
            object accountObject = DeserializeJson(o, t);
            Newtonsoft.Json.Linq.JContainer container = accountObject as Newtonsoft.Json.Linq.JContainer;
            if (container != null)
            {
                // The list is cleared only after the JSON parsed as a container, so a failed parse
                // leaves the previous items in place.
                ClearTradeItemList(this.GetTradeItems());
                // Walks the children of this key as siblings, starting from the first, until
                // GetJTokenNext yields null.
                Newtonsoft.Json.Linq.JToken jsonTradeItem = (Newtonsoft.Json.Linq.JToken)GetJTokenFirst(GetJTokenByKey(container, Resources3.StringTable.GetString(117736)));
                for(;;)
                {
                    if (jsonTradeItem == null)
                    {
                        break;
                    }
                    // A missing key makes a lookup or Value call throw, which skips only this
                    // order; items are added only once every field was read.
                    try
                    {
                        VeldeLia.TradeItem item = new VeldeLia.TradeItem();
                        SetTradeItemCreateTime(item, ((Newtonsoft.Json.Linq.JToken)GetJTokenByKey(jsonTradeItem, Resources3.StringTable.GetString(117760))).Value<string>(Resources3.StringTable.GetString(117782)));
                        SetTradeItemState(item, ((Newtonsoft.Json.Linq.JToken)GetJTokenByKey(jsonTradeItem, Resources3.StringTable.GetString(117806))).Value<string>(Resources3.StringTable.GetString(117830)));
                        SetTradeItemOperations(item, ((Newtonsoft.Json.Linq.JToken)GetJTokenFirst(GetJTokenByKey(jsonTradeItem, Resources3.StringTable.GetString(117842)))).Value<string>(Resources3.StringTable.GetString(117830)));
                        SetTradeItemSellerNick(item, ((Newtonsoft.Json.Linq.JToken)GetJTokenByKey(jsonTradeItem, Resources3.StringTable.GetString(117866))).Value<string>(Resources3.StringTable.GetString(117882)));
                        SetTradeItemShopName(item, ((Newtonsoft.Json.Linq.JToken)GetJTokenByKey(jsonTradeItem, Resources3.StringTable.GetString(117866))).Value<string>(Resources3.StringTable.GetString(117894)));
                        // ToString accepts the order number whatever its JSON type, unlike the
                        // Value<string> reads around it.
                        SetTradeItemTradeNo(item, GetJTokenByKey(GetJTokenByKey(jsonTradeItem, Resources3.StringTable.GetString(117760)), Resources3.StringTable.GetString(117914)).ToString());
                        SetTradeItemTitle(item, ((Newtonsoft.Json.Linq.JToken)GetJTokenByKey(GetJTokenFirst(GetJTokenByKey(jsonTradeItem, Resources3.StringTable.GetString(117922))), Resources3.StringTable.GetString(117944))).Value<string>(
                                Resources3.StringTable.GetString(117964)));
                        SetTradeItemPrice(item, ((Newtonsoft.Json.Linq.JToken)GetJTokenByKey(GetJTokenFirst(GetJTokenByKey(jsonTradeItem, Resources3.StringTable.GetString(117922))), Resources3.StringTable.GetString(117978))).Value<string>(
                                Resources3.StringTable.GetString(118000)));
                        SetTradeItemActualFee(item, ((Newtonsoft.Json.Linq.JToken)GetJTokenByKey(jsonTradeItem, Resources3.StringTable.GetString(125802))).Value<string>(Resources3.StringTable.GetString(127704)));
                        // Each amount fills the other when empty: price "" and fee "12.50" end as
                        // both "12.50"; if both are empty, both stay empty.
                        if (IsEmptyText(GetTradeItemPrice(item)))
                        {
                            SetTradeItemPrice(item, GetTradeItemActualFee(item));
                        }
                        if (IsEmptyText(GetTradeItemActualFee(item)))
                        {
                            SetTradeItemActualFee(item, GetTradeItemPrice(item));
                        }
                        this.GetTradeItems().Add(item);
                    }
                    catch (Exception ex)
                    { }
                    // Advancing outside the try means a failing entry cannot repeat forever.
                    jsonTradeItem = (Newtonsoft.Json.Linq.JToken)GetJTokenNext(jsonTradeItem);
                }

            }
        }
        private void OnBrowserProgress(object a, Gecko.GeckoProgressEventArgs b) 
        {
            try
            {
                // Only progress from 0 to 100 reaches the bar; any exception while setting it is
                // ignored.
                if (b.CurrentProgress < 0)
                {
                    return;
                }
                if (b.CurrentProgress > 100)
                {
                    return;
                }
                // The maximum is set before the value so the value is checked against the new
                // range.
                SetProgressBarMaximum(this.busyFlag, (int)b.MaximumProgress);
                SetProgressBarValue(this.busyFlag, (int)b.CurrentProgress);
            }
            catch
            { }
        }
        private void OnAutoRefreshToggled(object a, EventArgs b)
        {
            SetVisible(this.autoRefreshToggle, !GetControlVisible(this.autoRefreshToggle));
        }
        private void OnTabCloseClicked(object a, EventArgs b)
        {
            try
            {
                RefreshControl(this.controls[GetSelectedTabIndex(this.selectedTabIndex)]);
            }
            catch (Exception ex)
            { }
        }
        private void OnTabReloadClicked(object a, EventArgs b)
        {
            try
            {
                // Any control that is not a Gecko browser is cast to WebBrowser; a cast failure is
                // swallowed below.
                Control c = this.controls[GetSelectedTabIndex(this.selectedTabIndex)];
                if (c is Gecko.GeckoWebBrowser)
                {
                    GoBackGecko((Gecko.GeckoWebBrowser)c);
                }
                else
                {
                    GoBackWebBrowser((WebBrowser)c);
                }
            }
            catch (Exception ex)
            { }
        }
        private void OnTabStopClicked(object a, EventArgs b)
        {
            try
            {
                Control c = this.controls[GetSelectedTabIndex(this.selectedTabIndex)];
                if (c is Gecko.GeckoWebBrowser)
                {
                    GoForwardGeckoBrowser((Gecko.GeckoWebBrowser)c);
                }
                else
                {
                    GoForwardWebBrowser((WebBrowser)c);
                }
            }
            catch (Exception ex)
            { }
        }
        private void UpdateButtonStates(object a, EventArgs b)
        {
            try
            {
                // Clears every tab and resets the address bar and buttons, but only when at least
                // one tab exists.
                if (GetTabCount(this.selectedTabIndex) > 0)
                {
                    ClearControlList(this.controls);
                    ClearTabPages(GetTabPages(this.selectedTabIndex));

                    SetItemText(this.addressBar, "");
                    SetItemEnabled(this.favoritesButton, false);
                    SetItemEnabled(this.deleteButton, false);
                    SetItemEnabled(this.refreshButton, false);
                    SetItemEnabled(this.reloadButton, false);
                }
            }
            catch (Exception ex)
            { }
        }
        private void OnTabSelectionChanged(object a, EventArgs b)
        {
            try
            {
                DisposeComponent(this.controls[GetSelectedTabIndex(this.selectedTabIndex)]);
                this.controls.Remove(this.controls[GetSelectedTabIndex(this.selectedTabIndex)]);
                DisposeComponent(GetTabPageAt(GetTabPages(this.selectedTabIndex), GetSelectedTabIndex(this.selectedTabIndex)));
                // A negative index means no tab is selected, so the buttons are disabled instead
                // of read from a browser.
                if (GetSelectedTabIndex(this.selectedTabIndex) >= 0) 
                {
                    this.RefreshBrowserState();
                }
                else 
                {
                    SetItemText(this.addressBar, "");
                    SetItemEnabled(this.favoritesButton, false);
                    SetItemEnabled(this.deleteButton, false);
                    SetItemEnabled(this.refreshButton, false);
                    SetItemEnabled(this.reloadButton, false);
                }
            }
            catch (Exception ex)
            { }
        }
        private void RefreshBrowserState() 
        {
            bool flag = false;
            Control c = this.controls[GetSelectedTabIndex(this.selectedTabIndex)];
            if (c is Gecko.GeckoWebBrowser)
            {
                flag = GetGeckoCanGoBack((Gecko.GeckoWebBrowser)c);
            }
            else
            {
                flag = GetWebBrowserCanGoBack((WebBrowser)c);
            }
            // Both buttons follow the back-navigation state of the selected tab.
            SetItemEnabled(this.favoritesButton, flag);
            SetItemEnabled(this.deleteButton, flag);
        }
        private VeldeLia.TBAccount Account
        {
            get
            { return account; }
            set
            { account = value; }
        }
        private List<VeldeLia.TradeItem> GetTradeItems() { return tradeItems; }

        private void SetTradeItems(List<VeldeLia.TradeItem> value) { tradeItems = value; }
        protected override void Dispose(bool a)
        {
            // The resource handle is released only on explicit disposal; the base disposal runs in
            // both cases.
            if (a && this.resourceHandle != null)
            {
                DisposeObject(this.resourceHandle);
            }
            DisposeContainer(this, a);
        }
    }
}
