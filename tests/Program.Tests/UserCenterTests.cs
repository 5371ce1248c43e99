using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CCWin.SkinControl;
using RoomCommands;
using VeldeLia;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Issue 8: the user center (ChatClient.ChatForm, header button retryTimer of the main window)
    /// and the panels it switches, and the admin lists of the main window's drop-down menu.
    /// </summary>
    [Collection("client")]
    public class UserCenterTests
    {
        /// <summary>
        /// The main window as the start builds it, for a user of room r1 with the given rank and every
        /// power, room state 501 received, the window shown and the user center opened.
        /// </summary>
        private static ChatSetUp Start(MemberVIP rank, out ChatClient.ChatForm center)
        {
            typeof(RoomCommandHandler).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            ChatSetUp c = new ChatSetUp();
            c.Handler.SetRoom(new Room { RoomID = "r1", ExternalID = "x1", Name = "Room one" });
            c.Engine.Reply(516, new UserBelongRoom { UserID = c.Me.UserID, UserNick = "me", RoomID = "r1", SubRoomID = "s1", MemberVip = rank });
            c.Engine.Reply(202, new UserPowerInfo { UserID = c.Me.UserID, RoomID = "r1", UserPower = UserPower.Recharge | UserPower.ManagerMgr | UserPower.Admin });
            Assert.NotNull(c.Handler.GetUserBelongRoom2());
            c.Main.Show();
            c.Handler.DispatchPacket(c.Me.UserID, 501, new byte[0]);
            Chat.Pump(() => Chat.Get<Control>(c.Main, "retryTimer").Visible);
            Chat.Call(Chat.Get<Control>(c.Main, "retryTimer"), "OnClick", EventArgs.Empty);
            Application.DoEvents();
            center = Chat.Get<ChatClient.ChatForm>(c.Main, "avatarCache");
            Assert.Same(center, c.Main.FocusedControl());
            Assert.True(center.Visible);
            return c;
        }

        private static void Stop(ChatSetUp c)
        {
            c.Dispose();
            typeof(RoomCommandHandler).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        }

        private static List<ChatListSubItem> Entries(ChatClient.ChatForm center)
        {
            return Chat.Get<ChatListBox>(center, "chatListBox").Items.Cast<ChatListItem>().SelectMany(i => i.SubItems.Cast<ChatListSubItem>()).ToList();
        }

        /// <summary>Picks an entry as a left click does: the list selects it, the button's release reaches the user center.</summary>
        private static void Pick(ChatClient.ChatForm center, ChatListSubItem entry)
        {
            ChatListBox list = Chat.Get<ChatListBox>(center, "chatListBox");
            list.SelectSubItem = entry;
            Chat.Call(list, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Application.DoEvents();
        }

        private static List<Control> Shown(ChatClient.ChatForm center)
        {
            return Chat.Get<Control>(center, "contentPanel").Controls.Cast<Control>().Where(p => p.Visible).ToList();
        }

        // Every entry, picked in the list's order, shows its one panel, created and loaded to the end
        // of its Load (the user center drops any exception it meets); the recharge entry answers
        // with its notice and the password entry opens the password form.
        [Fact]
        public void EveryEntryShowsItsPanel()
        {
            ChatClient.ChatForm center;
            ChatSetUp c = Start(MemberVIP.Admin, out center);
            List<Control> loaded = new List<Control>();
            try
            {
                c.Engine.Reply(586, new GameInfo { GameAccount = "g1", Score = 3 });
                Type[] expected =
                {
                    typeof(AccountSnapshots.AccountSnapshotWorkspace), typeof(DisputeManagement.DisputeListForm), typeof(FcLogReports.FcLogReportForm), typeof(UserOpLogViews.UserOpLogForm),
                    null, typeof(WithdrawalUI.WithdrawForm), typeof(RechargeReports.RechargeRecordForm), typeof(WithdrawRecords.WithdrawRecordForm),
                    typeof(PersonalInfoUi.PersonalInfoWorkSpace), typeof(LoginRecordsView.LoginRecordForm), typeof(UserAccount.ChangePasswordForm),
                    typeof(RoomLogView.RoomFCLogForm), typeof(SubCertManagePanel),
                    typeof(WaitVerifyUi.WaitVerifyForm), typeof(UserPowerManagement.UserPowerForm), typeof(DouInfoDashboard.DouInfoForm), typeof(GameLobby.GameRoomPanel),
                };
                List<ChatListSubItem> entries = Entries(center);
                Assert.Equal(expected.Length, entries.Count);
                foreach (UserControl panel in Chat.Get<Control>(center, "contentPanel").Controls)
                {
                    panel.Load += (s, e) => loaded.Add((Control)s);
                }
                using (ModalWatcher watcher = new ModalWatcher())
                {
                    for (int i = 0; i < entries.Count; i++)
                    {
                        int messages = watcher.Messages.Count;
                        Pick(center, entries[i]);
                        string at = i + ": " + (expected[i] == null ? "notice" : expected[i].Name);
                        if (expected[i] == null)
                        {
                            Assert.Equal(new[] { "S144766" }, watcher.Messages.Skip(messages));
                            Assert.Empty(Shown(center));
                        }
                        else if (typeof(Form).IsAssignableFrom(expected[i]))
                        {
                            Form form = Application.OpenForms.Cast<Form>().Single(f => expected[i].IsInstanceOfType(f));
                            Assert.True(form.Visible, at);
                            Assert.Empty(Shown(center));
                            form.Close();
                        }
                        else
                        {
                            Control panel = Assert.Single(Shown(center));
                            Assert.IsType(expected[i], panel);
                            Assert.True(panel.Created, at);
                            Assert.Equal(new[] { panel }, loaded);
                            loaded.Clear();
                            Assert.Equal(Chat.Get<Control>(center, "contentPanel").ClientSize, panel.Size);
                        }
                        Assert.Equal(messages + (expected[i] == null ? 1 : 0), watcher.Messages.Count);
                    }
                }
                // The game panel shows the account it loaded (586) as it opens.
                GameLobby.GameRoomPanel game = (GameLobby.GameRoomPanel)Assert.Single(Shown(center));
                Assert.Equal("g1", Chat.Get<Control>(game, "lblAccount").Text);
                Assert.True(Chat.Get<Control>(game, "pnlMain").Visible);
            }
            finally
            {
                Stop(c);
            }
        }

        // The certificate and dispute entries need a room rank: a plain member gets the refusal and
        // sees no panel (the other entries stay open to him).
        [Fact]
        public void RankedEntriesRefuseAMember()
        {
            ChatClient.ChatForm center;
            ChatSetUp c = Start(MemberVIP.Member, out center);
            try
            {
                List<ChatListSubItem> entries = Entries(center);
                using (ModalWatcher watcher = new ModalWatcher())
                {
                    foreach (int refused in new[] { 1, 12 })
                    {
                        Pick(center, entries[refused]);
                        Assert.Empty(Shown(center));
                        Pick(center, entries[0]);
                        Assert.IsType<AccountSnapshots.AccountSnapshotWorkspace>(Assert.Single(Shown(center)));
                    }
                    Assert.Equal(new[] { "S144750", "S144750" }, watcher.Messages);
                }
            }
            finally
            {
                Stop(c);
            }
        }

        // 55: the cash-back logs in the user center show the pushed page: the own log (576) lists each
        // buyer; the room log (577) names the buyer when the buyer's room is this room, else the seller.
        [Fact]
        public void CashBackLogsShowThePushedPage()
        {
            ChatClient.ChatForm center;
            ChatSetUp c = Start(MemberVIP.Admin, out center);
            try
            {
                List<ChatListSubItem> entries = Entries(center);
                Pick(center, entries[2]);
                FcLogReports.FcLogReportForm own = (FcLogReports.FcLogReportForm)Assert.Single(Shown(center));
                Chat.Call(own, "skinButton3_Click", own, EventArgs.Empty);
                Assert.Equal(c.Me.UserID, c.Engine.Last<UserFCLogPage>(576).UserID);
                c.Handler.DispatchPacket("server", 576, ESPlus.Serialization.CompactPropertySerializer.Default.Serialize(new UserFCLogPage
                {
                    PageIndex = 1, PageSize = 20, TotalCount = 2,
                    UserFCLogs = new List<UserFCLog> { new UserFCLog { BuyerID = "b1", FCMoney = 2m }, new UserFCLog { BuyerID = "b2", FCMoney = 3m } },
                }));
                DataGridView ownGrid = Chat.Get<DataGridView>(own, "DGV");
                Assert.Equal(new object[] { "b1", "b2" }, ownGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));

                Pick(center, entries[11]);
                RoomLogView.RoomFCLogForm room = (RoomLogView.RoomFCLogForm)Assert.Single(Shown(center));
                Chat.Call(room, "QueryButton_Click", room, EventArgs.Empty);
                Assert.Equal("r1", c.Engine.Last<RoomFCLogPage>(577).RoomID);
                c.Handler.DispatchPacket("server", 577, ESPlus.Serialization.CompactPropertySerializer.Default.Serialize(new RoomFCLogPage
                {
                    PageIndex = 1, PageSize = 20, TotalCount = 2,
                    RoomFCLogs = new List<RoomFCLog>
                    {
                        new RoomFCLog { BuyerRoomID = "r1", BuyerNick = "buyer", SelerNick = "seller one", FCMoney = 1m },
                        new RoomFCLog { BuyerRoomID = "r9", BuyerNick = "other", SelerNick = "seller two", FCMoney = 4m },
                    },
                }));
                DataGridView roomGrid = Chat.Get<DataGridView>(room, "Grid");
                Assert.Equal(new object[] { "buyer", "seller two" }, roomGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                Assert.Equal("S145064", Chat.Get<Control>(room, "MoneyLabel").Text);
            }
            finally
            {
                Stop(c);
            }
        }

        // 54: the drop-down's white-list, black-list and flagged-buyer items each open their list in a
        // window of its own, titled with the item's text; the list asks its page (217, 216, 210).
        [Fact]
        public void ListMenuItemsOpenTheirLists()
        {
            ChatClient.ChatForm center;
            ChatSetUp c = Start(MemberVIP.Admin, out center);
            try
            {
                var items = new[]
                {
                    new { Item = "vaultKey", List = typeof(UserWhiteListView.UserWhiteListControl), Search = "btnGet_Click", Code = 217 },
                    new { Item = "fontSettings", List = typeof(BlackListUi.BlackListControl), Search = "OnSearchClick", Code = 216 },
                    new { Item = "colorScheme", List = typeof(HelperLibrary.UserAlarmListControl), Search = "btnSearch_Click", Code = 210 },
                };
                foreach (var i in items)
                {
                    ToolStripItem item = Chat.Get<ToolStripItem>(c.Main, i.Item);
                    HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
                    item.PerformClick();
                    Application.DoEvents();
                    Form window = Assert.Single(Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f)));
                    Assert.True(window.Visible);
                    Assert.Equal(item.Text, window.Text);
                    Control list = Assert.Single(window.Controls.Cast<Control>());
                    Assert.IsType(i.List, list);
                    Assert.True(list.Created && list.Visible);
                    Chat.Call(list, i.Search, list, EventArgs.Empty);
                    Assert.Contains(c.Engine.SentMessages, m => m.Type == i.Code);
                    window.Close();
                }
            }
            finally
            {
                Stop(c);
            }
        }
    }
}
