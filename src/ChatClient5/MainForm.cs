using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using VeldeLia;
using CCWin.SkinControl;
using ChatClient4;
using ClientCore;
namespace ChatClient5
{
    internal partial class MainForm : Forms2.SkinFormBase
    {
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int word, int wParam, int lParam);

        private List<Form> listHadOpenForm = null;
        private ChatForm currentChatForm;

        public MainForm()
        {
            this.listHadOpenForm = new List<Form>();
            this.InitializeComponent();
            // A click on an entry shows its conversation; a press elsewhere in the list drags the frame.
            this.skinChatListBox1.MouseDown += new MouseEventHandler(this.vichatForm_MouseDown);
            this.skinChatListBox1.MouseUp += new MouseEventHandler(this.vichatForm_MouseUp);
        }

        private ChatForm CurrentChatForm
        {
            get
            {
                return this.currentChatForm;
            }
            set
            {
                if (value == null)
                {
                    return;
                }
                // Every hosted form is hidden before the new one is shown, so only one is visible
                // in the panel. A null value leaves the current form unchanged.
                for (int i = 0; i < this.listHadOpenForm.Count; i++)
                {
                    this.listHadOpenForm[i].Hide();
                }
                this.currentChatForm = value;
                this.currentChatForm.eXlS314eLS(0);
                this.currentChatForm.Show();
            }
        }

