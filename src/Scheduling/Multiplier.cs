// Stands in for the lost score state of the card-table window: rounds dealt and finished, the bid
// (scale) and the multiplier; a round's stake is the bid times the multiplier.
namespace Scheduling
{
    internal class Multiplier
    {
        private int counter;
        private int total;
        private int scale = 1;
        private int multiplier = 1;

        /// <summary>Rounds dealt.</summary>
        public int GetCounter() { return this.counter; }
        public void SetCounter(int value) { this.counter = value; }

        /// <summary>Rounds finished.</summary>
        public int GetTotal() { return this.total; }
        public void SetTotal(int value) { this.total = value; }

        /// <summary>The winning bid, 1 to 3.</summary>
        public int GetScale() { return this.scale; }
        public void SetScale(int value) { this.scale = value; }

        /// <summary>Doubled by every bomb or rocket played in the round.</summary>
        public int GetMultiplier() { return this.multiplier; }
        public void SetMultiplier(int value) { this.multiplier = value; }

        public int GetStake() { return this.scale * this.multiplier; }
    }
}
