namespace AudioPlayback
{
    /// <summary>
    /// Sample rate of the played and captured audio, in samples per second.
    /// </summary>
    internal enum WaveSampleRate
    {
        Rate16000 = 16000,
    }
}
