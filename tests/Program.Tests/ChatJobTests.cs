using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ESBasic;
using ESFramework;
using ESFramework.Engine.Udp.Reliable;
using ESPlus.Application.Basic;
using ESPlus.Application.Basic.Passive;
using ESPlus.Application.CustomizeInfo.Passive;
using ESPlus.Application.FileTransfering;
using ESPlus.Application.FileTransfering.Passive;
using ESPlus.Application.Group.Passive;
using ESPlus.Application.P2PSession.Passive;
using ESPlus.FileTransceiver;
using ESPlus.Rapid;
using ESPlus.Serialization;
using RoomCommands;
using VeldeLia;
using Xunit;
using ZenroNex;
using ZenroNex.Controls;
using static Program.Tests.Ui;

namespace Program.Tests
{
    /// <summary>
    /// The recorder with the engine parts the chat window uses: users answered by id, file sending,
    /// P2P and group broadcasts kept, and group pushes and transfer events raised as the engine
    /// raises them.
    /// </summary>
    internal class ChatEngine : RecordingEngine, IRapidPassiveEngine, ICustomizeOutter, IFileOutter, IP2PController, IBasicOutter, IGroupOutter, IFileTransferingEvents
    {
        internal readonly Dictionary<string, TBUser> Users = new Dictionary<string, TBUser>();
        internal readonly Dictionary<string, TBGroup> Groups = new Dictionary<string, TBGroup>();
        internal readonly List<string[]> FilesSent = new List<string[]>();
        internal readonly Dictionary<string, TransferingProject> Offers = new Dictionary<string, TransferingProject>();
        internal readonly List<string[]> FilesReceived = new List<string[]>();
        internal readonly List<string> P2PRequests = new List<string>();
        internal readonly List<Sent> Broadcasts = new List<Sent>();
        internal bool IsConnected = true;

        internal ChatEngine(string userID) : base(userID) { }

        internal TBUser AddUser(string id, string name, UserStatus status)
        {
            TBUser user = new TBUser(id, "", name, "", 0);
            user.UserStatus = status;
            this.Users[id] = user;
            return user;
        }

        public new byte[] Query(int informationType, byte[] info)
        {
            string id = info == null ? null : Encoding.UTF8.GetString(info);
            if (informationType == SessionStore.ChatEvent.QueryUser && id != null && this.Users.ContainsKey(id))
            {
                return CompactPropertySerializer.Default.Serialize<TBUser>(this.Users[id]);
            }
            if (informationType == SessionStore.ChatEvent.QueryGroup && id != null && this.Groups.ContainsKey(id))
            {
                return CompactPropertySerializer.Default.Serialize<TBGroup>(this.Groups[id]);
            }
            return base.Query(informationType, info);
        }

        public new bool Connected { get { return this.IsConnected; } }
        public new IFileOutter FileOutter { get { return this; } }
        public new IP2PController P2PController { get { return this; } }
        public new IBasicOutter BasicOutter { get { return this; } }
        public new IGroupOutter GroupOutter { get { return this; } }

        // file sending
        public event CbFileRequestReceived FileRequestReceived;
        public event CbGeneric<TransferingProject, bool> FileResponseReceived { add { } remove { } }
        public IFileTransferingEvents FileTransferingEvents { get { return this; } }
        public event CbGeneric<TransferingProject> FileTransStarted;
        public event CbGeneric<TransferingProject> FileResumedTransStarted { add { } remove { } }
        public event CbFileSendedProgress FileTransProgress { add { } remove { } }
        public event CbGeneric<TransferingProject, FileTransDisrupttedType> FileTransDisruptted;
        public event CbGeneric<TransferingProject> FileTransCompleted;

        /// <summary>A transfer starts, or completes, as the engine raises it.</summary>
        internal void Transfer(TransferingProject project, bool completed)
        {
            (completed ? this.FileTransCompleted : this.FileTransStarted)(project);
        }
        public void BeginSendFile(string accepterID, string filePath, string comment, SendingFileParas paras, out string projectID)
        {
            projectID = "p" + this.FilesSent.Count;
            this.FilesSent.Add(new[] { accepterID, filePath, comment });
        }
        /// <summary>Another user's offer reaching this client, as the engine hands it on.</summary>
        internal void Offer(TransferingProject project)
        {
            this.Offers[project.ProjectID] = project;
            this.FileRequestReceived(project.ProjectID, project.SenderID, Path.GetFileName(project.OriginPath), project.TotalSize, null, project.Comment);
        }
        public TransferingProject GetTransferingProject(string projectID)
        {
            return this.Offers.ContainsKey(projectID) ? this.Offers[projectID] : null;
        }
        public void BeginReceiveFile(string projectID, string savePath) { this.FilesReceived.Add(new[] { projectID, savePath }); }
        /// <summary>A rejected offer breaks off here as the engine's session breaks it off.</summary>
        public void RejectFile(string projectID, string cause) { this.FileTransDisruptted(this.Offers[projectID], FileTransDisrupttedType.RejectAccepting); }
        public void CancelSending(string projectID, string cause) { }
        public void CancelReceiving(string projectID, string cause) { }

        // P2P
        public event CbGeneric<P2PChannelState> P2PChannelOpened { add { } remove { } }
        public event CbGeneric<P2PChannelState> P2PChannelClosed { add { } remove { } }
        public void P2PConnectAsyn(string userID) { this.P2PRequests.Add(userID); }
        public void CloseP2PChannel(string userID) { }
        public bool IsP2PChannelExist(string userID) { return false; }
        public P2PChannelState GetP2PChannelState(string userID) { return null; }
        public Dictionary<string, P2PChannelState> GetP2PChannelState() { return new Dictionary<string, P2PChannelState>(); }
        public IUdpSessionStateViewer GetUdpSessionStateViewer() { return null; }

        // basic
        public event CbGeneric BeingKickedOut { add { } remove { } }
        public event CbGeneric BeingPushedOut { add { } remove { } }
        public int Ping() { return 0; }
        public int PingByServer(string toUser) { return 0; }
        public int PingByP2PChannel(string userNo) { return 0; }
        public System.Net.IPEndPoint GetMyIPE() { return null; }
        public System.Net.IPEndPoint QueryUserIpe(string userNo) { return null; }
        public List<string> GetAllOnlineUsers() { return new List<string>(); }
        public bool IsUserOnline(string userNo) { return true; }
        public Dictionary<string, bool> IsUserOnline(List<string> userList) { return new Dictionary<string, bool>(); }
        public LogonFullResponse Logon(string systemToken, string password) { throw new NotSupportedException(); }
        public void SendHeartBeatMessage() { }
        public void KickOut(string targetUser) { }

        // groups
        public event CbGeneric<string, string, int, byte[]> BroadcastReceived;
        public event CbGeneric<string> GroupmateConnected { add { } remove { } }
        public event CbGeneric<string> GroupmateOffline { add { } remove { } }
        public void Broadcast(string groupID, int broadcastType, byte[] content, ActionTypeOnChannelIsBusy action)
        {
            this.Broadcasts.Add(new Sent { Target = groupID, Type = broadcastType, Body = content });
        }
        public void BroadcastBlob(string groupID, int broadcastType, byte[] content, int fragmentSize)
        {
            this.Broadcasts.Add(new Sent { Target = groupID, Type = broadcastType, Body = content });
        }

