using System.Collections.Generic;

namespace SOLTADEX.Engine.Audio
{
    public class AudioFrameBufferContract
    {
        private List<byte[]> frameList;
        public AudioFrameBufferContract()
        {
            this.FrameList = new List<byte[]>();
        }

        public AudioFrameBufferContract(List<byte[]> frames)
        {
            this.FrameList = new List<byte[]>();
            // Keeps the caller's list itself rather than a copy, so later changes by the caller
            // show here. A null argument leaves FrameList null.
            this.FrameList = frames;
        }


        public List<byte[]> FrameList
        {
            get { return frameList; }
            set { frameList = value; }
        }
    }
}
