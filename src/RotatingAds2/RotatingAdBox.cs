// Stands in for the lost picture-advert box at the top of the private chat window (a GifBox).
// The text adverts beside it come from query 241 (RotatingAds.RotatingTextAdLabel); the query that
// delivered the picture adverts (VeldeLia.Core.PicAdVert) is lost, so the box shows no picture and
// StartRotation has nothing to rotate.
using ZenroNex.Controls;

namespace RotatingAds2
{
    internal class RotatingAdBox : GifBox
    {
        public void StartRotation()
        {
        }
    }
}
