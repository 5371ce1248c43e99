namespace SOLTADEX.Passive.Audio
{
    /// <summary>
    /// The owner's answer to a guest's microphone state query: whether the owner outputs audio.
    /// </summary>
    public class MicResponseContract
    {
        public MicResponseContract()
        {
        }

        public MicResponseContract(bool outputAudio)
        {
            this.OutputAudio = outputAudio;
        }

        public bool OutputAudio { get; set; }
    }
}
