// Stands in for the lost tray icon of the chat client: it shows the user's status and caption,
// hands a message to its chat window when that is open and keeps the others (per friend and per
// group) until a window takes them, flashes while any wait,
// and on a click hands the oldest one to the main form.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ESBasic;
using ParameterModels;
using ParameterStores;
using VeldeLia;
using ZenroNex;

namespace ContextMenuHost
{
    internal class ComponentHost
    {
        private readonly NotifyIcon notifyIcon;
        private readonly Timer flashTimer = new Timer();
        private readonly Icon blankIcon;
        private readonly Dictionary<string, NamedParameterSet> friendMessages = new Dictionary<string, NamedParameterSet>();
        private readonly Dictionary<string, DescribedParameterSet> groupMessages = new Dictionary<string, DescribedParameterSet>();
        // Who has waiting messages, oldest first.
        private readonly List<KeyValuePair<UnhandleMessageType, string>> waiting = new List<KeyValuePair<UnhandleMessageType, string>>();
        private Events2.IHeadImageProvider owner;
        private Control ownerControl;
        private UserStatus status = UserStatus.OffLine;
        private bool flashOn;

        private event CbGeneric<UnhandleMessageType, string> UnhandledMessageOccured;
        private event CbGeneric<UnhandleMessageType, string> UnhandledMessageTaken;

        public ComponentHost(object container)
        {
            IContainer components = container as IContainer;
            this.notifyIcon = components == null ? new NotifyIcon() : new NotifyIcon(components);
            this.notifyIcon.Icon = SystemIcons.Application;
            this.notifyIcon.MouseClick += this.OnIconClick;
            using (Bitmap blank = new Bitmap(16, 16))
            {
                this.blankIcon = Icon.FromHandle(blank.GetHicon());
            }
            this.flashTimer.Interval = 500;
            this.flashTimer.Tick += this.OnFlash;
        }

        public bool Visible
        {
            get { return this.notifyIcon.Visible; }
            set { this.notifyIcon.Visible = value; }
        }

        public void SetContextMenu(ContextMenuStrip menu)
        {
            this.notifyIcon.ContextMenuStrip = menu;
        }

        public void AttachMouseEvent(MouseEventHandler handler)
        {
            this.notifyIcon.MouseClick += handler;
        }

        /// <summary>Raised with (kind, friend or group id) when a message arrives that waits in the tray.</summary>
        public void AddUnhandledMessageLogHandler(CbGeneric<UnhandleMessageType, string> handler)
        {
            this.UnhandledMessageOccured += handler;
        }

        /// <summary>Raised with (kind, friend or group id) when the user clicks the icon to read waiting messages.</summary>
        public void AddUnhandledMessageHandler(CbGeneric<UnhandleMessageType, string> handler)
        {
            this.UnhandledMessageTaken += handler;
        }

        /// <summary>Adds a handler for a double click on the icon.</summary>
        public void AddDoubleClickHandler(EventHandler handler)
        {
            this.notifyIcon.DoubleClick += handler;
        }

        /// <summary>Ties the icon to its owner form.</summary>
        public void SetOwner(Events2.IHeadImageProvider provider, Control control)
        {
            this.owner = provider;
            this.ownerControl = control;
        }

        /// <summary>Sets the icon's tooltip, cut to the 63 characters a tray tooltip holds.</summary>
        public void SetToolTip(string caption)
        {
            caption = caption ?? string.Empty;
            this.notifyIcon.Text = caption.Length > 63 ? caption.Substring(0, 63) : caption;
        }

        public void SetOnlineStatus(UserStatus value)
        {
            this.status = value;
            this.ShowIcon(true);
        }

