using System;
using System.Drawing;
namespace SOLTADEX.Tools
{
	/// <summary>
	/// CameraCapability.
	/// </summary>
	[Serializable()]
    public class CameraCapability
    {
        private Size m_VideoSize;
        private int m_MaxFrameRate;
        private Guid m_MediaSubType;
        public CameraCapability()
        {
            // Without arguments the rate is 10, VideoSize is empty and MediaSubType is Guid.Empty.
            m_MaxFrameRate = 10;
        }

        public CameraCapability(Size _videoSize, int _maxFrameRate, Guid subType)
        {
            m_VideoSize = _videoSize;
            m_MaxFrameRate = _maxFrameRate;
            m_MediaSubType = subType;
        }
        public Size VideoSize
        {
            get { return m_VideoSize; }
            set { m_VideoSize = value; }
        }
        public int MaxFrameRate
        {
            get { return m_MaxFrameRate; }
            set { m_MaxFrameRate = value; }
        }
        /// <summary>
        /// Media subtype.
        /// </summary>
        public Guid MediaSubType
        {
            get { return m_MediaSubType; }
            set { m_MediaSubType = value; }
        }

        #region Override

        public override string ToString()
        {
            // Gives for example "Width:640,Height:480,SubType:...,FPS:30". FPS is MaxFrameRate as
            // stored.
            return string.Format("Width:{0},Height:{1},SubType:{2},FPS:{3}",
            m_VideoSize.Width, m_VideoSize.Height, Camera.GetMediaSubTypeName(m_MediaSubType), m_MaxFrameRate);
        }
        #endregion
    }
}
