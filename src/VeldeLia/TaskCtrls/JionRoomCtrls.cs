using System;
using System.Text;
using System.Windows.Forms;
using ESPlus.Application.Basic;
using ESPlus.Rapid;
using ESPlus.Serialization;
using VeldeLia;
using ESPlus.Application.Basic.Server;
using ESFramework.Server;
using ESFramework;

namespace VeldeLia.TaskCtrls
{
    /// <summary>
    /// Hosts the hall and the chat room as two full-size children and switches between them by
    /// visibility, in answer to server messages and the wait panel's result.
    /// </summary>
    public class JionRoomCtrls : WorkSpace
    {

        private System.ComponentModel.IContainer components;

        private App.Ui2.ChatWorkspace chatWorkspace;
        private TDHallCtrls hallCtrls;
        private static System.Threading.WaitCallback refreshRoomCallback;

        public JionRoomCtrls()
        {
            InitializeComponent();
            // A join request raises the status callback (enter), leaving a room raises the error
            // callback (back to the hall), and server messages arrive at HandleInformation.
            RoomCommands.RoomCommandHandler c = RoomCommands.RoomCommandHandler.GetInstance();
            c.AddStatusCallback(new ESBasic.CbGeneric<string, string>(OnEnterRoom));
            c.AddErrorCallback(new ESBasic.CbGeneric<string, string>(ShowHall));
            c.AddPacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(HandleInformation));
        }

        private void ShowHall(string a, string b)
        {
            SetVisible(chatWorkspace, false);
            SetVisible(hallCtrls, true);
        }

        private void OnEnterRoom(string a, string b)
        {
            EnterRoom();
        }

        private void EnterRoom()
        {
            SetVisible(chatWorkspace, false);
            SetVisible(hallCtrls, false);
            SubscribeRoomEvent(GetClientInstance(), this, new System.EventHandler(OnWaitFinished));
        }

