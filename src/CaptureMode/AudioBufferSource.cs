namespace CaptureMode
{
    /// <summary>
    /// What a codec works on: raw microphone audio to encode, video frames, or compressed data to decode.
    /// </summary>
    internal enum AudioBufferSource
    {
        Microphone,
        Video,
        Compressed,
    }
}
