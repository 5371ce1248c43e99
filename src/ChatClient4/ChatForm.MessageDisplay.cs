using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using _SCREEN_CAPTURE;
using ESBasic;
using ESBasic.Helpers;
using ESBasic.ObjectManagement.Managers;
using ESPlus.Application.P2PSession.Passive;
using ZenroNex;
using ZenroNex.Controls;
using ZenroNex.Records;
using VeldeLia;
using ESPlus.Application;
using ESPlus.Serialization;
using KbmWiuWhfl8uQsI5pS;

namespace ChatClient4
{
    internal partial class ChatForm : Forms2.SkinFormBase, ESBasic.ObjectManagement.Forms.WeldaVodForm<string>, IChatHost
    {
        private void LoadChatHistory()
        {
            if (GetCurrentTask() == null)
                return;

            // Tasks in Success, SellerAgree or ForceCancel leave the history option as it is.
            if (GetTaskState(GetCurrentTask()) == VeldeLia.TaskState.Success ||
                GetTaskState(GetCurrentTask()) == VeldeLia.TaskState.SellerAgree ||
                GetTaskState(GetCurrentTask()) == VeldeLia.TaskState.ForceCancel)
                return;

            ZenroNex.Records.ChatRecordTimeScope scope = ChatRecordTimeScope.RecentWeek;

            System.DateTime now = new System.DateTime(2000, 1, 1);

            // Only one page is examined: up to 20 records from the recent week, starting at offset
            // 0.
            ZenroNex.Records.ChatRecordPage page = (ChatRecordPage)LoadChatRecordPage(GetPrimaryAppService(), scope, GetTbUserId(contactInfo), GetTbUserId(currentUser), 20, 0);

            for (int i = GetChatRecordCount(page.Content) - 1; i >= 0; i--)
            {
                ZenroNex.Records.ChatMessageRecord cr = page.Content[i];
                if (GetChatRecordContent(cr) == null)
                    continue;

                ((ESPlus.Serialization.ICompactSerializer)GetCompactSerializerDefault()).Deserialize<ZenroNex.Controls.ChatBoxContent>((byte[])GetChatRecordContent(cr), 0);

                // Records from the contact only move the baseline and never decide the result.
                if (AreStringsEqual(GetChatRecordSpeakerId(cr), GetTbUserId(contactInfo)))
                {
                    now = GetChatRecordTime(cr);
                    continue;
                }

                // The gap is measured from the contact's most recent record met so far. If another
                // speaker's record comes first, it is measured from the fixed baseline set above.
                TimeSpan span = SubtractTimes(GetChatRecordTime(cr), now);
                double mins = span.TotalMinutes;
                // The history option is enabled only for a gap of 5 to 60 minutes, inclusive. Any
                // other gap disables it, and the loop stops at the first record not from the
                // contact.
                SetToolItemEnabled(historyLog, mins >= 5 && mins <= 60);
                return;
            }
        }


        private void ShowBalloonTip(bool succeeded, object args)
        {
            pendingCount--;
            // Clamped at zero so that extra completions cannot drive the pending count negative.
            if (pendingCount <= 0)
                pendingCount = 0;

            if (succeeded)
            {
                LoadChatHistory();
                return;
            }

            // The offset is half the width and minus the height, which places the tip above the
            // anchor's horizontal centre.
            ShowToolTip(
               balloonOwner,
               Resources3.StringTable.GetString(2264),
               anchorControl,
               new System.Drawing.Point(GetControlWidth2(anchorControl) / 2, -GetControlHeight(anchorControl)),
               3000);
        }

