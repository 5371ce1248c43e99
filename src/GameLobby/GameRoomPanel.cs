using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ESPlus.Serialization;
using VeldeLia;
using Microsoft.Win32;
using RoomCommands;

namespace GameLobby
{
    internal partial class GameRoomPanel : VeldeLia.TaskCtrls.WorkSpace
    {
        public GameInfo CurrentGame;

        public GameRoomPanel()
        {
            InitializeComponent();
        }

        private void btnPublish_Click(object sender, EventArgs e)
        {
            int count = 0;
            int.TryParse(tbxPublishCount.SkinTxt.Text, out count);
            int points = 0;
            if (RoomCommandHandler.GetInstance().AccountInfo != null)
            {
                points = RoomCommandHandler.GetInstance().AccountInfo.FabuPoint;
            }
            // Non-numeric text leaves count at 0, and points stay 0 without account info, so both
            // cases are rejected here.
            if (count <= 0 || count > points)
            {
                MessageBox.Show(Resources3.StringTable.GetString(129384));
                return;
            }
            // The count is sent as four bytes in machine byte order. The first byte of the reply
            // is read as the result, and no reply counts as failure.
            byte[] bytes = RoomCommandHandler.GetInstance().GetRapidEngine().CustomizeOutter.Query(587, BitConverter.GetBytes(count));
            bool flag = false;
            if (bytes != null)
            {
                flag = BitConverter.ToBoolean(bytes, 0);
            }
            if (!flag)
            {
                MessageBox.Show(Resources3.StringTable.GetString(129352));
                return;
            }
            MessageBox.Show(Resources3.StringTable.GetString(129338));
            CurrentGame = null;
            LoadGameInfo();
        }

        private void btnExchange_Click(object sender, EventArgs e)
        {
            int count = 0;
            int.TryParse(tbxExchangeCount.SkinTxt.Text, out count);
            // The exchange is capped by the current game score, not by publishing points.
            if (count <= 0 || CurrentGame == null || count > CurrentGame.Score)
            {
                MessageBox.Show(Resources3.StringTable.GetString(129414));
                return;
            }
            byte[] bytes = RoomCommandHandler.GetInstance().GetRapidEngine().CustomizeOutter.Query(188, BitConverter.GetBytes(count));
            bool flag = false;
            if (bytes != null)
            {
                flag = BitConverter.ToBoolean(bytes, 0);
            }
            if (!flag)
            {
                MessageBox.Show(Resources3.StringTable.GetString(129352));
                return;
            }
            MessageBox.Show(Resources3.StringTable.GetString(129338));
            CurrentGame = null;
            LoadGameInfo();
        }

        public GameInfo LoadGameInfo()
        {
            // A game info loaded without error is returned as it is; the server is queried only
            // when none is loaded yet or the last reply carried an error type.
            if (CurrentGame != null && CurrentGame.GIErrorType == GIErrorType.None)
            {
                return CurrentGame;
            }
            byte[] bytes = RoomCommandHandler.GetInstance().GetRapidEngine().CustomizeOutter.Query(586, null);
            if (bytes != null)
            {
                ICompactSerializer serializer = CompactPropertySerializer.Default;
                CurrentGame = serializer.Deserialize<GameInfo>(bytes, 0);
            }
            else
            {
                CurrentGame = null;
            }
            // Reached when the query got no reply or deserialization gave null; both panels are
            // hidden.
            if (CurrentGame == null)
            {
                pnlMain.Visible = false;
                pnlBind.Visible = false;
                MessageBox.Show(Resources3.StringTable.GetString(129444));
                return CurrentGame;
            }
            switch (CurrentGame.GIErrorType)
            {
                case GIErrorType.LogoutRoom:
                    pnlMain.Visible = false;
                    pnlBind.Visible = false;
                    MessageBox.Show(Resources3.StringTable.GetString(129444));
                    return CurrentGame;
                // This case shows only the bind panel, so the user can enter a game account.
                case GIErrorType.AccountExsit:
                    pnlMain.Visible = false;
                    pnlBind.Visible = true;
                    return CurrentGame;
            }
            pnlMain.Visible = true;
            pnlBind.Visible = false;
            lblAccount.Text = CurrentGame.GameAccount;
            lblScore.Text = CurrentGame.Score.ToString();
            if (RoomCommandHandler.GetInstance().AccountInfo != null)
            {
                lblPoints.Text = RoomCommandHandler.GetInstance().AccountInfo.FabuPoint.ToString();
            }
            else
            {
                lblPoints.Text = Resources3.StringTable.GetString(1388);
            }
            return CurrentGame;
        }

        private void btnBind_Click(object sender, EventArgs e)
        {
            GameInfo gameInfo = new GameInfo();
            // Both account and password are required before any request is sent.
            if (string.IsNullOrEmpty(tbxGamePassword.SkinTxt.Text) || string.IsNullOrEmpty(tbxGameAccount.SkinTxt.Text))
            {
                MessageBox.Show(Resources3.StringTable.GetString(129476));
                return;
            }
            gameInfo.GameAccount = tbxGameAccount.SkinTxt.Text;
            gameInfo.GamePassword = tbxGamePassword.SkinTxt.Text;
            ICompactSerializer serializer = CompactPropertySerializer.Default;
            byte[] bytes = RoomCommandHandler.GetInstance().GetRapidEngine().CustomizeOutter.Query(189, serializer.Serialize<GameInfo>(gameInfo));
            bool flag = false;
            if (bytes != null)
            {
                flag = BitConverter.ToBoolean(bytes, 0);
            }
            if (!flag)
            {
                MessageBox.Show(Resources3.StringTable.GetString(129524));
                return;
            }
            MessageBox.Show(Resources3.StringTable.GetString(129510));
            LoadGameInfo();
        }

        private void btnMore_Click(object sender, EventArgs e)
        {
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            CurrentGame = null;
            LoadGameInfo();
        }

        private void btnStartGame_Click(object sender, EventArgs e)
        {
            string gamePath = string.Empty;
            // Any registry error is swallowed. If the key is missing the path stays empty; if the
            // value is missing, Path.Combine throws and the path is left null. Either way
            // File.Exists fails and the download is offered.
            try
            {
                using (RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(Resources3.StringTable.GetString(129566)))
                {
                    if (registryKey != null)
                    {
                        gamePath = (string)registryKey.GetValue(Resources3.StringTable.GetString(129616));
                        gamePath = Path.Combine(gamePath, Resources3.StringTable.GetString(129628));
                    }
                }
            }
            catch
            {
            }
            bool needsDownload = true;
            if (File.Exists(gamePath))
            {
                FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(gamePath);
                if (versionInfo != null
                    && versionInfo.FileMajorPart == 6
                    && versionInfo.FileMinorPart == 6
                    && versionInfo.FilePrivatePart != 3)
                {
                    needsDownload = false;
                }
            }
            if (needsDownload)
            {
                App.Downloader.DownloadForm downloadForm = new App.Downloader.DownloadForm();
                downloadForm.SetSourceUrl(Resources3.StringTable.GetString(129658));
                downloadForm.Show();
                return;
            }
            // Expects CurrentGame to be loaded, since its account and password are placed into the
            // launch arguments.
            Process process = new Process();
            process.StartInfo.Arguments = string.Format(
                Resources3.StringTable.GetString(129770),
                CurrentGame.GameAccount,
                CurrentGame.GamePassword);
            process.StartInfo.FileName = gamePath;
            process.Start();
        }
    }
}
