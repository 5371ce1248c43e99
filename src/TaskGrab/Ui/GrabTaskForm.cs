// Stands in for the lost grab-task window. It holds one grab request, either for a released task
// (GrabTaskPacket) or for an "other" task (GrabOtherTaskPacket). The seller sees the buyer's data
// and answers Agree or Reject; the buyer who sent the request sees it waiting and may cancel it.
// Answers go back as the same packet with the new state: GrabOtherTaskPacket on 274 as
// ReleaseTaskPanel sends it, GrabTaskPacket on 569, the code the client receives it on.
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ESBasic;
using RoomCommands;
using VeldeLia;

namespace TaskGrab.Ui
{
    internal class GrabTaskForm : Forms2.SkinFormBase
    {
        private GrabTaskPacket taskPacket;
        private GrabOtherTaskPacket otherPacket;
        private Label infoLabel;
        private Button agreeButton;
        private Button rejectButton;
        private Button cancelButton;
        private CbGeneric<GrabOtherTaskPacket> otherTaskListener;

        public GrabTaskForm()
        {
            this.infoLabel = new Label();
            this.agreeButton = new Button();
            this.rejectButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            this.infoLabel.Location = new Point(12, 32);
            this.infoLabel.Size = new Size(276, 110);
            this.agreeButton.Location = new Point(50, 150);
            this.agreeButton.Size = new Size(75, 25);
            this.agreeButton.Text = Resources3.StringTable.GetString(16812);
            this.agreeButton.Click += new EventHandler(this.OnAgreeClick);
            this.rejectButton.Location = new Point(135, 150);
            this.rejectButton.Size = new Size(75, 25);
            this.rejectButton.Text = Resources3.StringTable.GetString(23596);
            this.rejectButton.Click += new EventHandler(this.OnRejectClick);
            this.cancelButton.Location = new Point(220, 150);
            this.cancelButton.Size = new Size(75, 25);
            this.cancelButton.Text = Resources3.StringTable.GetString(4516);
            this.cancelButton.Click += new EventHandler(this.OnCancelClick);
            this.ClientSize = new Size(305, 185);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.agreeButton);
            this.Controls.Add(this.rejectButton);
            this.Controls.Add(this.cancelButton);
            this.Name = "GrabTaskForm";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.Manual;
            this.ResumeLayout(false);
            this.otherTaskListener = new CbGeneric<GrabOtherTaskPacket>(this.OnOtherTaskAnswer);
            RoomCommandHandler.GetInstance().AddGrabOtherTaskListener(this.otherTaskListener);
        }

        public GrabTaskPacket GetCurrentTaskPacket()
        {
            return this.taskPacket;
        }

        public void SetCurrentTaskPacket(GrabTaskPacket packet)
        {
            this.taskPacket = packet;
            StringBuilder text = new StringBuilder();
            text.AppendLine(packet.BuyerID + " " + packet.LoginCountry);
            if (packet.TBAccount != null)
            {
                text.AppendLine(packet.TBAccount.Account + " " + packet.TBAccount.AccountLevel);
                text.AppendLine(packet.TBAccount.DayTasks + " / " + packet.TBAccount.WeekTasks + " / " + packet.TBAccount.MonthTask);
            }
            text.AppendLine(packet.Manyidu + " " + packet.RecvTasks);
            text.AppendLine(packet.TaskID + " " + packet.TaskPlatform);
            this.infoLabel.Text = text.ToString();
            this.ShowButtons(packet.BuyerID);
        }

        public GrabOtherTaskPacket GetCurrentOtherPacket()
        {
            return this.otherPacket;
        }

        public void SetCurrentOtherPacket(GrabOtherTaskPacket packet)
        {
            this.otherPacket = packet;
            StringBuilder text = new StringBuilder();
            text.AppendLine(packet.BuyerInfo != null ? packet.BuyerInfo.Name + " (" + packet.BuyerID + ")" : packet.BuyerID);
            text.AppendLine(packet.Manyidu + " " + packet.RecvTasks);
            text.AppendLine(packet.TaskID.ToString());
            this.infoLabel.Text = text.ToString();
            this.ShowButtons(packet.BuyerID);
        }

        /// <summary>The buyer who sent the request may only cancel it; the seller answers it.</summary>
        private void ShowButtons(string buyerId)
        {
            TBUser me = RoomCommandHandler.GetInstance().GetCurrentUser();
            bool isBuyer = me != null && me.UserID == buyerId;
            this.agreeButton.Visible = !isBuyer;
            this.rejectButton.Visible = !isBuyer;
            this.cancelButton.Visible = isBuyer;
        }

        private void OnAgreeClick(object sender, EventArgs e)
        {
            this.Answer(GrabTaskState.Agree);
        }

        private void OnRejectClick(object sender, EventArgs e)
        {
            this.Answer(GrabTaskState.Reject);
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            this.Answer(GrabTaskState.Cancel);
        }

        private void Answer(GrabTaskState state)
        {
            if (this.taskPacket != null)
            {
                GrabTaskPacket answer = this.taskPacket.Clone();
                answer.State = state;
                RoomCommandHandler.GetInstance().SendSerialized(typeof(GrabTaskPacket), answer, 569);
            }
            else if (this.otherPacket != null)
            {
                GrabOtherTaskPacket answer = this.otherPacket.Clone();
                answer.State = state;
                RoomCommandHandler.GetInstance().SendSerialized(typeof(GrabOtherTaskPacket), answer, 274);
            }
            this.Close();
        }

        /// <summary>
        /// The released-task window is closed by the grab manager when its answer arrives; an
        /// "other" task's window closes itself on any later state of the same request.
        /// </summary>
        private void OnOtherTaskAnswer(GrabOtherTaskPacket packet)
        {
            if (this.otherPacket == null || packet.State == GrabTaskState.Request)
            {
                return;
            }
            if (packet.BuyerID != this.otherPacket.BuyerID || packet.SelerID != this.otherPacket.SelerID || packet.TaskID != this.otherPacket.TaskID)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new CbGeneric<GrabOtherTaskPacket>(this.OnOtherTaskAnswer), packet);
                return;
            }
            this.Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            RoomCommandHandler.GetInstance().RemoveGrabOtherTaskListener(this.otherTaskListener);
            base.OnFormClosed(e);
        }
    }
}
