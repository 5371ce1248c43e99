using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VeldeLia;
using Xunit;
using static Program.Tests.Ui;

namespace Program.Tests
{
    /// <summary>
    /// Every panel and form of the client opens from where the main window reaches it
    /// (its header picture-buttons, its drop-down menu and the content panels' tabs).
    /// </summary>
    [Collection("client")]
    public class MainWindowTests
    {
        /// <summary>
        /// The main window as the start builds it, for a user in room r1 who holds every power,
        /// with room state 501 received (which shows the header buttons) and the window shown.
        /// </summary>
        private static ChatSetUp Start()
        {
            ChatSetUp c = new ChatSetUp();
            c.EnterRoom(MemberVIP.Admin);
            Pump(() => false == Get<Control>(c.Main, "footerPanel").Visible);
            return c;
        }

        private static int UiErrorCount()
        {
            lock (RecordingEngine.UiErrors) return RecordingEngine.UiErrors.Count;
        }

        // Each header button, clicked as the user clicks it, shows its one content panel, docked
        // in the content area; the settings button (shown without power info) opens the room choice.
        [Fact]
        public void HeaderButtonsShowTheirPanels()
        {
            using (ChatSetUp c = Start())
            {
                int errors = UiErrorCount();
                var buttons = new[]
                {
                    new { Button = "emptyPanel", Panel = "contactList", Type = typeof(TaskDashboard.TaskDashboardForm) },
                    new { Button = "closeButton", Panel = "emoticonTable", Type = typeof(TabPagesLayout.TabbedWorkspacePanel) },
                    new { Button = "cancelButton", Panel = "groupList", Type = typeof(CRcRDKniChjaPtkjwo0.PlatformTabForm) },
                    new { Button = "retryTimer", Panel = "avatarCache", Type = typeof(ChatClient.ChatForm) },
                    new { Button = "pendingTimer", Panel = "fileTransferQueue", Type = typeof(HallRoomClient.RoomHallForm) },
                    new { Button = "mainPanel", Panel = "footerControl", Type = typeof(App.TaskWorkspace.TaskWorkspace2) },
                    new { Button = "pendingControl", Panel = "cameraDevice", Type = typeof(VeldeLia.TaskCtrls.JionRoomCtrls) },
                };
                Control content = Get<Control>(c.Main, "clipboardHistory");
                foreach (var b in buttons)
                {
                    Control button = Get<Control>(c.Main, b.Button);
                    Assert.True(button.Visible, b.Button);
                    Call(button, "OnClick", EventArgs.Empty);
                    Application.DoEvents();
                    Control panel = Get<Control>(c.Main, b.Panel);
                    Assert.IsType(b.Type, panel);
                    Assert.Same(content, panel.Parent);
                    Assert.Equal(DockStyle.Fill, panel.Dock);
                    Assert.True(panel.Created && panel.Visible, b.Panel);
                    Assert.Same(panel, c.Main.FocusedControl());
                    Assert.Single(content.Controls.Cast<Control>().Where(p => p.Visible));
                }

                using (ModalWatcher watcher = new ModalWatcher())
                {
                    Call(Get<Control>(c.Main, "footerPanel"), "OnClick", EventArgs.Empty);
                    Assert.Equal(new[] { "RoomSelectForm" }, watcher.Dialogs.Select(f => f.GetType().Name));
                    Assert.Empty(watcher.Messages);
                }
                Assert.Equal(errors, UiErrorCount());
            }
        }

        // The drop-down menu, opened from the skin's menu button, enables the gated items for a
        // user with the powers, and each item opens its form (modal ones are answered).
        [Fact]
        public void MenuItemsOpenTheirForms()
        {
            using (ChatSetUp c = Start())
            {
                int errors = UiErrorCount();
                ContextMenuStrip menu = Get<ContextMenuStrip>(c.Main, "hotkeyRegistry");
                CCWin.CmSysButton menuButton = c.Main.ControlBoxs[0];
                Call(c.Main, "OnMenuButtonClick", null, new CCWin.SkinControl.SysButtonEventArgs(menuButton));
                Application.DoEvents();
                foreach (string gated in new[] { "profileCache", "adminButton", "encodingProfile", "vipButton", "audioDevice" })
                {
                    Assert.True(Get<ToolStripItem>(c.Main, gated).Enabled, gated);
                }
                menu.Close();

                var items = new[]
                {
                    new { Item = "pluginHost", Opens = "ChatMainForm" },
                    new { Item = "encodingProfile", Opens = "RoomUserInfoForm" },
                    new { Item = "vipButton", Opens = "RoomGroupForm" },
                    new { Item = "adminButton", Opens = "RechargeForm" },
                    new { Item = "dialogState", Opens = "ProfileDialog" },
                    new { Item = "audioDevice", Opens = "TaskStatisticsForm" },
                    new { Item = "profileCache", Opens = "RoomSelectForm" },
                    new { Item = "draftMessages", Opens = "SystemSettingsForm" },
                };
                using (ModalWatcher watcher = new ModalWatcher())
                {
                    // The about item hands its text to UpdateChecker.ReportStatus, whose body is
                    // empty in the given source: it runs, and nothing opens.
                    Get<ToolStripItem>(c.Main, "traySettings").PerformClick();
                    foreach (var i in items)
                    {
                        HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
                        int dialogs = watcher.Dialogs.Count, messages = watcher.Messages.Count;
                        Get<ToolStripItem>(c.Main, i.Item).PerformClick();
                        Application.DoEvents();
                        List<string> opened = Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f)).Select(f => f.GetType().Name)
                            .Concat(watcher.Dialogs.Skip(dialogs).Select(f => f.GetType().Name))
                            .Concat(watcher.Messages.Skip(messages).Select(m => "MessageBox")).ToList();
                        Assert.True(opened.Contains(i.Opens), i.Item + " opened [" + string.Join(",", opened) + "]");
                    }
                }

