using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ESBasic;
using ESFramework;
using ESFramework.Engine.Tcp.Passive;
using ESPlus.Application;
using ESPlus.Application.Basic;
using ESPlus.Application.Basic.Passive;
using ESPlus.Application.CustomizeInfo;
using ESPlus.Application.CustomizeInfo.Passive;
using ESPlus.Application.FileTransfering.Passive;
using ESPlus.Application.Friends.Passive;
using ESPlus.Application.Group.Passive;
using ESPlus.Application.P2PSession.Passive;
using ESPlus.Rapid;
using ESPlus.Serialization;
using RoomCommands;

namespace Program.Tests
{
    /// <summary>
    /// The server side of a client test: the client's real code runs as the program joins it, and
    /// its engine is this recorder, which keeps what the client sends and answers its queries with
    /// what the test put up. Tests begin behind the logon (the licence check stays in force).
    /// </summary>
    internal class RecordingEngine : IRapidPassiveEngine, ICustomizeOutter
    {
        internal class Sent
        {
            public string Target;
            public int Type;
            public byte[] Body;
        }

        internal readonly List<Sent> SentMessages = new List<Sent>();
        internal readonly Dictionary<int, byte[]> Replies = new Dictionary<int, byte[]>();
        internal readonly List<int> Queries = new List<int>();
        private readonly string userID;

        /// <summary>
        /// Exceptions thrown in the UI's event handlers. Left unhandled, Mono answers one by closing
        /// the next modal window at once, so they are kept (and printed) here instead.
        /// </summary>
        internal static readonly List<Exception> UiErrors = new List<Exception>();

        static RecordingEngine()
        {
            System.Windows.Forms.Application.ThreadException += (sender, e) =>
            {
                lock (UiErrors) UiErrors.Add(e.Exception);
                Console.WriteLine(e.Exception);
            };
        }

        internal RecordingEngine(string userID)
        {
            this.userID = userID;
        }

        internal T Last<T>(int type) where T : new()
        {
            Sent sent = this.SentMessages.FindLast(s => s.Type == type);
            return sent == null ? default(T) : CompactPropertySerializer.Default.Deserialize<T>(sent.Body, 0);
        }

        /// <summary>How many messages were sent with that code.</summary>
        internal int Count(int type)
        {
            lock (this.SentMessages) return this.SentMessages.Count(s => s.Type == type);
        }

        /// <summary>Every query the client made, with the body it asked with.</summary>
        internal readonly List<Sent> QueryBodies = new List<Sent>();

        /// <summary>The body of the last query made with that code, deserialized.</summary>
        internal T LastQuery<T>(int type) where T : new()
        {
            Sent sent;
            lock (this.QueryBodies) sent = this.QueryBodies.FindLast(s => s.Type == type);
            return sent == null ? default(T) : CompactPropertySerializer.Default.Deserialize<T>(sent.Body, 0);
        }

        internal void Reply<T>(int type, T body)
        {
            this.Replies[type] = CompactPropertySerializer.Default.Serialize<T>(body);
        }

        public void Send(int informationType, byte[] info) { this.Send(null, informationType, info); }
        public void Send(string targetUserID, int informationType, byte[] info)
        {
            lock (this.SentMessages) this.SentMessages.Add(new Sent { Target = targetUserID, Type = informationType, Body = info });
        }
        public bool Send(string targetUserID, int informationType, byte[] info, bool post, ActionTypeOnChannelIsBusy action)
        {
            this.Send(targetUserID, informationType, info);
            return true;
        }
        public void SendCertainly(string targetUserID, int informationType, byte[] info) { this.Send(targetUserID, informationType, info); }
        public void SendBlob(string targetUserID, int informationType, byte[] blob, int fragmentSize) { this.Send(targetUserID, informationType, blob); }
        public byte[] Query(int informationType, byte[] info) { return this.Query(null, informationType, info); }
        public byte[] Query(string targetUserID, int informationType, byte[] info)
        {
            this.Queries.Add(informationType);
            lock (this.QueryBodies) this.QueryBodies.Add(new Sent { Target = targetUserID, Type = informationType, Body = info });
            byte[] reply;
            return this.Replies.TryGetValue(informationType, out reply) ? reply : null;
        }

