using System;
using ESBasic;
using System.Windows.Forms;

namespace SOLTADEX.Passive.MicroMessages
{
    /// <summary>
    /// 微型消息的发送方式
    /// </summary>
    public enum MicroMessageMode
    {
        JustAudio,
        JustVideo,
        AudioAndVideo,
    }

    /// <summary>
    /// StartCapture begins recording, StopCapture returns the recorded MicroMessage, and Send
    /// delivers it to one user.
    /// </summary>
    public interface IMicroMessageController : IDisposable
    {
        event CbGeneric<MicroMessage> MicroMessageReceived;
        MicroMessageMode MicroMessageMode { get; set; }
        bool Initialized { get; }
        bool IsCapturing { get; }
        int VideoQuality { get; set; }

        void Initialize();
        void StartCapture();
        void StartCapture(Control previewPanel);
        MicroMessage StopCapture();
        void Send(MicroMessage microMessage, string destUserID);
    }
}