                // The expand toggle widens the window by 120 and back; exit ends the window.
                int width = c.Main.Width;
                Get<ToolStripItem>(c.Main, "backupSchedule").PerformClick();
                Assert.Equal(120, Math.Abs(c.Main.Width - width));
                Get<ToolStripItem>(c.Main, "backupSchedule").PerformClick();
                Assert.Equal(width, c.Main.Width);
                Get<ToolStripItem>(c.Main, "statusCache").PerformClick();
                Application.DoEvents();
                Assert.False(c.Main.Visible);
                Assert.Equal(errors, UiErrorCount());
            }
        }

        // Each content panel's tabs and sub-panels are built with it and come up without error:
        // the dashboard's six tabs, the platform panel's three groups, the workspace's five pages,
        // the work board's two boards, the game hall's table view and the room hall with the room
        // view; the manage tabs' "other" pages show their side's tasks.
        [Fact]
        public void ContentPanelTabsAreCreated()
        {
            using (ChatSetUp c = Start())
            {
                int errors = UiErrorCount();
                var panels = new[]
                {
                    new { Panel = "contactList", Tabs = 6, Holds = typeof(TradeItemViews.TradeItemForm) },
                    new { Panel = "groupList", Tabs = 3, Holds = typeof(TradeGrid.TradeGridForm) },
                    new { Panel = "emoticonTable", Tabs = 5, Holds = typeof(ReleaseTaskUi2.ReleaseTaskPanel) },
                    new { Panel = "footerControl", Tabs = 2, Holds = typeof(TaskBoard2.TaskWorkspaceForm) },
                    new { Panel = "fileTransferQueue", Tabs = 0, Holds = typeof(ItemList.ItemListView) },
                    new { Panel = "cameraDevice", Tabs = 0, Holds = typeof(VeldeLia.TaskCtrls.TDHallCtrls) },
                    new { Panel = "cameraDevice", Tabs = 0, Holds = typeof(App.Ui2.ChatWorkspace) },
                };
                foreach (var p in panels)
                {
                    Control panel = Get<Control>(c.Main, p.Panel);
                    c.Main.LayoutControls(panel);
                    Application.DoEvents();
                    TabControl top = All(panel).OfType<TabControl>().FirstOrDefault();
                    Assert.Equal(p.Tabs, top == null ? 0 : top.TabCount);
                    foreach (TabControl tabs in All(panel).OfType<TabControl>())
                    {
                        for (int i = 0; i < tabs.TabCount; i++)
                        {
                            tabs.SelectedIndex = i;
                            Application.DoEvents();
                            Assert.NotEmpty(tabs.TabPages[i].Controls);
                        }
                    }
                    Assert.Contains(All(panel).Prepend(panel), x => p.Holds.IsInstanceOfType(x) && x.Created);
                    Assert.All(All(panel).Where(x => x is UserControl || x is TabPage), u => Assert.True(u.Created, p.Panel + ": " + u.GetType().Name));
                }
                // The "other" page of both manage tabs lists its side's other tasks in progress: a
                // buyer's page shows on the receiving panel's page only.
                c.Handler.Push(277, new OtherTaskPage { IsBuyser = true, PageIndex = 1, PageSize = 20, TotalCount = 1, Tasks = new List<OtherTask> { new OtherTask { Name = "o" } } });
                Assert.Equal("o", Get<DataGridView>(Get<Control>(Get<Control>(c.Main, "groupList"), "vendorOtherGrid"), "taskGrid").Rows[0].Cells[0].Value);
                Assert.Equal(0, Get<DataGridView>(Get<Control>(Get<Control>(c.Main, "contactList"), "manageOtherCtrl"), "taskGrid").Rows.Count);
                Assert.Equal(errors, UiErrorCount());
            }
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                {
                    yield return grandChild;
                }
            }
        }
    }
}
