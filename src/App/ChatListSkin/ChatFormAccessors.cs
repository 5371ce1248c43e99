using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinControl;
using ESBasic;
using ESBasic.Helpers;
using ESBasic.ObjectManagement.Forms;
using ESPlus.Serialization;
using ZenroNex.Caches;
using ZenroNex.Controls;
using VeldeLia;
using VeldeLia.Core;

namespace App.ChatListSkin
{
    internal partial class ChatFormAccessors : Forms2.SkinFormBase, WeldaVodForm<string>, global::Messaging.Handlers.IMessageReceiver
	{
        private void AppendMessageLine(string title, Color color, string text)
        {
            DateTime now = GetCurrentTime();
            AppendRichTextToChatBox(chatBox, FormatText(Resources3.StringTable.GetString(2138), title, now.ToLongTimeString()), new Font((Font)GetControlFont(this), FontStyle.Regular), color);
            AppendTextToBox(chatBox, Resources3.StringTable.GetString(2194));
            AppendTextToBox(chatBox, text);
            // A zero-length selection at the end of the text puts the caret after the newest line,
            // so the scroll below reveals it.
            SelectTextRange(chatBox, GetStringLength(GetControlText(chatBox)), 0);
            ScrollTextToCaret(chatBox);
        }

        public void ShowStatusMessage(string message)
        {
            AppendMessageLine(Resources3.StringTable.GetString(2224), GetGrayColor(), message);
            AppendTextToBox(chatBox, Resources3.StringTable.GetString(2218));
        }

        private void OnOpenFileClick(object sender, EventArgs e)
        {
            SetFontDialogFont(fileDialog, GetControlFont(activeChatTarget));
            SetFontDialogColor(fileDialog, GetControlForeColor(activeChatTarget));
            // On cancel, the target keeps its font and colour.
            if (DialogResult.OK != ShowCommonDialog(fileDialog))
                return;
            SetControlFont(activeChatTarget, GetFontDialogFont(fileDialog));
            SetForeColor(activeChatTarget, GetFontDialogColor(fileDialog));
        }

        public void HandleReceivedMessage(List<Parameter<string, int, byte[]>> receivedMessages)
        {            
            // The batch is shown without flashing the window; only a single live message passes
            // true and flashes.
            foreach (var obj in receivedMessages)
                ProcessMessageOnUi(obj.Arg1, obj.Arg2, obj.Arg3, false);
        }

        public void HandleReceivedMessage(string sender, int pid, byte[] content)
        {
            this.ProcessMessageOnUi(sender, pid, content, true);
        }

        public void ActivateChatWindow(bool fromPopedWin)
        {
            if (fromPopedWin)
                FlashWindow(this);
        }

        /// <summary>
        /// Received messages may arrive off the UI thread, so they are marshalled through the
        /// active session's invoker before any control is touched.
        /// </summary>
        private void ProcessMessageOnUi(string sender, int pid, byte[] content, bool fromPopedWin)
        {
            ((UiSafeInvoker)this.GetActiveChatSession()).ActionOnUI<string, int, byte[], bool>(new CbGeneric<string, int, byte[], bool>(this.ProcessReceivedMessage), sender, pid, content, fromPopedWin);
        }

        private void ProcessReceivedMessage(string sender, int pid, byte[] content, bool fromPopedWin)
        {
            // Only messages with pid 0 are shown or passed on; any other pid is dropped without a
            // trace.
            if (pid != 0)
                return;
            ChatBoxContent chatBoxContent = ((ICompactSerializer)this.GetDefaultSerializer()).Deserialize<ChatBoxContent>(content, 0);
            TBUser user = ((BaseGlobalUserCache<TBUser, TBGroup>)this.userCache).GetUser(sender);
            // When the sender is not in the user cache, the sender id fills both name and id slots
            // of the title.
            string title = (string)FormatText(Resources3.StringTable.GetString(7442), sender, sender);
            if (user != null)
                title = (string)FormatText(Resources3.StringTable.GetString(7442), GetUserName(user), GetUserId(user));
            this.AppendChatMessage(title, default(Nullable<DateTime>), chatBoxContent, this.GetBlueColor());
            this.ActivateChatWindow(fromPopedWin);
            // The callback is optional; when set, it runs only after the message is displayed and
            // receives the group id.
            if (this.lastWordsCallback == null)
                return;
            // The display name falls back to the sender id for users missing from the cache.
            LastWordsRecord lwRecord = new LastWordsRecord(sender, (user == null ? sender : (string)GetUserName(user)), false, chatBoxContent);
            this.lastWordsCallback.Invoke(true, (string)GetGroupId(currentGroup), lwRecord);
        }

        private void OnLinkMouseEnter(object sender, EventArgs e)
        {
            SetControlFont(linkLabel, new Font(Resources3.StringTable.GetString(1276), 14F, FontStyle.Underline));
        }

        private void OnLinkMouseLeave(object sender, EventArgs e)
        {
            SetControlFont(linkLabel, new Font(Resources3.StringTable.GetString(1276), 14F));
        }

        private void OnPaintOverlay(object sender, PaintEventArgs e)
        {
            Graphics g;
            SolidBrush brush;
            g = (Graphics)GetPaintGraphics(e);
            brush = new SolidBrush(CreateColorFromArgb(100, 255, 255, 255));
            // The overlay spans from the user list's top to the form's bottom, 1 px in from each
            // side; alpha 100 of 255 lets the content show through.
            FillRectangleWithBrush(g, brush, new Rectangle(new Point(1, GetControlLocation(groupUserList).Y), new Size(GetElementWidth(this) - 2, GetElementHeight(this) - GetControlLocation(groupUserList).Y)));
        }
        
