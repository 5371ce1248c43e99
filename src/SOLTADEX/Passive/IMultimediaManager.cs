using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using SOLTADEX.Communication.Basic;
using SOLTADEX.Engine;
using SOLTADEX.Engine.Video;
using SOLTADEX.Passive.MicroMessages;
using SOLTADEX.Passive.MultiChat;
using SOLTADEX.Tools;
using ESBasic.Loggers;
using ESBasic;

namespace SOLTADEX.Passive
{
    /// <summary>
    /// How video frames may be dropped, from never dropping to dropping on demand.
    /// </summary>
    public enum FrameDisardedMode
    {
        DontDiscard,
        DiscardALittle,     
        DiscardWhenNeed,
    }

    public enum MultimediaManagerMode
    {
        Common,
        ConnectOnlyWhenNeed,
    }

    /// <summary>
    /// Supplied through the write-only IMultimediaManager.MultimidiaGateway property.
    /// </summary>
    public interface IMultimidiaGateway
    {
        //回答监护人是否允许guestID建立deviceType 类型的通道去监控本电脑
        bool AllowConnect(string guestID, MultimediaDeviceType deviceType);   
    }

    /// <summary>
    /// Supplied through the write-only VideoCapturerFactory property; deviceIndex selects the
    /// camera in both methods.
    /// </summary>
    public interface IVideoCapturerFactory
    {
        IVideoCapturer CreateVideoCapturer(int deviceIndex, Size videoSize, int frameRate);
        List<CameraCapability> GetCameraCapability(int deviceIndex);
    }

    public enum ChannelMode
    {
        Default,
        P2PChannelFirst,
    }

    /// <summary>
    /// Outcome passed to IMultimediaConnector.ConnectEnded.
    /// </summary>
    public enum ConnectResult
    {
        Succeed,
        Timeout,
        TargetUserOffline,
        Denied,
        DeviceInvalid,
        MultimediaManagerNotInitialized,
        ExceptionOccured,
        SelfOffline,
        ChannelUnavailable,
        CantConnectRepeatly,
        DeviceUnauthorized,
        DeviceInUsing,
        TargetNotInitialized,
    }

    /// <summary>
    /// Reason given by a connector's Disconnected event and by the manager's ConnectorDisconnected
    /// event.
    /// </summary>
    public enum ConnectorDisconnectedType
    {
        GuestOffline,
        OwnerOffline,
        GuestActiveDisconnect,
        OwnerActiveDisconnect,
        TrialTimeout,
    }

    /// <summary>
    /// Connects to one owner's device of a single MultimediaDeviceType. BeginConnect returns
    /// nothing, so the outcome arrives through ConnectEnded.
    /// </summary>
    public interface IMultimediaConnector : IDisposable
    {
        string OwnerID { get; }
        bool Connected { get; }
        bool IsDisposed { get; }
        int WaitOwnerOnlineSpanInSecs { get; set; }
        MultimediaDeviceType MultimediaDeviceType { get; }

        void BeginConnect(string destUserID);
        void Disconnect();

       event CbGeneric<ConnectResult> ConnectEnded;
       event CbGeneric<ConnectorDisconnectedType> Disconnected;
    }

    public interface IMultimediaMonitor
    {
        bool GetJitterBufferInfo(string lineID, out int bufferSize, out int frameCount);
        event CbGeneric<string, int, int> BufferDepthChanged;
        event CbGeneric<string, int> AudioDataLackFeedback;
    }

    public interface IMultimediaManager : IDisposable
    {
        void SetAudioOptions(bool useAEC, bool useNS, bool useAGC, bool useAEQ);
        AgileIPEndPoint ServerEndPoint { get; }
        string SystemToken { get; set; }
        string CurrentUserID { get; }
        bool Available { get; }
        bool Working { get; }
        bool AutoReconnect { get; set; }
        //本地用户的群聊入口，向服务器发起群聊
        IChatGroupEntrance ChatGroupEntrance { get; }
        //本地用户的发微型消息的控制器
        IMicroMessageController MicroMessageController { get; }
        AdvancedOptions Advanced { get; }
        event CbGeneric<IPEndPoint> ConnectionInterrupted;
        event CbGeneric<IPEndPoint> ConnectionRebuildSucceed;
        event CbGeneric<string, MultimediaDeviceType> DeviceConnected;
        event CbGeneric<string, MultimediaDeviceType> DeviceDisconnected;
        //第1参为发生错误的设备类型，第二个参数为错误消息
        event CbGeneric<MultimediaDeviceType, string> DeviceErrorOccurred;
        event CbGeneric<IMultimediaConnector, ConnectorDisconnectedType> ConnectorDisconnected;

        /// <summary>
        /// Shorter overload. The other one also maps each device type to its own endpoint.
        /// </summary>
        void Initialize(string userID, string password, string serverIP, int serverPort);

        //输入设备
        int MicrophoneDeviceIndex { get; set; }
        //输出设备
        int SpeakerIndex { get; set; }
        bool OutputAudio { get; set; }
        int VolumeAmplifyFactor { get; set; }           
        event CbGeneric<byte[]> AudioPlayed;
        event CbGeneric<byte[]> AudioCaptured;
        bool Mute { get; set; }          

        //摄像头
        IVideoCapturerFactory VideoCapturerFactory { set;}
        int CameraDeviceIndex { get; set; }
        /// <summary>
        /// The old and new index come back through CameraIndexChanged.
        /// </summary>
        void ChangeCameraDeviceAsyn(int deviceIndex);
        Size CameraVideoSize { get; set; }
        int CameraEncodeQuality { get; set; }              
        bool AutoAdjustCameraEncodeQuality { get; set; }             
        bool OutputVideo { get; set; }               
        FrameDisardedMode VideoFrameDisardedMode { get; set; }          
        event CbGeneric<int, int> CameraIndexChanged;       //参数为切换之前和之后的摄像头设备

        //桌面
        bool OutputDesktop { get; set; }
        bool AllowControlDesktop { get; set; }
        int DesktopEncodeQuality { get; set; }
        Rectangle? DesktopRegion { get; set; }

        ChannelMode ChannelMode { get; set; }          
        
        /// <summary>
        /// Same as the four-argument Initialize, plus one endpoint per device type.
        /// </summary>
        void Initialize(string userID, string password, string serverIP, int serverPort, Dictionary<MultimediaDeviceType, AgileIPEndPoint> deviceChannelDic);
        IMultimidiaGateway MultimidiaGateway { set; }
        /// <summary>
        /// notifyGuest chooses whether the guest is told about the disconnect. This overload names
        /// one guest and one device type.
        /// </summary>
        void DisconnectGuest(string guestID, MultimediaDeviceType deviceType, bool notifyGuest);
        void DisconnectGuest(bool notifyGuest);
        /// <summary>
        /// Guests are listed per device type, so each type needs its own call.
        /// </summary>
        List<string> GetGuests(MultimediaDeviceType deviceType);          
        bool DeviceIsWorking(MultimediaDeviceType deviceType);
        bool IsP2PChannelExist(string destUserID);                               
        void CloseConnection();              

        string SoltadexLogPath { get; set; }             
        bool SecurityLogEnabled { get; set; }    
        /// <summary>
        /// Write-only. The logger cannot be read back from the manager.
        /// </summary>
        IAgileLogger SoltadexLogger { set; }        
    }
}