        /// <summary>A group broadcast reaching this client, as the engine hands it on.</summary>
        internal void PushBroadcast(string sourceUserID, string groupID, int type, byte[] content)
        {
            this.BroadcastReceived(sourceUserID, groupID, type, content);
        }
    }

    /// <summary>
    /// The client behind its logon: the engine above, the room handler pointed at it and the main
    /// window initialized as the start does. Dispose undoes what the main window hooked into the
    /// shared handler.
    /// </summary>
    internal class ChatSetUp : IDisposable
    {
        internal readonly ChatEngine Engine;
        internal readonly RoomCommandHandler Handler;
        internal readonly App.ChatClient.MainForm Main;
        internal readonly TBUser Me;
        internal readonly TBUser Friend;
        private readonly string RecordFile;

        static ChatSetUp()
        {
            // The program's start loads the pictures from its install folder first.
            System.IO.Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + Resources3.StringTable.GetString(31508));
            using (new ModalWatcher())
            {
                ClientCore.ClientState.LoadResources();
            }
            ChatClientLauncher.StartupHost.LoadStatusImages();
        }

        internal ChatSetUp()
        {
            string me = "me" + Guid.NewGuid().ToString("N").Substring(0, 8);
            this.Engine = new ChatEngine(me);
            this.Me = this.Engine.AddUser(me, "Me", UserStatus.Online);
            this.Friend = this.Engine.AddUser("f" + me, "Friend", UserStatus.Online);
            // The user's chat-record file as a start after the first finds it: on a new file the store
            // first runs its schema script, a hidden string the stand-in table cannot give.
            this.RecordFile = VeldeLia.SystemSettings.SystemSettingsDir + me + Resources3.StringTable.GetString(31870);
            File.WriteAllBytes(this.RecordFile, new byte[0]);
            // The main window's user-center panels read the current user while it is built.
            this.Handler = LogOn(this.Engine);
            this.Main = new App.ChatClient.MainForm();
            this.Main.Initialize(this.Engine, CCWin.SkinControl.ChatListSubItem.UserStatus.Online, null);
            Assert.True(Get<bool>(this.Main, "isReady"));
        }

        /// <summary>
        /// The user in room r1 at the given rank with every power, the main window shown and the
        /// room state (501) received, which shows the header buttons.
        /// </summary>
        internal void EnterRoom(MemberVIP rank)
        {
            this.Handler.SetRoom(new Room { RoomID = "r1", ExternalID = "x1", Name = "Room one" });
            this.Engine.Reply(516, new UserBelongRoom { UserID = this.Me.UserID, UserNick = "me", RoomID = "r1", SubRoomID = "s1", MemberVip = rank });
            this.Engine.Reply(202, new UserPowerInfo { UserID = this.Me.UserID, RoomID = "r1", UserPower = UserPower.Recharge | UserPower.ManagerMgr | UserPower.Admin });
            Assert.NotNull(this.Handler.GetUserBelongRoom2());
            this.Main.Show();
            this.RoomState(() => this.Handler.DispatchPacket(this.Me.UserID, 501, new byte[0]));
        }

        /// <summary>
        /// Hands the window a room state (501). The window then asks for the sensitive keys (270)
        /// and the user (406) on a pool thread; that is let end here, so that it cannot reach the
        /// next test's handler.
        /// </summary>
        internal void RoomState(Action push)
        {
            Func<int> asked = () => { lock (this.Engine.QueryBodies) return this.Engine.QueryBodies.Count(q => q.Type == 406); };
            int before = asked();
            push();
            System.Threading.SpinWait.SpinUntil(() => asked() > before, 10000);
        }

