using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;
using ESBasic;
using ESBasic.Helpers;
using ESBasic.Loggers;
using ESBasic.ObjectManagement.Managers;
using SOLTADEX;
using SOLTADEX.Communication.Basic;
using SOLTADEX.Contracts;
using SOLTADEX.Engine;
using SOLTADEX.Passive;
using SOLTADEX.Passive.MicroMessages;
using SOLTADEX.Passive.MultiChat;
using Channel.Session;
using CameraCapture;
using RemoteDesktopHosting;
using GuestDevices;
using ServiceHost;
using Streaming.Monitoring;
using MicroMessaging.Capture;
using EchoCancellation;

namespace MultimediaClient
{
	internal partial class MultimediaManager : IDisposable, A4vhSRD7f94A0v5rD7a.IMediaSession, IMultimediaManager
	{
		private JitterBufferMonitor multimediaMonitor;
		private EventSafeTrigger eventSafeTrigger;
		private string currentUserName;
		private ChannelSession mainSession;
		private ObjectManager<MultimediaDeviceType, ChannelSession> sessionManager;
		private SingletonHost audioHost;
		private CameraStreamer cameraStreamer;
		private Conference.ConferenceMicrophone microphone;
		private RemoteDesktopHost desktopHost;
		private ConferenceGuests.GuestRegistry whiteBoardRegistry;
		private CaptureMessageController microMessageController;
		private Booking.BookingCoordinator bookingCoordinator;
		private MultiChatGateway.ChatGroupEntrance chatGroupEntrance;
		private bool initialized;
		private string soltadexLogPath;
		private IAgileLogger logger;
		private int cameraDeviceIndex;
		private FrameDisardedMode videoFrameDisardedMode;
		private int microphoneDeviceIndex;
		private int speakerIndex;
		private int volumeAmplifyFactor;
		private IMultimidiaGateway multimidiaGateway;
		private int cameraEncodeQuality;
		private Size cameraVideoSize;
		private IVideoCapturerFactory videoCapturerFactory;
		private int desktopEncodeQuality;
		private Rectangle? desktopRegion;
		private SOLTADEX.Passive.ChannelMode channelMode;
		private bool securityLogEnabled;
		private string systemToken;
		private bool autoReconnect;
		private AdvancedOptions advancedOptions;
		private object locker;

		public event CbGeneric<IPEndPoint> ConnectionInterrupted;

		public event CbGeneric<IPEndPoint> ConnectionRebuildSucceed;

		public event CbGeneric<string, MultimediaDeviceType> DeviceConnected;

		public event CbGeneric<string, MultimediaDeviceType> DeviceDisconnected;

		public event CbGeneric<byte[]> AudioPlayed;

		public event CbGeneric<byte[]> AudioCaptured;

		public event CbGeneric<int, int> CameraIndexChanged;

		public event CbGeneric<MultimediaDeviceType, string> DeviceErrorOccurred;

		public event CbGeneric<IMultimediaConnector, ConnectorDisconnectedType> ConnectorDisconnected;

		public IMicroMessageController MicroMessageController
		{
			get { return microMessageController; }
		}

		public IChatGroupEntrance ChatGroupEntrance
		{
			get { return chatGroupEntrance; }
		}

		public string SoltadexLogPath
		{
			get { return soltadexLogPath; }
			set { soltadexLogPath = value; }
		}

		public IAgileLogger SoltadexLogger
		{
			set { logger = value; }
		}

		public AgileIPEndPoint ServerEndPoint
		{
			get
			{
				if (!Available)
				{
					return null;
				}

				return mainSession.GetEndPoint();
			}
		}

		public string CurrentUserID
		{
			get { return mainSession.GetUserId(); }
		}

		public bool Available
		{
			// All three conditions are required. Dispose clears initialized and mainSession, so
			// this turns false after teardown.
			get { return mainSession != null && mainSession.Connected && initialized; }
		}

		public bool Working
		{
			get
			{
				if (!Available)
				{
					return false;
				}

				// The manager counts as working when any device has guests or its channel reports
				// device ids for that type.
				foreach (MultimediaDeviceType deviceType in sessionManager.GetKeyList())
				{
					if (DeviceIsWorking(deviceType))
					{
						return true;
					}

					ChannelSession session = GetDeviceChannel(deviceType);
					if (session != null && session.GetDeviceIds(deviceType).Count > 0)
					{
						return true;
					}
				}

				return false;
			}
		}

		public bool OutputAudio
		{
			// Before Initialize there is no microphone. The getter reports true, and a set is
			// dropped rather than remembered. The video, desktop and control flags behave the same
			// way.
			get { return microphone != null ? microphone.IsOutputOn() : true; }
			set
			{
				if (microphone != null)
				{
					microphone.SetOutput(value);
				}
			}
		}

