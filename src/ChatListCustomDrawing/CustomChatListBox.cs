// Stands in for the lost contact list of the tabbed chat window (ChatClient5.MainForm): the skinned
// ChatListBox, plus SelectedSubItem, the entry last pressed with any mouse button, which the entry
// menu ("close this chat") acts on.
using System.Windows.Forms;
using CCWin.SkinControl;

namespace ChatListCustomDrawing
{
    internal class CustomChatListBox : ChatListBox
    {
        public ChatListSubItem SelectedSubItem { get; set; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            ChatListSubItem pressed = null;
            foreach (ChatListItem item in this.Items)
            {
                foreach (ChatListSubItem sub in item.SubItems)
                {
                    if (item.IsOpen && sub.Bounds.Contains(e.Location))
                    {
                        pressed = sub;
                    }
                }
            }
            if (pressed != null)
            {
                this.SelectedSubItem = pressed;
            }
            base.OnMouseDown(e);
        }
    }
}