        private void HandleTransferRequest(object sender, EventArgs e)
        {
            // The dialog is seeded with the current font and colour. Cancelling therefore leaves
            // the box and the saved settings untouched.
            SetFontDialogFont(dialogForm, GetControlFont(avatarPictureBox));
            SetFontDialogColor(dialogForm, GetControlForeColor(avatarPictureBox));
            if (ShowCommonDialog(dialogForm) != System.Windows.Forms.DialogResult.OK)
                return;

            SetControlFont(avatarPictureBox, GetFontDialogFont(dialogForm));
            SetControlForeColor(avatarPictureBox, GetFontDialogColor(dialogForm));
            // Settings are saved only after both values are set, so the stored font and colour
            // always match.
            SetSystemFontColor(GetSystemSettingsSingleton(), GetFontDialogColor(dialogForm));
            SetSystemFont(GetSystemSettingsSingleton(), GetFontDialogFont(dialogForm));
            SaveSystemSettings(GetSystemSettingsSingleton());
        }

        private void RunCircleAnimation()
        {
            System.Drawing.Point pt = GetFormLocation(this);
            int radius = 3;
            // Three rounds of two 7-step passes make 42 moves, each followed by the same call with
            // 10.
            for (int round = 0; round < 3; round++)
            {
                for (int y = -radius; y <= radius; y++)
                {
                    // x = sqrt(9 - y²), so x is 0 at y = ±3 and 3 at y = 0. Each pass traces one
                    // side of a small circle around the start point.
                    int x = GetSquareRootAsInt(radius, y);
                    SetFormLocation2(this, new System.Drawing.Point(pt.X + x, pt.Y - y));
                    Sleep(10);
                }

                for (int y = radius; y >= -radius; y--)
                {
                    int x = -GetSquareRootAsInt(radius, y);
                    SetFormLocation2(this, new System.Drawing.Point(pt.X + x, pt.Y - y));
                    Sleep(10);
                }
            }
            // Restoring the saved point ensures the shake never leaves the window displaced.
            SetFormLocation2(this, pt);
        }

        private int GetSquareRootAsInt(int radius, int y)
        {
            return ConvertToInt(GetSquareRoot(radius * radius - y * y));
        }

        private void HandleContactStatus(object sender, System.EventArgs e)
        {
            // While the user's own status (contactInfo) is offline nothing is sent, no line appended
            // and no shake.
            if (GetTbUserStatus(contactInfo) == (ZenroNex.UserStatus.OffLine))
                return;

            SendCustomizeData(GetCustomizeOutter(fileController), GetTbUserId(currentUser), 1, null);
            AppendColoredLine((string)GetTbUserShowName(contactInfo), GetGreenColor(), Resources3.StringTable.GetString(2306));
            SetControlText(avatarPictureBox, System.String.Empty);
            FocusControl2(avatarPictureBox);
            RunCircleAnimation();
        }

        private void AppendIncomingMessage(ZenroNex.Controls.ChatBoxContent chatContent, System.Nullable<System.DateTime> chatTime)
        {
            loadingPanel.Visible = false;
            // isMatch is true only when the last words came from the other side no more than 30
            // seconds ago.
            bool isMatch = false;
            if (lastWords != null && !lastWords.IsMe)
            {
                System.TimeSpan span = System.DateTime.Now - lastWords.SpeakTime;
                isMatch = span.TotalSeconds <= 30;
            }

            this.AppendChatMessage(currentUser.GetShowName(), chatTime, chatContent, System.Drawing.Color.Blue, isMatch);

            //更新聊天界面“ChatBox”的“上一秒发言”
            if ((object)lastWordsCallback != null)
            {
                lastWords = new VeldeLia.LastWordsRecord(currentUser.ID, currentUser.GetShowName(), false, chatContent);
                lastWordsCallback(false, currentUser.UserID, lastWords);
            }

            //刷新任务状态
            if (GetCurrentTask() == null)
            {
                VeldeLia.Task task = null;
                // The list is searched from its end, so the last entry with this TaskID wins.
                for (int i = RoomCommands.RoomCommandHandler.GetInstance().GetSecondaryTaskList().Count - 1; i >= 0; i--)
                {
                    if (RoomCommands.RoomCommandHandler.GetInstance().GetSecondaryTaskList()[i].TaskID == chatContent.TaskID)
                    {
                        task = RoomCommands.RoomCommandHandler.GetInstance().GetSecondaryTaskList()[i];
                        break;
                    }
                }

                SetCurrentTask(task);
                // LoadRoomTask runs only when a matching task was found. Otherwise the current
                // task stays null and the next message searches again.
                if (GetCurrentTask() != null)
                    LoadRoomTask(currentUser);
            }
        }

