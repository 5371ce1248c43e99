// Stands in for the lost contacts window (main menu item pluginHost). It lists the user's friends
// and groups as the server reports them (the contact status query of SessionStore.ChatEvent, read
// through the user cache), follows the cache's changes, and opens a private or group chat window
// through the main window on a double click; its join button asks to join a group (App.GroupJoin)
// and opens the group's chat window; a friend the mouse rests on shows in the hover card
// (UserInformation.UserInfoForm).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Chat.Forms;
using ESBasic;
using ESPlus.Serialization;
using RoomCommands;
using SessionStore;
using VeldeLia;
using ZenroNex;

namespace ChatWindowUi
{
    internal class ChatMainForm : Forms2.SkinFormBase
    {
        private readonly IChatFormManager chatFormManager;
        private ListView contactListView;
        private ColumnHeader nameColumn;
        private ColumnHeader idColumn;
        private ColumnHeader statusColumn;
        private Button joinGroupButton;
        private UserInformation.UserInfoForm userCard;

        public ChatMainForm(IChatFormManager manager)
        {
            this.chatFormManager = manager;
            this.contactListView = new ListView();
            this.nameColumn = new ColumnHeader();
            this.idColumn = new ColumnHeader();
            this.statusColumn = new ColumnHeader();
            this.SuspendLayout();
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.Text = this.nameColumn.Name;
            this.nameColumn.Width = 110;
            this.idColumn.Name = "idColumn";
            this.idColumn.Text = this.idColumn.Name;
            this.idColumn.Width = 90;
            this.statusColumn.Name = "statusColumn";
            this.statusColumn.Text = this.statusColumn.Name;
            this.statusColumn.Width = 60;
            this.contactListView.Columns.AddRange(new ColumnHeader[] { this.nameColumn, this.idColumn, this.statusColumn });
            this.contactListView.Dock = DockStyle.Fill;
            this.contactListView.FullRowSelect = true;
            this.contactListView.MultiSelect = false;
            this.contactListView.View = View.Details;
            this.contactListView.DoubleClick += new EventHandler(this.OnContactDoubleClick);
            this.contactListView.ItemMouseHover += new ListViewItemMouseHoverEventHandler(this.OnContactMouseHover);
            this.joinGroupButton = new Button();
            this.joinGroupButton.Name = "joinGroupButton";
            this.joinGroupButton.Text = this.joinGroupButton.Name;
            this.joinGroupButton.Dock = DockStyle.Bottom;
            this.joinGroupButton.Click += new EventHandler(this.OnJoinGroupClick);
            this.Padding = new Padding(4, 28, 4, 4);
            this.ClientSize = new Size(280, 520);
            this.Controls.Add(this.contactListView);
            this.Controls.Add(this.joinGroupButton);
            this.Name = "ChatMainForm";
            this.ResumeLayout(false);
        }

        private ChatEvent Session
        {
            get { return RoomCommandHandler.GetInstance().GetSession(); }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ChatEvent session = this.Session;
            if (session == null)
            {
                return;
            }
            session.FriendAdded += new CbGeneric<TBUser>(this.OnUserChanged);
            session.FriendInfoChanged += new CbGeneric<TBUser>(this.OnUserChanged);
            session.FriendStatusChanged += new CbGeneric<TBUser>(this.OnUserChanged);
            session.FriendRemoved += new CbGeneric<string>(this.OnUserRemoved);
            // The contact list comes from the server, so it is read off the UI thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.LoadContacts));
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            ChatEvent session = this.Session;
            if (session != null)
            {
                session.FriendAdded -= new CbGeneric<TBUser>(this.OnUserChanged);
                session.FriendInfoChanged -= new CbGeneric<TBUser>(this.OnUserChanged);
                session.FriendStatusChanged -= new CbGeneric<TBUser>(this.OnUserChanged);
                session.FriendRemoved -= new CbGeneric<string>(this.OnUserRemoved);
            }
            base.OnFormClosed(e);
        }

