// Stands in for the lost game hall panel of the main window (header button pendingTimer): it hosts
// the card-table hall control, which lists the game rooms (258), enters one (191), shows its tables
// (250) and joins a seat (251).
using System.Drawing;
using System.Windows.Forms;

namespace HallRoomClient
{
    internal class RoomHallForm : VeldeLia.TaskCtrls.WorkSpace
    {
        private DouDizhuTable.GameRoomControl gameRoomControl;

        public RoomHallForm()
        {
            this.gameRoomControl = new DouDizhuTable.GameRoomControl();
            this.SuspendLayout();
            this.gameRoomControl.Dock = DockStyle.Fill;
            this.gameRoomControl.Location = new Point(0, 0);
            this.gameRoomControl.Name = "gameRoomControl";
            this.Controls.Add(this.gameRoomControl);
            this.Name = "RoomHallForm";
            this.Size = new Size(1035, 676);
            this.ResumeLayout(false);
        }
    }
}
