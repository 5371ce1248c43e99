using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ClientCore;
using MemberModels;
using RoomCommands;
using VeldeLia;
using VeldeLia.TaskCtrls;
using Xunit;
using static Program.Tests.Ui;

namespace Program.Tests
{
    /// <summary>
    /// The room jobs of the client, each through its real panel or
    /// dialog joined to the real RoomCommandHandler, behind the logon.
    /// </summary>
    [Collection("client")]
    public class RoomJobTests : IDisposable
    {
        private readonly RecordingEngine engine;
        private readonly RoomCommandHandler handler;
        private readonly TBUser user;

        public RoomJobTests()
        {
            this.engine = new RecordingEngine("u1");
            this.handler = LogOn(this.engine, new TBUser { UserID = "u1", Name = "one" });
            this.user = this.handler.GetCurrentUser();
            ClientState.GetRooms().Clear();
        }

        public void Dispose()
        {
            DropHandler();
        }

        private List<RecordingEngine.Sent> SentTo(int code)
        {
            lock (this.engine.SentMessages) return this.engine.SentMessages.Where(s => s.Type == code).ToList();
        }

        /// <summary>The current user inside room r1 (external id x1), sub-room s1, at the given rank.</summary>
        private UserBelongRoom EnterRoom(MemberVIP rank)
        {
            this.handler.SetRoom(new Room { RoomID = "r1", ExternalID = "x1", Name = "Room one" });
            this.user.CurrentBelongRoom = new UserBelongRoom { UserID = "u1", UserNick = "me", RoomID = "r1", SubRoomID = "s1", MemberVip = rank };
            this.handler.SubRoomSeting = new SubRoom { RoomID = "r1", SubRoomID = "s1", Name = "Sub one" };
            return this.user.CurrentBelongRoom;
        }

        private static JionRoomCtrls NewRoomPanel()
        {
            JionRoomCtrls panel = new JionRoomCtrls();
            panel.CreateControl();
            return panel;
        }

        private static App.Waiting.WaitPanel WaitPanelOf(Control panel)
        {
            return panel.Controls.OfType<App.Waiting.WaitPanel>().FirstOrDefault();
        }