        internal byte[] Content(string text)
        {
            return CompactPropertySerializer.Default.Serialize(new ChatBoxContent(text, new System.Drawing.Font("Arial", 9), System.Drawing.Color.Black));
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            Call(this.Main, "OnClosed", EventArgs.Empty);
            this.Main.Dispose();
            SetStatic(typeof(ChatClient4.ChatForm), "activeDialog", null);
            DropHandler();
            File.Delete(this.RecordFile);
        }
    }

    internal static class Chat
    {
        internal static string Shown(Form form)
        {
            return Get<ChatBox>(form, "chatBox").Text;
        }

        /// <summary>Answers a file dialog as a user would: types the path and presses its open button.</summary>
        internal static DialogResult PickFile(Form dialog, string path)
        {
            // The file is chosen as the open button does it, without the button's own checks.
            FileDialog owner = Get<FileDialog>(dialog, "owner");
            owner.FileName = path;
            Set(owner, "disable_form_closed_event", true);
            return DialogResult.OK;
        }

        /// <summary>Answers a folder dialog as a user would: the folder is chosen and OK pressed.</summary>
        internal static DialogResult PickFolder(Form dialog, string path)
        {
            Set(Get<FolderBrowserDialog>(dialog, "owner"), "selectedPath", path);
            return DialogResult.OK;
        }

        internal static string[] Tabs(Form form)
        {
            return Get<TabControl>(form, "accountState").TabPages.Cast<TabPage>().Select(p => p.Text).ToArray();
        }
    }

    [Collection("client")]
    public class ChatJobTests
    {
        // Job 19: a friend's message opens in the chat window the main window gives for the friend,
        // and a typed reply and a shake go out as customize 0 and 1 to that friend.
        [Fact]
        public void PrivateChatShowsIncomingAndSendsReplyAndShake()
        {
            using (ChatSetUp c = new ChatSetUp())
            {
                ChatClient4.ChatForm form = c.Main.GetChatForm(c.Friend.UserID);
                Assert.Equal("Friend", form.Text);
                Assert.Contains(c.Friend.UserID, c.Engine.P2PRequests);

                c.Main.HandleInformation(c.Friend.UserID, 0, c.Content("hello from friend"));
                Assert.Contains("hello from friend", Chat.Shown(form));

                Get<ChatBox>(form, "avatarPictureBox").Text = "my reply";
                Click(form, "OnSendClicked");
                RecordingEngine.Sent sent = c.Engine.SentMessages.Last(s => s.Type == 0);
                Assert.Equal(c.Friend.UserID, sent.Target);
                Assert.Equal("my reply", CompactPropertySerializer.Default.Deserialize<ChatBoxContent>(sent.Body, 0).Text);
                Assert.Contains("my reply", Chat.Shown(form));
                Assert.Equal("", Get<ChatBox>(form, "avatarPictureBox").Text);

                Click(form, "HandleContactStatus");
                Assert.Contains(c.Engine.SentMessages, s => s.Type == 1 && s.Target == c.Friend.UserID);

                // The friend's shake is shown in the window.
                int before = Chat.Shown(form).Length;
                c.Main.HandleInformation(c.Friend.UserID, 1, null);
                Assert.True(Chat.Shown(form).Length > before);
            }
        }

        // Job 19 rules: a message to a friend whose window is closed waits and is shown when the
        // window opens; nothing goes out while disconnected or when the input is empty; a chat
        // bound to a task tells the friend the task once.
        [Fact]
        public void PrivateChatWaitingMessagesAndSendGuards()
        {
            using (ChatSetUp c = new ChatSetUp())
            {
                c.Main.HandleInformation(c.Friend.UserID, 0, c.Content("while closed"));
                Assert.Null(c.Main.GetExistedChatForm(c.Friend.UserID));
                ChatClient4.ChatForm form = c.Main.GetChatForm(c.Friend.UserID);
                Assert.Contains("while closed", Chat.Shown(form));

                ChatBox input = Get<ChatBox>(form, "avatarPictureBox");
                c.Engine.IsConnected = false;
                input.Text = "offline text";
                Click(form, "OnSendClicked");
                Assert.DoesNotContain(c.Engine.SentMessages, s => s.Type == 0);
                Assert.Equal("offline text", input.Text);

                c.Engine.IsConnected = true;
                input.Text = "";
                Click(form, "OnSendClicked");
                Assert.DoesNotContain(c.Engine.SentMessages, s => s.Type == 0);

                VeldeLia.Task task = new VeldeLia.Task { TaskID = 77, SelerID = c.Me.UserID, BuyerID = c.Friend.UserID };
                Call(form, "SetCurrentTask", task);
                input.Text = "first";
                Click(form, "OnSendClicked");
                input.Text = "second";
                Click(form, "OnSendClicked");
                Assert.Equal(77L, c.Engine.SentMessages.Where(s => s.Type == 0).Select(s => CompactPropertySerializer.Default.Deserialize<ChatBoxContent>(s.Body, 0).TaskID).Last());
                RecordingEngine.Sent link = Assert.Single(c.Engine.SentMessages, s => s.Type == 27);
                Assert.Equal(77L, BitConverter.ToInt64(link.Body, 0));
            }
        }

        // Job 19: a picture drawn in the handwriting dialog goes out in the typed message, in its
        // place; a picture in the friend's message is shown as one, drawn in its place.
        [Fact]
        public void PicturesGoOutAndComeInWithTheMessage()
        {
            using (ChatSetUp c = new ChatSetUp())
            using (ModalWatcher modals = new ModalWatcher())
            {
                ChatClient4.ChatForm form = c.Main.GetChatForm(c.Friend.UserID);
                ChatBox input = Get<ChatBox>(form, "avatarPictureBox");
                input.Text = "see";
                input.Select(input.TextLength, 0);
                int widths = 0;
                modals.Answer = dialog =>
                {
                    // A stroke on the pad, then OK.
                    widths = Get<ComboBox>(dialog, "cmbWidth").Items.Count;
                    Control pad = Get<Control>(dialog, "_HWB");
                    Call(pad, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                    Call(pad, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 30, 20, 0));
                    Call(dialog, "btnOK_Click", dialog, EventArgs.Empty);
                    return DialogResult.None;
                };
                Click(form, "ShowCapturedImage");
                Assert.Equal(5, widths);
                Click(form, "OnSendClicked");
                ChatBoxContent sent = c.Engine.Last<ChatBoxContent>(0);
                Assert.Equal("see ", sent.Text);
                Assert.Equal(new uint[] { 3 }, sent.ForeignImageDictionary.Keys.ToArray());
                Assert.Equal(29, sent.ForeignImageDictionary[3].Width);

                c.Main.HandleInformation(c.Friend.UserID, 0, CompactPropertySerializer.Default.Serialize(sent));
                // Both the own copy and the friend's message show their picture.
                Assert.Equal(2, Chat.Shown(form).Count(ch => ch == '\uFFFC'));

                // Once the window is shown, a picture is drawn in its place in the text.
                System.Drawing.Bitmap red = new System.Drawing.Bitmap(20, 20), screen = new System.Drawing.Bitmap(1, 1);
                System.Drawing.Graphics.FromImage(red).Clear(System.Drawing.Color.Red);
                sent.ForeignImageDictionary[3] = red;
                c.Main.HandleInformation(c.Friend.UserID, 0, CompactPropertySerializer.Default.Serialize(sent));
                form.Show();
                ChatBox box = Get<ChatBox>(form, "chatBox");
                Func<int> pixel = () =>
                {
                    System.Drawing.Point at = box.PointToScreen(box.GetPositionFromCharIndex(box.Text.LastIndexOf('\uFFFC')));
                    System.Drawing.Graphics.FromImage(screen).CopyFromScreen(at.X + 4, at.Y + 4, 0, 0, screen.Size);
                    return screen.GetPixel(0, 0).ToArgb();
                };
                Pump(() => pixel() == System.Drawing.Color.Red.ToArgb());
                Assert.Equal(System.Drawing.Color.Red.ToArgb(), pixel());
            }
        }

        // Jobs 19, 21, 23 rules: with the friend offline (push 37) a file still goes out, as an
        // offline file for the friend, and the history opens; once the user's own connection is
        // lost, the window sends no shake, no file and opens no history.
        [Fact]
        public void OfflineFriendGetsAnOfflineFileButAnOfflineUserSendsNothing()
        {
            using (ChatSetUp c = new ChatSetUp())
            using (ModalWatcher modals = new ModalWatcher())
            {
                ChatClient4.ChatForm form = c.Main.GetChatForm(c.Friend.UserID);
                c.Main.HandleInformation(null, 37, CompactPropertySerializer.Default.Serialize(new UserStatusChangedContract { UserID = c.Friend.UserID, NewStatus = (int)UserStatus.OffLine }));
                Application.DoEvents();
                ToolStripButton sendFile = Get<ToolStripButton>(form, "sendFileButton");
                string path = Path.GetTempFileName();
                modals.Answer = dialog => Chat.PickFile(dialog, path);
                sendFile.PerformClick();
                File.Delete(path);
                Assert.Equal(new[] { null, path, VeldeLia.Core.Comment4OfflineFile.BuildComment(c.Friend.UserID) }, Assert.Single(c.Engine.FilesSent));
                Click(form, "OnOpenChatRecord");
                Open<ChatRecords.ChatRecord>().Close();

                Call(c.Main, "CloseAllChats");
                Click(form, "HandleContactStatus");
                sendFile.PerformClick();
                Click(form, "OnOpenChatRecord");
                Assert.DoesNotContain(c.Engine.SentMessages, s => s.Type == 1);
                Assert.Single(c.Engine.FilesSent);
                Assert.Null(Open<ChatRecords.ChatRecord>());
            }
        }

        // Jobs 19, 42: the task toolbar's dispute button, with the user's password, disputes the chat's
        // task for the user's side (559), or asks to cancel it (571) while the buyer has not paid;
        // a wrong password does nothing, and a task whose cancel is asked only gets a message. The friend toolbar's task button (SendTask power) shows
        // the friend's record from the server (31).
        [Fact]
        public void TaskDisputeAndFriendRecordDialogs()
        {
            using (ChatSetUp c = new ChatSetUp())
            using (ModalWatcher modals = new ModalWatcher())
            {
                c.Handler.GetCurrentUser().PasswordMD5 = "pw";
                ChatClient4.ChatForm form = c.Main.GetChatForm(c.Friend.UserID);
                VeldeLia.Task task = new VeldeLia.Task { TaskID = 77, SelerID = c.Friend.UserID, BuyerID = c.Me.UserID, TaskState = TaskState.BuyerPayed };
                c.Handler.GetSecondaryTaskList().Add(task);
                Call(form, "SetCurrentTask", task);
                string typed = "wrong", record = null;
                HashSet<Form> clicked = new HashSet<Form>();
                modals.Answer = dialog =>
                {
                    if (dialog is ChatClient2.MessageForm)
                    {
                        record = Get<Label>(dialog, "recvTasksLabel").Text;
                        return DialogResult.OK;
                    }
                    if (!clicked.Add(dialog))
                    {
                        // Still open after its click: the password was refused; the user gives up.
                        return DialogResult.Cancel;
                    }
                    Get<TextBox>(dialog, "passwordTextBox").Text = typed;
                    dialog.BeginInvoke(new Action(() => Call(dialog, "OnOkClick", dialog, EventArgs.Empty)));
                    return DialogResult.None;
                };
                Click(form, "ApplyTaskAction");
                Assert.Equal(0, c.Engine.Count(559));

                typed = "pw";
                Click(form, "ApplyTaskAction");
                DisputeTask dispute = c.Engine.Last<DisputeTask>(559);
                Assert.Equal(new object[] { 77L, c.Me.UserID, DisputeTaskState.ApplyCancel, null }, new object[] { dispute.TaskID, dispute.BuyerID, dispute.BuyerState, dispute.SelerID });
                Assert.Equal(new[] { Resources3.StringTable.GetString(142782) }, modals.Messages);

                task.TaskState = TaskState.Working;
                Click(form, "ApplyTaskAction");
                Assert.Equal(TaskState.BuyerApplyCancel, c.Engine.Last<VeldeLia.Task>(571).TaskState);

                // Once the cancel is asked, the button only says so: no prompt, no dispute.
                int dialogs = modals.Dialogs.Count;
                Click(form, "ApplyTaskAction");
                Assert.Equal(dialogs, modals.Dialogs.Count);
                Assert.Equal(1, c.Engine.Count(559));
                Assert.Contains(Resources3.StringTable.GetString(3072), Chat.Shown(form));

                c.Handler.SetRoom(new Room { RoomID = "r1" });
                c.Engine.Reply(202, new UserPowerInfo { UserID = c.Me.UserID, RoomID = "r1", UserPower = UserPower.SendTask });
                c.Engine.Reply(31, new AccountInfo { UserID = c.Friend.UserID, RecvTasks = 12 });
                Click(form, "OnSendTaskClick");
                Assert.Equal("12", record);
                Assert.Equal(c.Friend.UserID, Encoding.UTF8.GetString(c.Engine.QueryBodies.Last(q => q.Type == 31).Body));
            }
        }

        // Job 20: every chat window, once shown, joins the one tabbed window; the newest is the one
        // shown, a click on an entry shows that one, closing it shows the one left, and closing the
        // last closes the tabbed window.
        [Fact]
        public void ChatWindowsJoinTheTabbedWindow()
        {
            using (ChatSetUp c = new ChatSetUp())
            {
                TBUser other = c.Engine.AddUser("o" + c.Me.UserID, "Other", UserStatus.Online);
                ChatClient4.ChatForm first = c.Main.GetChatForm(c.Friend.UserID);
                Application.DoEvents();
                ChatClient4.ChatForm second = c.Main.GetChatForm(other.UserID);
                Application.DoEvents();

                ChatClient5.MainForm tabs = Open<ChatClient5.MainForm>();
                Assert.NotNull(tabs);
                CCWin.SkinControl.ChatListBox list = Get<CCWin.SkinControl.ChatListBox>(tabs, "skinChatListBox1");
                Assert.Equal(2, list.Items[0].SubItems.Count);
                Assert.Equal(new[] { "Friend", "Other" }, list.Items[0].SubItems.Cast<CCWin.SkinControl.ChatListSubItem>().Select(i => i.DisplayName).ToArray());
                Assert.False(first.TopLevel);
                Assert.True(second.Visible);
                Assert.False(first.Visible);

                // A click on the first entry shows its conversation again.
                System.Drawing.Point at = list.Items[0].SubItems[0].Bounds.Location + new System.Drawing.Size(5, 5);
                Cursor.Position = list.PointToScreen(at);
                MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0);
                Call(list, "OnMouseDown", click);
                Call(list, "OnMouseUp", click);
                Assert.True(first.Visible);
                Assert.False(second.Visible);

                first.Close();
                Application.DoEvents();
                Assert.Equal(1, list.Items[0].SubItems.Count);
                Assert.True(second.Visible);

                second.Close();
                Application.DoEvents();
                Assert.True(tabs.IsDisposed || !tabs.Visible);
                Assert.Null(typeof(ChatClient4.ChatForm).GetField("activeDialog", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null));
            }
        }

        // Job 21: the history button opens the week's records of this chat from the local store,
        // oldest first, each under its speaker's name.
        [Fact]
        public void ChatHistoryShowsTheStoredConversation()
        {
            using (ChatSetUp c = new ChatSetUp())
            {
                ChatClient4.ChatForm form = c.Main.GetChatForm(c.Friend.UserID);
                c.Main.HandleInformation(c.Friend.UserID, 0, c.Content("question"));
                Get<ChatBox>(form, "avatarPictureBox").Text = "answer";
                Click(form, "OnSendClicked");

                Click(form, "OnOpenChatRecord");
                ChatRecords.ChatRecord history = Open<ChatRecords.ChatRecord>();
                Assert.NotNull(history);
                Assert.Equal("Friend", history.Text);
                string[] lines = Get<RichTextBox>(history, "recordTextBox").Lines;
                Assert.StartsWith("Friend", lines[0]);
                Assert.Equal("question", lines[1]);
                Assert.StartsWith("Me", lines[2]);
                Assert.Equal("answer", lines[3]);
            }
        }

        // Job 21 rules: pages of 20 newest first, a week back only, and the page buttons follow.
        [Fact]
        public void ChatHistoryPagesAWeekBack()
        {
            using (ChatSetUp c = new ChatSetUp())
            {
                VeldeLia.Core.DefaultChatRecordPersister store = ClientCore.ClientState.GetConnection();
                ZenroNex.Records.ChatMessageRecord old = new ZenroNex.Records.ChatMessageRecord(c.Friend.UserID, c.Me.UserID, c.Content("too old"), false);
                old.OccureTime = DateTime.Now.AddDays(-8);
                store.InsertChatMessageRecord(old);
                for (int i = 0; i < 25; i++)
                {
                    ZenroNex.Records.ChatMessageRecord r = new ZenroNex.Records.ChatMessageRecord(c.Friend.UserID, c.Me.UserID, c.Content("m" + i), false);
                    r.OccureTime = DateTime.Now.AddMinutes(i - 30);
                    store.InsertChatMessageRecord(r);
                }
                ChatRecords.ChatRecord history = new ChatRecords.ChatRecord(null, store, c.Me.GetIDName(), c.Friend.GetIDName());
                history.Show();
                RichTextBox box = Get<RichTextBox>(history, "recordTextBox");
                Button prev = Get<Button>(history, "prevPageButton"), next = Get<Button>(history, "nextPageButton");
                string[] texts = box.Lines.Where((l, i) => i % 2 == 1 && l.Length > 0).ToArray();
                Assert.Equal(Enumerable.Range(5, 20).Select(i => "m" + i), texts);
                Assert.True(prev.Enabled);
                Assert.False(next.Enabled);

                prev.PerformClick();
                texts = box.Lines.Where((l, i) => i % 2 == 1 && l.Length > 0).ToArray();
                Assert.Equal(Enumerable.Range(0, 5).Select(i => "m" + i), texts);
                Assert.False(prev.Enabled);
                Assert.True(next.Enabled);
                history.Close();
            }
        }

        // Job 22: a phrase added in the quick-reply editor is kept in the user's file, offered in
        // the chat window's menu, and sent to the friend when picked.
        [Fact]
        public void QuickReplyPhraseIsStoredOfferedAndSent()
        {
            using (ChatSetUp c = new ChatSetUp())
            {
                SetStatic(typeof(Storage.MessageStore), "_instance", null);
                QuickMessages.QuickMessageForm editor = new QuickMessages.QuickMessageForm();
                editor.Show();
                SetText(editor, "extendWebBrowser", "on my way");
                Click(editor, "SubmitBtn_Click");
                editor.Close();

                string path = Storage.MessageStore.Instance().GetFilePath();
                Assert.EndsWith(c.Me.UserID + ".dat3", path);
                Storage.MessageStore reread = new Storage.MessageStore();
                reread.LoadFromFile(path);
                Assert.Equal("on my way", reread.GetItems().Last().Msg);
                File.Delete(path);

                ChatClient4.ChatForm form = c.Main.GetChatForm(c.Friend.UserID);
                ContextMenuStrip menu = Get<ContextMenuStrip>(form, "menuHost");
                Call(form, "BuildContextMenu", menu, new System.ComponentModel.CancelEventArgs());
                ToolStripItem phrase = menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "on my way");
                phrase.PerformClick();
                Assert.Equal("on my way", c.Engine.Last<ChatBoxContent>(0).Text);
                SetStatic(typeof(Storage.MessageStore), "_instance", null);
            }
        }

        // Job 23: a file picked through the friend toolbar's send-file button goes to the server as
        // an offline file whose comment names the friend, and the window opens its transfer tab,
        // which lists the friend's transfers and closes when they end; a cancelled pick sends
        // nothing; the send-folder button sends the picked folder the same way. A file the friend
        // offers is accepted or rejected on the tab.
        [Fact]
        public void SendFileGoesOutAsAnOfflineFileForTheFriend()
        {
            using (ChatSetUp c = new ChatSetUp())
            using (ModalWatcher modals = new ModalWatcher())
            {
                ChatClient4.ChatForm form = c.Main.GetChatForm(c.Friend.UserID);
                ToolStripItemCollection toolbar = Get<ToolStrip>(form, "targetUser").Items;
                ToolStripButton sendFile = Get<ToolStripButton>(form, "sendFileButton"), sendFolder = Get<ToolStripButton>(form, "sendFolderButton");
                Assert.True(toolbar.Contains(sendFile) && toolbar.Contains(sendFolder));
                string path = Path.GetTempFileName();
                try
                {
                    modals.Answer = dialog => Chat.PickFile(dialog, path);
                    sendFile.PerformClick();
                    Assert.Equal(new[] { null, path, VeldeLia.Core.Comment4OfflineFile.BuildComment(c.Friend.UserID) }, Assert.Single(c.Engine.FilesSent));
                    Assert.Equal(new[] { "transferTab" }, Chat.Tabs(form));

                    // The tab lists the friend's transfers only, and goes when the last one ends.
                    TransferingProject offline = new TransferingProject("p0", false, path, DateTime.Now, null, c.Me.UserID, 1, true, VeldeLia.Core.Comment4OfflineFile.BuildComment(c.Friend.UserID));
                    TransferingProject other = new TransferingProject("x", false, path, DateTime.Now, "someone", c.Me.UserID, 1, true, null);
                    c.Engine.Transfer(offline, false);
                    c.Engine.Transfer(other, false);
                    ListView transfers = (ListView)Get<Control>(form, "contentControl").Controls[0];
                    Assert.Equal("p0", Assert.Single(transfers.Items.Cast<ListViewItem>()).Name);
                    c.Engine.Transfer(other, true);
                    Assert.Equal(new[] { "transferTab" }, Chat.Tabs(form));
                    c.Engine.Transfer(offline, true);
                    Assert.Empty(Chat.Tabs(form));

                    modals.Answer = null;
                    sendFile.PerformClick();
                    Assert.Single(c.Engine.FilesSent);

                    modals.Answer = dialog => Chat.PickFolder(dialog, Path.GetTempPath());
                    sendFolder.PerformClick();
                    Assert.Equal(new[] { null, Path.GetTempPath(), VeldeLia.Core.Comment4OfflineFile.BuildComment(c.Friend.UserID) }, c.Engine.FilesSent[1]);

                    // The friend's offer, through the main window, is listed on the tab; its row's menu
                    // saves it where the user picks, and its start and end are written in the chat. The
                    // main window passes the offer on on its own thread, so it is shown as the start shows it.
                    c.Main.Show();
                    TransferingProject offer = new TransferingProject("o1", false, path, DateTime.Now, c.Me.UserID, c.Friend.UserID, 1, false, null);
                    c.Engine.Offer(offer);
                    Application.DoEvents();
                    Assert.Equal(new[] { "transferTab" }, Chat.Tabs(form));
                    ListViewItem row = Assert.Single(transfers.Items.Cast<ListViewItem>());
                    row.Selected = true;
                    modals.Answer = dialog => Chat.PickFile(dialog, path + ".saved");
                    transfers.ContextMenuStrip.Items["accept"].PerformClick();
                    Assert.Equal(new[] { "o1", path + ".saved" }, Assert.Single(c.Engine.FilesReceived));
                    c.Engine.Transfer(offer, false);
                    Assert.EndsWith("S2094S2218", Chat.Shown(form));
                    c.Engine.Transfer(offer, true);
                    Assert.EndsWith("S2054S2218", Chat.Shown(form));
                    Assert.Empty(Chat.Tabs(form));

                    // An offline file the server offers from the friend is rejected on its row: the
                    // break is written and the tab goes.
                    TransferingProject offline2 = new TransferingProject("o2", false, path, DateTime.Now, c.Me.UserID, ESFramework.NetServer.SystemUserID, 1, false, VeldeLia.Core.Comment4OfflineFile.BuildComment(c.Friend.UserID));
                    c.Engine.Offer(offline2);
                    Application.DoEvents();
                    Assert.Single(transfers.Items.Cast<ListViewItem>()).Selected = true;
                    transfers.ContextMenuStrip.Items["reject"].PerformClick();
                    Assert.EndsWith("S1788S2218", Chat.Shown(form));
                    Assert.Empty(Chat.Tabs(form));
                }
                finally
                {
                    File.Delete(path);
                }
            }
        }

        /// <summary>
        /// The friend's call request (request) opens its tab; the request panel's refuse answers the
        /// friend (refused) and closes the tab; after a second request, its accept without multimedia
        /// settings says so and answers refused again, never accepted. Returns the panel.
        /// </summary>
        private static Control RefuseThenAcceptWithoutMultimedia(ChatSetUp c, ModalWatcher modals, ChatClient4.ChatForm form, string panelName, int request, string tab, string refuse, string accept, int refused, int accepted)
        {
            Control panel = Get<Control>(form, panelName);
            c.Main.HandleInformation(c.Friend.UserID, request, null);
            Assert.Equal(new[] { tab }, Chat.Tabs(form));
            ((Button)panel.Controls[refuse]).PerformClick();
            Assert.Equal(c.Friend.UserID, Assert.Single(c.Engine.SentMessages, s => s.Type == refused).Target);
            Assert.Empty(Chat.Tabs(form));

            c.Main.HandleInformation(c.Friend.UserID, request, null);
            ((Button)panel.Controls[accept]).PerformClick();
            Assert.Equal(new[] { Resources3.StringTable.GetString(2416) }, modals.Messages);
            Assert.Equal(2, c.Engine.SentMessages.Count(s => s.Type == refused));
            Assert.DoesNotContain(c.Engine.SentMessages, s => s.Type == accepted);
            return panel;
        }

        // Job 24: the friend's voice request (19) opens the voice tab; its panel's refuse answers 21
        // and closes it; its accept, with no multimedia settings from the server (query 23), says so
        // and answers 21, not 20; its hang-up sends 22 and closes the tab; the friend's hang-up (22)
        // closes it too. The own voice button without settings says so and asks the friend nothing.
        [Fact]
        public void VoiceChatTabFollowsTheFriend()
        {
            using (ChatSetUp c = new ChatSetUp())
            using (ModalWatcher modals = new ModalWatcher())
            {
                ChatClient4.ChatForm form = c.Main.GetChatForm(c.Friend.UserID);
                Control panel = RefuseThenAcceptWithoutMultimedia(c, modals, form, "idleTimer", 19, "audioTab", "Refuse", "Accept", 21, 20);
                ((Button)panel.Controls["HangUp"]).PerformClick();
                Assert.Contains(c.Engine.SentMessages, s => s.Type == 22 && s.Target == c.Friend.UserID);
                Assert.Empty(Chat.Tabs(form));

                c.Main.HandleInformation(c.Friend.UserID, 19, null);
                c.Main.HandleInformation(c.Friend.UserID, 22, null);
                Assert.Empty(Chat.Tabs(form));

                Click(form, "OnFormShown2");
                Assert.Contains(23, c.Engine.Queries);
                Assert.Equal(2, modals.Messages.Count);
                Assert.DoesNotContain(c.Engine.SentMessages, s => s.Type == 19);
                Assert.Empty(Chat.Tabs(form));

                // The friend's request through the engine, tagged with the own ID, opens the friend's tab.
                c.Engine.PushMessage(c.Friend.UserID, 19, null, c.Me.UserID);
                Assert.Equal(new[] { "audioTab" }, Chat.Tabs(form));
            }
        }

        // Job 24 rules: the friend's answers to the own request (19, sent once the request passes
        // the multimedia check): accept (20) keeps the tab, hang-up (22) and refuse (21) close it.
        [Fact]
        public void VoiceChatFriendAnswersTheRequest()
        {
            using (ChatSetUp c = new ChatSetUp())
            {
                ChatClient4.ChatForm form = c.Main.GetChatForm(c.Friend.UserID);
                Call(form, "RebuildLayout", false);
                Assert.Equal(c.Friend.UserID, Assert.Single(c.Engine.SentMessages, s => s.Type == 19).Target);
                c.Main.HandleInformation(c.Friend.UserID, 20, null);
                Assert.Contains(Resources3.StringTable.GetString(2634), Chat.Shown(form));
                Assert.Equal(new[] { "audioTab" }, Chat.Tabs(form));
                c.Main.HandleInformation(c.Friend.UserID, 22, null);
                Assert.Contains(Resources3.StringTable.GetString(2742), Chat.Shown(form));
                Assert.Empty(Chat.Tabs(form));

                Call(form, "RebuildLayout", false);
                c.Main.HandleInformation(c.Friend.UserID, 21, null);
                Assert.Contains(Resources3.StringTable.GetString(2602), Chat.Shown(form));
                Assert.Empty(Chat.Tabs(form));
            }
        }

        // Job 24 with multimedia: the friend's voice request (19) accepted answers 20, and the voice
        // panel, with the room handler's manager up behind its licence line, connects to the
        // friend's microphone and receives the friend's audio.
        [Fact]
        public void VoiceChatAcceptedConnectsToTheFriendsMicrophone()
        {
            using (ChatSetUp c = new ChatSetUp())
            using (MediaServer server = new MediaServer(c.Me.UserID, c.Friend.UserID))
            {
                server.BehindTheLicence(c.Handler, c.Engine);
                server.Connect(c.Friend.UserID);
                ChatClient4.ChatForm form = c.Main.GetChatForm(c.Friend.UserID);
                Control panel = Get<Control>(form, "idleTimer");
                c.Main.HandleInformation(c.Friend.UserID, 19, null);
                ((Button)panel.Controls["Accept"]).PerformClick();
                Assert.Equal(c.Friend.UserID, Assert.Single(c.Engine.SentMessages, s => s.Type == 20).Target);
                int heard = 0;
                Get<SOLTADEX.Passive.Audio.MicrophoneConnector>(panel, "microphoneConnector").AudioDataReceived += data => heard++;
                Label state = Get<Label>(panel, "stateLabel");
                Pump(() => heard > 0 && state.Text != "");
                Assert.Equal(SOLTADEX.Passive.ConnectResult.Succeed.ToString(), state.Text);
                Assert.True(heard > 0);
            }
        }

        // Job 25: the video button, with no multimedia manager, says so, closes the call window it
        // opened and sends neither the request (2) nor a hang-up (5).
        [Fact]
        public void VideoCallWithoutMultimediaClosesTheCallWindow()
        {
            using (ChatSetUp c = new ChatSetUp())
            using (ModalWatcher modals = new ModalWatcher())
            {
                ChatClient4.ChatForm form = c.Main.GetChatForm(c.Friend.UserID);
                Click(form, "InitializeCallSession");
                Assert.Equal(new[] { Resources3.StringTable.GetString(2416) }, modals.Messages);
                Assert.Empty(Application.OpenForms.OfType<VideoCallClient.VideoCallForm>());
                Assert.Null(Get<Form>(form, "callSession"));
                Assert.DoesNotContain(c.Engine.SentMessages, s => s.Type == 2 || s.Type == 5);
            }
        }

        // Job 25 rules: the friend's video request (2) opens the request tab; refuse answers 4; accept
        // without a multimedia manager says so, answers 4, not 3, and closes the call window; the
        // friend's hang-up (5) withdraws a waiting request. With a call window open for the own
        // request, the friend's accept (3) connects it and the friend's refusal (4) closes it.
        [Fact]
        public void VideoCallFriendRequestAndAnswers()
        {
            using (ChatSetUp c = new ChatSetUp())
            using (ModalWatcher modals = new ModalWatcher())
            {
                ChatClient4.ChatForm form = c.Main.GetChatForm(c.Friend.UserID);
                RefuseThenAcceptWithoutMultimedia(c, modals, form, "busyTimer", 2, "videoTab", "refuseVideo", "acceptVideo", 4, 3);
                Assert.Null(Get<Form>(form, "callSession"));
                Assert.Empty(Chat.Tabs(form));

                c.Main.HandleInformation(c.Friend.UserID, 2, null);
                c.Main.HandleInformation(c.Friend.UserID, 5, null);
                Assert.Empty(Chat.Tabs(form));
                Assert.Contains(Resources3.StringTable.GetString(2818), Chat.Shown(form));

                // The own request's call window (its multimedia set-up stops at the licence check).
                VideoCallClient.VideoCallForm call = new VideoCallClient.VideoCallForm(c.Me.UserID, c.Friend.UserID, "Friend", true);
                Set(form, "callSession", call);
                call.Show();
                c.Main.HandleInformation(c.Friend.UserID, 3, null);
                Assert.Equal(Resources3.StringTable.GetString(282), Get<Label>(call, "lblStatus").Text);
                c.Main.HandleInformation(c.Friend.UserID, 4, null);
                Assert.True(call.IsDisposed);
                Assert.Null(Get<Form>(form, "callSession"));
                Assert.Contains(Resources3.StringTable.GetString(2766), Chat.Shown(form));
            }
        }

        // Job 25 with multimedia: the friend's video request (2) accepted answers 3 and opens the
        // call window set up with the room handler's manager up behind its licence line: its
        // microphone connects to the friend's, and the friend's camera, with no device there,
        // ends with that result shown.
        [Fact]
        public void VideoCallAcceptedConnectsTheCallWindow()
        {
            using (ChatSetUp c = new ChatSetUp())
            using (MediaServer server = new MediaServer(c.Me.UserID, c.Friend.UserID))
            {
                server.BehindTheLicence(c.Handler, c.Engine);
                server.Connect(c.Friend.UserID);
                ChatClient4.ChatForm form = c.Main.GetChatForm(c.Friend.UserID);
                c.Main.HandleInformation(c.Friend.UserID, 2, null);
                ((Button)Get<Control>(form, "busyTimer").Controls["acceptVideo"]).PerformClick();
                Assert.Equal(c.Friend.UserID, Assert.Single(c.Engine.SentMessages, s => s.Type == 3).Target);
                VideoCallClient.VideoCallForm call = Get<VideoCallClient.VideoCallForm>(form, "callSession");
                Assert.True(call.Visible);
                SOLTADEX.Passive.Audio.MicrophoneConnector microphone = Get<SOLTADEX.Passive.Audio.MicrophoneConnector>(call, "microphoneConnector");
                Label result = Get<Label>(call, "lblConnectResult");
                Pump(() => microphone.Connected && result.Visible);
                Assert.True(microphone.Connected);
                Assert.Equal(SOLTADEX.Passive.ConnectResult.DeviceInvalid.ToString(), result.Text);
            }
        }

        // Job 26: the group window shows a member's broadcast, broadcasts a typed message to the
        // group as type 0, and keeps both in the group's history.
        [Fact]
        public void GroupChatShowsAndBroadcastsMessages()
        {
            using (ChatSetUp c = new ChatSetUp())
            {
                c.Engine.Groups["g1"] = new TBGroup { ID = "g1", Name = "Team", MemberList = new List<string> { c.Me.UserID, c.Friend.UserID } };
                App.ChatListSkin.ChatFormAccessors form = c.Main.GetGroupChatForm("g1");
                ChatBox shown = Get<ChatBox>(form, "chatBox");
                c.Engine.PushBroadcast(c.Friend.UserID, "g1", 0, c.Content("hi all"));
                Pump(() => shown.Text.Contains("hi all"));
                Assert.Contains("hi all", shown.Text);

                Get<ChatBox>(form, "activeChatTarget").Text = "hello team";
                Click(form, "SendChatMessage");
                RecordingEngine.Sent sent = Assert.Single(c.Engine.Broadcasts);
                Assert.Equal("g1", sent.Target);
                Assert.Equal(0, sent.Type);
                Assert.Equal("hello team", CompactPropertySerializer.Default.Deserialize<ChatBoxContent>(sent.Body, 0).Text);
                Assert.Contains("hello team", shown.Text);

                ZenroNex.Records.ChatRecordPage page = ClientCore.ClientState.GetConnection().GetGroupChatRecordPage(ZenroNex.Records.ChatRecordTimeScope.RecentWeek, "g1", 20, 0);
                Assert.Equal(new[] { c.Me.UserID, c.Friend.UserID }, page.Content.Select(r => r.SpeakerID).ToArray());
            }
        }

        // Job 26: the contacts window's join button asks the server (52) for the group typed in and
        // opens the group's window; a group the user is a member of is refused without asking.
        [Fact]
        public void JoinGroupFromTheContactsWindow()
        {
            using (ChatSetUp c = new ChatSetUp())
            using (ModalWatcher modals = new ModalWatcher())
            {
                c.Engine.Groups["g1"] = new TBGroup { ID = "g1", Name = "Team", MemberList = new List<string> { c.Me.UserID } };
                c.Engine.Replies[52] = BitConverter.GetBytes((int)JoinGroupResult.Succeed);
                string typed = "g1";
                HashSet<Form> clicked = new HashSet<Form>();
                modals.Answer = dialog =>
                {
                    if (!clicked.Add(dialog))
                    {
                        // Still open after its click: refused; the user gives up.
                        return DialogResult.Cancel;
                    }
                    SetText(dialog, "_skinName", typed);
                    // Clicked once the watcher's tick returns, so the watcher answers a refusal's message box.
                    dialog.BeginInvoke(new Action(() =>
                    {
                        Get<Button>(dialog, "_loginButton").PerformClick();
                        // The server knows the group once the user has joined it.
                        c.Engine.Groups[typed] = new TBGroup { ID = typed, Name = "Club", MemberList = new List<string> { c.Me.UserID } };
                    }));
                    return DialogResult.None;
                };
                Call(c.Main, "OpenProfileDialog", c.Main, EventArgs.Empty);
                ChatWindowUi.ChatMainForm window = Open<ChatWindowUi.ChatMainForm>();
                Click(window, "OnJoinGroupClick");
                Assert.Single(modals.Messages);
                Assert.DoesNotContain(52, c.Engine.Queries);

                // A group the server knows without the user is joined by asking.
                c.Engine.Groups["g2"] = new TBGroup { ID = "g2", Name = "Club", MemberList = new List<string> { c.Friend.UserID } };
                typed = "g2";
                Click(window, "OnJoinGroupClick");
                Assert.Equal("g2", Encoding.UTF8.GetString(c.Engine.QueryBodies.Single(q => q.Type == 52).Body));
                Assert.NotNull(c.Main.GetExistedGroupChatForm("g2"));
            }
        }

        // Job 27: the contacts window lists the friends the server reports, shows the one the mouse
        // rests on in the hover card, follows a friend's status push (37) and removal push (45), and
        // opens a friend's chat window on a double click.
        [Fact]
        public void ContactsFollowThePushes()
        {
            using (ChatSetUp c = new ChatSetUp())
            {
                TBUser other = c.Engine.AddUser("o" + c.Me.UserID, "Other", UserStatus.Online);
                ContactRTDatas contacts = new ContactRTDatas { UserStatusDictionary = new Dictionary<string, UserRTData>() };
                foreach (TBUser u in new[] { c.Me, c.Friend, other })
                {
                    contacts.UserStatusDictionary[u.UserID] = new UserRTData(UserStatus.Online, 0);
                }
                c.Engine.Reply(SessionStore.ChatEvent.QueryContactsRTData, contacts);
                Call(c.Main, "OpenProfileDialog", c.Main, EventArgs.Empty);
                ChatWindowUi.ChatMainForm window = Open<ChatWindowUi.ChatMainForm>();
                ListView list = Get<ListView>(window, "contactListView");
                Pump(() => list.Items.Count == 2);
                Assert.Equal(new[] { "Friend", "Other" }, list.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t).ToArray());
                Call(window, "OnContactMouseHover", list, new ListViewItemMouseHoverEventArgs(list.Items[c.Friend.UserID]));
                Assert.Equal("Friend", Get<CCWin.SkinControl.SkinLabel>(Open<UserInformation.UserInfoForm>(), "labelUser").Text);

                c.Main.HandleInformation(null, 37, CompactPropertySerializer.Default.Serialize(new UserStatusChangedContract { UserID = other.UserID, NewStatus = (int)UserStatus.Busy }));
                Application.DoEvents();
                Assert.Equal(UserStatus.Busy.ToString(), list.Items[other.UserID].SubItems[2].Text);
                c.Main.HandleInformation(null, 45, Encoding.UTF8.GetBytes(other.UserID));
                Application.DoEvents();
                Assert.Null(list.Items[other.UserID]);

                list.Items[0].Selected = true;
                Call(window, "OnContactDoubleClick", list, EventArgs.Empty);
                Assert.Same(c.Main.GetExistedChatForm(c.Friend.UserID), Open<ChatClient4.ChatForm>());
            }
        }

        // Job 28: an offline message from a sender still offline waits until its window opens, shows
        // with the time it was sent, and is kept in the history; an offline file's result is told in
        // the sender's window.
        [Fact]
        public void OfflineMessageAndOfflineFileResult()
        {
            using (ChatSetUp c = new ChatSetUp())
            {
                c.Friend.UserStatus = UserStatus.OffLine;
                OfflineMessage offline = new OfflineMessage(c.Friend.UserID, c.Me.UserID, 0, c.Content("sent yesterday"));
                offline.Time = new DateTime(2020, 5, 6, 7, 8, 9);
                c.Main.HandleInformation(null, 15, CompactPropertySerializer.Default.Serialize(offline));
                ChatClient4.ChatForm form = c.Main.GetChatForm(c.Friend.UserID);
                Assert.Contains("sent yesterday", Chat.Shown(form));
                Assert.Contains(string.Format(Resources3.StringTable.GetString(2160), offline.Time.ToString()), Chat.Shown(form));
                ZenroNex.Records.ChatRecordPage page = ClientCore.ClientState.GetConnection().GetChatRecordPage(ZenroNex.Records.ChatRecordTimeScope.RecentWeek, c.Me.UserID, c.Friend.UserID, 20, 0);
                Assert.Equal(c.Friend.UserID, Assert.Single(page.Content).SpeakerID);

                OfflineFileResultNotifyContract result = new OfflineFileResultNotifyContract { AccepterID = c.Friend.UserID, FileName = "report.doc", Accept = true };
                c.Main.HandleInformation(null, 17, CompactPropertySerializer.Default.Serialize(result));
                Assert.Contains(string.Format(Resources3.StringTable.GetString(2334), Resources3.StringTable.GetString(2376), "report.doc"), Chat.Shown(form));
            }
        }

        // Job 29: a system broadcast, pushed to the user or to a group, pops up in the screen's
        // lower right corner with its text; only an auto-closing one starts its close timer.
        [Fact]
        public void SystemBroadcastPopsUp()
        {
            using (ChatSetUp c = new ChatSetUp())
            {
                VeldeLia.Core.SystemBroadcastPacket packet = new VeldeLia.Core.SystemBroadcastPacket { Text = "maintenance tonight", Description = "d", IsAutoClose = true };
                c.Main.HandleInformation(null, 24, CompactPropertySerializer.Default.Serialize(packet));
                AdPopup.AdPopupForm popup = Open<AdPopup.AdPopupForm>();
                Assert.NotNull(popup);
                Assert.Equal("maintenance tonight", Get<LinkLabel>(popup, "textLink").Text);
                System.Drawing.Rectangle area = Screen.PrimaryScreen.WorkingArea;
                Assert.Equal(new System.Drawing.Point(area.Width - popup.Width, area.Height - popup.Height), popup.Location);
                Assert.True(Get<Timer>(popup, "closeTimer").Enabled);
                popup.Close();

                packet.Text = "group notice";
                packet.IsAutoClose = false;
                c.Engine.PushBroadcast(c.Friend.UserID, "g1", 26, CompactPropertySerializer.Default.Serialize(packet));
                popup = Open<AdPopup.AdPopupForm>();
                Assert.Equal("group notice", Get<LinkLabel>(popup, "textLink").Text);
                Assert.False(Get<Timer>(popup, "closeTimer").Enabled);
            }
        }

        // Job 30: the profile editor sends the edited record as customize 33; offline it sends
        // nothing and leaves the record as it was.
        [Fact]
        public void OwnProfileEditSendsTheRecord()
        {
            using (ChatSetUp c = new ChatSetUp())
            {
                TBUser me = c.Handler.GetCurrentUser();
                App.UserProfile.UserInfoForm editor = new App.UserProfile.UserInfoForm(c.Engine, c.Handler.GetSession(), me);
                editor.Show();
                c.Engine.IsConnected = false;
                SetText(editor, "nameTextBox", "New Name");
                Click(editor, "okButton_Click");
                Assert.DoesNotContain(c.Engine.SentMessages, s => s.Type == 33);
                Assert.Equal("Me", me.Name);

                c.Engine.IsConnected = true;
                SetText(editor, "signatureTextBox", "busy");
                Click(editor, "okButton_Click");
                RecordingEngine.Sent sent = Assert.Single(c.Engine.SentMessages, s => s.Type == 33);
                Assert.Null(sent.Target);
                TBUser record = CompactPropertySerializer.Default.Deserialize<TBUser>(sent.Body, 0);
                Assert.Equal(new[] { me.UserID, "New Name", "busy" }, new[] { record.UserID, record.Name, record.Signature });
                Assert.Null(record.HeadImageData);
                editor.Dispose();
            }
        }
    }
}