        private void ShowStatusText(string content, bool isFile)
        {
            string message = (string)FormatTextWithTwoArgs(Resources3.StringTable.GetString(2334), isFile ? Resources3.StringTable.GetString(2376) : Resources3.StringTable.GetString(508), content);
            this.ShowMessage(message);
        }

        private void ConnectChatSession()
        {
            string str = (string)ConcatTwoStrings(GetTbUserShowName(currentUser), Resources3.StringTable.GetString(2390));
            AppendColoredLine((string)GetTbUserShowName(currentUser), GetBlueColor(), str);
            // An already topmost window only takes focus. Otherwise it is made topmost just for
            // the shake, so the shake shows above other windows, and then released.
            if (IsFormTopMost(this))
            {
                FocusControl(this);
                return;
            }

            SetFormTopMost(this, true);
            RunCircleAnimation();
            SetFormTopMost(this, false);
        }

        private void PaintOverlay(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.Graphics graphics = (System.Drawing.Graphics)GetPaintGraphics(e);
            SolidBrush brush = new SolidBrush(CreateColorFromArgb(100, 255, 255, 255));
            // Paints white at alpha 100 of 255 from y = 91 to the bottom, inset 1 pixel on each
            // side by width - 2.
            FillGraphicsRectangle(graphics, brush, new Rectangle(new Point(1, 91), new System.Drawing.Size(GetControlWidth(this) - 2, GetControlHeight2(this) - 91)));
        }

        private void OnFormLoaded(object sender, System.EventArgs e)
        {
            CloseForm2(this);
        }

        private void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (callSession != null)
                CloseForm(callSession);

            if (ContainsFileName(displayName))
            {
                if (IsMediaEnabled(idleTimer) || IsMultimediaReady(idleTimer))
                    SendCustomizeData(GetCustomizeOutter(fileController), GetTbUserId(currentUser), 22, null);
                else
                    SendCustomizeData(GetCustomizeOutter(fileController), GetTbUserId(currentUser), 21, null);
            }

            if (ContainsFileName(videoTabTitle))
                SendCustomizeData(GetCustomizeOutter(fileController), GetTbUserId(currentUser), 4, null);

            StopTimer(messageList);
            DisposeComponent(messageList);
            ((ESPlus.Application.P2PSession.Passive.IP2PController)GetP2PController(fileController)).P2PChannelOpened -= new ESBasic.CbGeneric<ESPlus.Application.P2PSession.Passive.P2PChannelState>(OnChannelDisconnected);
            ((ESPlus.Application.P2PSession.Passive.IP2PController)GetP2PController(fileController)).P2PChannelClosed -= new ESBasic.CbGeneric<ESPlus.Application.P2PSession.Passive.P2PChannelState>(OnChannelConnected);
            SetControlVisible(inputBox, false);
            CloseForm(inputBox);
            OnFileTransferViewerDisposed(contentControl);
            // Clearing the cancel flag lets the close go ahead after the cleanup above.
            SetCancelFlag(e, false);
        }

        private void OnCaptureScreenClick(object sender, System.EventArgs e)
        {
            _SCREEN_CAPTURE.FrmCapture frm = new _SCREEN_CAPTURE.FrmCapture();
            try
            {
                SetCaptureCursor(frm, false);
                SetCaptureFromClipboard(frm, false);
                if (ShowFormDialog(frm) == System.Windows.Forms.DialogResult.OK)
                {
                    // The capture arrives through the clipboard, so it is read only after the
                    // dialog returns OK.
                    InsertChatImage(avatarPictureBox, GetClipboardImage());
                    FocusControl2(avatarPictureBox);
                    ScrollTextToCaret(avatarPictureBox);
                }
            }
            finally
            {
                // The capture form is disposed even when showing it throws.
                if (frm != null)
                    DisposeResource(frm);
            }
        }
    }
}