        private void vichatForm_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    Point point = Control.MousePosition;
                    point = this.skinChatListBox1.PointToClient(point);
                    // A press on an entry in the first group is left for MouseUp to select. A
                    // press anywhere else starts a drag of the frame.
                    for (int i = 0; i < this.skinChatListBox1.Items[0].SubItems.Count; i++)
                    {
                        Rectangle rectangle = this.skinChatListBox1.Items[0].SubItems[i].Bounds;
                        if (rectangle.Contains(point))
                        {
                            return;
                        }
                    }
                    ReleaseCapture();
                    // 0x0112 is WM_SYSCOMMAND and 0xF012 is SC_MOVE plus HTCAPTION, so after
                    // capture is released Windows runs its own drag of the whole frame.
                    SendMessage(this.Handle, 0x0112, 0xF012, 0);
                }
            }
            catch { }
        }
        private void vichatForm_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    Point point = Control.MousePosition;
                    point = this.skinChatListBox1.PointToClient(point);
                    for (int i = 0; i < this.skinChatListBox1.Items[0].SubItems.Count; i++)
                    {
                        Rectangle rectangle = this.skinChatListBox1.Items[0].SubItems[i].Bounds;
                        if (rectangle.Contains(point))
                        {
                            if (this.skinChatListBox1.SelectSubItem == null)
                            {
                                return;
                            }
                            this.CurrentChatForm = this.skinChatListBox1.SelectSubItem.Tag as ChatForm;
                            return;
                        }
                    }
                    ReleaseCapture();
                    SendMessage(this.Handle, 0x0112, 0xF012, 0);
                }
            }
            catch { }
        }
        private void closeChatMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.skinChatListBox1.SelectedSubItem.Tag != null)
                {
                    ChatForm chatForm = this.skinChatListBox1.SelectedSubItem.Tag as ChatForm;
                    if (chatForm != null)
                    {
                        chatForm.Close();
                    }
                }
            }
            catch { }
        }

        protected override void OnClosed(EventArgs e)
        {
            for (int i = this.listHadOpenForm.Count - 1; i >= 0; i--)
            {
                this.listHadOpenForm[i].Close();
            }
            base.OnClosed(e);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            if (this.CurrentChatForm != null)
            {
                this.CurrentChatForm.SetBounds(0, 0, this.skinPanel1.Width, this.skinPanel1.Height);
            }
            base.OnSizeChanged(e);
        }

        public void OpenChatWindow(VeldeLia.TBUser user, ChatForm chatForm)
        {
            // A form that is already hosted is not added again, so it never gets a second entry or
            // a second set of handlers.
            if (this.listHadOpenForm.Contains(chatForm))
            {
                return;
            }
            ChatListSubItem item = new ChatListSubItem();
            // When the form supplies no title, the user's name labels the entry.
            string name = chatForm.GetTitle();
            if (string.IsNullOrEmpty(name))
            {
                name = user.Name;
            }
            item.NicName = name;
            item.DisplayName = name;
            item.HeadImage = ClientState.GetUserImage(user);
            item.Tag = chatForm;
            // TopLevel must be cleared before Parent is set, because WinForms will not make a
            // top-level form a child control.
            chatForm.TopLevel = false;
            chatForm.Parent = this.skinPanel1;
            chatForm.SetBounds(0, 0, this.skinPanel1.Width, this.skinPanel1.Height);
            chatForm.FormClosed += new FormClosedEventHandler(this.chatForm_FormClosed);
            chatForm.MouseDown += new MouseEventHandler(this.chatForm_MouseDown);
            chatForm.SizeChanged += new EventHandler(this.chatForm_SizeChanged);
            chatForm.LocationChanged += new EventHandler(this.chatForm_LocationChanged);
            // Listed before it is shown: under Mono, Show raises Shown at once, which comes back here.
            this.listHadOpenForm.Add(chatForm);
            this.CurrentChatForm = chatForm;
            this.skinChatListBox1.Items[0].SubItems.Add(item);
        }

        private void chatForm_LocationChanged(object pSender, EventArgs pEventArgs)
        {
            Form pForm = pSender as Form;
            Point point2 = pForm.Location;
            Point location = this.Location;
            // Any move of the hosted form is added to the frame's position, and the form is then
            // pinned back at 0,0. A move to (10,5) shifts the frame by 10,5. The re-raised event
            // then sees (0,0) and adds nothing.
            location.Offset(point2);
            this.Location = location;
            pForm.SetBounds(0, 0, this.skinPanel1.Width, this.skinPanel1.Height);
        }

        private void chatForm_MouseDown(object sender, MouseEventArgs e)
        {
            Form form = sender as Form;
            if (form == null)
            {
                return;
            }
            Point location = e.Location;
            // The right 100 pixels of the hosted form's top 20 rows act as caption buttons. With
            // width 648: X 548–583 minimizes, 584–615 toggles maximize, and 616 onward does
            // nothing here.
            if (location.X >= form.Width - 100)
            {
                Point MousePos = e.Location;
                // A press inside that right strip but below the top 20 rows neither acts as a
                // button nor starts a drag.
                if (MousePos.Y >= 20)
                {
                    return;
                }
                if (e.X < form.Width - 64)
                {
                    this.WindowState = FormWindowState.Minimized;
                    return;
                }
                if (e.X >= form.Width - 32)
                {
                    return;
                }
                if (this.WindowState == FormWindowState.Maximized)
                {
                    this.WindowState = FormWindowState.Normal;
                }
                else
                {
                    this.WindowState = FormWindowState.Maximized;
                }
                return;
            }
            ReleaseCapture();
            SendMessage(this.Handle, 0x0112, 0xF012, 0);
        }

        private void chatForm_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                ChatForm chatForm = sender as ChatForm;
                // Resetting the bounds undoes any resize of the hosted form, so it always fills
                // the panel.
                chatForm.SetBounds(0, 0, this.skinPanel1.Width, this.skinPanel1.Height);
            }
            catch { }
        }

        private void chatForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form form = sender as Form;
            if (form == null)
            {
                return;
            }
            this.listHadOpenForm.Remove(form);
            // Entries are matched to forms by reference through Tag, and only the first match is
            // removed.
            ChatListItem.ChatListSubItemCollection subItems = this.skinChatListBox1.Items[0].SubItems;
            for (int i = 0; i < subItems.Count; i++)
            {
                if (subItems[i].Tag == form)
                {
                    subItems.RemoveAt(i);
                    break;
                }
            }
            // Closing the last conversation closes the whole frame.
            if (subItems.Count <= 0)
            {
                this.Close();
                return;
            }
            // After a close, the first remaining entry becomes selected and is shown.
            this.skinChatListBox1.SelectSubItem = subItems[0];
            this.CurrentChatForm = this.skinChatListBox1.SelectSubItem.Tag as ChatForm;
        }

        private void skinPanel1_SizeChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < this.listHadOpenForm.Count; i++)
            {
                this.listHadOpenForm[i].SetBounds(0, 0, this.skinPanel1.Width, this.skinPanel1.Height);
            }
        }
    }
}
