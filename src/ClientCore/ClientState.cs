using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ClientCore
{
    /// <summary>
    /// Holds process-wide client state in static fields. LoadResources must run before status icons
    /// are built or avatars are looked up.
    /// </summary>
    internal class ClientState
    {
        public static string ServerUrl;

        public static int ServerPort;

        public static string ServerPath;

        public static List<string> StatusMessages;
        private static string resourceDir;

        public static List<string> PendingPaths;

        public static List<ClientState.TimedEntry> TimedEntries;
        private static List<VeldeLia.ResRoom> rooms;
        private static Icon onlineIcon;
        private static Icon offlineIcon;
        private static Image defaultAvatar;
        private static List<Image> avatarList;
        private static Dictionary<uint, Image> avatarsByIndex;
        private static Image baseAvatar;
        private static Dictionary<ZenroNex.UserStatus, Icon> statusIcons;
        private static Dictionary<ZenroNex.UserStatus, Image> statusImages;
        private static VeldeLia.Core.IRemotingService remotingService;
        private static string chatRecordPath;
        private static ChatRecordStorage.SqliteChatRecordPersister connection;
        private static ESBasic.Loggers.IAgileLogger logger;
        private static ESBasic.Helpers.UiSafeInvoker uiInvoker;
        private static string appTitle;
        private static Icon appIcon;
        private static Icon trayIcon;
        private static Image logo;
        private static Dictionary<string, Image> imageCache;
        private static Dictionary<string, Image> greyImageCache;
        private static string callSoundPath;
        private static string notifySoundPath;
        private static string ringSoundPath;
        private static string messageSoundPath;

        public static object LocalDataDir;
        private static List<VeldeLia.LocalTBAccount> localAccounts;

        static ClientState()
        {
            ServerUrl = string.Empty;
            // Same default port as the fallback in LoadServerConfig.
            ServerPort = 4430;
            ServerPath = Resources3.StringTable.GetString(32490);
            StatusMessages = new List<string>();
            resourceDir = AppDomain.CurrentDomain.BaseDirectory + Resources3.StringTable.GetString(32512);
            PendingPaths = new List<string>();
            TimedEntries = new List<ClientState.TimedEntry>();
            statusIcons = new Dictionary<ZenroNex.UserStatus, Icon>();
            statusImages = new Dictionary<ZenroNex.UserStatus, Image>();
            chatRecordPath = "";
            logger = null;
            appTitle = Resources3.StringTable.GetString(7726);
            imageCache = new Dictionary<string, Image>();
            greyImageCache = new Dictionary<string, Image>();
            callSoundPath = resourceDir + Resources3.StringTable.GetString(32534);
            notifySoundPath = resourceDir + Resources3.StringTable.GetString(32568);
            ringSoundPath = resourceDir + Resources3.StringTable.GetString(32608);
            // Stays empty until LoadResources sets it, so message sounds before then have no file.
            messageSoundPath = "";
        }

        public static void LoadResources()
        {
            try
            {
                try
                {
                    // If the logger cannot be created, logging stays off and GetLogger returns
                    // null.
                    string logFile = VeldeLia.SystemSettings.SystemSettingsDir + Resources3.StringTable.GetString(31484);
                    logger = new ESBasic.Loggers.FileAgileLogger(logFile);
                }
                catch
                {
                }

                appTitle = Resources3.StringTable.GetString(7726);
                appIcon = VeldeLia.Properties.Resources.LoadIcon();
                trayIcon = ESBasic.Helpers.ImageHelper.ConvertToIcon(VeldeLia.Properties.Resources.LoadBitmap54(), 64);
                List<string> files = ESBasic.Helpers.FileHelper.GetOffspringFiles(AppDomain.CurrentDomain.BaseDirectory + Resources3.StringTable.GetString(31508));
                List<string> localFileNames = new List<string>();
                foreach (string file in files)
                {
                    // Names are lowercased before sorting and loading. Loading still finds them
                    // because Windows paths are case-insensitive.
                    string f = file.ToLower();
                    if (f.EndsWith(Resources3.StringTable.GetString(3036)) ||
                        f.EndsWith(Resources3.StringTable.GetString(174)) ||
                        f.EndsWith(Resources3.StringTable.GetString(31528)) ||
                        f.EndsWith(Resources3.StringTable.GetString(3048)) ||
                        f.EndsWith(Resources3.StringTable.GetString(3060)))
                    {
                        localFileNames.Add(f);
                    }
                }

                localFileNames.Sort(CompareFileNames);

                List<Image> images = new List<Image>();
                for (int i = 0; i < localFileNames.Count; i++)
                {
                    images.Add(Image.FromFile(AppDomain.CurrentDomain.BaseDirectory + Resources3.StringTable.GetString(31508) + localFileNames[i]));
                }

                messageSoundPath = resourceDir + Resources3.StringTable.GetString(31542);
                baseAvatar = Image.FromFile(resourceDir + Resources3.StringTable.GetString(31562));
                onlineIcon = ESBasic.Helpers.ImageHelper.ConvertToIcon(baseAvatar, 64);
                offlineIcon = ESBasic.Helpers.ImageHelper.ConvertToIcon(ESBasic.Helpers.ImageHelper.ConvertToGrey(baseAvatar), 64);
                defaultAvatar = Image.FromFile(resourceDir + Resources3.StringTable.GetString(31578));
                avatarList = images;
                // Must run after defaultAvatar is set, since the logo is that same image.
                logo = GetDefaultAvatar();
                // These are appended, so calling LoadResources twice duplicates the status
                // messages.
                StatusMessages.Add(Resources3.StringTable.GetString(31608));
                StatusMessages.Add(Resources3.StringTable.GetString(31652));
                StatusMessages.Add(Resources3.StringTable.GetString(31712));
                StatusMessages.Add(Resources3.StringTable.GetString(31732));
            }
            catch (Exception ex)
            {
                // A failure here leaves every field after the failing step unset, so later getters
                // may return null.
                MessageBox.Show(Resources3.StringTable.GetString(31748) + ex.Message);
            }
        }

        public static void LoadServerConfig()
        {
            try
            {
                string result = new System.Net.WebClient().DownloadString(Resources3.StringTable.GetString(31778));
                if (!string.IsNullOrEmpty(result))
                {
                    int index = result.IndexOf(Resources3.StringTable.GetString(31864));
                    // The cut happens only for index > 0, so a marker at position 0 leaves the
                    // text whole.
                    if (index > 0)
                    {
                        result = result.Substring(0, index);
                    }

                    // At least two fields are needed. With one field, s[1] throws, and a port
                    // int.Parse rejects throws too; both land in the catch, which restores the
                    // fallback address and port 4430. A third field, if present, replaces
                    // ServerPath.
                    string[] s = result.Split(new string[] { Resources3.StringTable.GetString(13490) }, StringSplitOptions.RemoveEmptyEntries);
                    if (s.Length > 0)
                    {
                        ServerUrl = s[0];
                        ServerPort = int.Parse(s[1]);
                        if (s.Length > 2)
                        {
                            ServerPath = s[2];
                        }
                    }
                }
            }
            catch (Exception)
            {
                ServerUrl = Resources3.StringTable.GetString(20986);
                ServerPort = 4430;
            }

            // A download that returns empty text throws nothing, so this second check covers that
            // case and a first field of empty text.
            if (string.IsNullOrEmpty(ServerUrl))
            {
                ServerUrl = Resources3.StringTable.GetString(20986);
                ServerPort = 4430;
            }
        }

        private static int CompareFileNames(string x, string y)
        {
            // Shorter names sort first, so "a9.png" comes before "a10.png", which plain string
            // order would reverse. This order fixes the avatar indexes used by GetAvatarsByIndex.
            if (x.Length != y.Length)
            {
                return x.Length - y.Length;
            }

            return x.CompareTo(y);
        }

        public static void InitializeConnection(object userId)
        {
            // Each user id gets its own chat record file. userId must be a string, or the cast
            // throws.
            chatRecordPath = VeldeLia.SystemSettings.SystemSettingsDir + (string)userId + Resources3.StringTable.GetString(31870);
            connection = new ChatRecordStorage.SqliteChatRecordPersister(chatRecordPath);
        }

        public static List<VeldeLia.ResRoom> GetRooms()
        {
            if (rooms == null)
            {
                rooms = new List<VeldeLia.ResRoom>();
            }

            return rooms;
        }

        public static void UpsertRoom(object room)
        {
            if (rooms == null)
            {
                rooms = new List<VeldeLia.ResRoom>();
            }

            for (int i = 0; i < rooms.Count; i++)
            {
                if (rooms[i].RoomID == ((VeldeLia.ResRoom)room).RoomID)
                {
                    rooms.RemoveAt(i);
                    break;
                }
            }

            // The room moves to the front, so the list stays most recent first with one entry per
            // RoomID.
            rooms.Insert(0, (VeldeLia.ResRoom)room);
        }

        public static void LoadRoomsFromFile(object path)
        {
            try
            {
                byte[] bytes = ESBasic.Helpers.FileHelper.ReadFileReturnBytes((string)path);
                if (bytes != null)
                {
                    // On a missing file or any read or parse error, the current list is kept.
                    rooms = ESPlus.Serialization.CompactPropertySerializer.Default.Deserialize<List<VeldeLia.ResRoom>>(bytes, 0);
                }
            }
            catch
            {
            }
        }

        public static void LoadRoomsFromDefaultFile()
        {
            LoadRoomsFromFile(Path.Combine(VeldeLia.SystemSettings.SystemSettingsDir, Resources3.StringTable.GetString(31880)));
        }

        public static void SaveRoomsToFile(object path)
        {
            try
            {
                // Nothing is written until a room list exists. Write errors are swallowed.
                if (rooms != null)
                {
                    byte[] bytes = ESPlus.Serialization.CompactPropertySerializer.Default.Serialize<List<VeldeLia.ResRoom>>(rooms);
                    ESBasic.Helpers.FileHelper.WriteBuffToFile(bytes, (string)path);
                }
            }
            catch
            {
            }
        }

        public static void SaveRoomsToDefaultFile()
        {
            SaveRoomsToFile(Path.Combine(VeldeLia.SystemSettings.SystemSettingsDir, Resources3.StringTable.GetString(31880)));
        }

        public static void SetStatusImages(Dictionary<ZenroNex.UserStatus, Image> images)
        {
            BuildStatusIcons(images);
        }

        public static Icon GetOnlineIcon()
        {
            return onlineIcon;
        }

        public static Icon GetOfflineIcon()
        {
            return offlineIcon;
        }

        public static Image GetDefaultAvatar()
        {
            return defaultAvatar;
        }

        public static List<Image> GetAvatarList()
        {
            return avatarList;
        }

        public static Dictionary<uint, Image> GetAvatarsByIndex()
        {
            if (avatarsByIndex == null)
            {
                avatarsByIndex = new Dictionary<uint, Image>();
                // Built once, from avatarList as it stands on the first call. Later changes to
                // avatarList are not seen, and calling this before LoadResources has set
                // avatarList throws.
                for (uint i = 0; i < avatarList.Count; i++)
                {
                    avatarsByIndex.Add(i, avatarList[(int)i]);
                }
            }

            return avatarsByIndex;
        }

        public static Image GetBaseAvatar()
        {
            return baseAvatar;
        }

        private static void BuildStatusIcons(Dictionary<ZenroNex.UserStatus, Image> images)
        {
            statusImages = images;
            statusIcons.Add(ZenroNex.UserStatus.Online, GetOnlineIcon());
            // Each status is added with Add, so a second call throws on the duplicate key. The
            // passed map must hold Busy, Away, DontDisturb and Hide or the lookup throws, and
            // baseAvatar must already be loaded by LoadResources.
            statusIcons.Add(ZenroNex.UserStatus.Busy, ComposeStatusIcon(baseAvatar, statusImages[ZenroNex.UserStatus.Busy]));
            statusIcons.Add(ZenroNex.UserStatus.Away, ComposeStatusIcon(baseAvatar, statusImages[ZenroNex.UserStatus.Away]));
            statusIcons.Add(ZenroNex.UserStatus.DontDisturb, ComposeStatusIcon(baseAvatar, statusImages[ZenroNex.UserStatus.DontDisturb]));
            statusIcons.Add(ZenroNex.UserStatus.Hide, ComposeStatusIcon(baseAvatar, statusImages[ZenroNex.UserStatus.Hide]));
            statusIcons.Add(ZenroNex.UserStatus.OffLine, GetOfflineIcon());
        }

        private static Icon ComposeStatusIcon(Image baseImage, Image overlay)
        {
            Bitmap result = new Bitmap(baseImage);
            Graphics graphics = Graphics.FromImage(result);
            try
            {
                // Both axes use the width, so the overlay sits in the lower right corner. For a 64
                // by 64 base, offset is 28 and the overlay is scaled into a 36 by 36 box at (28,
                // 28).
                int offset = (int)(baseImage.Width * 0.45);
                graphics.DrawImage(overlay, new Rectangle(offset, offset, baseImage.Width - offset, baseImage.Height - offset), new Rectangle(0, 0, overlay.Width, overlay.Height), GraphicsUnit.Pixel);
            }
            finally
            {
                if (graphics != null)
                {
                    graphics.Dispose();
                }
            }

            return ESBasic.Helpers.ImageHelper.ConvertToIcon(result, 64);
        }

        public static Image GetStatusImage(ZenroNex.UserStatus status)
        {
            return statusImages[status];
        }

        public static Icon GetStatusIcon(ZenroNex.UserStatus status)
        {
            return statusIcons[status];
        }

        public static Dictionary<ZenroNex.UserStatus, Image> GetStatusImages()
        {
            return statusImages;
        }

        public static CCWin.SkinControl.ChatListSubItem.UserStatus ToSkinStatus(ZenroNex.UserStatus status)
        {
            if (status == ZenroNex.UserStatus.Hide)
            {
                return CCWin.SkinControl.ChatListSubItem.UserStatus.OffLine;
            }

            // Every status except Hide is cast by its numeric value, so the two enums must keep
            // matching values. Hide is shown to the skin list as offline.
            return (CCWin.SkinControl.ChatListSubItem.UserStatus)status;
        }

        public static string GetStatusText(ZenroNex.UserStatus status)
        {
            if (status == ZenroNex.UserStatus.Online)
            {
                return Resources3.StringTable.GetString(31908);
            }

            if (status == ZenroNex.UserStatus.Away)
            {
                return Resources3.StringTable.GetString(17754);
            }

            if (status == ZenroNex.UserStatus.Busy)
            {
                return Resources3.StringTable.GetString(17884);
            }

            if (status == ZenroNex.UserStatus.DontDisturb)
            {
                return Resources3.StringTable.GetString(18016);
            }

            // Hide, OffLine and any other value all get this same text.
            return Resources3.StringTable.GetString(31916);
        }

        public static VeldeLia.Core.IRemotingService GetRemotingService()
        {
            return remotingService;
        }

        public static ChatRecordStorage.SqliteChatRecordPersister GetConnection()
        {
            return connection;
        }

        public static ESBasic.Loggers.IAgileLogger GetLogger()
        {
            return logger;
        }

        public static ESBasic.Helpers.UiSafeInvoker GetUiInvoker()
        {
            return uiInvoker;
        }

        public static void SetUiInvoker(object invoker)
        {
            uiInvoker = (ESBasic.Helpers.UiSafeInvoker)invoker;
        }

        public static string GetAppTitle()
        {
            return appTitle;
        }

        public static Icon GetAppIcon()
        {
            return appIcon;
        }

        public static Icon GetTrayIcon()
        {
            return trayIcon;
        }

        public static Image GetLogo()
        {
            return logo;
        }

        public static Dictionary<string, Image> GetImageCache()
        {
            return imageCache;
        }

        public static Image LoadAvatar(int index)
        {
            string key = string.Format(Resources3.StringTable.GetString(31930), index);
            if (!imageCache.ContainsKey(key))
            {
                CacheAvatar(key);
            }

            // CacheAvatar adds nothing when neither file exists, so a missing avatar yields null
            // rather than throwing.
            if (!imageCache.ContainsKey(key))
            {
                return null;
            }

            return imageCache[key];
        }

        public static Image LoadAvatarCached(int index)
        {
            string key = string.Format(Resources3.StringTable.GetString(31948), index);
            if (!imageCache.ContainsKey(key))
            {
                CacheAvatar(key);
            }

            if (!imageCache.ContainsKey(key))
            {
                return null;
            }

            return imageCache[key];
        }

        public static Image LoadAvatarImage(int index)
        {
            string key = string.Format(Resources3.StringTable.GetString(31964), index);
            if (!imageCache.ContainsKey(key))
            {
                CacheAvatar(key);
            }

            if (!imageCache.ContainsKey(key))
            {
                return null;
            }

            return imageCache[key];
        }

        public static Icon GetHeadIcon(object user)
        {
            VeldeLia.TBUser tbUser = (VeldeLia.TBUser)user;
            if (tbUser.headIcon != null)
            {
                return tbUser.headIcon;
            }

            if (tbUser.HeadImage != null)
            {
                tbUser.headIcon = ESBasic.Helpers.ImageHelper.ConvertToIcon(tbUser.HeadImage, 64);
                return tbUser.headIcon;
            }

            if (tbUser.HeadImageIndex < 0)
            {
                // headIcon is still null here, so a user with no HeadImage and a negative index
                // gets null.
                return tbUser.headIcon;
            }

            string key = string.Format(Resources3.StringTable.GetString(31948), tbUser.HeadImageIndex);
            if (!imageCache.ContainsKey(key))
            {
                CacheAvatar(key);
            }

            // The icon is kept on the user, so later calls return it from the first check without
            // touching the cache.
            if (imageCache.ContainsKey(key))
            {
                tbUser.headIcon = ESBasic.Helpers.ImageHelper.ConvertToIcon(imageCache[key], 64);
            }

            return tbUser.headIcon;
        }

        private static void CacheAvatar(string key)
        {
            string path = Resources3.StringTable.GetString(31978) + key + Resources3.StringTable.GetString(3048);
            if (!File.Exists(path))
            {
                path = Resources3.StringTable.GetString(31978) + key + Resources3.StringTable.GetString(3060);
            }

            if (!File.Exists(path))
            {
                return;
            }

            // Checked after the file lookup so that the two Add calls below never see an existing
            // key. The colour and grey caches are always filled together here, which keeps the
            // checks in LoadGreyAvatar in step with LoadAvatar.
            if (imageCache.ContainsKey(key))
            {
                return;
            }

            // GDI+ keeps the file open while the image lives, so cached avatar files stay locked
            // for the life of the process.
            Image image = Image.FromFile(path);
            imageCache.Add(key, image);
            greyImageCache.Add(key, ESBasic.Helpers.ImageHelper.ConvertToGrey(image));
        }

        public static Dictionary<string, Image> GetGreyImageCache()
        {
            return greyImageCache;
        }

        public static Image LoadGreyAvatar(int index)
        {
            string key = string.Format(Resources3.StringTable.GetString(31948), index);
            if (!greyImageCache.ContainsKey(key))
            {
                CacheAvatar(key);
            }

            if (!greyImageCache.ContainsKey(key))
            {
                return null;
            }

            return greyImageCache[key];
        }

        public static void PlayAlertSound()
        {
            if (VeldeLia.SystemSettings.Singleton.PlayAudio4Message)
            {
                // Playback runs on a pool thread through BeginInvoke so the UI thread is not held.
                // Every caller passes 1, so the second play in PlaySoundFile never runs.
                ESBasic.CbGeneric<string, int> play = new ESBasic.CbGeneric<string, int>(PlaySoundFile);
                play.BeginInvoke(messageSoundPath, 1, null, null);
            }
        }

        public static void PlayCallSound()
        {
            if (VeldeLia.SystemSettings.Singleton.PlayAudio4CallTask)
            {
                ESBasic.CbGeneric<string, int> play = new ESBasic.CbGeneric<string, int>(PlaySoundFile);
                play.BeginInvoke(callSoundPath, 1, null, null);
            }
        }

        public static void PlayNotifySound()
        {
            // The notify sound is switched by the call-task setting, not the message setting.
            if (VeldeLia.SystemSettings.Singleton.PlayAudio4CallTask)
            {
                ESBasic.CbGeneric<string, int> play = new ESBasic.CbGeneric<string, int>(PlaySoundFile);
                play.BeginInvoke(notifySoundPath, 1, null, null);
            }
        }

        public static void PlayTaskSound()
        {
            if (VeldeLia.SystemSettings.Singleton.PlayAudio4Message)
            {
                ESBasic.CbGeneric<string, int> play = new ESBasic.CbGeneric<string, int>(PlaySoundFile);
                play.BeginInvoke(messageSoundPath, 1, null, null);
            }
        }

        public static void PlayRingSound()
        {
            // The ring plays regardless of the audio settings.
            ESBasic.CbGeneric<string, int> play = new ESBasic.CbGeneric<string, int>(PlaySoundFile);
            play.BeginInvoke(ringSoundPath, 1, null, null);
        }

        private static void PlaySoundFile(string path, int times)
        {
            System.Media.SoundPlayer player = new System.Media.SoundPlayer(path);
            try
            {
                player.Play();
                if (times > 1)
                {
                    System.Threading.Thread.Sleep(1000);
                    player.Play();
                }
            }
            finally
            {
                if (player != null)
                {
                    player.Dispose();
                }
            }
        }

        public static Image GetUserImage(object user)
        {
            return ResolveUserImage(user, false);
        }

        public static Image GetHeadImage(object user)
        {
            VeldeLia.TBUser tbUser = (VeldeLia.TBUser)user;
            if (tbUser.HeadImageIndex < 0)
            {
                return tbUser.HeadImage;
            }

            Image image = LoadAvatar(tbUser.HeadImageIndex);
            if (image != null)
            {
                return image;
            }

            // The fallback can itself be null if avatar 0 has no file.
            return LoadAvatar(0);
        }

        public static Image ResolveUserImage(object user, bool checkOnline)
        {
            VeldeLia.TBUser tbUser = (VeldeLia.TBUser)user;
            if (tbUser.HeadImageIndex >= 0)
            {
                // With checkOnline, any user not OnlineOrHide is greyed; without it, only users
                // marked OfflineOrHide are greyed.
                bool grey = checkOnline ? !tbUser.OnlineOrHide : tbUser.OfflineOrHide;
                if (grey)
                {
                    return LoadGreyAvatar(tbUser.HeadImageIndex);
                }

                return LoadAvatarCached(tbUser.HeadImageIndex);
            }

            bool toGrey = checkOnline ? !tbUser.OnlineOrHide : tbUser.OfflineOrHide;
            if (!toGrey)
            {
                return tbUser.HeadImage;
            }

            return tbUser.HeadImageGrey;
        }

        public static bool RegisterProtocolHandler(object url, bool useProcess)
        {
            bool result = true;
            try
            {
                string keyPath = Resources3.StringTable.GetString(31992);
                // The default value of the key is a command line whose first quoted part is the
                // executable, so element 1 of the split is that path. A missing key or a value
                // without quotes throws and falls through to the catch.
                string browserPath = ((string)Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(keyPath, false).GetValue(null, null)).Split(new char[] { '"' })[1];
                // Quotes in the URL become %22 so they cannot close the quoted argument early.
                string arguments = "\"" + Convert.ToString(url).Replace("\"", "%22") + "\"";
                if (useProcess)
                {
                    Process process = new Process();
                    process.StartInfo.FileName = browserPath;
                    process.StartInfo.Arguments = arguments;
                    process.Start();
                    return result;
                }

                Process.Start(browserPath, arguments);
            }
            catch (Exception)
            {
                try
                {
                    // Handing the URL to the shell lets Windows pick the handler. The method
                    // returns false only when this also fails.
                    Process.Start((string)url);
                    return result;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            return result;
        }

        public static void StartTask(object name, long taskId, VeldeLia.TaskPlatform platform)
        {
            BuildTaskArguments(name, taskId, false, platform, false);
        }

        public static void BuildTaskArguments(object name, long taskId, bool option, VeldeLia.TaskPlatform platform, bool extraOption)
        {
            string mode;
            // JingDong and JDLiuLiang share one pair of modes; every other platform uses the other
            // pair.
            if (platform == VeldeLia.TaskPlatform.JingDong || platform == VeldeLia.TaskPlatform.JDLiuLiang)
            {
                mode = option ? Resources3.StringTable.GetString(14656) : Resources3.StringTable.GetString(32042);
            }
            else
            {
                mode = option ? Resources3.StringTable.GetString(32082) : Resources3.StringTable.GetString(32218);
            }

            StartTaskProcess(name, taskId, option, mode, extraOption);
        }

        public static void StartTaskProcess(object name, long taskId, bool option, object mode, bool extraOption)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = Path.Combine(Application.StartupPath, Resources3.StringTable.GetString(32266));
            // Arguments fill the format slots in this order: name, taskId, option flag, mode,
            // extraOption flag. Double quotes are stripped from name and mode because a quote
            // inside a value would change how the command line is split into arguments.
            startInfo.Arguments = string.Format(Resources3.StringTable.GetString(32290), new object[]
            {
                Convert.ToString(name).Replace("\"", string.Empty),
                taskId,
                option ? Resources3.StringTable.GetString(32346) : Resources3.StringTable.GetString(32332),
                Convert.ToString(mode).Replace("\"", string.Empty),
                extraOption ? Resources3.StringTable.GetString(32346) : Resources3.StringTable.GetString(32332)
            });
            // Nothing is caught here, so a missing helper executable throws to the caller.
            Process.Start(startInfo);
        }

        public static void ShowCallWindow(object url, long reloadTicks)
        {
            BrowserShell.MainForm form = new BrowserShell.MainForm();
            form.TargetUrl = (string)url;
            form.SetReloadIntervalTicks(reloadTicks);
            form.Show();
        }

        public static void CleanupOldDirectories()
        {
            try
            {
                // While a process with either of these names is running, nothing is deleted.
                Process[] processes = Process.GetProcessesByName(Resources3.StringTable.GetString(32358));
                if (processes != null && processes.Length > 0)
                {
                    return;
                }

                processes = Process.GetProcessesByName(Resources3.StringTable.GetString(32374));
                if (processes != null && processes.Length > 0)
                {
                    return;
                }

                string root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Resources3.StringTable.GetString(32394));
                string[] directories = Directory.GetDirectories(root);
                foreach (string directory in directories)
                {
                    DirectoryInfo info = new DirectoryInfo(directory);
                    // Age is measured from creation time. Only folders older than one day are
                    // removed.
                    if ((DateTime.Now - info.CreationTime).TotalDays > 1d)
                    {
                        try
                        {
                            // Each failed delete is ignored so that one locked folder does not
                            // stop the rest. A missing root folder throws and is swallowed by the
                            // outer catch.
                            Directory.Delete(directory, true);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }
        }

        public static List<VeldeLia.LocalTBAccount> GetLocalAccounts()
        {
            // A missing or unreadable file, or JSON text "null", leaves the list null, and an
            // empty list is kept instead. Because of that, the file is not read again on later
            // calls.
            if (localAccounts == null)
            {
                LoadLocalAccounts();
                if (localAccounts == null)
                {
                    localAccounts = new List<VeldeLia.LocalTBAccount>();
                }
            }

            return localAccounts;
        }

        public static void LoadLocalAccounts()
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Resources3.StringTable.GetString(32430));
            if (!File.Exists(path))
            {
                return;
            }

            try
            {
                string json = string.Empty;
                StreamReader reader = new StreamReader(path);
                try
                {
                    json = reader.ReadToEnd();
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Dispose();
                    }
                }

                Newtonsoft.Json.JsonSerializerSettings settings = new Newtonsoft.Json.JsonSerializerSettings();
                localAccounts = Newtonsoft.Json.JsonConvert.DeserializeObject<List<VeldeLia.LocalTBAccount>>(json, settings);
            }
            catch
            {
            }
        }

        public static void SaveLocalAccounts()
        {
            // Null means the list was never loaded, so the file on disk is left as it is.
            if (localAccounts == null)
            {
                return;
            }

            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Resources3.StringTable.GetString(32430));
            if (File.Exists(path))
            {
                File.Delete(path);
            }

            // Unlike loading, I/O errors here are not caught and reach the caller.
            Newtonsoft.Json.JsonSerializerSettings settings = new Newtonsoft.Json.JsonSerializerSettings();
            string json = Newtonsoft.Json.JsonConvert.SerializeObject(localAccounts, settings);
            StreamWriter writer = new StreamWriter(path);
            try
            {
                writer.WriteLine(json);
            }
            finally
            {
                if (writer != null)
                {
                    writer.Dispose();
                }
            }
        }

        internal class TimedEntry
        {
            public long Ticks;

            public object Value;
        }
    }
}