        private void LoadContacts(object state)
        {
            try
            {
                ChatEvent session = this.Session;
                byte[] reply = RoomCommandHandler.GetInstance().GetRapidEngine().CustomizeOutter.Query(ChatEvent.QueryContactsRTData, null);
                if (reply == null || reply.Length == 0)
                {
                    return;
                }
                ContactRTDatas data = CompactPropertySerializer.Default.Deserialize<ContactRTDatas>(reply, 0);
                List<object> contacts = new List<object>();
                if (data.UserStatusDictionary != null)
                {
                    foreach (string userId in data.UserStatusDictionary.Keys)
                    {
                        TBUser user = session.GetUser(userId);
                        if (user != null && user.UserID != session.CurrentUser.UserID)
                        {
                            contacts.Add(user);
                        }
                    }
                }
                if (data.GroupVersionDictionary != null)
                {
                    foreach (string groupId in data.GroupVersionDictionary.Keys)
                    {
                        TBGroup group = session.GetGroup(groupId);
                        if (group != null)
                        {
                            contacts.Add(group);
                        }
                    }
                }
                this.BeginInvoke(new CbGeneric<List<object>>(this.ShowContacts), contacts);
            }
            catch (Exception)
            {
                // A failed query or a closed window leaves the list as it is.
            }
        }

        private void ShowContacts(List<object> contacts)
        {
            this.contactListView.BeginUpdate();
            this.contactListView.Items.Clear();
            foreach (object contact in contacts)
            {
                this.contactListView.Items.Add(this.CreateItem(contact));
            }
            this.contactListView.EndUpdate();
        }

        private ListViewItem CreateItem(object contact)
        {
            ListViewItem item = new ListViewItem();
            this.FillItem(item, contact);
            return item;
        }

        private void FillItem(ListViewItem item, object contact)
        {
            item.Tag = contact;
            while (item.SubItems.Count < 3)
            {
                item.SubItems.Add(string.Empty);
            }
            TBUser user = contact as TBUser;
            if (user != null)
            {
                item.Name = user.UserID;
                item.Text = user.Name;
                item.SubItems[1].Text = user.UserID;
                item.SubItems[2].Text = user.UserStatus.ToString();
                return;
            }
            TBGroup group = (TBGroup)contact;
            item.Name = group.ID;
            item.Text = group.Name;
            item.SubItems[1].Text = group.ID;
            item.SubItems[2].Text = string.Empty;
        }

        private void OnUserChanged(TBUser user)
        {
            if (this.IsDisposed)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new CbGeneric<TBUser>(this.OnUserChanged), user);
                return;
            }
            ListViewItem[] found = this.contactListView.Items.Find(user.UserID, false);
            if (found.Length > 0)
            {
                this.FillItem(found[0], user);
            }
            else if (user.UserID != this.Session.CurrentUser.UserID)
            {
                this.contactListView.Items.Add(this.CreateItem(user));
            }
        }

        private void OnUserRemoved(string userId)
        {
            if (this.IsDisposed)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new CbGeneric<string>(this.OnUserRemoved), userId);
                return;
            }
            this.contactListView.Items.RemoveByKey(userId);
        }

        private void OnContactMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            TBUser user = e.Item.Tag as TBUser;
            if (user == null)
            {
                return;
            }
            if (this.userCard == null || this.userCard.IsDisposed)
            {
                this.userCard = new UserInformation.UserInfoForm();
            }
            this.userCard.SetUser(user);
            this.userCard.Show();
        }

        private void OnJoinGroupClick(object sender, EventArgs e)
        {
            using (App.GroupJoin.GroupJoinForm form = new App.GroupJoin.GroupJoinForm(RoomCommandHandler.GetInstance().GetRapidEngine(), this.chatFormManager))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    this.chatFormManager.GetGroupChatForm(form.GetGroupName());
                }
            }
        }

        private void OnContactDoubleClick(object sender, EventArgs e)
        {
            if (this.contactListView.SelectedItems.Count == 0)
            {
                return;
            }
            object contact = this.contactListView.SelectedItems[0].Tag;
            Form chatForm;
            TBUser user = contact as TBUser;
            if (user != null)
            {
                chatForm = this.chatFormManager.GetChatForm(user.UserID);
            }
            else
            {
                chatForm = this.chatFormManager.GetGroupChatForm(((TBGroup)contact).ID);
            }
            if (chatForm != null)
            {
                chatForm.Show();
                chatForm.Focus();
            }
        }
    }
}