		public bool OutputVideo
		{
			get { return cameraStreamer != null ? cameraStreamer.GetIsPreviewing() : true; }
			set
			{
				if (cameraStreamer != null)
				{
					cameraStreamer.SetIsPreviewing(value);
				}
			}
		}

		public bool OutputDesktop
		{
			get { return desktopHost != null ? desktopHost.IsEnabled() : true; }
			set
			{
				if (desktopHost != null)
				{
					desktopHost.SetEnabled(value);
				}
			}
		}

		public bool AllowControlDesktop
		{
			get { return desktopHost != null ? desktopHost.IsInputEnabledState() : true; }
			set
			{
				if (desktopHost != null)
				{
					desktopHost.SetInputEnabled(value);
				}
			}
		}

		public int CameraDeviceIndex
		{
			get { return cameraDeviceIndex; }
			set
			{
				// Setting the same index is a no-op. Before Initialize the index is only stored
				// and is used when the first streamer is built. After that the streamer is swapped
				// synchronously, and any exception reaches the caller.
				if (value == cameraDeviceIndex)
				{
					return;
				}

				if (cameraStreamer == null)
				{
					cameraDeviceIndex = value;
					return;
				}

				ChangeCameraDevice(value);
			}
		}

		public FrameDisardedMode VideoFrameDisardedMode
		{
			get { return videoFrameDisardedMode; }
			set
			{
				videoFrameDisardedMode = value;
				if (cameraStreamer != null)
				{
					cameraStreamer.SetDiscardMode(value);
				}
			}
		}

		public int MicrophoneDeviceIndex
		{
			get { return microphoneDeviceIndex; }
			set
			{
				// The index is always stored, so a value set before Initialize is the one used to
				// create the audio host.
				if (audioHost != null)
				{
					audioHost.GetStore().SetMicrophoneIndex(value);
				}

				microphoneDeviceIndex = value;
			}
		}

		public int SpeakerIndex
		{
			get { return speakerIndex; }
			set
			{
				if (audioHost != null)
				{
					audioHost.GetStore().SetSpeakerIndex(value);
				}

				speakerIndex = value;
			}
		}

		public int VolumeAmplifyFactor
		{
			get { return volumeAmplifyFactor; }
			set
			{
				// The value is clamped to 1..10 before it is stored and pushed to the audio store.
				// For example, 15 becomes 10 and 0 becomes 1.
				if (value > 10)
				{
					volumeAmplifyFactor = 10;
				}
				else if (value < 1)
				{
					volumeAmplifyFactor = 1;
				}
				else
				{
					volumeAmplifyFactor = value;
				}

				if (audioHost != null)
				{
					audioHost.GetStore().SampleSource().Volume = volumeAmplifyFactor;
				}
			}
		}

		public IMultimidiaGateway MultimidiaGateway
		{
			// A null value resets to DefaultMultimidiaGateway, so RequestConnect never sees a null
			// policy.
			set { multimidiaGateway = value ?? new DefaultMultimidiaGateway(); }
		}

		public int CameraEncodeQuality
		{
			get { return Available ? cameraStreamer.GetFrameRate() : cameraEncodeQuality; }
			set
			{
				// Values outside 0..31 throw before anything is stored, so the previous value
				// stays. While Available, the getter reads from the streamer instead of the field.
				if (value < 0 || value > 31)
				{
					throw new ArgumentOutOfRangeException(Resources3.StringTable.GetString(180912),
						Resources3.StringTable.GetString(180954));
				}

				cameraEncodeQuality = value;
				if (Available)
				{
					cameraStreamer.SetFrameRate(value);
				}
			}
		}

		public bool AutoAdjustCameraEncodeQuality
		{
			// bookingCoordinator is created in the constructor, so this can be read and set before
			// Initialize.
			get { return bookingCoordinator.IsActive; }
			set { bookingCoordinator.IsActive = value; }
		}

		public Size CameraVideoSize
		{
			get { return cameraVideoSize; }
			set
			{
				// Before Initialize the requested size is stored as is and matched against the
				// camera then. Afterwards it is snapped to a size the camera supports when one is
				// found, and in this branch the field is left unchanged.
				if (cameraStreamer == null)
				{
					cameraVideoSize = value;
					return;
				}

				Size size = value;
				Size? matchedSize = SOLTADEX.Tools.Camera.MatchCameraVideoSize(cameraDeviceIndex, size);
				if (matchedSize.HasValue)
				{
					size = matchedSize.Value;
				}

				cameraStreamer.ChangeVideoSize(size);
			}
		}

		public IVideoCapturerFactory VideoCapturerFactory
		{
			set { videoCapturerFactory = value; }
		}

