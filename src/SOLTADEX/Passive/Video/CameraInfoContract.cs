using System.Drawing;

namespace SOLTADEX.Passive.Video
{
    /// <summary>
    /// Data holder pairing a camera's frame size with whether its video is output.
    /// </summary>
    public class CameraInfoContract
    {
        private Size videoSize;

        /// <summary>
        /// Defaults to true for the parameterless constructor, while VideoSize then stays 0 by 0.
        /// </summary>
        private bool output = true;
        public Size VideoSize
        {
            get
            {
                return videoSize;
            }
            set
            {
                videoSize = value;
            }
        }
        public bool Output
        {
            get
            {
                return output;
            }
            set
            {
                output = value;
            }
        }
        public CameraInfoContract()
        {
        }
        public CameraInfoContract(Size size, bool _output)
        {
            videoSize = size;
            output = _output;
        }
    }
}
