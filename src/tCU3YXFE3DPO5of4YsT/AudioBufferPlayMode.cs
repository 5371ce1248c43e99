namespace tCU3YXFE3DPO5of4YsT
{
    /// <summary>
    /// How the audio player treats its speakers: all mixed into one output, or each playing on its own.
    /// </summary>
    internal enum AudioBufferPlayMode
    {
        AllMixPlay,
        AllAutoPlay,
    }
}