        public event CbGeneric<LogonResponse> RelogonCompleted { add { } remove { } }
        public event CbGeneric<string, int, byte[], string> MessageReceived;
        internal void PushMessage(string sourceUserID, int type, byte[] info, string tag) { this.MessageReceived(sourceUserID, type, info, tag); }
        public event CbGeneric ConnectionInterrupted { add { } remove { } }
        public event CbGeneric ConnectionRebuildStart { add { } remove { } }
        public AgileIPE ServerAddress { get { return null; } }
        public bool Connected { get { return true; } }
        public string CurrentUserID { get { return this.userID; } }
        public string SystemToken { get; set; }
        public int HeartBeatSpanInSecs { get; set; }
        public int WaitResponseTimeoutInSecs { get; set; }
        public Sock5ProxyInfo Sock5ProxyInfo { get; set; }
        public AgileIPE P2PServerAddress { get; set; }
        public bool ChannelIsBusy { get { return false; } }
        public bool StressTesting { get; set; }
        public bool AutoReconnect { get; set; }
        public bool SecurityLogEnabled { get; set; }
        public AdvancedOptions Advanced { get { return null; } }
        public IBasicOutter BasicOutter { get { return null; } }
        public ICustomizeOutter CustomizeOutter { get { return this; } }
        public IFileOutter FileOutter { get { return null; } }
        public IP2PController P2PController { get { return null; } }
        public IFriendsOutter FriendsOutter { get { return null; } }
        public IGroupOutter GroupOutter { get { return null; } }
        public LogonResponse Initialize(string userName, string password, string serverIP, int serverPort, ICustomizeHandler customizeHandler) { throw new NotSupportedException(); }
        public void Close() { }
        public void CloseConnection(bool attemptReconnect) { }
        public void SendMessage(string receiverName, int type, byte[] msg, string tag) { this.Send(receiverName, type, msg); }
        public void SendMessage(string receiverName, int type, byte[] msg, string tag, int maxPackageDataLen) { this.Send(receiverName, type, msg); }
        public void SendMessage(string receiverName, int type, byte[] msg, string tag, int maxPackageDataLen, ResultHandler resultHandler, object state) { this.Send(receiverName, type, msg); }
    }
}

namespace Program.Tests
{
    /// <summary>
    /// Answers the modal windows a client path opens (message boxes, dialogs) so the test goes on:
    /// while it lives, a UI timer, which ticks inside the modal loop, keeps each message box's text
    /// and answers it with MessageAnswer (OK when not set), and answers any other modal form with
    /// Answer (Cancel when not set; None leaves the form open, for an answer the test posts itself).
    /// </summary>
    internal sealed class ModalWatcher : System.IDisposable
    {
        internal readonly System.Collections.Generic.List<string> Messages = new System.Collections.Generic.List<string>();
        internal readonly System.Collections.Generic.List<System.Windows.Forms.Form> Dialogs = new System.Collections.Generic.List<System.Windows.Forms.Form>();
        internal System.Func<System.Windows.Forms.Form, System.Windows.Forms.DialogResult> Answer;
        internal System.Windows.Forms.DialogResult MessageAnswer = System.Windows.Forms.DialogResult.OK;
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 30 };

        internal ModalWatcher()
        {
            // Mono's file dialog opens in the folder it showed last (kept in ~/.mono), else the current
            // one (the client's folder, which holds pictures), and its thumbnail thread deadlocks a
            // dialog closed while it reads pictures: the dialogs answered here open in an empty folder.
            string empty = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Program.Tests.dialogs")).FullName;
            typeof(System.Windows.Forms.Form).Assembly.GetType("System.Windows.Forms.MWFConfig")?.GetMethod("SetValue", new[] { typeof(string), typeof(string), typeof(object) })?.Invoke(null, new object[] { "FileDialog", "LastFolder", empty });
            this.timer.Tick += this.OnTick;
            this.timer.Start();
        }

        private void OnTick(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.Form form in new System.Collections.ArrayList(System.Windows.Forms.Application.OpenForms))
            {
                if (!form.Modal || !form.Visible)
                {
                    continue;
                }
                System.Reflection.FieldInfo text = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                if (text != null)
                {
                    this.Messages.Add((string)text.GetValue(form));
                    form.DialogResult = this.MessageAnswer;
                    continue;
                }
                this.Dialogs.Add(form);
                System.Windows.Forms.DialogResult answer = this.Answer == null ? System.Windows.Forms.DialogResult.Cancel : this.Answer(form);
                if (answer != System.Windows.Forms.DialogResult.None)
                {
                    form.DialogResult = answer;
                }
            }
        }

        public void Dispose()
        {
            this.timer.Stop();
            this.timer.Dispose();
        }
    }
}

