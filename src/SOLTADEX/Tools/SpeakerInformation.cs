using System;
using System.Windows.Forms;



namespace SOLTADEX.Tools
{
    /// <summary>
    /// 扬声器音频设备信息类。
    /// </summary>
    [Serializable()]
    public class SpeakerInformation : AudioDeviceInformation
    {
        /// <summary>
        /// Takes no arguments and sets nothing beyond the base constructor.
        /// </summary>
        public SpeakerInformation()
        {

        }

        public SpeakerInformation(int index, string name, string description) : base(index, name, description)
        {
        }
    }
}
