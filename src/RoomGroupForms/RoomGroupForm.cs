// Stands in for the lost "new room group" dialog: the group editor on a fresh group; OK saves it
// with command 139 (RoomCommandHandler.TryPersistRoomGroup) and only a saved group is handed back.
using System.Windows.Forms;
using RoomCommands;
using VeldeLia;

namespace RoomGroupForms
{
    internal class RoomGroupForm : RoomGroupEditor.RoomGroupEditForm
    {
        private RoomGroup editedGroup;

        public RoomGroupForm()
        {
            this.RoomGroup = new RoomGroup();
        }

        /// <summary>The group saved by this dialog, or null when it was cancelled or not saved.</summary>
        public RoomGroup EditedGroup()
        {
            return this.editedGroup;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK && RoomCommandHandler.GetInstance().TryPersistRoomGroup(this.RoomGroup))
            {
                this.editedGroup = this.RoomGroup;
            }
            base.OnFormClosed(e);
        }
    }
}
