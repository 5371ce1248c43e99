using System;

namespace SOLTADEX.Tools
{
    /// <summary>
    /// One local microphone, as listed by SoundDevice.GetMicrophones.
    /// </summary>
    [Serializable()]
    public class MicrophoneInformation : AudioDeviceInformation
    {
        public MicrophoneInformation(int index, string name, string description) : base(index, name, description)
        {
        }
    }
}
