using CameraCapture;
using Channel.Session;
using Conference;
using ESBasic;

namespace Booking
{
    /// <summary>
    /// Automatic camera quality adjustment: while active, each report from a guest that it had
    /// audio to miss lowers the camera's sending rate; the manager restores the rate. Guests may
    /// switch the adjustment through the camera.
    /// </summary>
    internal class BookingCoordinator
    {
        private CameraStreamer camera;

        public bool IsActive { get; set; }

        public void Initialize(ChannelSession session, CameraStreamer camera, ConferenceMicrophone microphone)
        {
            microphone.AddSpeakingLevelHandler(new CbGeneric<string, int>(this.OnPlaybackLack));
            this.SetRoom(camera);
        }

        public void SetRoom(CameraStreamer camera)
        {
            this.camera = camera;
            camera.AutoAdjustRequested += new CbGeneric<bool>(this.OnAutoAdjustRequested);
        }

        private void OnAutoAdjustRequested(bool active)
        {
            this.IsActive = active;
        }

        private void OnPlaybackLack(string guestID, int lackCount)
        {
            CameraStreamer current = this.camera;
            if (this.IsActive && lackCount > 0 && current != null)
            {
                current.LowerFrameRate();
            }
        }
    }
}
