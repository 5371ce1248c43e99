namespace ESPlus.Advanced
{
    // Own engine type, written from its callers: the server engine's advanced settings, frozen
    // once the engine is initialized.
    public interface IAdvancedController
    {
        bool DiagnosticsEnabled { get; set; }
        IDiagnosticsViewer DiagnosticsViewer { get; }
        CustomizeInfoHandleMode CustomizeInfoHandleMode { get; set; }
        int QueueWorkerThreadCount { get; set; }
        bool IdleFlag { get; set; }
        int WriteTimeoutInSecs { get; set; }
        int MaxChannelCacheSize { get; set; }
        int SocketSendBuffSize { get; set; }
        int TempFile4ResumedTTL { get; set; }
        bool AsynConnectionEvent { get; set; }
        void GetTaskQueueInfo(out int waiting, out int working);
        ESFramework.PortListenerState GetPortListenerState();
    }
}
