// Stands in for the lost player of the card-table window's local round: it only carries the name
// shown for its seat.
namespace OKrxPxIwG1xUDjy5ptX
{
    internal class CHUw9HITMskWIB2OUIF
    {
        public CHUw9HITMskWIB2OUIF(string name)
        {
            this.Name = name;
        }

        public string Name { get; private set; }
    }
}
