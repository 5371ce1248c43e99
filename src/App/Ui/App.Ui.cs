using Resources3;
using RoomCommands;
using System.Collections;
using System.Windows.Forms;

namespace App.Ui
{
    using System;
    using System.Runtime.CompilerServices;

    internal partial class MainForm : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleLoad(object sender, EventArgs e)
        {
            // The list is read again on every pass, and each index it holds moves that card
            // control to a top of 565.
            for (int i = 0; i < GetListLength(ReadNextItem(this.alphabet)); i++)
            {
                SetTopPosition(((object[]) this.cardControls)[(int) GetListItem(ReadNextItem(this.alphabet), i)], 565);
            }
            this.retryCount++;
            this.cursorIndex = 0;
            this.UpdateHints(false);
            ClearList(ReadLastItem(this.dataSource));
            LoadPlayers(this.dataSource, (ArrayList) CloneList(ReadLastItem(this.alphabet)));
            // This clear must come after LoadPlayers, which takes its list from the same source.
            ClearList(ReadLastItem(this.alphabet));
            SetCaptionText(this.ownSeatLabel, StringTable.GetString(0x6e46));
            ResumeWorker(this.cachedState);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildReport(object sender, EventArgs e)
        {
            // Nothing is appended when the input is empty or no list is loaded.
            if (TextEquals(GetCaptionText(this.outputPath), "") || this.alphabet == null)
            {
                return;
            }
            string str = (string) GetCaptionText(this.currentItem);
            // The new entry goes after the existing log text: a separator, the name, a second
            // separator, then the typed text.
            SetCaptionText(this.currentItem, JoinStrings(new string[] { str, StringTable.GetString(0x8aa), (string) ReadHolderValue(LoadDataItems(this.alphabet)), StringTable.GetString(0x6fd6), (string) GetCaptionText(this.outputPath) }));
            // The table gets it too (262), as HandleChatMsg reads it: the sender's id in four
            // bytes, then the content.
            RoomCommandHandler handler = (RoomCommandHandler) CreateSessionToken();
            int senderId;
            int.TryParse(handler.GetCurrentUser().UserID, out senderId);
            byte[] content = ((ESPlus.Serialization.ICompactSerializer) GetDefaultSerializer()).Serialize<ZenroNex.Controls.ChatBoxContent>(new ZenroNex.Controls.ChatBoxContent((string) GetCaptionText(this.outputPath), this.Font, this.ForeColor));
            byte[] body = new byte[4 + content.Length];
            BitConverter.GetBytes(senderId).CopyTo(body, 0);
            content.CopyTo(body, 4);
            handler.SendPacket(body, 262);
            // The input is cleared so the same message is not appended twice.
            SetCaptionText(this.outputPath, "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleFormClosing(object sender, FormClosingEventArgs e)
        {
            this.WatchWorkerThread();
            // Leaving the table sends the packet the join sent (251) for this seat.
            VeldeLia.JionOrExitHSZhuoPacket packet = new VeldeLia.JionOrExitHSZhuoPacket();
            packet.HSRoomID = (string) GetTableRoomId(this.Player);
            packet.ZhuoIndex = GetTableIndex(this.Player);
            packet.SeatIndex = ReadPendingCount(this.Room);
            ((RoomCommandHandler) CreateSessionToken()).SendSerialized(typeof(VeldeLia.JionOrExitHSZhuoPacket), packet, 251);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleExitClick(object sender, EventArgs e)
        {
            this.WatchWorkerThread();
            CloseWindow(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshListing(object sender, EventArgs e)
        {
            // The caret moves to the end of the text before scrolling, so the newest line stays
            // visible.
            SetCaretPosition(this.currentItem, MeasureText(GetCaptionText(this.currentItem)));
            ScrollToCaretView(this.currentItem);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowAboutMessage(object sender, EventArgs e)
        {
            ShowMessage(StringTable.GetString(0x6fdc));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPlaceholderClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Both room packet handlers are detached before the closed event is raised, so the room
        /// handler stops calling into this form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnClosed(EventArgs e)
        {
            ((RoomCommandHandler) CreateSessionToken()).RemovePacketListener(new ESBasic.CbGeneric<string, string, int, byte[]>(this.HandleLobbyPacket));
            ((RoomCommandHandler) CreateSessionToken()).RemovePacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(this.OnPacketReceived));
            RaiseFormClosed(this, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AnimateFormPosition(object sender, EventArgs e)
        {
            int left = ReadControlX(this);
            int top = ReadControlY(this);
            // There are ten steps of 30 ms each. Even steps add 10 and odd steps take 10 away, so
            // the window swings about 300 ms in all and ends back at the start.
            for (int i = 0; i < 10; i++)
            {
                if ((i % 2) != 0)
                {
                    SetControlX(this, ReadControlX(this) - 10);
                    SetControlY(this, ReadControlY(this) - 10);
                }
                else
                {
                    SetControlX(this, ReadControlX(this) + 10);
                    SetControlY(this, ReadControlY(this) + 10);
                }
                DelayMilliseconds(30);
            }
            // The saved position is restored exactly, whatever the steps left behind.
            SetControlX(this, left);
            SetControlY(this, top);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleKeyDown(object sender, KeyEventArgs e)
        {
            // Marking Alt+F4 as handled stops the keyboard from closing the form.
            if (ReadPressedKey(e) == Keys.F4 && IsAltPressed(e))
            {
                MarkKeyHandled(e, true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FlashFormWindow(object sender, EventArgs e)
        {
            FlashWindow(ReadWindowHandle(this), true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StartTimer(object sender, EventArgs e)
        {
            SetTimerRunning(this.lobbySlot, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CloseForm(object sender, EventArgs e)
        {
            CloseWindow(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StopTimer(object sender, EventArgs e)
        {
            SetTimerRunning(this.lobbySlot, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The field is released only on an explicit dispose, not from a finalizer.
            if (disposing && this.disposable != null)
            {
                ReleaseResource(this.disposable);
            }
            ReleaseFormResources(this, disposing);
        }
    }
}
