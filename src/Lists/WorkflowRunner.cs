// Stands in for the lost seat of the card-table window's round: its player, seat number, the card
// ids in hand and their values, the play it has to beat, the cards it played, and whether it holds
// the bid (the lead side).
using System.Collections;
using OKrxPxIwG1xUDjy5ptX;

namespace Lists
{
    internal class WorkflowRunner
    {
        private readonly CardPlayer player;
        private readonly ArrayList hand = new ArrayList();
        private readonly ArrayList values = new ArrayList();
        private readonly ArrayList played = new ArrayList();
        private readonly ArrayList shown = new ArrayList();
        private ArrayList last = new ArrayList();
        private int stage;
        private bool isReady;

        public WorkflowRunner(CardPlayer player)
        {
            this.player = player;
        }

        public CardPlayer GetPlayer() { return this.player; }

        /// <summary>Seat number: 1 right, 2 this client (bottom), 3 left.</summary>
        public int GetStage() { return this.stage; }
        public void SetStage(int value) { this.stage = value; }

        /// <summary>The ids (cardData indexes) of the cards in hand.</summary>
        public ArrayList GetPending() { return this.hand; }

        /// <summary>The values of the cards in hand.</summary>
        public ArrayList GetCompleted() { return this.values; }

        /// <summary>The values of the play this seat has to beat; empty when it may lead.</summary>
        public ArrayList GetLastItem() { return this.last; }
        public void SetFailed(ArrayList list) { this.last = list; }

        /// <summary>The ids of every card this seat played in the round.</summary>
        public ArrayList GetPlayed() { return this.played; }

        /// <summary>The ids of the cards of this seat's latest play, as shown on the table.</summary>
        public ArrayList GetShown() { return this.shown; }

        public bool GetIsReady() { return this.isReady; }
        public void SetIsReady(bool value) { this.isReady = value; }
    }
}
