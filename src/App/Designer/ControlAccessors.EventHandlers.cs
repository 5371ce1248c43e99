namespace App.Designer
{
    using ESBasic;
    using ZenroNex;
    using ZenroNex.Controls;
    using VeldeLia.TaskCtrls;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using ESPlus.Serialization;
    using zlib;
    using VeldeLia;

    internal partial class ControlAccessors : WorkSpace
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnRefreshStatus(object sender, EventArgs e)
        {
            // Any exception, including one from a missing current task, is dropped, so this
            // handler never surfaces an error.
            try
            {
                // A seller viewing their own task gets no refresh. Only a buyer on a disputed task
                // is pushed to the robots.
                if (StringEquals(GetSellerId(CurrentTask()), GetUserId(GetHandlerCurrentUser(GetSession()))))
                {
                    return;
                }
                if (!IsDisputed())
                {
                    return;
                }
                BuildTaskArguments(GetTBAccount(CurrentTask()), GetTaskId(CurrentTask()), !IsDisputed(), GetTaskPlatform(CurrentTask()), GetRoomRights(GetSession()) != null);
            }
            catch
            {
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSendChatMessage(object sender, EventArgs e)
        {
            if (CurrentTask() == null)
            {
                return;
            }
            ChatBoxContent content = new ChatBoxContent((string)FormatText(Resources3.StringTable.GetString(143010), GetTBAccount(CurrentTask()), GetTaskState(CurrentTask()).ToString()), new Font(Resources3.StringTable.GetString(1276), 12f), GetRedColor());
            SetChatTaskId(content, GetTaskId(CurrentTask()));
            byte[] data = ((ICompactSerializer)GetDefaultSerializer()).Serialize<ChatBoxContent>(content);
            SendCustomize(GetCustomizeOutter(GetRapidEngine(GetRoomCommandHandler())), GetBuyerId(CurrentTask()), 0, data);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            ChatClient4.ChatForm chatForm;
            // A null or empty row list, a header row and an index past the end are all rejected
            // before indexing.
            if (GetRows(gridDataSource) == null)
            {
                return;
            }
            if (GetRowCount(GetRows(gridDataSource)) == 0)
            {
                return;
            }
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.RowIndex >= GetRowCount(GetRows(gridDataSource)))
            {
                return;
            }
            // Column 0 opens the task's chat and column 6 shows the menu. Clicks on other columns
            // do nothing.
            if (e.ColumnIndex == 0)
            {
                // A row item that is not a Task clears the current task, and the click is then
                // ignored.
                SetCurrentTask(GetBandTag(GetRowAt(GetRows(gridDataSource), e.RowIndex)) as Task);
                if (CurrentTask() == null)
                {
                    return;
                }
                chatForm = (ChatClient4.ChatForm)GetChatForm(GetRoomRights(GetSession()), CurrentTask());
                ShowControl(chatForm);
                ActivateForm(chatForm);
            }
            else if (e.ColumnIndex == 6)
            {
                SetCurrentTask(GetBandTag(GetRowAt(GetRows(gridDataSource), e.RowIndex)) as Task);
                if (CurrentTask() == null)
                {
                    return;
                }
                // The screen mouse position is converted to grid coordinates so the menu appears
                // at the cursor.
                ShowDropDown(sourceOwner, gridDataSource, PointToClient(gridDataSource, GetMousePosition()));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnNotifyHandshake(object sender, EventArgs e)
        {
            SendLongPayTouch(GetRoomCommandHandler(), CurrentTask());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnEditChatContent(object sender, EventArgs e)
        {
            if (CurrentTask() == null)
            {
                return;
            }
            // The dialog appears only while the stored text is empty. If it is cancelled, the
            // message is still sent with the empty value.
            if (IsEmptyText(GetSettingsInfo(GetSystemSettings())))
            {
                using (uNagEddbPMhPAv0sXer.InputDialog dialog = new uNagEddbPMhPAv0sXer.InputDialog())
                {
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        SetSettingsInfo(GetSystemSettings(), GetProvidedValue(dialog));
                    }
                }
            }
            ChatBoxContent content;
            byte[] data;
            content = new ChatBoxContent((string)FormatText(Resources3.StringTable.GetString(143086), GetSettingsInfo(GetSystemSettings())), new Font(Resources3.StringTable.GetString(1276), 12f), GetRedColor());
            SetChatTaskId(content, GetTaskId(CurrentTask()));
            data = ((ICompactSerializer)GetDefaultSerializer()).Serialize<ChatBoxContent>(content);
            // This note goes to the seller id, while OnSendChatMessage addresses the task's
            // receiver id. Both carry the buyer as sender.
            SendCustomize(GetCustomizeOutter(GetRapidEngine(GetRoomCommandHandler())), GetSellerId(CurrentTask()), 0, data);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (ownedResource != null))
            {
                ((IDisposable)ownedResource).Dispose();
            }
            // A new delegate over the same method and target compares equal to the registered one,
            // so this removes the handler that was added for ImportTaskPage.
            GetSession().RemovePacketReceivedListener(new CbGeneric<string, int, byte[]>(ImportTaskPage));
            base.Dispose(disposing);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnRefreshStatusRetry(object sender, EventArgs e)
        {
            // Same rules as OnRefreshStatus: skip the seller's own task, act only on disputes, and
            // discard any exception.
            try
            {
                if (StringEquals(GetSellerId(CurrentTask()), GetUserId(GetHandlerCurrentUser(GetSession()))))
                {
                    return;
                }
                if (!IsDisputed())
                {
                    return;
                }
                BuildTaskArguments(GetTBAccount(CurrentTask()), GetTaskId(CurrentTask()), !IsDisputed(), GetTaskPlatform(CurrentTask()), GetRoomRights(GetSession()) != null);
            }
            catch
            {
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnPlatformChanged(object sender, EventArgs e)
        {
            if (CurrentTask() == null)
            {
                return;
            }
            if (GetPlatform() == VeldeLia.TaskPlatform.JDLiuLiang)
            {
                ShowMessage(Resources3.StringTable.GetString(3172));
            }
            else
            {
                // Both traffic platforms show the same notice and never open the task. Every other
                // platform opens it.
                if (GetPlatform() != VeldeLia.TaskPlatform.TBLiuLiang)
                {
                    SendCloseLongPay(GetRoomCommandHandler(), CurrentTask());
                    return;
                }
                ShowMessage(Resources3.StringTable.GetString(3172));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnTaskStateChanged(object sender, EventArgs e)
        {
            VeldeLia.TaskState state;
            if (CurrentTask() == null)
            {
                return;
            }
            if (!IsDisputed())
            {
                return;
            }
            state = GetTaskState(CurrentTask());
            // Tasks already at SellerAgree, Success or ForceCancel keep their state. Only other
            // disputed states are moved to BuyerSign.
            if ((state == VeldeLia.TaskState.SellerAgree) || (state == VeldeLia.TaskState.Success) || (state == VeldeLia.TaskState.ForceCancel))
            {
                return;
            }
            SetTaskState(CurrentTask(), VeldeLia.TaskState.BuyerSign);
            // The change is pushed through the session only after the state is set locally.
            LogTask(GetSession(), CurrentTask());
        }
    }
}