namespace Program.Tests
{
    /// <summary>
    /// What the client tests share: the room handler behind the logon, the server's pushes, and a
    /// form's private fields and handlers, reached by reflection as its controls reach them.
    /// </summary>
    internal static class Ui
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        /// <summary>
        /// A fresh room handler talking through the engine, with the engine's user as the current
        /// user, as MainForm.Initialize leaves it. Panels never leave the singleton's listener
        /// lists, so each test starts with its own handler (and drops it when done).
        /// </summary>
        internal static RoomCommandHandler LogOn(RecordingEngine engine)
        {
            DropHandler();
            RoomCommandHandler handler = RoomCommandHandler.GetInstance();
            handler.SetRapidEngine(engine);
            handler.SetSession(new SessionStore.ChatEvent(engine));
            return handler;
        }

        /// <summary>
        /// LogOn, with the user the server reports as the current user (query 39), read once; what
        /// the engine was told to answer and asked until then is cleared.
        /// </summary>
        internal static RoomCommandHandler LogOn(RecordingEngine engine, VeldeLia.TBUser user)
        {
            engine.Reply(SessionStore.ChatEvent.QueryUser, user);
            RoomCommandHandler handler = LogOn(engine);
            handler.GetCurrentUser();
            engine.Replies.Clear();
            engine.Queries.Clear();
            lock (engine.QueryBodies) engine.QueryBodies.Clear();
            return handler;
        }

        internal static void DropHandler()
        {
            SetStatic(typeof(RoomCommandHandler), "instance", null);
        }

        /// <summary>A server push as MainForm.HandleInformation hands it on (a group's when named).</summary>
        internal static void Push<T>(this RoomCommandHandler handler, int code, T body, string group = null)
        {
            byte[] bytes = CompactPropertySerializer.Default.Serialize<T>(body);
            if (group == null)
            {
                handler.DispatchPacket("server", code, bytes);
            }
            else
            {
                handler.DispatchPacket("server", group, code, bytes);
            }
        }

        private static FieldInfo FieldOf(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Members);
                if (f != null)
                {
                    return f;
                }
            }
            throw new MissingFieldException(type.Name, name);
        }

        internal static T Get<T>(object owner, string name)
        {
            return (T)FieldOf(owner.GetType(), name).GetValue(owner);
        }

        internal static void Set(object owner, string name, object value)
        {
            FieldOf(owner.GetType(), name).SetValue(owner, value);
        }

        internal static void SetStatic(Type type, string name, object value)
        {
            FieldOf(type, name).SetValue(null, value);
        }

        /// <summary>Runs a private method (an event handler) of the target, throwing what it throws.</summary>
        internal static object Call(object target, string name, params object[] args)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(Members))
                {
                    if (m.Name == name && m.GetParameters().Length == args.Length)
                    {
                        try
                        {
                            return m.Invoke(m.IsStatic ? null : target, args);
                        }
                        catch (TargetInvocationException ex)
                        {
                            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                        }
                    }
                }
            }
            throw new MissingMethodException(target.GetType().Name, name);
        }

        internal static void Click(object owner, string handler)
        {
            Call(owner, handler, owner, EventArgs.Empty);
            Application.DoEvents();
        }

        /// <summary>A click on a grid cell, handed to the owner's CellClick handler.</summary>
        internal static void ClickCell(object owner, string handler, int row, int column)
        {
            Call(owner, handler, owner, new DataGridViewCellEventArgs(column, row));
        }

        internal static void SetText(object owner, string box, string text)
        {
            Get<CCWin.SkinControl.SkinTextBox>(owner, box).SkinTxt.Text = text;
        }

        /// <summary>A window holding the panel, shown.</summary>
        internal static Form Host(Control panel)
        {
            Form host = new Form();
            host.Controls.Add(panel);
            host.Show();
            Application.DoEvents();
            return host;
        }

        /// <summary>The last open form of the type, or null.</summary>
        internal static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        /// <summary>Pumps the UI until done (at most ten seconds), for work posted to it or to the thread pool.</summary>
        internal static void Pump(Func<bool> done)
        {
            DateTime until = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }
    }
}
