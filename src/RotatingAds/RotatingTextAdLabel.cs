using CCWin.SkinControl;
namespace RotatingAds
{
    partial class RotatingTextAdLabel : SkinLabel
    {
        public void StartRotation()
        {
            // Pool thread keeps the sleeps and server query off the UI thread.
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(RotateAdverts));
        }
    }
}