        // The room hall. A room the user is in (504 push) becomes the first recent room, under
        // its external id, is written to the recent-rooms file, and the hall lists it again after
        // leaving; a double click on it joins it (420) with its sub-room.
        [Fact]
        public void Hall_KeepsTheRoomsVisitedAndJoinsOneOnDoubleClick()
        {
            string file = Path.Combine(SystemSettings.SystemSettingsDir, "S31880");
            byte[] saved = File.Exists(file) ? File.ReadAllBytes(file) : null;
            File.Delete(file);
            try
            {
                ClientState.UpsertRoom(new ResRoom { RoomID = "r0", RoomName = "Room zero" });
                using (JionRoomCtrls panel = NewRoomPanel())
                {
                    this.handler.JoinRoom("r1", "s1");
                    this.EnterRoom(MemberVIP.Member);
                    this.handler.Push(501, this.handler.GetRoom());
                    this.handler.Push(504, new GetSubRoomsPacket());
                    Pump(() => File.Exists(file) && new FileInfo(file).Length > 0);
                    Thread.Sleep(50);
                    Assert.Equal(new[] { "x1", "r0" }, ClientState.GetRooms().Select(r => r.RoomID));
                    Assert.Equal("s1", ClientState.GetRooms()[0].SubRoomID);

                    ClientState.GetRooms().Clear();
                    ClientState.LoadRoomsFromDefaultFile();
                    Assert.Equal(new[] { "x1", "r0" }, ClientState.GetRooms().Select(r => r.RoomID));

                    this.handler.Logout();
                    TDHallCtrls hall = Get<TDHallCtrls>(panel, "hallCtrls");
                    Assert.True(hall.Visible);
                    ListView list = Get<ListView>(hall, "roomListView");
                    Assert.Equal(new[] { "x1", "r0" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                    Assert.Equal("Room one", list.Items[0].SubItems[1].Text);

                    list.Items[0].Selected = true;
                    Click(hall, "OnRoomDoubleClick");
                    JionRoomReq join = this.engine.Last<JionRoomReq>(420);
                    Assert.Equal("x1", join.RoomID);
                    Assert.Equal("s1", join.SubRoomID);
                    Assert.Equal("u1", join.UserID);
                }
            }
            finally
            {
                if (saved == null)
                {
                    File.Delete(file);
                }
                else
                {
                    File.WriteAllBytes(file, saved);
                }
            }
        }

        // Joining. The request (420) hides the hall behind the wait panel; the room state (501)
        // ends the wait and shows the room.
        [Fact]
        public void JoinRoom_WaitsAndShowsTheRoomWhenItsStateArrives()
        {
            using (JionRoomCtrls panel = NewRoomPanel())
            {
                this.handler.JoinRoom("r1", "s1");

                JionRoomReq join = this.engine.Last<JionRoomReq>(420);
                Assert.Equal("r1", join.RoomID);
                Assert.Equal("s1", join.SubRoomID);
                Assert.Equal("u1", join.UserID);
                Assert.Equal(string.Empty, join.Password);
                App.Waiting.WaitPanel wait = WaitPanelOf(panel);
                Assert.Equal(WaitResult.Wait, wait.State);
                Assert.True(wait.Visible);
                Assert.False(Get<Control>(panel, "hallCtrls").Visible);
                Assert.False(Get<Control>(panel, "chatWorkspace").Visible);

                this.handler.Push(501, new Room { RoomID = "r1", Name = "Room one" });

                Assert.Equal("r1", this.handler.GetRoom().RoomID);
                Assert.Equal(WaitResult.Success, wait.State);
                Assert.False(wait.Visible);
                Assert.True(Get<Control>(panel, "chatWorkspace").Visible);
                Assert.False(Get<Control>(panel, "hallCtrls").Visible);
            }
        }

        // The join replies (503). A room that needs a password asks for it and sends the join
        // again with it (cancelling sends nothing); a wrong password or a refused join ends the
        // wait, tells the user and brings back the hall.
        [Fact]
        public void JoinRoom_AsksForThePasswordAndReturnsToTheHallWhenRefused()
        {
            using (JionRoomCtrls panel = NewRoomPanel())
            using (ModalWatcher modals = new ModalWatcher())
            {
                this.handler.JoinRoom("r1", string.Empty);
                modals.Answer = form =>
                {
                    SetText(form, "PasswordInput", "secret");
                    Click(form, "Btn_Ok_Click");
                    return DialogResult.OK;
                };
                this.handler.Push(503, new JionRoomHResult { HResult = JionHResult.NeedPassword, RoomID = "r1", SubRoomID = "s2" });

                Assert.IsType<PasswordDialogs2.PasswordDialog>(modals.Dialogs.Single());
                JionRoomReq join = this.engine.Last<JionRoomReq>(420);
                Assert.Equal("r1", join.RoomID);
                Assert.Equal("s2", join.SubRoomID);
                Assert.Equal("secret", join.Password);

                modals.Answer = form => DialogResult.Cancel;
                this.handler.Push(503, new JionRoomHResult { HResult = JionHResult.NeedPassword, RoomID = "r1", SubRoomID = "s2" });
                Assert.Equal(2, this.engine.Count(420));

                this.handler.Push(503, new JionRoomHResult { HResult = JionHResult.PasswordError, RoomID = "r1" });
                Assert.Equal(new[] { "S131578" }, modals.Messages);
                Assert.Equal(WaitResult.Cancel, WaitPanelOf(panel).State);
                Assert.True(Get<Control>(panel, "hallCtrls").Visible);
                Assert.False(Get<Control>(panel, "chatWorkspace").Visible);

                this.handler.Push(503, new JionRoomHResult { HResult = JionHResult.Forbid, ForbidAdmin = "boss" });
                this.handler.Push(503, new JionRoomHResult { HResult = JionHResult.NoExist });
                Assert.Equal(3, modals.Messages.Count);
                Assert.Equal(2, this.engine.Count(420));
            }
        }

        // Leaving. Closing the main window, while the settings keep the program running, only
        // hides it; its exit item leaves the room: who leaves which room and sub-room (502), and
        // the hall comes back in place of the room.
        [Fact]
        public void ExitItem_SendsTheExitAndShowsTheHall()
        {
            SystemSettings.Singleton.ExitWhenCloseMainForm = false;
            using (ChatSetUp c = new ChatSetUp())
            using (JionRoomCtrls panel = NewRoomPanel())
            {
                c.EnterRoom(MemberVIP.Member);
                c.Handler.JoinRoom("r1", "s1");
                c.RoomState(() => c.Handler.Push(501, new Room { RoomID = "r1", Name = "Room one" }));
                Assert.True(Get<Control>(panel, "chatWorkspace").Visible);

                c.Main.Close();
                Assert.False(c.Main.Visible);
                Assert.Equal(0, c.Engine.Count(502));

                Click(c.Main, "OnLoadForm");
                ExitRoomPacket exit = c.Engine.Last<ExitRoomPacket>(502);
                Assert.Equal(c.Me.UserID, exit.UserID);
                Assert.Equal("r1", exit.RoomID);
                Assert.Equal("s1", exit.SubRoomID);
                Assert.Null(c.Handler.GetCurrentUser().CurrentBelongRoom);
                Assert.True(Get<Control>(panel, "hallCtrls").Visible);
                Assert.False(Get<Control>(panel, "chatWorkspace").Visible);
            }
        }

        // Creating a room. Opening asks whether the user may create one (508); the reply names
        // the new room's number; Create sends it with the name typed (509), and the server's
        // confirmation joins the new room (420).
        [Fact]
        public void CreateRoom_ChecksThenCreatesAndJoinsTheNewRoom()
        {
            using (CreateRoomDialog.CreateRoomForm form = new CreateRoomDialog.CreateRoomForm())
            {
                form.Show();
                Assert.Equal("u1", this.engine.Last<CreateRoomTouchReq>(508).CreateID);

                this.handler.Push(508, new CreateRoomTouchHResult { CreateID = "u1", RoomID = "r7", LeftCount = 2 });
                Assert.Equal("r7", Get<Control>(form, "roomIdLabel").Text);

                SetText(form, "roomNameTextBox", "New room");
                Click(form, "CreateButton_Click");
                CreateRoomReq create = this.engine.Last<CreateRoomReq>(509);
                Assert.Equal("u1", create.CreateID);
                Assert.Equal("r7", create.RoomID);
                Assert.Equal("New room", create.RoomName);

                this.handler.Push(509, create);
                Assert.Equal("r7", this.engine.Last<JionRoomReq>(420).RoomID);
                Assert.False(form.Visible);
            }
        }

        // The create rules: no name is refused with a message, and nothing is created before the
        // check's reply or when the user has no rooms left to create.
        [Fact]
        public void CreateRoom_RefusesWithoutNameReplyOrRoomsLeft()
        {
            using (CreateRoomDialog.CreateRoomForm form = new CreateRoomDialog.CreateRoomForm())
            using (ModalWatcher modals = new ModalWatcher())
            {
                form.Show();
                Click(form, "CreateButton_Click");
                Assert.Equal(new[] { "S38632" }, modals.Messages);

                SetText(form, "roomNameTextBox", "New room");
                Click(form, "CreateButton_Click");
                this.handler.Push(508, new CreateRoomTouchHResult { CreateID = "u1", RoomID = "r7", LeftCount = 0 });
                Assert.Equal("S38584", Get<Control>(form, "roomIdLabel").Text);
                Click(form, "CreateButton_Click");
                Assert.Equal(0, this.engine.Count(509));
            }
        }

        private static byte[] Zipped<T>(T body)
        {
            return CZipUtil.GZipCompress(ESPlus.Serialization.CompactPropertySerializer.Default.Serialize(body));
        }

        /// <summary>
        /// The room view as the program builds it, in the room panel, after joining room r1 (420,
        /// 501) and receiving its sub-room list (504): s1 (with a password) holds the user at the
        /// given rank, u2 and the manager u4; s2, under s1, holds u3.
        /// </summary>
        private App.Ui2.ChatWorkspace JoinRoomView(JionRoomCtrls panel, MemberVIP rank)
        {
            this.handler.JoinRoom("r1", "s1");
            this.handler.Push(501, new Room { RoomID = "r1", ExternalID = "x1", Name = "Room one" });
            GetSubRoomsPacket list = new GetSubRoomsPacket
            {
                Room = new Room { RoomID = "r1", ExternalID = "x1", Name = "Room one" },
                SubRooms = new List<SubRoom>
                {
                    new SubRoom { RoomID = "r1", SubRoomID = "s1", Name = "Sub one", IsNeedPassword = true, Password = "pw", VirtualPeopleNum = 3 },
                    new SubRoom { RoomID = "r1", SubRoomID = "s2", ParentID = "s1", Name = "Sub two" },
                },
                UserBelongRooms = new List<UserBelongRoom>
                {
                    new UserBelongRoom { UserID = "u1", UserNick = "me", RoomID = "r1", SubRoomID = "s1", MemberVip = rank },
                    new UserBelongRoom { UserID = "u2", UserNick = "two", RoomID = "r1", SubRoomID = "s1", MemberVip = MemberVIP.Member },
                    new UserBelongRoom { UserID = "u3", UserNick = "three", RoomID = "r1", SubRoomID = "s2", MemberVip = MemberVIP.Member },
                    new UserBelongRoom { UserID = "u4", UserNick = "four", RoomID = "r1", SubRoomID = "s1", MemberVip = MemberVIP.MainMgr },
                },
            };
            this.handler.DispatchPacket("server", 504, Zipped(list));
            return Get<App.Ui2.ChatWorkspace>(panel, "chatWorkspace");
        }

        private static ColorControls.ColorListBox Tree(App.Ui2.ChatWorkspace view)
        {
            return Get<ColorControls.ColorListBox>(view, "speakerList");
        }

        /// <summary>The node of a member or sub-room (labelled with its id) among the nodes or under them.</summary>
        private static TaskNode Node(System.Collections.IEnumerable nodes, string id)
        {
            foreach (TaskNode node in nodes)
            {
                TaskNode found = node.GetLabel() == id ? node : Node(node.Children, id);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Selects the node of the member or sub-room in the room view's tree, as a click on it
        /// does, and runs the n-th room command of the tree's context menu.
        /// </summary>
        private static void RunCommand(App.Ui2.ChatWorkspace view, string id, int n)
        {
            Tree(view).SetSelectedItem(Node(Tree(view).Items, id));
            Tree(view).ContextMenuStrip.Items[n - 1].PerformClick();
        }

        // The room view the room panel builds holds the room's member tree: the sub-room list
        // (504) fills it, each member under his sub-room, and the header shows the room, which it
        // leaves as it is while no room is known.
        [Fact]
        public void RoomView_TheSubRoomListFillsItsMemberTreeAndHeader()
        {
            lock (RecordingEngine.UiErrors) RecordingEngine.UiErrors.Clear();
            using (JionRoomCtrls panel = NewRoomPanel())
            {
                Control header = Get<Control>(Get<Control>(panel, "chatWorkspace"), "roomInfoLabel");
                this.handler.Push(504, new GetSubRoomsPacket());
                Assert.Equal(string.Empty, header.Text);

                App.Ui2.ChatWorkspace view = this.JoinRoomView(panel, MemberVIP.Member);
                Assert.Empty(RecordingEngine.UiErrors);
                Assert.Equal("S7442", header.Text);
                TaskNode s1 = Tree(view).Items.Cast<TaskNode>().Single();
                Assert.Equal(new[] { "s2", "u1", "u2", "u4" }, s1.Children.Cast<TaskNode>().Select(n => n.GetLabel()).OrderBy(l => l));
                Assert.Equal("u3", Node(s1.Children, "s2").Children.Cast<TaskNode>().Single().GetLabel());
            }
        }

        // The room view's text chat. A message goes gzipped (421) to every other member of the
        // user's sub-room and is echoed; messages from the same sub-room are shown with their
        // sender, those from another sub-room are not.
        [Fact]
        public void RoomChat_SendsToTheSubRoomAndShowsWhatItsMembersSay()
        {
            using (JionRoomCtrls panel = NewRoomPanel())
            {
                ChatRoomClient.RoomChatWorkspace chat = Get<ChatRoomClient.RoomChatWorkspace>(this.JoinRoomView(panel, MemberVIP.Member), "anchorControl");
                ZenroNex.Controls.ChatBox input = Get<ZenroNex.Controls.ChatBox>(chat, "inputChatBox");
                ZenroNex.Controls.ChatBox output = Get<ZenroNex.Controls.ChatBox>(chat, "outputChatBox");
                input.Text = "hello room";
                Click(chat, "sendSplitButton_ButtonClick");

                Pump(() => this.engine.Count(421) == 2);
                Thread.Sleep(50);
                List<RecordingEngine.Sent> sent = this.SentTo(421);
                Assert.Equal(new[] { "u2", "u4" }, sent.Select(m => m.Target).OrderBy(t => t));
                ZenroNex.Controls.ChatBoxContent content = ESPlus.Serialization.CompactPropertySerializer.Default.Deserialize<ZenroNex.Controls.ChatBoxContent>(CZipUtil.GZipDecompress(sent[0].Body), 0);
                Assert.Equal("hello room", content.Text);
                Assert.Contains("me(u1)", output.Text);
                Assert.Contains("hello room", output.Text);
                Assert.Equal(string.Empty, input.Text);

                this.handler.DispatchPacket("u2", 421, Zipped(new ZenroNex.Controls.ChatBoxContent("hi from two", chat.Font, System.Drawing.Color.Black)));
                this.handler.DispatchPacket("u3", 421, Zipped(new ZenroNex.Controls.ChatBoxContent("hi from three", chat.Font, System.Drawing.Color.Black)));
                Assert.Contains("two(u2)", output.Text);
                Assert.Contains("hi from two", output.Text);
                Assert.DoesNotContain("hi from three", output.Text);
            }
        }

        // A member the managers forbade to send text sends nothing; one forbidden to send pictures
        // sends no message holding a picture, but still sends plain text.
        [Fact]
        public void RoomChat_SendsNothingForAMemberForbiddenToSend()
        {
            using (JionRoomCtrls panel = NewRoomPanel())
            {
                ChatRoomClient.RoomChatWorkspace chat = Get<ChatRoomClient.RoomChatWorkspace>(this.JoinRoomView(panel, MemberVIP.Member), "anchorControl");
                ZenroNex.Controls.ChatBox input = Get<ZenroNex.Controls.ChatBox>(chat, "inputChatBox");
                this.user.CurrentBelongRoom.IsNoSendText = true;
                input.Text = "hello room";
                Click(chat, "sendSplitButton_ButtonClick");
                this.user.CurrentBelongRoom.IsNoSendText = false;
                this.user.CurrentBelongRoom.IsNoSendPic = true;
                input.InsertImage(new System.Drawing.Bitmap(4, 4));
                Click(chat, "sendSplitButton_ButtonClick");
                Thread.Sleep(200);
                Assert.Equal(0, this.engine.Count(421));
                Assert.DoesNotContain("hello room", Get<ZenroNex.Controls.ChatBox>(chat, "outputChatBox").Text);

                input.Text = "plain words";
                Click(chat, "sendSplitButton_ButtonClick");
                Pump(() => this.engine.Count(421) == 2);
                Assert.Contains("plain words", Get<ZenroNex.Controls.ChatBox>(chat, "outputChatBox").Text);
            }
        }

        /// <summary>The room view's talk panel, laid out as the push of the user's membership (422) lays it out.</summary>
        private TalkControls.TalkWorkspace LayOutTalk(App.Ui2.ChatWorkspace view)
        {
            this.handler.DispatchPacket("server", 422, Zipped(new List<UserBelongRoom> { this.user.CurrentBelongRoom }));
            return Get<TalkControls.TalkWorkspace>(view, "muteButton");
        }

        // The talk settings pushed to the room (talk mode 13, queue 10, microphone 9) change the
        // sub-room they name, and the room view's talk panel follows them: a manager in a queued
        // sub-room is offered join, close-queue and take-the-microphone, and sends the queue (134),
        // microphone (131), queue setting (132) and talk mode (135) requests for his sub-room.
        [Fact]
        public void TalkPanel_FollowsThePushedSettingsAndSendsTheManagersRequests()
        {
            using (JionRoomCtrls panel = NewRoomPanel())
            {
                App.Ui2.ChatWorkspace view = this.JoinRoomView(panel, MemberVIP.SubMgr);
                TalkControls.TalkWorkspace talk = this.LayOutTalk(view);
                Assert.False(Get<Control>(talk, "joinQueueButton").Visible);

                this.handler.Push(13, new TalkModeSet { RoomID = "r1", SubRoomID = "s1", State = TalkMode.QueueSpeek }, "r1");
                this.handler.Push(13, new TalkModeSet { RoomID = "r1", SubRoomID = "s2", State = TalkMode.AdminSpeek }, "r1");
                this.LayOutTalk(view);
                Assert.Equal(TalkMode.QueueSpeek, this.handler.SubRoomSeting.TalkMode);
                Assert.True(Get<Control>(talk, "joinQueueButton").Visible);
                Assert.False(Get<Control>(talk, "leaveQueueButton").Visible);
                Assert.True(Get<Control>(talk, "closeQueueButton").Visible);
                Assert.False(Get<Control>(talk, "openQueueButton").Visible);
                Assert.True(Get<Control>(talk, "controlMicButton").Visible);
                Assert.Equal("S85968", Get<Control>(talk, "talkModeButton").Text);

                Get<Button>(talk, "joinQueueButton").PerformClick();
                UserQueue queue = this.engine.Last<UserQueue>(134);
                Assert.True(queue.InQueue);
                Assert.Equal("u1", queue.OperatorID);
                Assert.Equal("s1", queue.SubRoomID);
                Get<Button>(talk, "controlMicButton").PerformClick();
                Assert.Equal(QueueSpeekMicroState.ControlMicro, this.engine.Last<Microphone>(131).State);
                Get<Button>(talk, "closeQueueButton").PerformClick();
                Assert.Equal(QueueSpeekState.NoQueue, this.engine.Last<QueueSetting>(132).State);
                Get<ToolStripMenuItem>(talk, "allSpeakMenuItem").PerformClick();
                TalkModeSet mode = this.engine.Last<TalkModeSet>(135);
                Assert.Equal(TalkMode.AllSpeek, mode.State);
                Assert.Equal("r1", mode.RoomID);
                Assert.Equal("s1", mode.SubRoomID);
                Assert.Equal("u1", mode.OperatorID);

                this.handler.Push(10, new QueueSetting { RoomID = "r1", SubRoomID = "s1", State = QueueSpeekState.NoQueue }, "r1");
                this.handler.Push(9, new Microphone { RoomID = "r1", SubRoomID = "s1", State = QueueSpeekMicroState.ControlMicro }, "r1");
                this.LayOutTalk(view);
                Assert.True(Get<Control>(talk, "openQueueButton").Visible);
                Assert.True(Get<Control>(talk, "releaseMicButton").Visible);
            }
        }

        // A plain member in the queue sees only "leave the queue" and cannot take the
        // microphone; a mode already in force is not sent again, and outside queue mode nobody
        // joins a queue.
        [Fact]
        public void TalkPanel_RefusesWhatTheUserOrTheModeDoesNotAllow()
        {
            using (JionRoomCtrls panel = NewRoomPanel())
            {
                App.Ui2.ChatWorkspace view = this.JoinRoomView(panel, MemberVIP.Member);
                this.user.CurrentBelongRoom.IsInTalkQue = true;
                this.handler.Push(13, new TalkModeSet { RoomID = "r1", SubRoomID = "s1", State = TalkMode.QueueSpeek }, "r1");
                TalkControls.TalkWorkspace talk = this.LayOutTalk(view);
                Assert.True(Get<Control>(talk, "leaveQueueButton").Visible);
                Assert.False(Get<Control>(talk, "joinQueueButton").Visible);
                Assert.False(Get<Control>(talk, "closeQueueButton").Visible);
                Assert.False(Get<Control>(talk, "controlMicButton").Visible);

                Get<Button>(talk, "controlMicButton").PerformClick();
                Get<Button>(talk, "openQueueButton").PerformClick();
                Click(talk, "OnQueueSpeakClick");
                this.handler.Push(13, new TalkModeSet { RoomID = "r1", SubRoomID = "s1", State = TalkMode.AllSpeek }, "r1");
                Get<Button>(talk, "joinQueueButton").PerformClick();
                Assert.Equal(0, this.engine.Count(131) + this.engine.Count(132) + this.engine.Count(134) + this.engine.Count(135));
            }
        }

        // Room voice. The membership push (422) has the room view join its sub-room's audio
        // group with the user's manager; another member joining that group is paired with his row
        // in the member tree, and his voice marks the row as speaking for the view's poll.
        [Fact]
        public void RoomVoice_AMembersVoiceMarksHisRowAsSpeaking()
        {
            using (MediaServer server = new MediaServer("u1", "u2"))
            using (JionRoomCtrls panel = NewRoomPanel())
            {
                // Joining drops the last room's manager; the view's first ask for one, made before
                // the room's multimedia settings (23) are known, is past before the room's comes up.
                App.Ui2.ChatWorkspace view = this.JoinRoomView(panel, MemberVIP.Member);
                Pump(() => this.engine.Queries.Contains(23));
                server.BehindTheLicence(this.handler, this.engine);
                this.LayOutTalk(view);
                server.Connect("u2").ChatGroupEntrance.Join(SOLTADEX.Contracts.ChatType.Audio, "s1");

                TaskNode two = Node(Tree(view).Items, "u2");
                Pump(() => two.GetShowsIcon());
                Assert.True(two.GetShowsIcon());
                Assert.False(Node(Tree(view).Items, "u4").GetShowsIcon());
            }
        }

        // The room manager dialog, opened by the room view's command: it asks for the ban log
        // (511) of the room; a sub-admin pages the members (510), and a rank chosen for a member
        // row is sent (133) for that member.
        [Fact]
        public void RoomManager_PagesTheMembersAndSetsARank()
        {
            this.EnterRoom(MemberVIP.SubAdmin);
            using (ModalWatcher modals = new ModalWatcher())
            {
                App.Ui.Accessors.ControlPropertySetters opened = null;
                modals.Answer = form =>
                {
                    opened = form as App.Ui.Accessors.ControlPropertySetters;
                    return DialogResult.Cancel;
                };
                this.handler.ActionCommand.Execute(new VeldeLia.Models.CommandEventArgs());
                Assert.Equal("r1", opened.CurrentRoom.RoomID);
                ForbidLogPage log = this.engine.Last<ForbidLogPage>(511);
                Assert.Equal(1, log.PageIndex);
                Assert.Equal("r1", log.RoomID);
                Assert.Equal("u1", log.UserID);
            }

            using (App.Ui.Accessors.ControlPropertySetters form = new App.Ui.Accessors.ControlPropertySetters { CurrentRoom = this.handler.GetRoom() })
            using (ModalWatcher modals = new ModalWatcher())
            {
                form.Show();
                SetText(form, "memberSearchBox", "u2");
                Click(form, "OnGoToFirstPage");
                UserBelongRoomPage asked = this.engine.Last<UserBelongRoomPage>(510);
                Assert.Equal("u2", asked.UserID);
                Assert.Equal(1, asked.PageIndex);
                Assert.Equal("r1", asked.RoomID);
                Assert.Equal("u1", asked.OPID);

                this.handler.Push(510, new UserBelongRoomPage
                {
                    RoomID = "r1",
                    UserBelongRooms = new List<UserBelongRoom> { new UserBelongRoom { UserID = "u2", UserNick = "two", RoomID = "r1", SubRoomID = "s2", MemberVip = MemberVIP.Member } },
                });
                DataGridView grid = Get<DataGridView>(form, "pageGrid");
                Assert.Equal("u2", grid.Rows[0].Cells[0].Value);

                ClickCell(form, "OnPageGridCellClick", 0, 5);
                Get<ContextMenuStrip>(form, "footerPanel").Close();
                Click(form, "OnSetSubManager");
                SetUserStateBool rank = this.engine.Last<SetUserStateBool>(133);
                Assert.Equal(UserStateInRoomCmd.MemberVip, rank.Cmd);
                Assert.Equal(MemberVIP.SubMgr, rank.MemberVip);
                Assert.Equal("u2", rank.RecvID);
                Assert.Equal("r1", rank.RoomID);
                Assert.Equal("s2", rank.SubRoomID);
                Assert.Equal("u1", rank.OperatorID);
                Assert.Equal(new[] { "S40212" }, modals.Messages);
            }
        }

        // Below sub-admin the member pages are refused; only the room admin bans (512), and
        // nobody bans or ranks himself.
        [Fact]
        public void RoomManager_RefusesPagesAndBansToLowerRanksAndTheUserHimself()
        {
            UserBelongRoom me = this.EnterRoom(MemberVIP.MainMgr);
            using (App.Ui.Accessors.ControlPropertySetters form = new App.Ui.Accessors.ControlPropertySetters { CurrentRoom = this.handler.GetRoom() })
            using (ModalWatcher modals = new ModalWatcher())
            {
                form.Show();
                Click(form, "OnGoToFirstPage");
                Assert.Equal(0, this.engine.Count(510));

                me.MemberVip = MemberVIP.SubAdmin;
                Click(form, "OnGoToFirstPage");
                this.handler.Push(510, new UserBelongRoomPage
                {
                    RoomID = "r1",
                    UserBelongRooms = new List<UserBelongRoom>
                    {
                        new UserBelongRoom { UserID = "u2", UserNick = "two", RoomID = "r1", SubRoomID = "s1" },
                        new UserBelongRoom { UserID = "u1", UserNick = "me", RoomID = "r1", SubRoomID = "s1" },
                    },
                });
                ClickCell(form, "OnPageGridCellClick", 0, 5);
                Get<ContextMenuStrip>(form, "footerPanel").Close();
                Click(form, "OnBanMember");
                Assert.Equal(0, this.engine.Count(512));

                me.MemberVip = MemberVIP.Admin;
                Click(form, "OnBanMember");
                ForbidLog ban = this.engine.Last<ForbidLog>(512);
                Assert.Equal("u2", ban.UserID);
                Assert.Equal("r1", ban.RoomID);
                Assert.Equal("u1", ban.OperatorID);

                ClickCell(form, "OnPageGridCellClick", 1, 5);
                Get<ContextMenuStrip>(form, "footerPanel").Close();
                Click(form, "OnBanMember");
                Click(form, "OnSetMember");
                Assert.Equal(1, this.engine.Count(512));
                Assert.Equal(0, this.engine.Count(133));
                Assert.Equal(new[] { "S40132", "S40160", "S40200", "S40178", "S40178" }, modals.Messages);
            }
        }

        // The member commands of the room view's tree act on the member selected in it: a rank
        // is given only by a higher rank, above the rank given, never to oneself; a mute flips the
        // member's state (133); a move brings the member into the operator's sub-room (136); with a
        // sub-room selected they act on no member.
        [Fact]
        public void MemberCommands_NeedAHigherRankAndActOnTheSelectedMember()
        {
            using (JionRoomCtrls panel = NewRoomPanel())
            {
                App.Ui2.ChatWorkspace view = this.JoinRoomView(panel, MemberVIP.MainMgr);
                UserBelongRoom other = this.handler.UserRooms.Get("u3");

                RunCommand(view, "u3", 13);
                Assert.Equal(0, this.engine.Count(133));
                this.user.CurrentBelongRoom.MemberVip = MemberVIP.Admin;
                RunCommand(view, "u3", 13);
                SetUserStateBool rank = this.engine.Last<SetUserStateBool>(133);
                Assert.Equal(MemberVIP.MainMgr, rank.MemberVip);
                Assert.Equal("u3", rank.RecvID);
                Assert.Equal("s1", rank.SubRoomID);
                other.MemberVip = MemberVIP.Admin;
                RunCommand(view, "u3", 12);
                RunCommand(view, "u1", 15);
                Assert.Equal(1, this.engine.Count(133));

                other.MemberVip = MemberVIP.Member;
                RunCommand(view, "u3", 6);
                SetUserStateBool mute = this.engine.Last<SetUserStateBool>(133);
                Assert.Equal(UserStateInRoomCmd.Speek, mute.Cmd);
                Assert.True(mute.Status);
                Assert.Equal("u3", mute.RecvID);
                RunCommand(view, "s2", 6);
                Assert.Equal(2, this.engine.Count(133));

                RunCommand(view, "u3", 11);
                MoveToMyRoomReq move = this.engine.Last<MoveToMyRoomReq>(136);
                Assert.Equal(new[] { "u3" }, move.UserIDs);
                Assert.Equal("s2", move.FromRoomID);
                Assert.Equal("s1", move.ToRoomID);
                Assert.Equal("u1", move.OperatorID);
            }
        }

        // Sub-rooms, from the room view's tree. A manager creates one under the selected
        // top-level sub-room (506), changes the selected one's settings (505; its password only
        // while one is needed) and deletes it after confirming (507).
        [Fact]
        public void SubRooms_AreCreatedChangedAndDeleted()
        {
            using (JionRoomCtrls panel = NewRoomPanel())
            using (ModalWatcher modals = new ModalWatcher())
            {
                App.Ui2.ChatWorkspace view = this.JoinRoomView(panel, MemberVIP.MainMgr);
                modals.Answer = form =>
                {
                    SetText(form, "skinTextBox3", "Sub three");
                    Click(form, "skinButton1_Click");
                    return DialogResult.OK;
                };
                RunCommand(view, "s1", 21);
                CreateSubRoomReq create = this.engine.Last<CreateSubRoomReq>(506);
                Assert.Equal("u1", create.CreateID);
                Assert.Equal("r1", create.RoomID);
                Assert.Equal("Sub three", create.RoomName);
                Assert.Equal("s1", create.ParentID);
                Assert.Null(create.Password);

                RunCommand(view, "s1", 20);
                using (SubRoomManagement.SubRoomSettingsForm settings = Open<SubRoomManagement.SubRoomSettingsForm>())
                {
                    Assert.Equal("Sub one", Get<CCWin.SkinControl.SkinTextBox>(settings, "textBox_Name").SkinTxt.Text);
                    SetText(settings, "textBox_Name", "Sub 1");
                    Click(settings, "button3_Click");
                    ChangeSubRoomInfoReq change = this.engine.Last<ChangeSubRoomInfoReq>(505);
                    Assert.Equal("r1", change.RoomID);
                    Assert.Equal("s1", change.SubRoomID);
                    Assert.Equal("Sub 1", change.Name);
                    Assert.Equal("pw", change.SubRoomPWD);
                    Assert.Equal(3, change.VirtualPeopleNum);
                }

                // A stored count above the box's default range is shown and sent back, and so
                // are the fields after it.
                this.handler.CurrentSubRoom().VirtualPeopleNum = 250;
                this.handler.CurrentSubRoom().Notice = "Welcome";
                RunCommand(view, "s1", 20);
                using (SubRoomManagement.SubRoomSettingsForm settings = Open<SubRoomManagement.SubRoomSettingsForm>())
                {
                    Click(settings, "button3_Click");
                    ChangeSubRoomInfoReq change = this.engine.Last<ChangeSubRoomInfoReq>(505);
                    Assert.Equal(250, change.VirtualPeopleNum);
                    Assert.Equal("Welcome", change.Notice);
                }

                modals.Answer = form => DialogResult.OK;
                RunCommand(view, "s1", 23);
                DeleteSubRoomReq delete = this.engine.Last<DeleteSubRoomReq>(507);
                Assert.Equal("r1", delete.RoomID);
                Assert.Equal("s1", delete.SubRoomID);
                Assert.Equal("u1", delete.OperatorID);
            }
        }

        // A plain member creates no sub-room, a sub-manager deletes none but his own, and a
        // delete not confirmed is not sent.
        [Fact]
        public void SubRooms_RefuseMembersOtherSubRoomsAndUnconfirmedDeletes()
        {
            using (JionRoomCtrls panel = NewRoomPanel())
            using (ModalWatcher modals = new ModalWatcher())
            {
                App.Ui2.ChatWorkspace view = this.JoinRoomView(panel, MemberVIP.Member);
                UserBelongRoom me = this.user.CurrentBelongRoom;
                modals.Answer = form => DialogResult.OK;
                RunCommand(view, "s2", 21);
                me.MemberVip = MemberVIP.SubMgr;
                RunCommand(view, "s2", 23);
                Assert.Empty(modals.Dialogs);

                me.MemberVip = MemberVIP.MainMgr;
                modals.Answer = form => DialogResult.Cancel;
                RunCommand(view, "s2", 23);
                Assert.IsType<SkinDialogs2.ConfirmDialog>(modals.Dialogs.Single());
                Assert.Equal(0, this.engine.Count(506) + this.engine.Count(507));
            }
        }

        // The sub-room list (504) the room view receives remembers the room, the user's own
        // entry and sub-room, and every member; a member-state push (133) then changes the member
        // it names and reaches the room's listeners.
        [Fact]
        public void SubRoomList_BuildsTheMemberTreeThatStatePushesChange()
        {
            using (JionRoomCtrls panel = NewRoomPanel())
            {
                this.JoinRoomView(panel, MemberVIP.SubMgr);
                Assert.Equal("r1", this.handler.GetRoom().RoomID);
                Assert.Equal("s1", this.handler.SubRoomSeting.SubRoomID);
                Assert.Equal("me", this.user.CurrentBelongRoom.UserNick);
                Assert.Equal(new[] { "u1", "u2", "u3", "u4" }, this.handler.UserRooms.GetAll().Select(u => u.UserID).OrderBy(id => id));

                SetUserStateBool seen = null;
                this.handler.AddSetUserStateListener(state => seen = state);
                this.handler.Push(133, new SetUserStateBool { Cmd = UserStateInRoomCmd.Speek, RecvID = "u2", Status = true });
                Assert.True(this.handler.UserRooms.Get("u2").IsNoSpeek);
                Assert.Equal("u2", seen.RecvID);
                this.handler.Push(133, new SetUserStateBool { Cmd = UserStateInRoomCmd.UserNick, RecvID = "u1", UserNick = "me too" });
                Assert.Equal("me too", this.user.CurrentBelongRoom.UserNick);
            }
        }

        /// <summary>
        /// Sends from the open broadcast dialog as a user would: with no sub-room chosen, with no
        /// rank chosen, then to the members and admins of the sub-rooms; then closes it.
        /// </summary>
        private static void SendBroadcast(Form form, TreeNode root)
        {
            try
            {
                root.Nodes[0].Checked = false;
                SetText(form, "broadcastTextBox", "notice");
                Click(form, "SendButton_Click");
                root.Nodes[0].Checked = true;
                foreach (string rank in new[] { "vip0CheckBox", "vip1CheckBox", "vip2CheckBox", "vip7CheckBox", "vip8CheckBox", "vip13CheckBox", "vip15CheckBox" })
                {
                    Get<CheckBox>(form, rank).Checked = false;
                }
                Click(form, "SendButton_Click");
                Get<CheckBox>(form, "vip1CheckBox").Checked = true;
                Get<CheckBox>(form, "vip15CheckBox").Checked = true;
                Click(form, "SendButton_Click");
            }
            finally
            {
                form.DialogResult = DialogResult.Cancel;
            }
        }

        // The room broadcast, opened from the room view's tree for the selected sub-room, offers
        // it and the sub-rooms under it, all chosen; it goes (514) to the members of the ranks
        // chosen in them, not to the sender; the room view shows a broadcast only when it comes
        // from a manager.
        [Fact]
        public void Broadcast_OpensFromTheTreeAndReachesTheChosenRanks()
        {
            using (JionRoomCtrls panel = NewRoomPanel())
            using (ModalWatcher modals = new ModalWatcher())
            {
                App.Ui2.ChatWorkspace view = this.JoinRoomView(panel, MemberVIP.Admin);
                TreeNode root = null;
                bool allChosen = false;
                modals.Answer = form =>
                {
                    if (root == null)
                    {
                        root = ((RoomBroadcast.BroadcastForm)form).GetRoomTree().Nodes[0];
                        allChosen = root.Nodes[0].Checked && root.Nodes[0].Nodes[0].Checked && Get<CheckBox>(form, "vip8CheckBox").Checked;
                        form.BeginInvoke(new Action(() => SendBroadcast(form, root)));
                    }
                    return DialogResult.None;
                };
                RunCommand(view, "s1", 30);
                Assert.Equal("Room one", root.Text);
                Assert.Equal("Sub one", root.Nodes.Cast<TreeNode>().Single().Text);
                Assert.Equal("Sub two", root.Nodes[0].Nodes.Cast<TreeNode>().Single().Text);
                Assert.True(allChosen);

                List<RecordingEngine.Sent> sent = this.SentTo(514);
                Assert.Equal(new[] { "u2", "u3" }, sent.Select(m => m.Target).OrderBy(t => t));
                Assert.Equal("notice", System.Text.Encoding.UTF8.GetString(sent[0].Body));
                Assert.Equal(new[] { "S39620", "S39646", "S39676" }, modals.Messages);

                ChatRoomClient.RoomChatWorkspace chat = Get<ChatRoomClient.RoomChatWorkspace>(view, "anchorControl");
                this.handler.DispatchPacket("u2", 514, System.Text.Encoding.UTF8.GetBytes("from a member"));
                this.handler.DispatchPacket("u4", 514, System.Text.Encoding.UTF8.GetBytes("from a manager"));
                string shown = Get<ZenroNex.Controls.ChatBox>(chat, "outputChatBox").Text;
                Assert.Contains("four", shown);
                Assert.Contains("from a manager", shown);
                Assert.DoesNotContain("from a member", shown);
            }
        }

        // Applying for membership asks the server (205) with the nick and the group chosen
        // from the room's groups (138) and shows its answer; a missing nick or group asks nothing.
        [Fact]
        public void Apply_SendsTheNickAndGroupAndShowsTheAnswer()
        {
            this.EnterRoom(MemberVIP.None);
            this.engine.Reply(138, new List<RoomGroup> { new RoomGroup { AutoID = 4, RoomID = "r1", Name = "G4" } });
            this.engine.Replies[205] = System.Text.Encoding.UTF8.GetBytes("applied");
            using (RoomSelection.RoomSelectForm form = new RoomSelection.RoomSelectForm())
            using (ModalWatcher modals = new ModalWatcher())
            {
                form.Show();
                Assert.Equal("u1", System.Text.Encoding.UTF8.GetString(this.engine.QueryBodies.FindLast(q => q.Type == 138).Body));
                Click(form, "skinBtnOK_Click");
                SetText(form, "skinTxtRoomID", "Nick");
                Click(form, "skinBtnOK_Click");
                Assert.False(this.engine.Queries.Contains(205));

                Get<ComboBox>(form, "skinCmbGroup").SelectedIndex = 0;
                Click(form, "skinBtnOK_Click");
                WaitVerifyInfo info = this.engine.LastQuery<WaitVerifyInfo>(205);
                Assert.Equal("u1", info.UserID);
                Assert.Equal("r1", info.RoomID);
                Assert.Equal("Nick", info.RoomNick);
                Assert.Equal(4, info.GroupID);
                Assert.Equal(new[] { "S23660", "S23684", "applied" }, modals.Messages);
                Assert.False(form.Visible);
            }
        }

        // The pending members: a search asks for page 1 (206) by the key typed; the reply
        // fills the grid with each one's group and sets the paging; a row opens the review only
        // for a user whose rights are known.
        [Fact]
        public void PendingMembers_ArePagedAndOpenTheirReview()
        {
            this.EnterRoom(MemberVIP.Admin);
            this.handler.RoomGroups = new List<RoomGroup> { new RoomGroup { AutoID = 4, Name = "G4" } };
            using (WaitVerifyUi.WaitVerifyForm panel = new WaitVerifyUi.WaitVerifyForm())
            using (ModalWatcher modals = new ModalWatcher())
            {
                panel.CreateControl();
                SetText(panel, "keyTextBox", "1234");
                Click(panel, "OnSearchClick");
                WaitVerifyPage asked = this.engine.Last<WaitVerifyPage>(206);
                Assert.Equal(1, asked.PageIndex);
                Assert.Equal("1234", asked.Key);
                Assert.Equal(1234u, asked.UserID);

                this.handler.Push(206, new WaitVerifyPage
                {
                    PageIndex = 1,
                    PageSize = 1,
                    TotalCount = 2,
                    WaitVerifyInfos = new List<WaitVerifyInfo>
                    {
                        new WaitVerifyInfo { AutoID = 9, UserID = "u2", GroupID = 4, RoomNick = "two" },
                        new WaitVerifyInfo { AutoID = 10, UserID = "u3", GroupID = 5, RoomNick = "three" },
                    },
                });
                DataGridView grid = Get<DataGridView>(panel, "verifyGrid");
                Assert.Equal("G4", grid.Rows[0].Cells[2].Value);
                Assert.Equal("S148728", grid.Rows[1].Cells[2].Value);
                Assert.True(Get<Control>(panel, "nextPageButton").Enabled);
                Assert.False(Get<Control>(panel, "previousPageButton").Enabled);
                Click(panel, "OnNextPageClick");
                Assert.Equal(2, this.engine.Last<WaitVerifyPage>(206).PageIndex);

                ClickCell(panel, "OnGridCellClick", 0, 5);
                Assert.Equal(new[] { "S11088" }, modals.Messages);
                this.engine.Reply(202, new UserPowerInfo { UserID = "u1", RoomID = "r1", UserPower = UserPower.ManagerMgr });
                VerifyPermissionUi.VerifyPermissionForm review = null;
                modals.Answer = form =>
                {
                    review = form as VerifyPermissionUi.VerifyPermissionForm;
                    return DialogResult.Cancel;
                };
                ClickCell(panel, "OnGridCellClick", 0, 5);
                Assert.Equal(9, review.GetVerifyInfo().AutoID);
            }
        }

        // The review approves (207) only rights the reviewer may grant, and needs a remark.
        [Fact]
        public void Review_ApprovesOnlyRightsTheReviewerMayGrant()
        {
            this.EnterRoom(MemberVIP.Admin);
            this.engine.Reply(202, new UserPowerInfo { UserID = "u1", RoomID = "r1", UserPower = UserPower.ManagerRecvTask });
            this.engine.Replies[207] = System.Text.Encoding.UTF8.GetBytes("approved");
            using (VerifyPermissionUi.VerifyPermissionForm form = new VerifyPermissionUi.VerifyPermissionForm())
            using (ModalWatcher modals = new ModalWatcher())
            {
                form.SetVerifyInfo(new WaitVerifyInfo { AutoID = 9, RoomNick = "two" });
                form.Show();
                Click(form, "approveButton_Click");
                SetText(form, "remarkTextBox", "ok");
                Get<CheckBox>(form, "recvTaskCheckBox").Checked = true;
                Get<CheckBox>(form, "sendTaskCheckBox").Checked = true;
                Click(form, "approveButton_Click");
                Assert.False(this.engine.Queries.Contains(207));

                Get<CheckBox>(form, "sendTaskCheckBox").Checked = false;
                Click(form, "approveButton_Click");
                SetVerifyInfoPacket packet = this.engine.LastQuery<SetVerifyInfoPacket>(207);
                Assert.Equal(9, packet.VID);
                Assert.Equal(UserPower.RecvTask, packet.UserPower);
                Assert.True(packet.IsOK);
                Assert.Equal("ok", packet.Remark);
                Assert.Equal(new[] { "S11068", "S22396", "approved" }, modals.Messages);
            }
        }

        private static void Photo(object form, string box)
        {
            Get<Control>(form, box).BackgroundImage = new System.Drawing.Bitmap(4, 4);
        }

        // The identity certificate is sent (515) with the user, the room, every field and the
        // four photos only once each check passes: the referee is asked for once, and a phone
        // number shorter than ten digits is refused.
        [Fact]
        public void Certificate_IsSentOnceItsChecksPass()
        {
            this.EnterRoom(MemberVIP.Member);
            using (CertificateEntry.CertificateEntryForm form = new CertificateEntry.CertificateEntryForm())
            using (ModalWatcher modals = new ModalWatcher())
            {
                form.Show();
                SetText(form, "nameTextBox", "Li Lei");
                Get<ComboBox>(form, "genderComboBox").SelectedIndex = 1;
                SetText(form, "phoneTextBox", "123456789");
                SetText(form, "idNumberTextBox", "11010119900101123X");
                SetText(form, "addressTextBox", "Street 1");
                foreach (string box in new[] { "frontPictureBox", "backPictureBox", "holdingPictureBox", "lifePictureBox" })
                {
                    Photo(form, box);
                }
                Click(form, "OkButton_Click");
                Click(form, "OkButton_Click");
                Assert.Equal(0, this.engine.Count(515));

                SetText(form, "phoneTextBox", "1381234567");
                Click(form, "OkButton_Click");
                CertificatesInfo info = this.engine.Last<CertificatesInfo>(515);
                Assert.Equal("u1", info.UserID);
                Assert.Equal("r1", info.RoomID);
                Assert.Equal("Li Lei", info.Name);
                Assert.Equal(1, info.Gender);
                Assert.Equal("1381234567", info.PhoneNum);
                Assert.Equal("11010119900101123X", info.CertificatesID);
                Assert.Equal("Street 1", info.Addr);
                Assert.Equal(string.Empty, info.RefereeID);
                Assert.NotEmpty(info.CertPositive);
                Assert.NotEmpty(info.LifePotho);
                Assert.Equal(new[] { "S42872", "S42920", "S43154" }, modals.Messages);
            }
        }

        // Certificate review. A sub-admin pages the pending certificates (573); the history
        // needs the room admin; a plain member asks nothing. The review asks for the whole record
        // (574), and once it is waiting, the decision is sent (575).
        [Fact]
        public void CertificateReview_PagesPendingOnesAndSendsTheDecision()
        {
            UserBelongRoom me = this.EnterRoom(MemberVIP.SubAdmin);
            using (SubCertManagePanel panel = new SubCertManagePanel())
            using (ModalWatcher modals = new ModalWatcher())
            {
                panel.CreateControl();
                SetText(panel, "txtNotVerifyCertId", "110");
                Click(panel, "btnNotVerifySearch_Click");
                SubCertInfoPage asked = this.engine.Last<SubCertInfoPage>(573);
                Assert.Equal(1, asked.PageIndex);
                Assert.True(asked.IsVerfyter);
                Assert.Equal("r1", asked.RoomID);
                Assert.Equal("u1", asked.UserID);
                Assert.Equal("110", asked.CertID);
                Click(panel, "btnHistorySearch_Click");
                Assert.Equal(new[] { "S146870" }, modals.Messages);

                this.handler.Push(573, new SubCertInfoPage
                {
                    IsVerfyter = true,
                    PageIndex = 1,
                    PageSize = 20,
                    TotalCount = 1,
                    SubCertInfos = new List<SubCertInfo> { new SubCertInfo { AutoID = 5, Name = "Li", Gender = 0, Addr = "A" } },
                });
                DataGridView grid = Get<DataGridView>(panel, "dgvNotVerify");
                Assert.Equal("Li", grid.Rows[0].Cells[0].Value);
                Assert.Equal("S21498", grid.Rows[0].Cells[1].Value);
                Assert.False(Get<Control>(panel, "btnNotVerifyNext").Enabled);

                me.MemberVip = MemberVIP.Member;
                Click(panel, "btnNotVerifySearch_Click");
                Assert.Equal(1, this.engine.Count(573));
            }

            using (CertVerification.CertVerifyForm form = new CertVerification.CertVerifyForm { CurrentSubCertificate = new SubCertInfo { AutoID = 5, Name = "Li", Gender = 0 } })
            using (ModalWatcher modals = new ModalWatcher())
            {
                form.Show();
                Assert.Equal(BitConverter.GetBytes(5L), this.SentTo(574).Single().Body);
                Assert.False(Get<Control>(form, "approveButton").Enabled);
                byte[] photo = ESBasic.Helpers.ImageHelper.Convert(new System.Drawing.Bitmap(4, 4));
                this.handler.Push(574, new CertificatesInfo { AutoID = 5, Name = "Li", Gender = 0, Addr = "A", VerifyState = VerifyState.WaitVerify, CertPositive = photo, CertReverse = photo, HodCertPotho = photo, LifePotho = photo });
                Assert.Equal("A", Get<CCWin.SkinControl.SkinTextBox>(form, "addressTextBox").SkinTxt.Text);
                Assert.True(Get<Control>(form, "approveButton").Enabled);

                Click(form, "OnApproveClick");
                SetCertInfoStatePacket state = this.engine.Last<SetCertInfoStatePacket>(575);
                Assert.Equal(5, state.CertID);
                Assert.Equal("u1", state.VID);
                Assert.Equal(VerifyState.Success, state.VS);
                Assert.Equal(new[] { "S46272" }, modals.Messages);
            }
        }

        // Room groups. The list shows the room's groups (138); a new group is saved (139) and
        // added; an edited one is saved (141) under the open room and shown changed; a failed save
        // (140) is told; a plain member may not create one.
        [Fact]
        public void RoomGroups_AreListedCreatedEditedAndSaved()
        {
            UserBelongRoom me = this.EnterRoom(MemberVIP.SubAdmin);
            this.engine.Reply(138, new List<RoomGroup>
            {
                new RoomGroup { AutoID = 4, RoomID = "r1", Name = "G4", GroupOwer = "o4", ParentID = 0 },
                new RoomGroup { AutoID = 5, RoomID = "r1", Name = "G5", GroupOwer = "o5", ParentID = 4 },
            });
            this.engine.Replies[139] = BitConverter.GetBytes(true);
            this.engine.Replies[140] = BitConverter.GetBytes(false);
            this.engine.Replies[141] = BitConverter.GetBytes(true);
            using (RoomGroups.RoomGroupForm form = new RoomGroups.RoomGroupForm())
            using (ModalWatcher modals = new ModalWatcher())
            {
                form.Show();
                DataGridView grid = Get<DataGridView>(form, "dataGridViewMain");
                Assert.Equal(new object[] { "G4", "G5" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));

                modals.Answer = dialog =>
                {
                    SetText(dialog, "textName", "G6");
                    Click(dialog, "buttonOk_Click");
                    return DialogResult.OK;
                };
                Click(form, "skinButtonCreateGroup_Click");
                Assert.Equal("G6", this.engine.LastQuery<RoomGroup>(139).Name);
                Assert.Equal("G6", grid.Rows[2].Cells[0].Value);

                ClickCell(form, "dataGridViewMain_CellClick", 1, 3);
                Get<ContextMenuStrip>(form, "contextMenuStrip").Close();
                modals.Answer = dialog =>
                {
                    SetText(dialog, "textName", "G5 renamed");
                    Click(dialog, "buttonOk_Click");
                    return DialogResult.OK;
                };
                Click(form, "editToolStripMenuItem_Click");
                RoomGroup saved = this.engine.LastQuery<RoomGroup>(141);
                Assert.Equal(5, saved.AutoID);
                Assert.Equal("G5 renamed", saved.Name);
                Assert.Equal("r1", saved.RoomID);
                Assert.Equal(4, saved.ParentID);
                Assert.Equal("G5 renamed", grid.Rows[1].Cells[0].Value);

                Click(form, "saveToolStripMenuItem_Click");
                Assert.Equal(5, this.engine.LastQuery<RoomGroup>(140).AutoID);

                me.MemberVip = MemberVIP.Member;
                modals.Dialogs.Clear();
                Click(form, "skinButtonCreateGroup_Click");
                Assert.Empty(modals.Dialogs);
                Assert.Equal(new[] { "S15182", "S15170", "S15136" }, modals.Messages);
            }
        }
    }
}
