using System.Collections;
using Resolution;
using Xunit;

namespace Program.Tests
{
    public class CardPlayTests
    {
        private static ArrayList Hand(params int[] cards)
        {
            return new ArrayList(cards);
        }

        [Fact]
        public void PicksThePairBeforeTheSingle()
        {
            ArrayList play = new SequenceBuilder().Transform(Hand(3, 5, 5));
            Assert.Equal(new object[] { 5, 5 }, play.ToArray());
        }
    }
}
