using System;

namespace SOLTADEX.Tools
{
    /// <summary>
    /// Index, name and description of one local device (base of the camera, microphone and speaker entries).
    /// </summary>
    [Serializable()]
    public class AudioDeviceInformation
    {
        public AudioDeviceInformation()
        {
        }

        public AudioDeviceInformation(int index, string name, string description)
        {
            this.Index = index;
            this.Name = name;
            this.Description = description;
        }

        public int Index { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
