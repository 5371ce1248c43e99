namespace AudioPlayback
{
    /// <summary>
    /// What the audio player does with one sender's frames: receive and play them, receive them
    /// without playing (they are still reported), or drop them.
    /// </summary>
    internal enum IEntryListener
    {
        ReceivingAndPlaying,
        ReceivingButNoPlaying,
        NotReceiving,
    }
}