        private void HandleInformation(string a, int b, byte[] c)
        {
            if (b == 503)
            {
                // The payload is read from offset 0 with the compact property serializer, so the
                // sender must write a JionRoomHResult with the same serializer and no leading
                // bytes.
                JionRoomHResult e = ((ESPlus.Serialization.ICompactSerializer)GetSerializer()).Deserialize<JionRoomHResult>(c, 0);
                // Result values without a case here are ignored, with no view change and no
                // message.
                switch (GetJoinResult(e))
                {
                    case JionHResult.NeedPassword:
                        // The request is sent again only on OK. Cancelling sends nothing and
                        // leaves the views as they are.
                        PasswordDialogs2.PasswordDialog g = new PasswordDialogs2.PasswordDialog();
                        try
                        {
                            if (ShowModal(g) == System.Windows.Forms.DialogResult.OK)
                            {
                                SendJoinRequest(GetClientInstance(), GetResultRoomId(e), GetResultSubRoomId(e), GetPassword(g));
                            }
                        }
                        finally
                        {
                            // Runs even if ShowDialog throws, so the dialog is always disposed.
                            if ((object)g != null)
                            {
                                DisposeObject(g);
                            }
                        }
                        break;
                    case JionHResult.VisitorNoJion:
                        // The panel is reset before the message box because MessageBox.Show
                        // blocks. Resetting afterwards would wait until the user closes the box.
                        AttachView(GetClientInstance(), this);
                        ShowMessage(Resources3.StringTable.GetString(131614));
                        break;
                    case JionHResult.PasswordError:
                        AttachView(GetClientInstance(), this);
                        ShowMessage(Resources3.StringTable.GetString(131578));
                        break;
                    case JionHResult.Forbid:
                        AttachView(GetClientInstance(), this);
                        // string.Format throws FormatException if this resource string refers to
                        // any index above {0}.
                        ShowMessage(FormatText(Resources3.StringTable.GetString(131650), GetForbidAdmin(e)));
                        break;
                    case JionHResult.NoExist:
                        AttachView(GetClientInstance(), this);
                        ShowMessage(Resources3.StringTable.GetString(131696));
                        break;
                }
            }
            else if (b == 504)
            {
                // The callback is created once and reused for every later refresh.
                if (refreshRoomCallback == null)
                {
                    refreshRoomCallback = new System.Threading.WaitCallback(RefreshRoomState);
                }
                // RefreshRoomState runs on a thread-pool thread, so it must not touch controls.
                // The bool from QueueUserWorkItem is ignored.
                QueueWork(refreshRoomCallback);
            }
            else if (b == 501)
            {
                // Codes 501, 30, 31 and 564 all lead to the same call. Any other code is ignored.
                RegisterView(GetClientInstance(), this);
            }
            else if (b == 30 || b == 31 || b == 564)
            {
                RegisterView(GetClientInstance(), this);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is null unless something has assigned it, so it is checked before
            // disposing.
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both children dock Fill at the same size, so only Visible decides which one the user
        /// sees.
        /// </summary>
        private void InitializeComponent()
        {
            chatWorkspace = new App.Ui2.ChatWorkspace();
            hallCtrls = new TDHallCtrls();
            SuspendControlLayout(this);
            SetDock(chatWorkspace, System.Windows.Forms.DockStyle.Fill);
            SetLocation(chatWorkspace, new System.Drawing.Point(0, 0));
            SetChildName(chatWorkspace, Resources3.StringTable.GetString(131730));
            SetSize(chatWorkspace, new System.Drawing.Size(830, 542));
            SetTabIndex(chatWorkspace, 0);
            SetDock(hallCtrls, System.Windows.Forms.DockStyle.Fill);
            SetLocation(hallCtrls, new System.Drawing.Point(0, 0));
            SetChildName(hallCtrls, Resources3.StringTable.GetString(131754));
            SetSize(hallCtrls, new System.Drawing.Size(830, 542));
            SetTabIndex(hallCtrls, 1);
            SetAutoScaleDimensions(this, new System.Drawing.SizeF(6f, 12f));
            SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font);
            AddControl(GetControls(this), hallCtrls);
            AddControl(GetControls(this), chatWorkspace);
            SetFormName(this, Resources3.StringTable.GetString(131782));
            SetFormSize(this, new System.Drawing.Size(830, 542));
            ResumeControlLayout(this, false);
        }

        private void OnWaitFinished(object a, System.EventArgs b)
        {
            // A sender that is not a WaitPanel is ignored.
            App.Waiting.WaitPanel c = a as App.Waiting.WaitPanel;
            if ((object)c == null)
            {
                return;
            }
            WaitResult e = GetWaitResult(c);
            switch (e)
            {
                // While the wait is pending, both views stay hidden, as EnterRoom left them.
                case WaitResult.Wait:
                    SetVisible(chatWorkspace, false);
                    SetVisible(hallCtrls, false);
                    break;
                case WaitResult.Success:
                    // On success only the chat is shown. The hall keeps the hidden state set by
                    // EnterRoom.
                    SetVisible(chatWorkspace, true);
                    break;
                default:
                    // Every other wait result returns the user to the hall.
                    SetVisible(hallCtrls, true);
                    break;
            }
        }

        private static void RefreshRoomState(object a)
        {
            // Nothing is sent to the client state unless both the current room and the room info
            // exist.
            if (GetCurrentRoom(GetClientInstance()) == null)
            {
                return;
            }
            if (GetRoomInfo(GetClientInstance()) == null)
            {
                return;
            }
            ResRoom b = new ResRoom();
            // A non-empty ExternalID takes precedence. For example, ExternalID "" or null with
            // RoomID "r1" stores "r1", while ExternalID "x9" stores "x9".
            if (IsEmpty(GetExternalId(GetRoomInfo(GetClientInstance()))))
            {
                SetResRoomId(b, GetRoomId(GetRoomInfo(GetClientInstance())));
            }
            else
            {
                SetResRoomId(b, GetExternalId(GetRoomInfo(GetClientInstance())));
            }
            SetRoomName(b, GetRoomName(GetRoomInfo(GetClientInstance())));
            SetSubRoomId(b, GetCurrentSubRoomId(GetCurrentRoom(GetClientInstance())));
            // The assembled ResRoom is passed to ClientState.UpsertRoom, and the recent rooms are
            // written at once, so the hall lists them again after a restart.
            ReleaseResource(b);
            ClientCore.ClientState.SaveRoomsToDefaultFile();
        }

        internal static object GetClientInstance()
        {
            return RoomCommands.RoomCommandHandler.GetInstance();
        }

        internal static void SetVisible(object a, bool b)
        {
            ((System.Windows.Forms.Control)a).Visible = b;
        }

        /// <summary>
        /// The wait result later arrives at the handler passed here, which is OnWaitFinished in
        /// EnterRoom.
        /// </summary>
        internal static void SubscribeRoomEvent(object a, object b, object c)
        {
            ((RoomCommands.RoomCommandHandler)a).AttachHandlerToControl((System.Windows.Forms.Control)b, (System.EventHandler)c);
        }

        internal static object GetSerializer()
        {
            return ESPlus.Serialization.CompactPropertySerializer.Default;
        }

        internal static JionHResult GetJoinResult(object a)
        {
            return ((JionRoomHResult)a).HResult;
        }

        internal static System.Windows.Forms.DialogResult ShowModal(object a)
        {
            return ((System.Windows.Forms.Form)a).ShowDialog();
        }

        internal static object GetResultRoomId(object a)
        {
            return ((JionRoomHResult)a).RoomID;
        }

        internal static object GetResultSubRoomId(object a)
        {
            return ((JionRoomHResult)a).SubRoomID;
        }

        internal static object GetPassword(object a)
        {
            return ((PasswordDialogs2.PasswordDialog)a).Password;
        }

        /// <summary>
        /// All three values are cast to string, so a non-string id throws InvalidCastException.
        /// </summary>
        internal static void SendJoinRequest(object a, object b, object c, object e)
        {
            ((RoomCommands.RoomCommandHandler)a).SendJoinRoomRequest((string)b, (string)c, (string)e);
        }

        internal static void DisposeObject(object a)
        {
            ((System.IDisposable)a).Dispose();
        }

        internal static void AttachView(object a, object b)
        {
            ((RoomCommands.RoomCommandHandler)a).ResetFillPanel((System.Windows.Forms.Control)b);
        }

        internal static System.Windows.Forms.DialogResult ShowMessage(object a)
        {
            // Blocks the calling thread until the user closes the box.
            return System.Windows.Forms.MessageBox.Show((string)a);
        }

        internal static object GetForbidAdmin(object a)
        {
            return ((JionRoomHResult)a).ForbidAdmin;
        }

        internal static object FormatText(object a, object b)
        {
            return string.Format((string)a, b);
        }

        internal static bool QueueWork(object a)
        {
            return System.Threading.ThreadPool.QueueUserWorkItem((System.Threading.WaitCallback)a);
        }

        internal static bool RegisterView(object a, object b)
        {
            return ((RoomCommands.RoomCommandHandler)a).FindFillPanel((System.Windows.Forms.Control)b);
        }

        internal static void SuspendControlLayout(object a)
        {
            ((System.Windows.Forms.Control)a).SuspendLayout();
        }

        internal static void SetDock(object a, System.Windows.Forms.DockStyle b)
        {
            ((System.Windows.Forms.Control)a).Dock = b;
        }

        internal static void SetLocation(object a, System.Drawing.Point b)
        {
            ((System.Windows.Forms.Control)a).Location = b;
        }

        internal static void SetChildName(object a, object b)
        {
            ((System.Windows.Forms.Control)a).Name = (string)b;
        }

        internal static void SetSize(object a, System.Drawing.Size b)
        {
            ((System.Windows.Forms.Control)a).Size = b;
        }

        internal static void SetTabIndex(object a, int b)
        {
            ((System.Windows.Forms.Control)a).TabIndex = b;
        }

        internal static void SetAutoScaleDimensions(object a, System.Drawing.SizeF b)
        {
            ((System.Windows.Forms.ContainerControl)a).AutoScaleDimensions = b;
        }

        internal static void SetAutoScaleMode(object a, System.Windows.Forms.AutoScaleMode b)
        {
            ((System.Windows.Forms.ContainerControl)a).AutoScaleMode = b;
        }

        internal static object GetControls(object a)
        {
            return ((System.Windows.Forms.Control)a).Controls;
        }

        internal static void AddControl(object a, object b)
        {
            ((System.Windows.Forms.Control.ControlCollection)a).Add((System.Windows.Forms.Control)b);
        }

        internal static void SetFormName(object a, object b)
        {
            ((System.Windows.Forms.Control)a).Name = (string)b;
        }

        internal static void SetFormSize(object a, System.Drawing.Size b)
        {
            ((System.Windows.Forms.Control)a).Size = b;
        }

        internal static void ResumeControlLayout(object a, bool b)
        {
            ((System.Windows.Forms.Control)a).ResumeLayout(b);
        }

        internal static WaitResult GetWaitResult(object a)
        {
            return ((App.Waiting.WaitPanel)a).State;
        }

        internal static object GetCurrentRoom(object a)
        {
            return ((RoomCommands.RoomCommandHandler)a).GetUserBelongRoom2();
        }

        internal static object GetRoomInfo(object a)
        {
            return ((RoomCommands.RoomCommandHandler)a).GetRoom();
        }

        internal static object GetExternalId(object a)
        {
            return ((Room)a).ExternalID;
        }

        internal static bool IsEmpty(object a)
        {
            return string.IsNullOrEmpty((string)a);
        }

        internal static void SetResRoomId(object a, object b)
        {
            ((ResRoom)a).RoomID = (string)b;
        }

        internal static object GetRoomId(object a)
        {
            return ((Room)a).RoomID;
        }

        internal static object GetRoomName(object a)
        {
            return ((Room)a).Name;
        }

        internal static void SetRoomName(object a, object b)
        {
            ((ResRoom)a).RoomName = (string)b;
        }

        internal static object GetCurrentSubRoomId(object a)
        {
            return ((UserBelongRoom)a).GetCurSubRoomID();
        }

        internal static void SetSubRoomId(object a, object b)
        {
            ((ResRoom)a).SubRoomID = (string)b;
        }

        internal static void ReleaseResource(object a)
        {
            ClientCore.ClientState.UpsertRoom(a);
        }
    }
}