		public int DesktopEncodeQuality
		{
			get { return Available ? desktopHost.GetQuality() : desktopEncodeQuality; }
			set
			{
				// The range is 0..31, the same as the camera. It is checked before the field or
				// the host is touched.
				if (value < 0 || value > 31)
				{
					throw new ArgumentOutOfRangeException(Resources3.StringTable.GetString(181066),
						Resources3.StringTable.GetString(181110));
				}

				desktopEncodeQuality = value;
				if (desktopHost != null)
				{
					desktopHost.SetQuality(value);
				}
			}
		}

		public Rectangle? DesktopRegion
		{
			get { return desktopRegion; }
			set
			{
				desktopRegion = value;
				if (desktopHost != null)
				{
					desktopHost.SetRegion(value);
				}
			}
		}

		public SOLTADEX.Passive.ChannelMode ChannelMode
		{
			get { return channelMode; }
			set
			{
				// This can change freely before Initialize. Sessions are built with it there, so
				// afterwards only the current value is accepted.
				if (initialized && value != channelMode)
				{
					throw new Exception(Resources3.StringTable.GetString(181224));
				}

				channelMode = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IMultimediaMonitor GetMonitor()
		{
			return multimediaMonitor;
		}

		public bool SecurityLogEnabled
		{
			get { return securityLogEnabled; }
			set { securityLogEnabled = value; }
		}

		public string SystemToken
		{
			get { return systemToken; }
			set { systemToken = value; }
		}

		public bool AutoReconnect
		{
			get { return autoReconnect; }
			set
			{
				// This is fixed at Initialize like ChannelMode, because every session is built
				// with it. Later changes throw unless the value is unchanged.
				if (initialized && value != autoReconnect)
				{
					throw new Exception(Resources3.StringTable.GetString(181338));
				}

				autoReconnect = value;
			}
		}

		public bool Mute
		{
			// This reports false before Initialize, and a set before then is dropped.
			get
			{
				if (!initialized)
				{
					return false;
				}

				return audioHost.GetStore().GetIsEnabled();
			}
			set
			{
				if (initialized)
				{
					audioHost.GetStore().SetIsEnabled(value);
				}
			}
		}

		public AdvancedOptions Advanced
		{
			get { return advancedOptions; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MultimediaManager()
		{
			// The static constructor runs the same native setup as well, so this call runs it a
			// second time per instance.
			InitializeNativeLibrary();
			sessionManager = new ObjectManager<MultimediaDeviceType, ChannelSession>();
			cameraStreamer = null;
			microphone = null;
			bookingCoordinator = new Booking.BookingCoordinator();
			initialized = false;
			// The log path is relative to the application base directory and is only opened in
			// Initialize.
			soltadexLogPath = AppDomain.CurrentDomain.BaseDirectory + Resources3.StringTable.GetString(181456);
			cameraDeviceIndex = 0;
			videoFrameDisardedMode = FrameDisardedMode.DiscardWhenNeed;
			microphoneDeviceIndex = 0;
			speakerIndex = 0;
			volumeAmplifyFactor = 1;
			multimidiaGateway = new DefaultMultimidiaGateway();
			// Default qualities are 3 for the camera and 6 for the desktop, both within the 0..31
			// range the setters enforce. The 320x240 size may be snapped to a size the camera
			// supports at Initialize.
			cameraEncodeQuality = 3;
			cameraVideoSize = new Size(320, 240);
			videoCapturerFactory = null;
			desktopEncodeQuality = 6;
			desktopRegion = null;
			channelMode = SOLTADEX.Passive.ChannelMode.P2PChannelFirst;
			securityLogEnabled = true;
			systemToken = "";
			autoReconnect = true;
			advancedOptions = new AdvancedOptions();
			locker = new object();
			nD6WSnqiwxkTyYLRoF3v(this);

			try
			{
				bool changed = false;
				int workerThreads;
				int completionPortThreads;
				ThreadPool.GetMaxThreads(out workerThreads, out completionPortThreads);
				// The pool maximums are only ever raised, never lowered. For example, limits of 8
				// workers and 1000 completion threads become 20 and 1000. Any failure here is
				// swallowed so construction still succeeds.
				if (workerThreads < 20)
				{
					workerThreads = 20;
					changed = true;
				}

				if (completionPortThreads < 10)
				{
					completionPortThreads = 10;
					changed = true;
				}

				if (changed)
				{
					ThreadPool.SetMaxThreads(workerThreads, completionPortThreads);
				}
			}
			catch
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Initialize(string userID, string userName, string serverIP, int serverPort)
		{
			Initialize(userID, userName, serverIP, serverPort, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Initialize(string userID, string userName, string serverIP, int serverPort,
			Dictionary<MultimediaDeviceType, AgileIPEndPoint> multimediaGateways)
		{
			// This takes the same lock as Dispose, so setup and teardown never interleave.
			lock (locker)
			{
				// 1048576 is 1024 * 1024, so messages are capped at 1 MiB. The log file below also
				// rolls at 1 MiB.
				GlobalUtil.SetMaxMessageLength(1048576);
				currentUserName = userName;
				// A logger supplied through SoltadexLogger takes precedence over SoltadexLogPath. A null
				// path gives a logger that writes nothing.
				if (logger == null)
				{
					if (soltadexLogPath == null)
					{
						logger = new EmptyAgileLogger();
					}
					else
					{
						var fileAgileLogger = new FileAgileLogger(soltadexLogPath);
						fileAgileLogger.MaxLength4ChangeFile = 1048576L;
						logger = fileAgileLogger;
					}
				}

				eventSafeTrigger = new EventSafeTrigger(logger, Resources3.StringTable.GetString(181482));
				Licensing4.LicenseGuard.RequireActiveLicense(false);
				mainSession = new ChannelSession(true, userID, userName, serverIP, serverPort, this, channelMode,
					logger, SecurityLogEnabled, autoReconnect, advancedOptions.AllowDiscardFrameWhenBroadcast);
				// Both checks run before any handler is attached or device is built. A failure
				// throws while initialized is still false.
				if (!mainSession.GetConfiguration().CheckCodeHash(userID))
				{
					throw new Exception(Resources3.StringTable.GetString(181564));
				}

				// SystemToken must be set to the value in the server configuration before
				// Initialize is called.
				if (mainSession.GetConfiguration().SystemToken != systemToken)
				{
					throw new Exception(Resources3.StringTable.GetString(181674));
				}

				mainSession.AddLogonCompleted(new CbGeneric<ChannelSession>(OnConnectionInterrupted));
				mainSession.AddRelogonCompleted(new CbGeneric<ChannelSession>(OnConnectionRebuilt));
				mainSession.AddFriendOffline(new CbGeneric<ChannelSession, string>(OnPeerOffline));
				// Every device type starts bound to mainSession, so these five types resolve even
				// when no gateways are passed.
				sessionManager.Add(MultimediaDeviceType.Camera, mainSession);
				sessionManager.Add(MultimediaDeviceType.Desktop, mainSession);
				sessionManager.Add(MultimediaDeviceType.Microphone, mainSession);
				sessionManager.Add(MultimediaDeviceType.WhiteBoard, mainSession);
				sessionManager.Add(MultimediaDeviceType.MicroMessage, mainSession);
				if (multimediaGateways != null && multimediaGateways.Count > 0)
				{
					foreach (KeyValuePair<MultimediaDeviceType, AgileIPEndPoint> keyValuePair in multimediaGateways)
					{
						ChannelSession gatewaySession = null;
						// A session already registered for the same end point (compared with ==)
						// is reused, so device types that point at one gateway share one
						// connection.
						foreach (ChannelSession existingSession in sessionManager.GetAll())
						{
							if (existingSession.GetEndPoint() == keyValuePair.Value)
							{
								gatewaySession = existingSession;
								break;
							}
						}

						if (gatewaySession == null && mainSession.GetEndPoint() == keyValuePair.Value)
						{
							gatewaySession = mainSession;
						}

						if (gatewaySession == null)
						{
							// A new gateway session gets the same three handlers as mainSession,
							// so reconnect and offline events from it reach this manager.
							gatewaySession = new ChannelSession(true, userID, userName, keyValuePair.Value.Address,
								keyValuePair.Value.Port, this, channelMode, logger,
								SecurityLogEnabled, autoReconnect, advancedOptions.AllowDiscardFrameWhenBroadcast);
							gatewaySession.AddLogonCompleted(new CbGeneric<ChannelSession>(OnConnectionInterrupted));
							gatewaySession.AddRelogonCompleted(new CbGeneric<ChannelSession>(OnConnectionRebuilt));
							gatewaySession.AddFriendOffline(new CbGeneric<ChannelSession, string>(OnPeerOffline));
						}

						sessionManager.Add(keyValuePair.Key, gatewaySession);
					}
				}

				// The audio host is obtained with GetOrCreate using the microphone and speaker
				// indexes stored before this call. Volume is applied right after it.
				audioHost = (SingletonHost) SingletonHost.GetOrCreate(microphoneDeviceIndex, speakerIndex, logger,
					advancedOptions);
				audioHost.GetStore().SampleSource().Volume = volumeAmplifyFactor;
				// Integer division, so a MaxEndSoundSpanInMSecs of 500 gives 50.
				audioHost.GetStore().SampleSource().Position = advancedOptions.MaxEndSoundSpanInMSecs / 10;
				audioHost.GetStore().AddDataPreparedHandler(new CbGeneric<byte[]>(OnAudioPlayed));
				audioHost.GetStore().AddDataFailedHandler(new CbGeneric<byte[]>(OnAudioCaptured));
				// CurrentUserID reads mainSession, so the devices can only be built after it
				// exists.
				microphone = new Conference.ConferenceMicrophone(CurrentUserID,
					sessionManager.Get(MultimediaDeviceType.Microphone), audioHost);
				// An index of 0 is treated as unset here and replaced with the first valid camera.
				if (cameraDeviceIndex == 0)
				{
					cameraDeviceIndex = SOLTADEX.Tools.Camera.GetFirstValidCamera();
				}

				{
					Size? videoSize = SOLTADEX.Tools.Camera.MatchCameraVideoSize(cameraDeviceIndex, cameraVideoSize);
					if (videoSize.HasValue)
					{
						cameraVideoSize = videoSize.Value;
					}

					cameraStreamer = new CameraStreamer(CurrentUserID, sessionManager.Get(MultimediaDeviceType.Camera),
						videoCapturerFactory, cameraDeviceIndex, cameraVideoSize,
						mainSession.GetConfiguration().CameraFramerate, cameraEncodeQuality, videoFrameDisardedMode,
						advancedOptions.UseCameraOriginFormatFirst, logger);
					desktopHost = new RemoteDesktopHost(CurrentUserID, sessionManager.Get(MultimediaDeviceType.Desktop),
						mainSession.GetConfiguration().DesktopFramerate, desktopEncodeQuality, desktopRegion, logger);
					whiteBoardRegistry = new ConferenceGuests.GuestRegistry(this, logger);
					// Handlers are attached before RegisterDevice, the same order
					// ChangeCameraDevice keeps.
					microphone.AddErrorHandler(new CbGeneric<MultimediaDeviceType, string>(OnDeviceErrorOccurred));
					cameraStreamer.AddErrorOccurred(new CbGeneric<MultimediaDeviceType, string>(OnDeviceErrorOccurred));
					cameraStreamer.AddVideoSizeChanged(new CbGeneric<Size>(OnCameraVideoSizeChanged));
					microphone.RegisterDevice();
					cameraStreamer.RegisterDevice();
					desktopHost.ResetSession();
					bookingCoordinator.Initialize(sessionManager.Get(MultimediaDeviceType.Microphone), cameraStreamer,
						microphone);
					multimediaMonitor = new JitterBufferMonitor(audioHost, microphone);
					microMessageController =
						new CaptureMessageController(sessionManager.Get(MultimediaDeviceType.MicroMessage));
					chatGroupEntrance = new MultiChatGateway.ChatGroupEntrance(mainSession);
					// initialized is set last. Until then Available stays false, so members gated
					// on it do not reach devices that are still null.
					initialized = true;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnCameraVideoSizeChanged(Size size)
		{
			cameraVideoSize = size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ChangeCameraDeviceSafely(int cameraIndex)
		{
			try
			{
				ChangeCameraDevice(cameraIndex);
			}
			catch (Exception ex)
			{
				logger.Log(ex, Resources3.StringTable.GetString(181784), ErrorLevel.Standard);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ChangeCameraDevice(int newCameraIndex)
		{
			int oldCameraIndex = cameraDeviceIndex;
			if (securityLogEnabled)
			{
				logger.LogWithTime(string.Format(Resources3.StringTable.GetString(181848), newCameraIndex));
			}

			bool sizeUnchanged = false;
			Size? matchedSize = SOLTADEX.Tools.Camera.MatchCameraVideoSize(newCameraIndex, cameraVideoSize);
			if (matchedSize.HasValue)
			{
				sizeUnchanged = matchedSize.Value == cameraVideoSize;
				cameraVideoSize = matchedSize.Value;
			}

			// The replacement streamer is built before the old one is disposed. The old streamer's
			// guest list is read first, because it cannot be queried once disposed, and each guest
			// is reconnected to the new streamer afterwards.
			CameraStreamer newStreamer = new CameraStreamer(CurrentUserID,
				sessionManager.Get(MultimediaDeviceType.Camera), videoCapturerFactory, newCameraIndex,
				cameraVideoSize, mainSession.GetConfiguration().CameraFramerate, cameraEncodeQuality,
				videoFrameDisardedMode, advancedOptions.UseCameraOriginFormatFirst, logger);
			List<string> guests = cameraStreamer.GetGuests();
			cameraStreamer.Dispose();
			cameraStreamer = newStreamer;
			cameraStreamer.AddErrorOccurred(new CbGeneric<MultimediaDeviceType, string>(OnDeviceErrorOccurred));
			cameraStreamer.AddVideoSizeChanged(new CbGeneric<Size>(OnCameraVideoSizeChanged));
			cameraStreamer.RegisterDevice();
			bookingCoordinator.SetRoom(cameraStreamer);
			foreach (string guest in guests)
			{
				newStreamer.Connect(guest);
			}

			if (sizeUnchanged)
			{
				cameraStreamer.PublishCameraInfo();
			}

			// The index is stored and CameraIndexChanged(old, new) is raised only after the new
			// streamer is in place. The event is raised directly on the calling thread, unlike the
			// other events, which go through eventSafeTrigger.
			cameraDeviceIndex = newCameraIndex;
			if (CameraIndexChanged != null)
			{
				CameraIndexChanged(oldCameraIndex, newCameraIndex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnDeviceErrorOccurred(MultimediaDeviceType multimediaDeviceType, string error)
		{
			// Device errors are raised through eventSafeTrigger's async path, so handlers do not
			// run inside the device callback.
			eventSafeTrigger.ActionAsyn<MultimediaDeviceType, string>(Resources3.StringTable.GetString(181888),
				DeviceErrorOccurred, multimediaDeviceType, error);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnAudioCaptured(byte[] bytes)
		{
			// This is raised directly, not through eventSafeTrigger, so the handler runs inside
			// the audio store's callback.
			if (AudioCaptured != null)
			{
				AudioCaptured(bytes);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnAudioPlayed(byte[] bytes)
		{
			if (AudioPlayed != null)
			{
				AudioPlayed(bytes);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnConnectionRebuilt(ChannelSession session)
		{
			// Each device is checked on its own rather than with else-if, because one session can
			// back several devices. Only devices bound to the session that logged on again are
			// re-registered.
			if (sessionManager.Get(MultimediaDeviceType.Microphone) == session)
			{
				microphone.RegisterDevice();
			}

			if (sessionManager.Get(MultimediaDeviceType.Camera) == session)
			{
				cameraStreamer.RegisterDevice();
			}

			if (sessionManager.Get(MultimediaDeviceType.Desktop) == session)
			{
				desktopHost.ResetSession();
			}

			eventSafeTrigger.ActionAsyn<IPEndPoint>(Resources3.StringTable.GetString(181930),
				ConnectionRebuildSucceed, (IPEndPoint) session.GetEndPoint().EndPoint);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnConnectionInterrupted(ChannelSession session)
		{
			try
			{
				// Only devices bound to the affected session are reset. Any exception is logged
				// only when SecurityLogEnabled is on, and it stops the ConnectionInterrupted event
				// for this call.
				if (sessionManager.Get(MultimediaDeviceType.Camera) == session && cameraStreamer != null)
				{
					cameraStreamer.RestoreFrameRate();
					cameraStreamer.Reset();
				}

				if (sessionManager.Get(MultimediaDeviceType.Microphone) == session && microphone != null)
				{
					microphone.Reset();
				}

				if (sessionManager.Get(MultimediaDeviceType.Desktop) == session && desktopHost != null)
				{
					desktopHost.Reset();
				}

				if (sessionManager.Get(MultimediaDeviceType.WhiteBoard) == session && whiteBoardRegistry != null)
				{
					whiteBoardRegistry.Reset();
				}

				eventSafeTrigger.ActionAsyn<IPEndPoint>(Resources3.StringTable.GetString(181982),
					ConnectionInterrupted, (IPEndPoint) session.GetEndPoint().EndPoint);
			}
			catch (Exception ex)
			{
				if (SecurityLogEnabled)
				{
					logger.Log(ex, Resources3.StringTable.GetString(182028), ErrorLevel.High);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnPeerOffline(ChannelSession session, string peerUserID)
		{
			// A peer that went offline is dropped from every device carried by that session.
			if (sessionManager.Get(MultimediaDeviceType.Camera) == session)
			{
				OnDisconnect(peerUserID, MultimediaDeviceType.Camera);
			}

			if (sessionManager.Get(MultimediaDeviceType.Microphone) == session)
			{
				OnDisconnect(peerUserID, MultimediaDeviceType.Microphone);
			}

			if (sessionManager.Get(MultimediaDeviceType.Desktop) == session)
			{
				OnDisconnect(peerUserID, MultimediaDeviceType.Desktop);
			}

			if (sessionManager.Get(MultimediaDeviceType.WhiteBoard) == session)
			{
				OnDisconnect(peerUserID, MultimediaDeviceType.WhiteBoard);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ChangeCameraDeviceAsyn(int newCameraIndex)
		{
			if (newCameraIndex == cameraDeviceIndex)
			{
				return;
			}

			if (cameraStreamer == null)
			{
				return;
			}

			// This runs on a pool thread through delegate BeginInvoke. Errors are logged by
			// ChangeCameraDeviceSafely and never reach the caller, unlike the CameraDeviceIndex
			// setter.
			new CbGeneric<int>(ChangeCameraDeviceSafely).BeginInvoke(newCameraIndex, null, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ChannelSession GetDeviceChannel(MultimediaDeviceType deviceType)
		{
			return sessionManager.Get(deviceType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void RaiseConnectorDisconnected(IMultimediaConnector connector, ConnectorDisconnectedType conDisType)
		{
			eventSafeTrigger.ActionAsyn<IMultimediaConnector, ConnectorDisconnectedType>(
				Resources3.StringTable.GetString(182170), ConnectorDisconnected, connector, conDisType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private IGuestDevice GetGuestDevice(MultimediaDeviceType deviceType)
		{
			switch (deviceType)
			{
				case MultimediaDeviceType.Camera:
					return cameraStreamer;
				case MultimediaDeviceType.Microphone:
					return microphone;
				case MultimediaDeviceType.Desktop:
					return desktopHost;
				case MultimediaDeviceType.WhiteBoard:
					return whiteBoardRegistry;
				default:
					return null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<string> GetGuests(MultimediaDeviceType deviceType)
		{
			IGuestDevice guestDevice = GetGuestDevice(deviceType);
			List<string> result;
			if (guestDevice == null)
			{
				result = new List<string>();
			}
			else
			{
				result = guestDevice.GetGuests();
			}

			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DisconnectGuest(string guestID, MultimediaDeviceType deviceType, bool isMediaChannelInDevice)
		{
			// The local device always drops the guest first. The channel-level disconnect on the
			// session bound to that device type happens only when isMediaChannelInDevice is true.
			OnDisconnect(guestID, deviceType);
			if (isMediaChannelInDevice)
			{
				ChannelSession session = sessionManager.Get(deviceType);
				session.DisconnectGuest(guestID, deviceType);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DisconnectGuest(bool isMediaChannelInDevice)
		{
			foreach (string guestID in GetGuests(MultimediaDeviceType.Camera))
			{
				DisconnectGuest(guestID, MultimediaDeviceType.Camera, isMediaChannelInDevice);
			}

			foreach (string guestID in GetGuests(MultimediaDeviceType.Microphone))
			{
				DisconnectGuest(guestID, MultimediaDeviceType.Microphone, isMediaChannelInDevice);
			}

			foreach (string guestID in GetGuests(MultimediaDeviceType.Desktop))
			{
				DisconnectGuest(guestID, MultimediaDeviceType.Desktop, isMediaChannelInDevice);
			}

			foreach (string guestID in GetGuests(MultimediaDeviceType.WhiteBoard))
			{
				DisconnectGuest(guestID, MultimediaDeviceType.WhiteBoard, isMediaChannelInDevice);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool DeviceIsWorking(MultimediaDeviceType deviceType)
		{
			return GetGuests(deviceType).Count > 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsP2PChannelExist(string remoteUserID)
		{
			bool result;
			if (!Available)
			{
				result = false;
			}
			else
			{
				var connector = mainSession.GetConnection();
				result = connector.GetP2PController().IsP2PChannelExist(remoteUserID);
			}

			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsStarted()
		{
			return initialized;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConnectResult RequestConnect(string peerUserID, MultimediaDeviceType deviceType)
		{
			ConnectResult connectResult;
			IGuestDevice guestDevice = null;
			try
			{
				if (!Available)
				{
					return ConnectResult.MultimediaManagerNotInitialized;
				}

				if (!multimidiaGateway.AllowConnect(peerUserID, deviceType))
				{
					return ConnectResult.Denied;
				}

				guestDevice = GetGuestDevice(deviceType);
				if (guestDevice == null)
				{
					return ConnectResult.DeviceInvalid;
				}

				if (!guestDevice.IsRunning())
				{
					return ConnectResult.DeviceInvalid;
				}

				if (guestDevice.IsOpen())
				{
					return ConnectResult.DeviceInUsing;
				}

				guestDevice.Connect(peerUserID);
				eventSafeTrigger.ActionAsyn<string, MultimediaDeviceType>(Resources3.StringTable.GetString(182216),
					DeviceConnected, peerUserID, deviceType);
				connectResult = ConnectResult.Succeed;
			}
			catch (Exception ex)
			{
				if (SecurityLogEnabled)
				{
					logger.Log(ex, string.Format(Resources3.StringTable.GetString(182250), deviceType),
						ErrorLevel.High);
				}

				// If the connect threw part way, a guest that still authenticates is disconnected,
				// so a failed request leaves no half-open guest.
				if (guestDevice != null && guestDevice.TryAuthenticate(peerUserID))
				{
					guestDevice.Disconnect(peerUserID);
				}

				connectResult = ConnectResult.DeviceInvalid;
			}

			return connectResult;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void OnDisconnect(string peerUserID, MultimediaDeviceType deviceType)
		{
			try
			{
				IGuestDevice guestDevice = GetGuestDevice(deviceType);
				if (guestDevice == null)
				{
					return;
				}

				// Unknown peers are ignored, so DeviceDisconnected fires only for peers that pass
				// TryAuthenticate.
				if (!guestDevice.TryAuthenticate(peerUserID))
				{
					return;
				}

				guestDevice.Disconnect(peerUserID);
				eventSafeTrigger.ActionAsyn<string, MultimediaDeviceType>(Resources3.StringTable.GetString(182346),
					DeviceDisconnected, peerUserID, deviceType);
				// When the last camera guest leaves, the camera frame rate is restored.
				if (deviceType == MultimediaDeviceType.Camera && guestDevice.GetGuests().Count == 0)
				{
					cameraStreamer.RestoreFrameRate();
				}
			}
			catch (Exception ex)
			{
				if (SecurityLogEnabled)
				{
					logger.Log(ex, string.Format(Resources3.StringTable.GetString(182386), deviceType),
						ErrorLevel.High);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void PushAudioFrame(string peerUserID, MultimediaDeviceType deviceType, int dataType, byte[] data)
		{
			IGuestDevice guestDevice = GetGuestDevice(deviceType);
			if (guestDevice != null)
			{
				guestDevice.SendData(peerUserID, dataType, data);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] PullFrame(string peerUserID, MultimediaDeviceType deviceType, int dataType, byte[] data)
		{
			IGuestDevice guestDevice = GetGuestDevice(deviceType);
			byte[] result;
			if (guestDevice == null)
			{
				result = null;
			}
			else
			{
				result = guestDevice.ReceiveData(peerUserID, dataType, data);
			}

			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddPeerToChatGroup(string peerUserID, string groupID, ChatType chatType)
		{
			chatGroupEntrance.AddUserToGroup(peerUserID, groupID, chatType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void EndChat(string peerUserID, string groupID, ChatType chatType)
		{
			chatGroupEntrance.RemoveUserFromGroup(peerUserID, groupID, chatType);
			DisconnectGuest(peerUserID, MultimediaDeviceType.Microphone, false);
			if (chatType == ChatType.Video)
			{
				DisconnectGuest(peerUserID, MultimediaDeviceType.Camera, false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CloseConnection()
		{
			if (mainSession.Connected)
			{
				mainSession.DisconnectClient();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose()
		{
			try
			{
				lock (locker)
				{
					// initialized is cleared first and under the same lock as Initialize, so
					// Available is false for the whole teardown.
					initialized = false;
					foreach (ChannelSession session in sessionManager.GetAll())
					{
						if (ReferenceEquals(session, mainSession))
						{
							continue;
						}

						session.SetReconnecting(true);
					}

					if (mainSession != null)
					{
						mainSession.SetReconnecting(true);
					}

					if (cameraStreamer != null)
					{
						cameraStreamer.Dispose();
						cameraStreamer = null;
					}

					// The microphone and the shared audio host are disposed together, and only
					// when a microphone was created.
					if (microphone != null)
					{
						microphone.Dispose();
						audioHost.Dispose();
						microphone = null;
						audioHost = null;
					}

					if (desktopHost != null)
					{
						desktopHost.Dispose();
						desktopHost = null;
					}

					if (whiteBoardRegistry != null)
					{
						whiteBoardRegistry.Dispose();
						whiteBoardRegistry = null;
					}

					if (microMessageController != null)
					{
						((IDisposable) microMessageController).Dispose();
						microMessageController = null;
					}

					foreach (ChannelSession session in sessionManager.GetAll())
					{
						if (!ReferenceEquals(session, mainSession))
						{
							session.CloseClient();
						}

						sessionManager.Clear();
					}

					if (mainSession != null)
					{
						mainSession.CloseClient();
						mainSession = null;
					}

					// A FileAgileLogger is disposed whether it was created here or supplied.
					// Loggers of any other type are left alone.
					var fileAgileLogger = logger as FileAgileLogger;
					if (fileAgileLogger != null)
					{
						fileAgileLogger.Dispose();
						logger = null;
					}
				}
			}
			catch (Exception ex)
			{
				if (SecurityLogEnabled)
				{
					logger.Log(ex, Resources3.StringTable.GetString(182488), ErrorLevel.High);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetAudioOptions(bool forceFullDuplex, bool enablePeekAgc, bool enableNoiseSuppression, bool enableAEC)
		{
			EchoCancelledAudio.MyAudioAECSetOpitons(forceFullDuplex, enablePeekAgc, enableNoiseSuppression,
				enableAEC);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeNativeLibrary()
		{
			Bootstrap5.StartupHelper.Run2();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeStatics()
		{
			Startup4.StartupHelper.XQvSiqF3AZi();
		}

		/// <summary>
		/// The native library and statics are set up once per AppDomain, before any instance is
		/// created.
		/// </summary>
		static MultimediaManager()
		{
			InitializeNativeLibrary();
			InitializeStatics();
		}
	}
}
