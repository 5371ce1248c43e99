namespace RoomCommands
{
    using VeldeLia;
    using VeldeLia.Models;
    using System;
    using System.Collections.Generic;

    internal partial class RoomCommandHandler : ModelEntity<RoomCommandHandler>
    {
        public ESBasic.ObjectManagement.Managers.ObjectManager<string, UserBelongRoom> UserRooms = new ESBasic.ObjectManagement.Managers.ObjectManager<string, UserBelongRoom>();
        public ESBasic.ObjectManagement.Managers.ObjectManager<string, AccountInfo> AccountManager = new ESBasic.ObjectManagement.Managers.ObjectManager<string, AccountInfo>();
        public List<TextSensitiveKey> SensitiveKeys = new List<TextSensitiveKey>();
        private object clientBuffer = new Protocol.ClientBuffer();
        private object sequenceBytes = new byte[16];
        private static object instance;
        private object currentUser;
        private object accountInfo;
        private object personalInfo;
        private object systemConfig;
        private List<ShareGroupPrices> shareGroupPrices;
        private object connection;
        private object multimediaConfigCache;
        private object heartbeatState;
        private object room;
        private object chatGroup;
        private object accountStore;
        private object cacheState;
        private bool f2Enabled = true;
        private bool freeSpeekEnabled;
        private bool enterSendEnabled;
        private bool isReady = true;
        private bool isClosed = true;
        private List<RoomGroup> roomGroups;
        private ESBasic.CbGeneric<string, int, byte[]> PacketReceived;
        private ESBasic.CbGeneric<AccountInfo> onAccountUpdated;
        private ESBasic.CbGeneric<Task> TaskReceived;
        private ESBasic.CbGeneric<GrabTaskPacket> onGrabTaskResult;
        private ESBasic.CbGeneric<GrabOtherTaskPacket> grabOtherTaskListeners;
        private ESBasic.CbGeneric<SetUserStateBool> onUserStateChanged;
        private int pendingCount;
        private object randomSource = new Random();
        private List<BrowserShell.RoomGroupItem> pendingEntries = new List<BrowserShell.RoomGroupItem>();
        private ESBasic.CbGeneric<string, string, int, byte[]> onRoomMessageReceived;
        private ESBasic.CbGeneric<string, string> onConnectionOpened;
        private ESBasic.CbGeneric<string, string> errorCallback;
        private object lastMessage = string.Empty;
        public object ActiveForm;
        public object PendingForm;
        private List<Task> taskList;
        private List<Task> secondaryTaskList;
        private ReleasedTaskTempPage releasedTaskTempPage;
        private OtherReleasedTaskTempPage otherReleasedTaskTempPage;
        private UserBelongRoom userBelongRoom;
        private Chat.Forms.IChatFormManager roomRights;
        private SessionStore.ChatEvent channelState;
        private SubRoom subRoom;
        private ColorControls.ColorListBox profileSettings;
        private ESPlus.Application.CustomizeInfo.ComplexCustomizeHandler complexCustomizeHandler;
        private UserGreen currentUser2;
        private bool isForbidden;

        /// <summary>
        /// Created on first call and reused afterwards; there is no locking, so the first call is
        /// expected to come from a single thread.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static RoomCommandHandler GetInstance()
        {
            if (instance == null)
            {
                instance = new RoomCommandHandler();
            }
            return (RoomCommandHandler)instance;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RoomCommandHandler()
        {
            // Fills the 16-byte buffer with its own indices, so bytes[0] is 0 and bytes[15] is 15.
            byte[] bytes = (byte[])sequenceBytes;
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = (byte)i;
            }
            // The secondary task list starts empty rather than null, while the primary task list
            // stays null until SetTaskList is called.
            SetSecondaryTaskList(new List<Task>());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UserBelongRoom GetUserBelongRoom2()
        {
            try
            {
                // Room membership is looked up per room, so without both a room and a current user
                // there is nothing to query.
                if (GetRoom() == null || GetCurrentUser() == null)
                {
                    return null;
                }
                // Fetched only once per user; the result is stored on the user object and reused
                // by later calls.
                if (GetCurrentBelongRoom(GetCurrentUser()) == null)
                {
                    byte[] data = (byte[])QueryCustomizeOutter(GetCustomizeOutter(GetRapidEngine()), 516, GetEncodedBytes(GetUtf8Encoding(), GetRoomId(GetRoom())));
                    SetCurrentBelongRoom(GetCurrentUser(), ((ESPlus.Serialization.ICompactSerializer)GetDefaultSerializer()).Deserialize<UserBelongRoom>(data, 0));
                }
            }
            catch
            {
            }
            // If the fetch throws, whatever is already stored on the user is returned, which may
            // be null.
            return (UserBelongRoom)GetCurrentBelongRoom(GetCurrentUser());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UserPowerInfo GetUserPowerInfo()
        {
            try
            {
                // The rights are cached in the currentUser field; they are fetched only when
                // nothing is cached and a room is set.
                if (currentUser == null && GetRoom() != null)
                {
                    try
                    {
                        byte[] data = (byte[])QueryCustomizeOutter(GetCustomizeOutter(GetRapidEngine()), 202, GetEncodedBytes(GetUtf8Encoding(), GetRoomId(GetRoom())));
                        // A null reply is not cached, so the next call asks the server again.
                        if (data == null)
                        {
                            return null;
                        }
                        currentUser = ((ESPlus.Serialization.ICompactSerializer)GetDefaultSerializer()).Deserialize<UserPowerInfo>(data, 0);
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
            // Exceptions are swallowed, so a failed fetch returns null and a later call retries.
            return (UserPowerInfo)currentUser;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ClearUserPowerInfo(UserPowerInfo userPowerInfo)
        {
            // The argument is ignored; clearing the cache forces the next GetUserPowerInfo call to
            // refetch.
            currentUser = null;
        }

        public AccountInfo AccountInfo
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Lazily loaded by user id; a null reply leaves the cache empty, so each get
                // retries until data arrives.
                if (accountInfo == null)
                {
                    byte[] data = (byte[])QueryCustomizeOutter(GetCustomizeOutter(accountStore), 31, GetEncodedBytes(GetUtf8Encoding(), GetUserId(GetCurrentUser())));
                    if (data != null)
                    {
                        accountInfo = ((ESPlus.Serialization.ICompactSerializer)GetDefaultSerializer()).Deserialize<AccountInfo>(data, 0);
                    }
                }
                return (AccountInfo)accountInfo;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Assigning the same instance again raises no change notification; only a
                // different reference does.
                if (accountInfo == (object)value)
                {
                    return;
                }
                accountInfo = value;
                RaisePropertyChanged(this, Resources3.StringTable.GetString(47696));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<Task> GetTaskList()
        {
            return taskList;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetTaskList(List<Task> tasks)
        {
            taskList = tasks;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<Task> GetSecondaryTaskList()
        {
            return secondaryTaskList;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetSecondaryTaskList(List<Task> tasks)
        {
            secondaryTaskList = tasks;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PersonalInfo GetPersonalInfo()
        {
            // Same lazy pattern as AccountInfo: a null reply is not cached and is retried on the
            // next call.
            if (personalInfo == null)
            {
                byte[] data = (byte[])QueryCustomizeOutter(GetCustomizeOutter(accountStore), 30, GetEncodedBytes(GetUtf8Encoding(), GetUserId(GetCurrentUser())));
                if (data != null)
                {
                    personalInfo = ((ESPlus.Serialization.ICompactSerializer)GetDefaultSerializer()).Deserialize<PersonalInfo>(data, 0);
                }
            }
            return (PersonalInfo)personalInfo;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetPersonalInfo(PersonalInfo info)
        {
            personalInfo = info;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SystemConfig GetSystemConfig()
        {
            if (systemConfig == null)
            {
                // System settings are not tied to a user or room, so this request carries no id.
                byte[] data = (byte[])QueryCustomizeOutter(GetCustomizeOutter(accountStore), 564, GetEncodedBytes(GetUtf8Encoding(), string.Empty));
                if (data != null)
                {
                    systemConfig = ((ESPlus.Serialization.ICompactSerializer)GetDefaultSerializer()).Deserialize<SystemConfig>(data, 0);
                }
            }
            return (SystemConfig)systemConfig;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ReleasedTaskTempPage GetReleasedTaskTempPage()
        {
            return releasedTaskTempPage;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetReleasedTaskTempPage(ReleasedTaskTempPage page)
        {
            releasedTaskTempPage = page;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public OtherReleasedTaskTempPage GetOtherReleasedTaskTempPage()
        {
            return otherReleasedTaskTempPage;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetOtherReleasedTaskTempPage(OtherReleasedTaskTempPage page)
        {
            otherReleasedTaskTempPage = page;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<ShareGroupPrices> GetShareGroupPrices()
        {
            // Makes sure the list is loaded before returning it; the result is still null when the
            // server returns nothing.
            LoadShareGroupPrices();
            return shareGroupPrices;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetShareGroupPrices(List<ShareGroupPrices> prices)
        {
            shareGroupPrices = prices;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LoadShareGroupPrices()
        {
            // Once loaded, the list is never refetched, even when it is empty; only
            // SetShareGroupPrices(null) forces a reload.
            if (shareGroupPrices != null)
            {
                return;
            }
            byte[] data = (byte[])QueryCustomizeOutter(GetCustomizeOutter(accountStore), 581, GetEncodedBytes(GetUtf8Encoding(), string.Empty));
            if (data == null)
            {
                return;
            }
            shareGroupPrices = ((ESPlus.Serialization.ICompactSerializer)GetDefaultSerializer()).Deserialize<List<ShareGroupPrices>>(data, 0);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ShareGroupPrices FindShareGroupPrice(int groupId)
        {
            // Returns null both when the prices cannot be loaded and when no entry matches.
            if (GetShareGroupPrices() == null)
            {
                return null;
            }
            foreach (ShareGroupPrices price in GetShareGroupPrices())
            {
                // Linear scan that returns the first entry whose auto id matches; later duplicates
                // are never reached.
                if (GetAutoId(price) == groupId)
                {
                    return price;
                }
            }
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SOLTADEX.Passive.IMultimediaManager CreateMultimediaManager()
        {
            // The manager is built once and reused; a failed build leaves it null so the next call
            // tries again.
            if (connection != null)
            {
                return (SOLTADEX.Passive.IMultimediaManager)connection;
            }
            // Without multimedia settings there is no server address to connect to, so no manager
            // is created.
            if (GetMultimediaConfig() == null)
            {
                return null;
            }
            try
            {
                // -1 marks that no usable camera has been found yet.
                int cameraIndex = -1;
                try
                {
                    if (GetCameraCount() > 0)
                    {
                        IList<SOLTADEX.Tools.CameraInformation> cameras = SOLTADEX.Tools.Camera.GetCameras();
                        IEnumerator<SOLTADEX.Tools.CameraInformation> enumerator = cameras.GetEnumerator();
                        try
                        {
                            while (MoveNextItem(enumerator))
                            {
                                SOLTADEX.Tools.CameraInformation camera = enumerator.Current;
                                // Only cameras that report capabilities are considered; the first
                                // one with any capability of non-zero height wins.
                                if (GetCapabilityCount(camera.CameraCapabilities) > 0)
                                {
                                    foreach (SOLTADEX.Tools.CameraCapability capability in camera.CameraCapabilities)
                                    {
                                        System.Drawing.Size size = GetVideoSize(capability);
                                        if (size.Height > 0)
                                        {
                                            cameraIndex = GetDeviceIndex(camera);
                                            break;
                                        }
                                    }
                                    // Stops the outer camera loop as soon as the inner loop has
                                    // chosen a device.
                                    if (cameraIndex >= 0)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        finally
                        {
                            if (enumerator != null)
                            {
                                // Disposes the enumerator explicitly, as a foreach would, even
                                // when a camera query throws.
                                DisposeObject(enumerator);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
                // Falls back to device 0 when no camera qualifies or enumeration failed, so setup
                // still goes ahead.
                if (cameraIndex == -1)
                {
                    cameraIndex = 0;
                }
                connection = GetMultimediaManager();
                // Fixed 320x240 capture with automatic quality adjustment turned off, so the
                // encoded size does not vary.
                SetCameraVideoSize(connection, new System.Drawing.Size(320, 240));
                SetAutoAdjustCameraEncodeQuality(connection, false);
                SetChannelMode(connection, SOLTADEX.Passive.ChannelMode.Default);
                SetSecurityLogEnabled2(connection, false);
                SetCameraDeviceIndex(connection, cameraIndex);
                // Microphone and speaker always use the first device; only the camera is chosen by
                // capability.
                SetMicrophoneDeviceIndex(connection, 0);
                SetSpeakerIndex(connection, 0);
                SetDesktopEncodeQuality(connection, 3);
                // Connects as the current user to the server address and port from the multimedia
                // settings.
                InitializeMultimediaManager(connection, GetUserId(GetCurrentUser()), "", GetServerIp(GetMultimediaConfig()), GetServerPort(GetMultimediaConfig()));
            }
            catch (Exception)
            {
                // Any failure during setup discards the partly configured manager and returns
                // null.
                connection = null;
            }
            return (SOLTADEX.Passive.IMultimediaManager)connection;
        }
    }
}