        /// <summary>Keeps a message from a friend until its window takes it.</summary>
        public void ReceiveFriendMessage(string userID, int informationType, byte[] info, object tag)
        {
            // A friend whose chat window is open gets the message there, on the window's thread.
            Chat.Forms.IChatFormManager forms = this.owner as Chat.Forms.IChatFormManager;
            ChatClient4.ChatForm form = forms == null ? null : forms.GetExistedChatForm(userID);
            if (form != null)
            {
                if (form.InvokeRequired)
                {
                    form.BeginInvoke(new CbGeneric<int, byte[], object>(form.HandleReceivedMessage), informationType, info, tag);
                }
                else
                {
                    form.HandleReceivedMessage(informationType, info, tag);
                }
                return;
            }
            NamedParameterSet set;
            if (!this.friendMessages.TryGetValue(userID, out set))
            {
                set = new NamedParameterSet(userID);
                this.friendMessages.Add(userID, set);
            }
            set.Parameters.Add(new Parameter<int, byte[], object>(informationType, info, tag));
            this.Enqueue(UnhandleMessageType.Friend, userID);
        }

        /// <summary>Keeps a message sent to a group until the group's window takes it.</summary>
        public void ReceiveGroupMessage(string sourceUserID, string groupID, int informationType, byte[] info)
        {
            // An open group window takes the message itself (it passes it to its own thread).
            Chat.Forms.IChatFormManager forms = this.owner as Chat.Forms.IChatFormManager;
            App.ChatListSkin.ChatFormAccessors groupForm = forms == null ? null : forms.GetExistedGroupChatForm(groupID);
            if (groupForm != null)
            {
                groupForm.HandleReceivedMessage(sourceUserID, informationType, info);
                return;
            }
            DescribedParameterSet set;
            if (!this.groupMessages.TryGetValue(groupID, out set))
            {
                set = new DescribedParameterSet(groupID);
                this.groupMessages.Add(groupID, set);
            }
            set.Entries.Add(new Parameter<string, int, byte[]>(sourceUserID, informationType, info));
            this.Enqueue(UnhandleMessageType.TBGroup, groupID);
        }

        /// <summary>Takes the waiting messages of a friend, or null when none wait.</summary>
        public NamedParameterSet GetUserName(string userID)
        {
            NamedParameterSet set;
            if (!this.friendMessages.TryGetValue(userID, out set))
            {
                return null;
            }
            this.friendMessages.Remove(userID);
            this.Dequeue(UnhandleMessageType.Friend, userID);
            return set;
        }

        /// <summary>Takes the waiting messages of a group, or null when none wait.</summary>
        public DescribedParameterSet GetUserNickname(string groupID)
        {
            DescribedParameterSet set;
            if (!this.groupMessages.TryGetValue(groupID, out set))
            {
                return null;
            }
            this.groupMessages.Remove(groupID);
            this.Dequeue(UnhandleMessageType.TBGroup, groupID);
            return set;
        }

        private void Enqueue(UnhandleMessageType kind, string id)
        {
            KeyValuePair<UnhandleMessageType, string> key = new KeyValuePair<UnhandleMessageType, string>(kind, id);
            if (!this.waiting.Contains(key))
            {
                this.waiting.Add(key);
            }
            this.flashTimer.Start();
            if (this.UnhandledMessageOccured != null)
            {
                this.UnhandledMessageOccured(kind, id);
            }
        }

        private void Dequeue(UnhandleMessageType kind, string id)
        {
            this.waiting.Remove(new KeyValuePair<UnhandleMessageType, string>(kind, id));
            if (this.waiting.Count == 0)
            {
                this.flashTimer.Stop();
                this.ShowIcon(true);
            }
        }

        private void OnIconClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || this.waiting.Count == 0 || this.UnhandledMessageTaken == null)
            {
                return;
            }
            KeyValuePair<UnhandleMessageType, string> first = this.waiting[0];
            this.UnhandledMessageTaken(first.Key, first.Value);
        }

        private void OnFlash(object sender, EventArgs e)
        {
            this.flashOn = !this.flashOn;
            this.ShowIcon(this.flashOn);
        }

        /// <summary>The application icon while online; the blank icon while offline or hidden, and on the dark beat of a flash.</summary>
        private void ShowIcon(bool lit)
        {
            bool present = this.status != UserStatus.OffLine && this.status != UserStatus.Hide;
            this.notifyIcon.Icon = lit && (present || this.waiting.Count > 0) ? SystemIcons.Application : this.blankIcon;
        }
    }
}
