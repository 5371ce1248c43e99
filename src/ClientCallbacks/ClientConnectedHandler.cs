namespace ClientCallbacks
{
    /// <summary>
    /// Callback that receives the TransceiverClient that connected.
    /// </summary>
    internal delegate void ClientConnectedHandler(Transceivers.TransceiverClient client);
}
