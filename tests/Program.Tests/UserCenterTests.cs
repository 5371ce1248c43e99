using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CCWin.SkinControl;
using VeldeLia;
using Xunit;
using static Program.Tests.Ui;

namespace Program.Tests
{
    /// <summary>
    /// The user center (ChatClient.ChatForm, header button retryTimer of the main window)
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
            ChatSetUp c = new ChatSetUp();
            c.EnterRoom(rank);
            Pump(() => Get<Control>(c.Main, "retryTimer").Visible);
            Call(Get<Control>(c.Main, "retryTimer"), "OnClick", EventArgs.Empty);
            Application.DoEvents();
            center = Get<ChatClient.ChatForm>(c.Main, "avatarCache");
            Assert.Same(center, c.Main.FocusedControl());
            Assert.True(center.Visible);
            return c;
        }

        private static List<ChatListSubItem> Entries(ChatClient.ChatForm center)
        {
            return Get<ChatListBox>(center, "chatListBox").Items.Cast<ChatListItem>().SelectMany(i => i.SubItems.Cast<ChatListSubItem>()).ToList();
        }

        /// <summary>Picks an entry as a left click does: the list selects it, the button's release reaches the user center.</summary>
        private static void Pick(ChatClient.ChatForm center, ChatListSubItem entry)
        {
            ChatListBox list = Get<ChatListBox>(center, "chatListBox");
            list.SelectSubItem = entry;
            Call(list, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Application.DoEvents();
        }

        private static List<Control> Shown(ChatClient.ChatForm center)
        {
            return Get<Control>(center, "contentPanel").Controls.Cast<Control>().Where(p => p.Visible).ToList();
        }

        // Every entry, picked in the list's order, shows its one panel, created and loaded to the end
        // of its Load (the user center drops any exception it meets); the recharge entry answers
        // with its notice and the password entry opens the password form.
        [Fact]
        public void EveryEntryShowsItsPanel()
        {
            ChatClient.ChatForm center;
            List<Control> loaded = new List<Control>();
            using (ChatSetUp c = Start(MemberVIP.Admin, out center))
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
                foreach (UserControl panel in Get<Control>(center, "contentPanel").Controls)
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
                            Assert.Equal(Get<Control>(center, "contentPanel").ClientSize, panel.Size);
                        }
                        Assert.Equal(messages + (expected[i] == null ? 1 : 0), watcher.Messages.Count);
                    }
                }
                // The game panel shows the account it loaded (586) as it opens.
                GameLobby.GameRoomPanel game = (GameLobby.GameRoomPanel)Assert.Single(Shown(center));
                Assert.Equal("g1", Get<Control>(game, "lblAccount").Text);
                Assert.True(Get<Control>(game, "pnlMain").Visible);
            }
        }

        // The certificate and dispute entries need a room rank: a plain member gets the refusal and
        // sees no panel (the other entries stay open to him).
        [Fact]
        public void RankedEntriesRefuseAMember()
        {
            ChatClient.ChatForm center;
            using (ChatSetUp c = Start(MemberVIP.Member, out center))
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
        }

        // The game panel asks its game info (586) again after an exchange, after publishing
        // points and on refresh, so the score shown and the exchange limit follow the server.
        [Fact]
        public void GameScoreIsAskedAgain()
        {
            ChatClient.ChatForm center;
            using (ChatSetUp c = Start(MemberVIP.Admin, out center))
            using (ModalWatcher watcher = new ModalWatcher())
            {
                c.Engine.Reply(586, new GameInfo { GameAccount = "g1", Score = 3 });
                Pick(center, Entries(center)[16]);
                GameLobby.GameRoomPanel game = (GameLobby.GameRoomPanel)Assert.Single(Shown(center));
                c.Engine.Reply(586, new GameInfo { GameAccount = "g1", Score = 9 });
                Call(Get<Control>(game, "btnRefresh"), "OnClick", EventArgs.Empty);
                Assert.Equal("9", Get<Control>(game, "lblScore").Text);

                c.Engine.Replies[188] = BitConverter.GetBytes(true);
                c.Engine.Reply(586, new GameInfo { GameAccount = "g1", Score = 4 });
                Get<Control>(game, "tbxExchangeCount").Text = "5";
                Call(Get<Control>(game, "btnExchange"), "OnClick", EventArgs.Empty);
                Assert.Equal(5, BitConverter.ToInt32(c.Engine.QueryBodies.FindLast(q => q.Type == 188).Body, 0));
                Assert.Equal("4", Get<Control>(game, "lblScore").Text);

                c.Handler.AccountInfo = new AccountInfo { UserID = c.Me.UserID, FabuPoint = 5 };
                c.Engine.Replies[587] = BitConverter.GetBytes(true);
                c.Engine.Reply(586, new GameInfo { GameAccount = "g1", Score = 6 });
                Get<Control>(game, "tbxPublishCount").Text = "2";
                Call(Get<Control>(game, "btnPublish"), "OnClick", EventArgs.Empty);
                Assert.Equal("6", Get<Control>(game, "lblScore").Text);
                Assert.Equal(new[] { "S129338", "S129338" }, watcher.Messages);
            }
        }

        // The cash-back logs in the user center show the pushed page: the own log (576) lists each
        // buyer; the room log (577) names the buyer when the buyer's room is this room, else the seller.
        [Fact]
        public void CashBackLogsShowThePushedPage()
        {
            ChatClient.ChatForm center;
            using (ChatSetUp c = Start(MemberVIP.Admin, out center))
            {
                List<ChatListSubItem> entries = Entries(center);
                Pick(center, entries[2]);
                FcLogReports.FcLogReportForm own = (FcLogReports.FcLogReportForm)Assert.Single(Shown(center));
                Call(own, "skinButton3_Click", own, EventArgs.Empty);
                Assert.Equal(c.Me.UserID, c.Engine.Last<UserFCLogPage>(576).UserID);
                c.Handler.Push(576, new UserFCLogPage
                {
                    PageIndex = 1, PageSize = 20, TotalCount = 2,
                    UserFCLogs = new List<UserFCLog> { new UserFCLog { BuyerID = "b1", FCMoney = 2m }, new UserFCLog { BuyerID = "b2", FCMoney = 3m } },
                });
                DataGridView ownGrid = Get<DataGridView>(own, "DGV");
                Assert.Equal(new object[] { "b1", "b2" }, ownGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));

                Pick(center, entries[11]);
                RoomLogView.RoomFCLogForm room = (RoomLogView.RoomFCLogForm)Assert.Single(Shown(center));
                Call(room, "QueryButton_Click", room, EventArgs.Empty);
                Assert.Equal("r1", c.Engine.Last<RoomFCLogPage>(577).RoomID);
                c.Handler.Push(577, new RoomFCLogPage
                {
                    PageIndex = 1, PageSize = 20, TotalCount = 2,
                    RoomFCLogs = new List<RoomFCLog>
                    {
                        new RoomFCLog { BuyerRoomID = "r1", BuyerNick = "buyer", SelerNick = "seller one", FCMoney = 1m },
                        new RoomFCLog { BuyerRoomID = "r9", BuyerNick = "other", SelerNick = "seller two", FCMoney = 4m },
                    },
                });
                DataGridView roomGrid = Get<DataGridView>(room, "Grid");
                Assert.Equal(new object[] { "buyer", "seller two" }, roomGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                Assert.Equal("S145064", Get<Control>(room, "MoneyLabel").Text);
            }
        }

        // The drop-down's white-list, black-list and flagged-buyer items each open their list in a
        // window of its own, titled with the item's text; the list asks its page (217, 216, 210).
        [Fact]
        public void ListMenuItemsOpenTheirLists()
        {
            ChatClient.ChatForm center;
            using (ChatSetUp c = Start(MemberVIP.Admin, out center))
            {
                var items = new[]
                {
                    new { Item = "vaultKey", List = typeof(UserWhiteListView.UserWhiteListControl), Search = "btnGet_Click", Code = 217 },
                    new { Item = "fontSettings", List = typeof(BlackListUi.BlackListControl), Search = "OnSearchClick", Code = 216 },
                    new { Item = "colorScheme", List = typeof(HelperLibrary.UserAlarmListControl), Search = "btnSearch_Click", Code = 210 },
                };
                foreach (var i in items)
                {
                    ToolStripItem item = Get<ToolStripItem>(c.Main, i.Item);
                    HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
                    item.PerformClick();
                    Application.DoEvents();
                    Form window = Assert.Single(Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f)));
                    Assert.True(window.Visible);
                    Assert.Equal(item.Text, window.Text);
                    Control list = Assert.Single(window.Controls.Cast<Control>());
                    Assert.IsType(i.List, list);
                    Assert.True(list.Created && list.Visible);
                    Call(list, i.Search, list, EventArgs.Empty);
                    Assert.Contains(c.Engine.SentMessages, m => m.Type == i.Code);
                    window.Close();
                }
            }
        }
    }
}
