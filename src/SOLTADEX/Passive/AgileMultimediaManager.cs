using System;
using System.Drawing;
using System.Windows.Forms;
using ESBasic;
using ESBasic.Loggers;

namespace SOLTADEX.Passive
{
    public class AgileMultimediaManager : IDisposable
    {
        #region 成员

        private IAgileLogger logger = null;
        private MultimediaManagerMode managerMode;
        private IMultimediaManager innerMultimediaManager;
        private int serverPort;
        private string user, pwd, server;
        /// <summary>
        /// Created eagerly in Common mode. The inner manager stays null until Initialize runs, so
        /// every member that uses it needs Initialize first.
        /// </summary>
        private static AgileMultimediaManager singleton = new AgileMultimediaManager();

        private AgileMultimediaManager()
        {
            this.managerMode = MultimediaManagerMode.Common;
        }        

        public static AgileMultimediaManager Singleton
        {
            get
            {
                return singleton;
            }
        }

        public IMultimediaManager InnerMultimediaManager
        {
            get
            {
                return innerMultimediaManager;
            }
        }

        #endregion

        #region 初始化

        /// <summary>
        /// 阴性模式初始化音视频管理器。
        /// </summary>
        /// <param name="rudeManager"></param>
        /// <param name="user"></param>
        /// <param name="pwd"></param>
        /// <param name="server"></param>
        /// <param name="port"></param>
        /// <param name="agileLogger"></param>
        /// <param name="initilizeInBackground"></param>
        /// <param name="mode"></param>
        public void Initialize(IMultimediaManager rudeManager, string user, string pwd, string server, int port, IAgileLogger agileLogger, bool initilizeInBackground, MultimediaManagerMode mode)
        {
            // The caller's manager is used as is; channel mode, device indexes and encode
            // qualities are left unchanged.
            this.innerMultimediaManager = rudeManager;
            this.user = user;
            this.pwd = pwd;
            this.server = server;
            this.serverPort = port;
            this.logger = agileLogger;

            // Each Initialize call adds these handlers again, and this class never removes them.
            innerMultimediaManager.DeviceDisconnected += new CbGeneric<string,MultimediaDeviceType>(innerMultimediaManager_DeviceDisconnected);
            innerMultimediaManager.ConnectorDisconnected += new CbGeneric<IMultimediaConnector, ConnectorDisconnectedType>(AgileMultimediaManager_ConnectorDisconnected);

            CbGeneric myDelegate = new CbGeneric(DoPrepare);
            
            this.managerMode = mode;

            // Only Common mode prepares here. In other modes, nothing initializes the inner
            // manager until Prepare is called.
            if (this.managerMode == MultimediaManagerMode.Common)
            {
                if (initilizeInBackground)
                {
                    // Prepare catches and logs its own exceptions, so a failure in the background
                    // run shows up only in the log.
                    myDelegate.BeginInvoke(null, null);
                }
                else
                {
                    this.Prepare();
                }
            }                      
        }


        /// <summary>
        /// 初始化音视频管理器。
        /// </summary>
        /// <param name="agileLogger"></param>
        /// <param name="initilizeInBackground"></param>
        /// <param name="mode"></param>
        /// <param name="user"></param>
        /// <param name="pwd"></param>
        /// <param name="server"></param>
        /// <param name="port"></param>
        /// <param name="cameraIndex"></param>
        /// <param name="micIndex"></param>
        public void Initialize(IAgileLogger agileLogger, bool initilizeInBackground, MultimediaManagerMode mode, string user, string pwd, string server, int port, int cameraIndex, int micIndex, Size cameraSize)
        {           
            this.innerMultimediaManager = MultimediaManagerFactory.GetSingleton();
            innerMultimediaManager.DeviceDisconnected += new CbGeneric<string, MultimediaDeviceType>(innerMultimediaManager_DeviceDisconnected);
            innerMultimediaManager.ConnectorDisconnected += new CbGeneric<IMultimediaConnector, ConnectorDisconnectedType>(AgileMultimediaManager_ConnectorDisconnected);

            this.user = user;
            this.pwd = pwd;
            this.server = server;
            this.serverPort = port;           
            innerMultimediaManager.ChannelMode = ChannelMode.P2PChannelFirst;            
            innerMultimediaManager.SecurityLogEnabled = false;
            // The logger is set before Prepare can run, because Prepare reports failures through
            // it.
            this.logger = agileLogger;
            innerMultimediaManager.CameraDeviceIndex = cameraIndex;
            innerMultimediaManager.MicrophoneDeviceIndex = micIndex;
            innerMultimediaManager.SpeakerIndex = 0;

            innerMultimediaManager.DesktopEncodeQuality = 3;
            innerMultimediaManager.CameraVideoSize = cameraSize;
            innerMultimediaManager.CameraEncodeQuality = 2;
            innerMultimediaManager.SoltadexLogger = this.logger;

            this.managerMode = mode;

            CbGeneric myDelegate = new CbGeneric(DoPrepare);
           
            if (this.managerMode == MultimediaManagerMode.Common)
            {
                if (initilizeInBackground)
                {
                    myDelegate.BeginInvoke(null, null);
                }
                else
                {
                    this.Prepare();
                }
            }            
        }

        private void DoPrepare()
        {
            this.Prepare();
        }

        private void AgileMultimediaManager_ConnectorDisconnected(IMultimediaConnector arg1, ConnectorDisconnectedType arg2)
        {
            DisposeIfIdle();                            
        }

        private void innerMultimediaManager_DeviceDisconnected(string device, MultimediaDeviceType type)
        {
            DisposeIfIdle();            
        }

        /// <summary>
        /// In Common mode this never releases anything. In other modes the inner manager is
        /// disposed once it is initialized but has no sender or receiver working, so a disconnect
        /// frees idle devices.
        /// </summary>
        private void DisposeIfIdle()
        {
            if (this.managerMode == MultimediaManagerMode.Common)
            {
                return;
            }

            if (innerMultimediaManager.Available && !innerMultimediaManager.Working)
            {
                innerMultimediaManager.Dispose();
            }
        }
   
        /// <summary>
        /// 适配多媒体设备。
        /// </summary>
        public IMultimediaManager Prepare()
        {
            // Initializes only while not yet Available, so repeated calls return the same manager
            // without logging in again. On any failure it logs and returns null, so callers must
            // check the result.
            try
            {
                if (!innerMultimediaManager.Available)
                {
                    innerMultimediaManager.Initialize(user, pwd, server, serverPort);//若未设置服务器地址会抛出异常。
                }

                return innerMultimediaManager;
            }
            catch (Exception ecp)
            {
                logger.Log(ecp, "适配多媒体设备出错：", ErrorLevel.Standard);
                return null;
            }
        }

        /// <summary>
        /// 是否正在工作，即创建了声音或视频发射器或接收器
        /// </summary>
        public bool Working
        {
            get
            {
                return innerMultimediaManager.Working;
            }
        }

        /// <summary>
        /// 是否可用，即初始化完毕
        /// </summary>
        public bool Available
        {
            get
            {
                return innerMultimediaManager.Available;
            }
        }

        #endregion
        
        #region IDisposable成员

        /// <summary>
        /// Disposes the inner manager whatever the mode and even while it is Working.
        /// </summary>
        public void Dispose()
        {
            innerMultimediaManager.Dispose();
        }

        #endregion
    }
}
