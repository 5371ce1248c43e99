// Stands in for the lost player of the card-table window's local round: it only carries the name
// shown for its seat.
namespace OKrxPxIwG1xUDjy5ptX
{
    internal class CardPlayer
    {
        public CardPlayer(string name)
        {
            this.Name = name;
        }

        public string Name { get; private set; }
    }
}