        private void OnFormLoad(object sender, EventArgs e)
        {
            CloseForm(this);
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // The popup is hidden and closed first so it does not outlive this form.
            SetControlVisible(popupControl, false);
            CloseFormWindow(popupControl);
            SetCancelFlag(e, false);
        }

        private void OnCaptureScreenClick(object sender, EventArgs e)
        {
			_SCREEN_CAPTURE.FrmCapture sc = new _SCREEN_CAPTURE.FrmCapture();
			if (ShowFormDialog(sc) != DialogResult.OK)
				return;
			InsertImageIntoChatBox(activeChatTarget, GetCapturedImage(sc));
			FocusControl(activeChatTarget);
			ScrollTextToCaret(activeChatTarget);
        }

        private void OnSelectImageClick(object sender, EventArgs e)
        {
            HandWritingDialogs.HandWritingDialog dialog = new HandWritingDialogs.HandWritingDialog();
            // The dialog sits 20 px in from the form's left edge, with its bottom edge on the
            // anchor control's top.
            SetFormLocation(dialog, new Point(GetControlLeft(this) + 20, GetControlTop(this) + GetControlTopEdge(anchorControl) - GetControlHeight(dialog)));
            if (DialogResult.OK != ShowFormDialog(dialog))
                return;
            Bitmap bmp = (Bitmap)GetProviderContent(dialog);
            if (bmp == null)
                return;
            InsertImageIntoChatBox(activeChatTarget, bmp);
            FocusControl(activeChatTarget);
            ScrollTextToCaret(activeChatTarget);
        }

        private void OnPopupMouseMove(object sender, MouseEventArgs e)
        {
            // The popup is centred 30 px right of the form's left edge, with its bottom on the
            // anchor's top. With left 0 and width 200, X is 0 + 30 - 100 = -70, which becomes 10.
            Point pt = new Point(GetControlLeft(this) + 30 - GetControlWidth(popupControl) / 2, GetControlTop(this) + GetControlTopEdge(anchorControl) - GetControlHeight(popupControl));
            if (pt.X < 10)
                pt.X = 10;
            SetFormLocation(popupControl, pt);
            SetControlVisible(popupControl, !IsControlVisible(popupControl));
        }

        private void OnViewRecordsClick(object sender, EventArgs e)
        {
            ChatRecords.ChatRecord form = new ChatRecords.ChatRecord((IChatRecordPersister)GetCurrentSettings(), (IChatRecordPersister)GetServiceInstance(), ((TBGroup)currentGroup).GetIDName(), ((TBUser)currentUser).GetIDName(), (TextEncoding.ITextEncoder)userCache);
            ShowControlWindow(form);
        }

        private void OnChatListItemClick(object sender, ChatListEventArgs e)
        {
            ChatListSubItem item = (ChatListSubItem)GetSelectedSubItem(e);
            SetChatItemTwinkle(item, false);
            string key = (string)GetChatItemId(item);
            // Clicking one's own entry opens no chat.
            if (AreStringsEqual(key, GetCurrentUserId(chatClient)))
                return;
            ChatClient4.ChatForm form = (ChatClient4.ChatForm)InvokeGetChatForm(itemCollection, key);
            ShowControlWindow(form);
            FocusControl(form);
        }

        private void OnLoadAvatarClick(object sender, EventArgs e)
        {
            // Any failure is discarded and the chat box is left unchanged.
            try
            {
                InsertImageFromFile();
            }
            catch (Exception)
            {
            }
        }

        private void OnCaptureScreenshot(object sender, EventArgs e)
        {
			try
			{
				Rectangle bounds = GetScreenBounds(GetPrimaryScreen());
				// The bitmap matches the primary screen only, copied from its origin.
				Bitmap bitmap = new Bitmap(bounds.Width, GetScreenBounds(GetPrimaryScreen()).Height);
				Graphics g = (Graphics)CreateGraphicsFromImage(bitmap);
				CopyScreenToGraphics(g, new Point(0, 0), new Point(0, 0), GetScreenBounds(GetPrimaryScreen()).Size);
				// The Graphics is released before insertion; the bitmap itself stays with the chat
				// box.
				DisposeGraphics(g);
				InsertImageIntoChatBox(activeChatTarget, bitmap);
			}
			catch (Exception)
			{
			}
        }

        private void OnLoadEmoticonClick(object sender, EventArgs e)
        {
            try
            {
                InsertImageFromFile();
            }
            catch (Exception)
            {
            }
        }

        private void InsertImageFromFile()
        {
            string path = (string)ShowOpenFileDialog(Resources3.StringTable.GetString(3022), null, new string[] { Resources3.StringTable.GetString(174), Resources3.StringTable.GetString(3036), Resources3.StringTable.GetString(3048), Resources3.StringTable.GetString(3060) });
            // A null path means the dialog was cancelled.
            if (path == null)
                return;
            Image img = (Image)LoadImageFromFile(path);
            InsertImageIntoChatBox(activeChatTarget, img);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    DisposeObject(components);
                }
            }
            base.Dispose(disposing);
        }
	}
}
