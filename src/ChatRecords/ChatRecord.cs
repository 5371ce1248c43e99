// Stands in for the lost chat-history window of the private and group chat windows: a page of the
// last week's records of one friend or group, read from the local store or, when one is given, the
// server's store, oldest first, with paging.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ESBasic;
using ESPlus.Serialization;
using VeldeLia.Core;
using ZenroNex.Controls;
using ZenroNex.Records;

namespace ChatRecords
{
    internal class ChatRecord : Forms2.SkinFormBase
    {
        private const int PageSize = 20;
        private readonly IChatRecordPersister remotePersister;
        private readonly IChatRecordPersister localPersister;
        private readonly Parameter<string, string> partner;
        private readonly Parameter<string, string> me;
        private readonly TextEncoding.ITextEncoder speakerNames;
        private readonly bool isGroup;
        private int pageIndex;
        private Panel topPanel;
        private CheckBox remoteCheckBox;
        private Button prevPageButton;
        private Button nextPageButton;
        private RichTextBox recordTextBox;

        /// <summary>History of a private chat between me and the friend (the chat window passes its own user first).</summary>
        public ChatRecord(IChatRecordPersister remote, IChatRecordPersister local, Parameter<string, string> me, Parameter<string, string> friend)
            : this(remote, local, friend, me, null, false)
        {
        }

        /// <summary>History of a group chat; speakerNames turns a speaker's ID into the name shown.</summary>
        public ChatRecord(IChatRecordPersister remote, IChatRecordPersister local, Parameter<string, string> group, Parameter<string, string> me, TextEncoding.ITextEncoder speakerNames)
            : this(remote, local, group, me, speakerNames, true)
        {
        }

        private ChatRecord(IChatRecordPersister remote, IChatRecordPersister local, Parameter<string, string> partner, Parameter<string, string> me, TextEncoding.ITextEncoder speakerNames, bool isGroup)
        {
            this.remotePersister = remote;
            this.localPersister = local;
            this.partner = partner;
            this.me = me;
            this.speakerNames = speakerNames;
            this.isGroup = isGroup;
            this.topPanel = new Panel();
            this.remoteCheckBox = new CheckBox();
            this.prevPageButton = new Button();
            this.nextPageButton = new Button();
            this.recordTextBox = new RichTextBox();
            this.SuspendLayout();
            this.remoteCheckBox.Location = new Point(4, 8);
            this.remoteCheckBox.Size = new Size(120, 20);
            this.remoteCheckBox.Name = "remoteCheckBox";
            this.remoteCheckBox.Text = this.remoteCheckBox.Name;
            this.remoteCheckBox.Enabled = remote != null;
            this.remoteCheckBox.CheckedChanged += new EventHandler(this.OnSourceChanged);
            this.prevPageButton.Location = new Point(130, 5);
            this.prevPageButton.Size = new Size(70, 25);
            this.prevPageButton.Text = Resources3.StringTable.GetString(13222);
            this.prevPageButton.Click += new EventHandler(this.OnPrevPageClick);
            this.nextPageButton.Location = new Point(206, 5);
            this.nextPageButton.Size = new Size(70, 25);
            this.nextPageButton.Text = Resources3.StringTable.GetString(13044);
            this.nextPageButton.Click += new EventHandler(this.OnNextPageClick);
            this.topPanel.Dock = DockStyle.Top;
            this.topPanel.Height = 36;
            this.topPanel.Controls.Add(this.remoteCheckBox);
            this.topPanel.Controls.Add(this.prevPageButton);
            this.topPanel.Controls.Add(this.nextPageButton);
            this.recordTextBox.Dock = DockStyle.Fill;
            this.recordTextBox.ReadOnly = true;
            this.recordTextBox.BackColor = Color.White;
            this.Padding = new Padding(4, 28, 4, 4);
            this.ClientSize = new Size(520, 480);
            this.Controls.Add(this.recordTextBox);
            this.Controls.Add(this.topPanel);
            this.Name = "ChatRecord";
            this.Text = partner != null ? partner.Arg2 : string.Empty;
            this.ResumeLayout(false);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.ShowPage(0);
        }

        private void OnSourceChanged(object sender, EventArgs e)
        {
            this.ShowPage(0);
        }

        private void OnPrevPageClick(object sender, EventArgs e)
        {
            this.ShowPage(this.pageIndex + 1);
        }

        private void OnNextPageClick(object sender, EventArgs e)
        {
            this.ShowPage(this.pageIndex - 1);
        }

        /// <summary>Page 0 holds the newest records; higher pages go further back.</summary>
        private void ShowPage(int index)
        {
            if (index < 0)
            {
                return;
            }
            IChatRecordPersister persister = this.remoteCheckBox.Checked ? this.remotePersister : this.localPersister;
            List<ChatMessageRecord> records = new List<ChatMessageRecord>();
            if (persister != null)
            {
                try
                {
                    ChatRecordPage page = this.isGroup
                        ? persister.GetGroupChatRecordPage(ChatRecordTimeScope.RecentWeek, this.partner.Arg1, PageSize, index)
                        : persister.GetChatRecordPage(ChatRecordTimeScope.RecentWeek, this.me.Arg1, this.partner.Arg1, PageSize, index);
                    if (page != null && page.Content != null)
                    {
                        records = page.Content;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }
            }
            this.pageIndex = index;
            this.nextPageButton.Enabled = index > 0;
            this.prevPageButton.Enabled = records.Count >= PageSize;
            records.Sort(delegate(ChatMessageRecord a, ChatMessageRecord b) { return a.OccureTime.CompareTo(b.OccureTime); });
            this.recordTextBox.Clear();
            foreach (ChatMessageRecord record in records)
            {
                this.recordTextBox.SelectionColor = record.SpeakerID == this.me.Arg1 ? Color.SeaGreen : Color.Blue;
                this.recordTextBox.AppendText(this.GetSpeakerName(record.SpeakerID) + "  " + record.OccureTime.ToString() + Environment.NewLine);
                this.recordTextBox.SelectionColor = Color.Black;
                this.recordTextBox.AppendText(this.GetText(record.Content) + Environment.NewLine);
            }
        }

        private string GetSpeakerName(string speakerId)
        {
            if (speakerId == this.me.Arg1)
            {
                return this.me.Arg2;
            }
            if (!this.isGroup)
            {
                return this.partner.Arg2;
            }
            return this.speakerNames != null ? this.speakerNames.Encode(speakerId) : speakerId;
        }

        private string GetText(byte[] content)
        {
            if (content == null)
            {
                return string.Empty;
            }
            try
            {
                ChatBoxContent box = CompactPropertySerializer.Default.Deserialize<ChatBoxContent>(content, 0);
                return box != null ? box.Text : string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }
}
