// Stands in for the lost pairing of one voice-group member with its row in the room member tree:
// audio from the member marks the row as speaking until the room view's poll finds it quiet.
using MemberModels;
using SOLTADEX.Passive.MultiChat;

namespace MicrophoneChat
{
    internal class ChatUnitAudioBinding
    {
        private readonly TaskNode node;
        private bool active;

        public ChatUnitAudioBinding(IChatUnit unit, TaskNode node, string memberID)
        {
            this.node = node;
            if (unit != null && unit.MicrophoneConnector != null)
            {
                unit.MicrophoneConnector.AudioDataReceived += new ESBasic.CbGeneric<byte[]>(this.OnAudioDataReceived);
                unit.MicrophoneConnector.BeginConnect(memberID);
            }
        }

        // True while the member's row shows the speaking mark.
        public bool Speaking
        {
            get { return this.node != null && this.node.GetShowsIcon(); }
            set
            {
                if (this.node != null)
                {
                    this.node.SetShowsIcon(value);
                }
            }
        }

        // True when audio arrived since the poll last cleared it.
        public bool Active
        {
            get { return this.active; }
            set { this.active = value; }
        }

        private void OnAudioDataReceived(byte[] data)
        {
            this.active = true;
            this.Speaking = true;
        }
    }
}
