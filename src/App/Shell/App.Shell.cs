using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace App.Shell
{
    internal partial class BrowserPanel : UserControl
    {
        /// <summary>
        /// Layout stays suspended until every child is configured and added.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(this.GetTypeFromHandle(this.GetTypeHandleByToken(33554967)));
            this.navigationStrip = new ToolStrip();
            this.zoomState = new ToolStripLabel();
            this.printState = new ToolStripSeparator();
            this.addressBar = new ToolStripComboBox();
            this.backButton = new ToolStripButton();
            this.forwardButton = new ToolStripSeparator();
            this.reloadButton = new ToolStripButton();
            this.refreshButton = new ToolStripButton();
            this.homeButton = new ToolStripButton();
            this.favoritesButton = new ToolStripButton();
            this.deleteButton = new ToolStripButton();
            this.disposeButton = new ToolStripButton();
            this.progressBar = new ToolStripButton();
            this.tabSelector = new ToolStripButton();
            this.userState = new ToolStripLabel();
            this.selectedTabIndex = new TabControl();
            this.closeButton = new StatusStrip();
            this.newTabButton = new ToolStripStatusLabel();
            this.cookieValue = new ToolStripStatusLabel();
            this.busyFlag = new ProgressBar();
            this.autoRefreshToggle = new ListBox();
            this.cacheState = new ToolStrip();
            this.scriptHost = new ToolStripLabel();
            this.profileState = new ToolStripLabel();
            this.sidebarState = new ToolStripStatusLabel();
            this.SuspendControlLayout(this.navigationStrip);
            this.SuspendControlLayout(this.closeButton);
            this.SuspendControlLayout(this.cacheState);
            this.SuspendContainerLayout(this);

            this.SetControlAutoSize(this.navigationStrip, false);
            this.AddToolStripItems(this.GetToolStripItems(this.navigationStrip), new ToolStripItem[]
            {
                this.zoomState,
                this.printState,
                this.addressBar,
                this.backButton,
                this.forwardButton,
                this.reloadButton,
                this.refreshButton,
                this.homeButton,
                this.favoritesButton,
                this.deleteButton,
                this.disposeButton,
                this.progressBar,
                this.tabSelector,
                this.userState
            });
            this.SetControlLocation(this.navigationStrip, new Point(0, 0));
            this.SetControlName2(this.navigationStrip, Resources3.StringTable.GetString(127718));
            this.SetControlSize2(this.navigationStrip, new Size(1000, 31));
            this.SetControlTabIndex(this.navigationStrip, 4);
            this.SetToolStripTabStop(this.navigationStrip, true);
            SetControlText(this.navigationStrip, Resources3.StringTable.GetString(127718));

            this.SetToolStripItemName(this.zoomState, Resources3.StringTable.GetString(13182));
            this.SetToolStripItemSize(this.zoomState, new Size(44, 28));
            SetItemText(this.zoomState, Resources3.StringTable.GetString(127742));

            this.SetToolStripItemName(this.printState, Resources3.StringTable.GetString(4326));
            this.SetToolStripItemSize(this.printState, new Size(6, 31));

            this.SetComboAutoCompleteMode(this.addressBar, AutoCompleteMode.Suggest);
            this.SetComboAutoCompleteSource(this.addressBar, AutoCompleteSource.HistoryList);
            this.SetToolStripItemAutoSize(this.addressBar, false);
            SetItemEnabled(this.addressBar, false);
            this.SetToolStripItemName(this.addressBar, Resources3.StringTable.GetString(127752));
            this.SetToolStripItemSize(this.addressBar, new Size(300, 25));

            this.SetToolStripItemImage(this.backButton, (Image)this.GetResourceObject(resources, Resources3.StringTable.GetString(127792)));
            this.SetToolStripItemTransparentColor(this.backButton, this.GetMagentaColor());
            this.SetToolStripItemName(this.backButton, Resources3.StringTable.GetString(127840));
            this.SetToolStripItemSize(this.backButton, new Size(52, 28));
            SetItemText(this.backButton, Resources3.StringTable.GetString(127876));
            this.AddToolStripItemClickHandler(this.backButton, new EventHandler(this.OnAddressEnterPressed));

            this.SetToolStripItemName(this.forwardButton, Resources3.StringTable.GetString(4524));
            this.SetToolStripItemSize(this.forwardButton, new Size(6, 31));

            this.SetToolStripItemDisplayStyle(this.reloadButton, ToolStripItemDisplayStyle.Image);
            SetItemEnabled(this.reloadButton, false);
            this.SetToolStripItemImage(this.reloadButton, (Image)this.GetResourceObject(resources, Resources3.StringTable.GetString(127884)));
            this.SetToolStripItemTransparentColor(this.reloadButton, this.GetMagentaColor());
            this.SetToolStripItemName(this.reloadButton, Resources3.StringTable.GetString(127932));
            this.SetToolStripItemSize(this.reloadButton, new Size(23, 28));
            SetItemText(this.reloadButton, Resources3.StringTable.GetString(127968));
            this.AddToolStripItemClickHandler(this.reloadButton, new EventHandler(this.UpdateButtonStates));

            this.SetToolStripItemDisplayStyle(this.refreshButton, ToolStripItemDisplayStyle.Image);
            SetItemEnabled(this.refreshButton, false);
            this.SetToolStripItemImage(this.refreshButton, (Image)this.GetResourceObject(resources, Resources3.StringTable.GetString(127980)));
            this.SetToolStripItemTransparentColor(this.refreshButton, this.GetMagentaColor());
            this.SetToolStripItemName(this.refreshButton, Resources3.StringTable.GetString(128030));
            this.SetToolStripItemSize(this.refreshButton, new Size(23, 28));
            SetItemText(this.refreshButton, Resources3.StringTable.GetString(15362));
            this.AddToolStripItemClickHandler(this.refreshButton, new EventHandler(this.OnTabSelectionChanged));

            this.SetToolStripItemAlignment(this.homeButton, ToolStripItemAlignment.Right);
            this.SetToolStripItemDisplayStyle(this.homeButton, ToolStripItemDisplayStyle.Image);
            this.SetToolStripItemImage(this.homeButton, (Image)this.GetResourceObject(resources, Resources3.StringTable.GetString(128068)));
            this.SetToolStripItemTransparentColor(this.homeButton, this.GetMagentaColor());
            this.SetToolStripItemName(this.homeButton, Resources3.StringTable.GetString(128118));
            this.SetToolStripItemSize(this.homeButton, new Size(23, 28));
            SetItemText(this.homeButton, Resources3.StringTable.GetString(128156));
            this.SetToolStripItemVisible(this.homeButton, false);

            SetItemEnabled(this.favoritesButton, false);
            this.SetToolStripItemImage(this.favoritesButton, (Image)this.GetResourceObject(resources, Resources3.StringTable.GetString(13232)));
            this.SetToolStripItemTransparentColor(this.favoritesButton, this.GetMagentaColor());
            this.SetToolStripItemName(this.favoritesButton, Resources3.StringTable.GetString(3734));
            this.SetToolStripItemSize(this.favoritesButton, new Size(52, 28));
            SetItemText(this.favoritesButton, Resources3.StringTable.GetString(128168));
            this.AddToolStripItemClickHandler(this.favoritesButton, new EventHandler(this.OnTabReloadClicked));

            SetItemEnabled(this.deleteButton, false);
            this.SetToolStripItemImage(this.deleteButton, (Image)this.GetResourceObject(resources, Resources3.StringTable.GetString(4144)));
            this.SetToolStripItemTransparentColor(this.deleteButton, this.GetMagentaColor());
            this.SetToolStripItemName(this.deleteButton, Resources3.StringTable.GetString(3886));
            this.SetToolStripItemSize(this.deleteButton, new Size(52, 28));
            SetItemText(this.deleteButton, Resources3.StringTable.GetString(128176));
            this.AddToolStripItemClickHandler(this.deleteButton, new EventHandler(this.OnTabStopClicked));

            this.SetToolStripItemImage(this.disposeButton, (Image)this.GetResourceObject(resources, Resources3.StringTable.GetString(4050)));
            this.SetToolStripItemTransparentColor(this.disposeButton, this.GetMagentaColor());
            this.SetToolStripItemName(this.disposeButton, Resources3.StringTable.GetString(4098));
            this.SetToolStripItemSize(this.disposeButton, new Size(52, 28));
            SetItemText(this.disposeButton, Resources3.StringTable.GetString(126652));
            this.AddToolStripItemClickHandler(this.disposeButton, new EventHandler(this.DisposeSelectedBrowser));

            this.SetToolStripItemImage(this.progressBar, (Image)this.GetResourceObject(resources, Resources3.StringTable.GetString(12988)));
            this.SetToolStripItemTransparentColor(this.progressBar, this.GetMagentaColor());
            this.SetToolStripItemName(this.progressBar, Resources3.StringTable.GetString(4002));
            this.SetToolStripItemSize(this.progressBar, new Size(52, 28));
            SetItemText(this.progressBar, Resources3.StringTable.GetString(15296));
            this.AddToolStripItemClickHandler(this.progressBar, new EventHandler(this.OnTabCloseClicked));

            this.SetToolStripItemImage(this.tabSelector, (Image)this.GetResourceObject(resources, Resources3.StringTable.GetString(4800)));
            this.SetToolStripItemTransparentColor(this.tabSelector, this.GetMagentaColor());
            this.SetToolStripItemName(this.tabSelector, Resources3.StringTable.GetString(4848));
            this.SetToolStripItemSize(this.tabSelector, new Size(76, 28));
            SetItemText(this.tabSelector, Resources3.StringTable.GetString(128184));
            this.SetToolStripItemToolTip(this.tabSelector, Resources3.StringTable.GetString(128184));
            this.AddToolStripItemClickHandler(this.tabSelector, new EventHandler(this.OnAutoRefreshToggled));

            this.SetToolStripItemForeColor(this.userState, this.GetRedColor());
            this.SetToolStripItemName(this.userState, Resources3.StringTable.GetString(128196));
            this.SetToolStripItemSize(this.userState, new Size(0, 28));

            SetDock(this.selectedTabIndex, DockStyle.Fill);
            this.SetTabItemSize(this.selectedTabIndex, new Size(150, 18));
            this.SetControlLocation(this.selectedTabIndex, new Point(199, 56));
            this.SetControlName2(this.selectedTabIndex, Resources3.StringTable.GetString(126412));
            this.SetTabSelectedIndex(this.selectedTabIndex, 0);
            this.SetControlSize2(this.selectedTabIndex, new Size(801, 305));
            this.SetTabSizeMode(this.selectedTabIndex, TabSizeMode.FillToRight);
            this.SetControlTabIndex(this.selectedTabIndex, 5);

            this.AddToolStripItems(this.GetToolStripItems(this.closeButton), new ToolStripItem[]
            {
                this.newTabButton,
                this.cookieValue,
                this.sidebarState
            });
            this.SetControlLocation(this.closeButton, new Point(0, 361));
            this.SetControlName2(this.closeButton, Resources3.StringTable.GetString(128218));
            this.SetControlSize2(this.closeButton, new Size(1000, 22));
            this.SetControlTabIndex(this.closeButton, 6);
            SetControlText(this.closeButton, Resources3.StringTable.GetString(128218));

            this.SetToolStripItemName(this.newTabButton, Resources3.StringTable.GetString(128246));
            this.SetToolStripItemSize(this.newTabButton, new Size(32, 17));
            SetItemText(this.newTabButton, Resources3.StringTable.GetString(87388));

            this.SetToolStripItemForeColor(this.cookieValue, this.GetRedColor());
            this.SetToolStripItemName(this.cookieValue, Resources3.StringTable.GetString(128292));
            this.SetToolStripItemSize(this.cookieValue, new Size(52, 17));
            SetItemText(this.cookieValue, Resources3.StringTable.GetString(128338));

            this.SetControlAnchor(this.busyFlag, AnchorStyles.Bottom | AnchorStyles.Right);
            this.SetControlLocation(this.busyFlag, new Point(838, 361));
            this.SetControlName2(this.busyFlag, Resources3.StringTable.GetString(128364));
            this.SetControlSize2(this.busyFlag, new Size(142, 22));
            this.SetProgressBarStep(this.busyFlag, 1);
            this.SetProgressBarStyle(this.busyFlag, ProgressBarStyle.Continuous);
            this.SetControlTabIndex(this.busyFlag, 7);

            SetDock(this.autoRefreshToggle, DockStyle.Left);
            this.SetFormattingEnabled(this.autoRefreshToggle, true);
            this.SetItemHeight(this.autoRefreshToggle, 12);
            this.AddItems(GetListItems(this.autoRefreshToggle), new object[]
            {
                Resources3.StringTable.GetString(126966)
            });
            this.SetControlLocation(this.autoRefreshToggle, new Point(0, 56));
            this.SetControlName2(this.autoRefreshToggle, Resources3.StringTable.GetString(127012));
            this.SetControlSize2(this.autoRefreshToggle, new Size(199, 305));
            this.SetControlTabIndex(this.autoRefreshToggle, 8);

            this.AddToolStripItems(this.GetToolStripItems(this.cacheState), new ToolStripItem[]
            {
                this.scriptHost,
                this.profileState
            });
            this.SetControlLocation(this.cacheState, new Point(0, 31));
            this.SetControlName2(this.cacheState, Resources3.StringTable.GetString(128392));
            this.SetControlSize2(this.cacheState, new Size(1000, 25));
            this.SetControlTabIndex(this.cacheState, 9);
            SetControlText(this.cacheState, Resources3.StringTable.GetString(128392));

            this.SetToolStripItemName(this.scriptHost, Resources3.StringTable.GetString(35638));
            this.SetToolStripItemSize(this.scriptHost, new Size(0, 22));

            this.SetToolStripItemForeColor(this.profileState, this.GetRedColor());
            this.SetToolStripItemName(this.profileState, Resources3.StringTable.GetString(128416));
            this.SetToolStripItemSize(this.profileState, new Size(0, 22));

            this.SetToolStripItemForeColor(this.sidebarState, this.GetRedColor());
            this.SetToolStripItemName(this.sidebarState, Resources3.StringTable.GetString(128438));
            this.SetToolStripItemSize(this.sidebarState, new Size(246, 17));
            SetItemText(this.sidebarState, Resources3.StringTable.GetString(128484));

            this.SetAutoScaleDimensions(this, new SizeF(6f, 12f));
            this.SetAutoScaleMode(this, AutoScaleMode.Font);
            AddControl(this.GetControls2(this), this.busyFlag);
            AddControl(this.GetControls2(this), this.selectedTabIndex);
            AddControl(this.GetControls2(this), this.autoRefreshToggle);
            AddControl(this.GetControls2(this), this.closeButton);
            AddControl(this.GetControls2(this), this.cacheState);
            AddControl(this.GetControls2(this), this.navigationStrip);
            this.SetControlName(this, Resources3.StringTable.GetString(128546));
            this.SetControlSize(this, new Size(1000, 383));
            this.ResumeControlLayout(this.navigationStrip, false);
            this.PerformControlLayout(this.navigationStrip);
            this.ResumeControlLayout(this.closeButton, false);
            this.PerformControlLayout(this.closeButton);
            this.ResumeControlLayout(this.cacheState, false);
            this.PerformControlLayout(this.cacheState);
            this.ResumeListLayout(this, false);
            this.PerformListLayout(this);
        }

        private RuntimeTypeHandle GetTypeHandleByToken(int token)
        {
            return Reflection3.TypeHandleResolver.ResolveHandle(token);
        }

        private Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SuspendContainerLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResumeListLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PerformListLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetControlAutoSize(object control, bool autoSize)
        {
            ((Control)control).AutoSize = autoSize;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private object GetToolStripItems(object toolStrip)
        {
            return ((ToolStrip)toolStrip).Items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddToolStripItems(object items, ToolStripItem[] range)
        {
            ((ToolStripItemCollection)items).AddRange(range);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetControlLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetControlName2(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetControlSize2(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetControlTabIndex(object control, int index)
        {
            ((Control)control).TabIndex = index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetControlAnchor(object control, AnchorStyles anchor)
        {
            ((Control)control).Anchor = anchor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private object GetControls2(object control)
        {
            return ((Control)control).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetToolStripTabStop(object toolStrip, bool tabStop)
        {
            ((ToolStrip)toolStrip).TabStop = tabStop;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetToolStripItemName(object item, object name)
        {
            ((ToolStripItem)item).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetToolStripItemSize(object item, Size size)
        {
            ((ToolStripItem)item).Size = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetToolStripItemAutoSize(object item, bool autoSize)
        {
            ((ToolStripItem)item).AutoSize = autoSize;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetToolStripItemImage(object item, object image)
        {
            ((ToolStripItem)item).Image = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetToolStripItemTransparentColor(object item, Color color)
        {
            ((ToolStripItem)item).ImageTransparentColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetToolStripItemDisplayStyle(object item, ToolStripItemDisplayStyle style)
        {
            ((ToolStripItem)item).DisplayStyle = style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetToolStripItemAlignment(object item, ToolStripItemAlignment alignment)
        {
            ((ToolStripItem)item).Alignment = alignment;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetToolStripItemVisible(object item, bool visible)
        {
            ((ToolStripItem)item).Visible = visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetToolStripItemToolTip(object item, object text)
        {
            ((ToolStripItem)item).ToolTipText = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetToolStripItemForeColor(object item, Color color)
        {
            ((ToolStripItem)item).ForeColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddToolStripItemClickHandler(object item, object handler)
        {
            ((ToolStripItem)item).Click += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetComboAutoCompleteMode(object comboBox, AutoCompleteMode mode)
        {
            ((ToolStripComboBox)comboBox).AutoCompleteMode = mode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetComboAutoCompleteSource(object comboBox, AutoCompleteSource source)
        {
            ((ToolStripComboBox)comboBox).AutoCompleteSource = source;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private object GetResourceObject(object resources, object name)
        {
            return ((ComponentResourceManager)resources).GetObject((string)name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Color GetMagentaColor()
        {
            return Color.Magenta;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Color GetRedColor()
        {
            return Color.Red;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetTabItemSize(object tabControl, Size size)
        {
            ((TabControl)tabControl).ItemSize = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetTabSelectedIndex(object tabControl, int index)
        {
            ((TabControl)tabControl).SelectedIndex = index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetTabSizeMode(object tabControl, TabSizeMode mode)
        {
            ((TabControl)tabControl).SizeMode = mode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetProgressBarStep(object progressBar, int step)
        {
            ((ProgressBar)progressBar).Step = step;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetProgressBarStyle(object progressBar, ProgressBarStyle style)
        {
            ((ProgressBar)progressBar).Style = style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetFormattingEnabled(object listBox, bool enabled)
        {
            ((ListBox)listBox).FormattingEnabled = enabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetItemHeight(object listBox, int height)
        {
            ((ListBox)listBox).ItemHeight = height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddItems(object items, object[] range)
        {
            ((ListBox.ObjectCollection)items).AddRange(range);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetAutoScaleDimensions(object control, SizeF dimensions)
        {
            ((ContainerControl)control).AutoScaleDimensions = dimensions;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetAutoScaleMode(object control, AutoScaleMode mode)
        {
            ((ContainerControl)control).AutoScaleMode = mode;
        }
    }
}
