// Stands in for the lost long-pay window: a pushed LongPayTouchPacket (282) is shown with the
// seller, the account and the start address. A Touch request is answered Agree or Refuse with the
// same packet type and code that SendLongPayTouch uses; any other state is only shown.
using System;
using System.Drawing;
using System.Windows.Forms;
using RoomCommands;
using VeldeLia;

namespace MicTaskForms
{
    internal class LongPayTouchForm : Forms2.SkinFormBase
    {
        private LongPayTouchPacket packet;
        private Label sellerLabel;
        private Label accountLabel;
        private Label stateLabel;
        private LinkLabel urlLink;
        private Button agreeButton;
        private Button refuseButton;
        private Button closeButton;

        public LongPayTouchForm()
        {
            this.sellerLabel = new Label();
            this.accountLabel = new Label();
            this.stateLabel = new Label();
            this.urlLink = new LinkLabel();
            this.agreeButton = new Button();
            this.refuseButton = new Button();
            this.closeButton = new Button();
            this.SuspendLayout();
            this.sellerLabel.Location = new Point(12, 32);
            this.sellerLabel.Size = new Size(276, 20);
            this.accountLabel.Location = new Point(12, 56);
            this.accountLabel.Size = new Size(276, 20);
            this.stateLabel.Location = new Point(12, 80);
            this.stateLabel.Size = new Size(276, 20);
            this.urlLink.Location = new Point(12, 104);
            this.urlLink.Size = new Size(276, 20);
            this.urlLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnUrlClicked);
            this.agreeButton.Location = new Point(50, 134);
            this.agreeButton.Size = new Size(75, 25);
            this.agreeButton.Text = Resources3.StringTable.GetString(16812);
            this.agreeButton.Click += new EventHandler(this.OnAgreeClick);
            this.refuseButton.Location = new Point(135, 134);
            this.refuseButton.Size = new Size(75, 25);
            this.refuseButton.Text = Resources3.StringTable.GetString(508);
            this.refuseButton.Click += new EventHandler(this.OnRefuseClick);
            this.closeButton.Location = new Point(220, 134);
            this.closeButton.Size = new Size(75, 25);
            this.closeButton.Text = Resources3.StringTable.GetString(4516);
            this.closeButton.Click += new EventHandler(this.OnCloseClick);
            this.ClientSize = new Size(305, 170);
            this.Controls.Add(this.sellerLabel);
            this.Controls.Add(this.accountLabel);
            this.Controls.Add(this.stateLabel);
            this.Controls.Add(this.urlLink);
            this.Controls.Add(this.agreeButton);
            this.Controls.Add(this.refuseButton);
            this.Controls.Add(this.closeButton);
            this.Name = "LongPayTouchForm";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.Manual;
            this.ResumeLayout(false);
        }

        public LongPayTouchPacket GetPacket()
        {
            return this.packet;
        }

        public void SetPacket(LongPayTouchPacket packet)
        {
            this.packet = packet;
            this.sellerLabel.Text = packet.SelerNick + " (" + packet.SelerID + ")";
            this.accountLabel.Text = packet.TBAccount;
            this.stateLabel.Text = packet.State.ToString();
            this.urlLink.Text = packet.StartUrl;
            // Only a request can be answered.
            bool canAnswer = packet.State == LongPayTouchState.Touch;
            this.agreeButton.Visible = canAnswer;
            this.refuseButton.Visible = canAnswer;
        }

        private void OnUrlClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.packet != null && !string.IsNullOrEmpty(this.packet.StartUrl))
            {
                ClientCore.ClientState.RegisterProtocolHandler(this.packet.StartUrl, true);
            }
        }

        private void OnAgreeClick(object sender, EventArgs e)
        {
            this.Answer(LongPayTouchState.Agree);
        }

        private void OnRefuseClick(object sender, EventArgs e)
        {
            this.Answer(LongPayTouchState.Refuse);
        }

        private void OnCloseClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>Sends the request back with the answer as its state, then closes.</summary>
        private void Answer(LongPayTouchState state)
        {
            if (this.packet == null)
            {
                return;
            }
            LongPayTouchPacket answer = new LongPayTouchPacket();
            answer.TaskID = this.packet.TaskID;
            answer.SelerNick = this.packet.SelerNick;
            answer.SelerID = this.packet.SelerID;
            answer.BuyerID = this.packet.BuyerID;
            answer.TBAccount = this.packet.TBAccount;
            answer.TBAccoutBuf = this.packet.TBAccoutBuf;
            answer.StartUrl = this.packet.StartUrl;
            answer.IsJHT = this.packet.IsJHT;
            answer.Platform = this.packet.Platform;
            answer.State = state;
            RoomCommandHandler.GetInstance().SendSerialized(typeof(LongPayTouchPacket), answer, 0x11a);
            this.Close();
        }
    }
}
