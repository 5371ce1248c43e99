namespace App.Ui
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Lists;

    internal partial class MainForm : Form
    {
        /// <summary>
        /// Rebuilds the hand so cards of equal value sit together, larger groups first: all fours,
        /// then threes, then pairs, then singles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildDeal(WorkflowRunner runner)
        {
            ArrayList order = (ArrayList) ProcessBatchAtIndex(arrayReader, 2, ReadPendingItem(runner));
            int[] singles = (int[]) ProcessBatch(arrayReader, (ArrayList) GetListItem(order, 0));
            int[] pairs = (int[]) ProcessBatch(arrayReader, (ArrayList) GetListItem(order, 1));
            int[] triples = (int[]) ProcessBatch(arrayReader, (ArrayList) GetListItem(order, 2));
            int[] quads = (int[]) ProcessBatch(arrayReader, (ArrayList) GetListItem(order, 3));
            // The grouping list is reused as the target order once its four groups have been read
            // out.
            ClearList(order);

            if (quads != null)
            {
                // Each value is repeated once per card in its group, so a value with four cards
                // gives four entries.
                for (int index = 0; index < quads.Length; index++)
                {
                    for (int copy = 0; copy < 4; copy++)
                    {
                        AppendToList(order, (object) quads[index]);
                    }
                }
            }

            if (triples != null)
            {
                for (int index = 0; index < triples.Length; index++)
                {
                    for (int copy = 0; copy < 3; copy++)
                    {
                        AppendToList(order, (object) triples[index]);
                    }
                }
            }

            if (pairs != null)
            {
                for (int index = 0; index < pairs.Length; index++)
                {
                    AppendToList(order, (object) pairs[index]);
                    AppendToList(order, (object) pairs[index]);
                }
            }

            if (singles != null)
            {
                for (int index = 0; index < singles.Length; index++)
                {
                    AppendToList(order, (object) singles[index]);
                }
            }

            // For each slot, matching cards from that slot onward are swapped into it, so slots
            // already filled are never disturbed.
            for (int target = 0; target < GetListLength(order); target++)
            {
                for (int index = target; index < GetListLength(ReadNextItem(runner)); index++)
                {
                    if ((int) GetListItem(order, target) != ReadSlotCount(((object[]) cardData)[(int) GetListItem(ReadNextItem(runner), index)]))
                    {
                        continue;
                    }
                    int saved = (int) GetListItem(ReadNextItem(runner), index);
                    SetListItem(ReadNextItem(runner), index, GetListItem(ReadNextItem(runner), target));
                    SetListItem(ReadNextItem(runner), target, saved);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PlaceCards(WorkflowRunner runner, int left)
        {
            // Nothing to lay out until the value list holds at least one entry.
            if (GetListLength(ReadPendingItem(runner)) == 0)
            {
                return;
            }

            // Every seat except 2 gets a vertical stack: tops 390, 395, 400 and so on, each card
            // brought in front of the one before.
            if (ReadTotalCount(runner) != 2)
            {
                int top = 390;
                for (int index = 0; index < GetListLength(ReadNextItem(runner)); index++)
                {
                    SetTopPosition(((object[]) cardControls)[(int) GetListItem(ReadNextItem(runner), index)], top);
                    MoveControlToFront(((object[]) cardControls)[(int) GetListItem(ReadNextItem(runner), index)]);
                    top += 5;
                }
                return;
            }

            if (isConnected)
            {
                BuildDeal(runner);
            }
            else
            {
                SortByValue(runner);
            }

            int front = 0;
            // The last card goes at left and each earlier one 16 px further left; with left 495
            // and three cards that is 495, 479, 463. Cards are raised from first to last, so the
            // last card ends on top.
            for (int back = GetListLength(ReadNextItem(runner)) - 1; back >= 0; back--)
            {
                MoveControlToFront(((object[]) cardControls)[(int) GetListItem(ReadNextItem(runner), front)]);
                SetLeftPosition(((object[]) cardControls)[(int) GetListItem(ReadNextItem(runner), back)], left);
                front++;
                left -= 16;
            }
            // The list is sorted again after placing; the on-screen positions stay as set.
            SortByValue(runner);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CollectCards(WorkflowRunner runner)
        {
            for (int index = 0; index < GetListLength(ReadNextItem(runner)); index++)
            {
                // Values are appended without clearing, so a repeated call adds them again.
                AppendToList(ReadPendingItem(runner), (object) ReadSlotCount(((object[]) cardData)[(int) GetListItem(ReadNextItem(runner), index)]));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ConfigureCards(WorkflowRunner runner)
        {
            // Entries 51 to 53 are the three leftover cards. Each card's id goes into the hand and
            // its value into the value list.
            for (int index = 51; index < 54; index++)
            {
                AppendToList(ReadNextItem(runner), (object) ReadCounterValue(((object[]) cardData)[index]));
                AppendToList(ReadPendingItem(runner), (object) ReadSlotCount(((object[]) cardData)[ReadCounterValue(((object[]) cardData)[index])]));
                object card = ((object[]) cardControls)[ReadCounterValue(((object[]) cardData)[index])];
                switch (ReadTotalCount(runner))
                {
                    case 1:
                        SetLeftPosition(card, 690);
                        SetTopPosition(card, 475);
                        ApplySizeValue(card, new Size(65, 100));
                        break;

                    // No left position here; PlaceCards sets it for seat 2.
                    case 2:
                        SetTopPosition(card, 545);
                        ApplySizeValue(card, new Size(80, 120));
                        ApplyBackgroundImage(card, ReadCurrentPacket(((object[]) cardData)[ReadCounterValue(((object[]) cardData)[index])]));
                        AttachClickHandler(card, new EventHandler(UpdatePictureState));
                        break;

                    case 3:
                        SetLeftPosition(card, 18);
                        SetTopPosition(card, 475);
                        ApplySizeValue(card, new Size(65, 100));
                        break;
                }
            }
            SortByValue(runner);
            PlaceCards(runner, 495);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool TryShuffle(WorkflowRunner runner)
        {
            Random random = new Random();
            // True only when GetRandomNumber returns 0.
            return GetRandomNumber(random, 2) == 0;
        }

        // The round's threads and table drawing are lost; what follows is rebuilt from the handlers,
        // fields and proxies that use them. The round is played on this window: this client's hand
        // against the two other hands, which the computer plays with SequenceBuilder (leads) and
        // the pattern matchers (answers). Nothing of a round goes over the network.

        /// <summary>The round's main thread: shows the hands, runs the bidding thread, then lets the
        /// seats play in turn, from the bid's winner, until a hand is empty, and shows the result.</summary>
        private void RunStateMachine()
        {
            System.Threading.Thread.CurrentThread.IsBackground = true;
            OnUi(delegate { ShowHands(); });
            StartThread(progressBar);
            WaitForThread(progressBar);
            WorkflowRunner seat = IsReadyFlag(dataSource) ? dataSource : IsReadyFlag(dealerCards) ? dealerCards : alphabet;
            while (true)
            {
                OnUi(delegate { RefreshLayout(ReadTotalCount(seat)); });
                if (seat == alphabet && !isDirty)
                {
                    // This client's turn: the play buttons show (no pass when it leads), and the
                    // play or the pass resumes this thread.
                    bool lead = retryCount == 2 || !isLoaded2;
                    InvokeOnUiThread(commandTarget, lead ? memberName : matchTimer, new object[] { true });
                    SuspendThread(System.Threading.Thread.CurrentThread);
                }
                else
                {
                    DelayMilliseconds(700);
                    OnUi(delegate { PlaySeat(seat); });
                }
                if (GetListLength(ReadNextItem(seat)) == 0)
                {
                    break;
                }
                seat = NextSeat(seat);
            }
            OnUi(delegate { BuildSummary(); });
        }

        /// <summary>The bidding thread: from this client each seat bids once, higher than the bid
        /// before, or passes; a bid of 3 ends it. This client bids with the bid buttons
        /// (OnNextButtonClick resumes this thread), the other seats bid by chance. With no bid this
        /// client takes the round at 1.</summary>
        private void RunProgressLoop()
        {
            System.Threading.Thread.CurrentThread.IsBackground = true;
            int best = 0;
            WorkflowRunner lord = null;
            WorkflowRunner seat = alphabet;
            for (int turn = 0; turn < 3 && best < 3; turn++)
            {
                int bid = 0;
                OnUi(delegate { RefreshLayout(ReadTotalCount(seat)); });
                if (seat == alphabet)
                {
                    isLoaded = false;
                    InvokeOnUiThread(commandTarget, chatInput, new object[] { true });
                    SuspendThread(System.Threading.Thread.CurrentThread);
                    if (isLoaded)
                    {
                        bid = ReadCounterCapacity(configValue);
                    }
                }
                else
                {
                    DelayMilliseconds(700);
                    if (TryShuffle(seat))
                    {
                        bid = best + 1;
                    }
                }
                bool taken = bid > best;
                if (taken)
                {
                    best = bid;
                    lord = seat;
                }
                WorkflowRunner bidder = seat;
                object text = taken ? GetCaptionText(bid == 1 ? flagOne : bid == 2 ? flagTwo : flagThree) : Resources3.StringTable.GetString(0x6e46);
                OnUi(delegate { SetCaptionText(SeatLabel(bidder), text); });
                seat = NextSeat(seat);
            }
            if (lord == null)
            {
                lord = alphabet;
                best = 1;
            }
            WorkflowRunner winner = lord;
            OnUi(delegate { TakeBid(winner, best); });
        }

        /// <summary>Turns this client's cards face up at the bottom and stacks the other hands at
        /// their sides.</summary>
        private void ShowHands()
        {
            foreach (object id in (ArrayList)ReadNextItem(alphabet))
            {
                PictureBox card = cardControls[(int)id];
                ApplySizeValue(card, new Size(80, 120));
                ApplyBackgroundImage(card, ReadCurrentPacket(((object[])cardData)[(int)id]));
                SetTopPosition(card, 565);
            }
            PlaceCards(alphabet, 460);
            foreach (object id in (ArrayList)ReadNextItem(dataSource))
            {
                SetLeftPosition(cardControls[(int)id], 690);
            }
            foreach (object id in (ArrayList)ReadNextItem(dealerCards))
            {
                SetLeftPosition(cardControls[(int)id], 18);
            }
            PlaceCards(dataSource, 0);
            PlaceCards(dealerCards, 0);
            SetCaptionText(dateLabel, "");
            SetCaptionText(ownSeatLabel, "");
            SetCaptionText(statusLabel, "");
        }

        /// <summary>The bid's winner takes the three kept cards and leads; the play starts.</summary>
        private void TakeBid(WorkflowRunner lord, int scale)
        {
            ApplyTableIndex(configValue, scale);
            SetCaptionText(bidCache, ConcatTwoObjects(Resources3.StringTable.GetString(28530), ReadCounterCapacity(configValue)));
            SetCaptionText(bidSlot, ReadHolderValue(LoadDataItems(lord)));
            SetActiveFlag(lord, true);
            ConfigureCards(lord);
            ApplyBackgroundImage(lord == alphabet ? footerLabel : lord == dataSource ? headerLabel : labelCache, CreateDefaultSource());
            isBidding = true;
            isBusy = true;
            isBusy2 = true;
        }

        /// <summary>A computer move for the seat (or for this client while the toggle is on): a lead
        /// is the play SequenceBuilder picks from the hand; an answer is the first of the matcher's
        /// candidates that beats the play before it; with none the seat passes.</summary>
        private void PlaySeat(WorkflowRunner seat)
        {
            ArrayList play = null;
            if (retryCount == 2 || !isLoaded2)
            {
                ClearList(ReadLastItem(dataSource));
                ClearList(ReadLastItem(alphabet));
                ClearList(ReadLastItem(dealerCards));
                try
                {
                    play = (ArrayList)ResolvePlayers(randomSource, CloneList(ReadPendingItem(seat)));
                }
                catch (Exception)
                {
                    // A hand the picker cannot read leads with its lowest card below.
                    play = null;
                }
                if (play == null || GetListLength(play) == 0 || !Holds(seat, play) || !ContainsPlayers(bitReader, play))
                {
                    // The lowest card alone always makes a lead.
                    int[] values = (int[])ReorderList(arrayReader, ReadPendingItem(seat));
                    play = new ArrayList();
                    AppendToList(play, values[0]);
                    ContainsPlayers(bitReader, play);
                }
            }
            else
            {
                ArrayList plays;
                try
                {
                    plays = FindPlays((ArrayList)ProcessMergedBatch(arrayReader, ReadSessionCount(bitReader), ReadLastItem(seat), ReadPendingItem(seat)), seat);
                }
                catch (Exception)
                {
                    // A play the matcher cannot answer is passed.
                    plays = new ArrayList();
                }
                if (GetListLength(plays) > 0)
                {
                    play = (ArrayList)GetListItem(plays, 0);
                    ContainsPlayers(bitReader, play);
                }
            }
            if (play == null)
            {
                PassSeat(seat);
                return;
            }
            retryCount = 0;
            ClearList(ReadLastItem(NextSeat(seat)));
            offsetY -= GetListLength(play) * 9;
            DrawCellRow(seat, (int[])ProcessBatch(arrayReader, play));
            RenderFooter();
            offsetY = 109;
        }

        /// <summary>The same as HandleLoad for a computer seat: the play to beat goes on to the next seat.</summary>
        private void PassSeat(WorkflowRunner seat)
        {
            retryCount++;
            WorkflowRunner next = NextSeat(seat);
            ClearList(ReadLastItem(next));
            LoadPlayers(next, CloneList(ReadLastItem(seat)));
            ClearList(ReadLastItem(seat));
            SetCaptionText(SeatLabel(seat), Resources3.StringTable.GetString(0x6e46));
        }

        /// <summary>Moves the played cards (by value; this client's raised cards first) from the
        /// seat's hand to its row on the table, face up, hides the seat's previous row, and hands the
        /// play on as the one the next seat has to beat. A bomb or rocket doubles the stake.</summary>
        private void DrawCellRow(WorkflowRunner runner, int[] values)
        {
            ArrayList hand = (ArrayList)ReadNextItem(runner);
            ArrayList shown = runner.GetShown();
            foreach (object id in shown)
            {
                SetVisibility(cardControls[(int)id], false);
            }
            ClearList(shown);
            int left = offsetY + (ReadTotalCount(runner) == 1 ? 451 : ReadTotalCount(runner) == 2 ? 281 : 111);
            int top = ReadTotalCount(runner) == 2 ? 400 : 290;
            ArrayList played = new ArrayList();
            foreach (int value in values)
            {
                int at = -1;
                for (int i = 0; i < GetListLength(hand); i++)
                {
                    if (ReadSlotCount(((object[])cardData)[(int)GetListItem(hand, i)]) != value)
                    {
                        continue;
                    }
                    if (at == -1 || GetTopPosition(cardControls[(int)GetListItem(hand, i)]) == 545)
                    {
                        at = i;
                    }
                }
                if (at == -1)
                {
                    continue;
                }
                int card = (int)GetListItem(hand, at);
                hand.RemoveAt(at);
                ((ArrayList)ReadPendingItem(runner)).Remove(value);
                PictureBox picture = cardControls[card];
                picture.Click -= new EventHandler(UpdatePictureState);
                ApplyBackgroundImage(picture, ReadCurrentPacket(((object[])cardData)[card]));
                ApplyLayoutRect(picture, left, top, 65, 100);
                SetVisibility(picture, true);
                MoveControlToFront(picture);
                AppendToList(shown, card);
                AppendToList(runner.GetPlayed(), card);
                AppendToList(played, value);
                left += 18;
            }
            LoadPlayers(NextSeat(runner), played);
            isLoaded2 = true;
            SetCaptionText(SeatLabel(runner), "");
            if (ReadSessionCount(bitReader) == 61 || ReadSessionCount(bitReader) == 62)
            {
                AdvanceCounter(configValue, ReadHeaderLength(configValue) * 2);
                SetCaptionText(multiplier, ConcatTwoObjects(Resources3.StringTable.GetString(28066), ReadHeaderLength(configValue)));
            }
        }

        /// <summary>Lays the hands out again after a play and shows how many cards each seat holds
        /// (left, this client, right).</summary>
        private void RenderFooter()
        {
            int count = GetListLength(ReadNextItem(alphabet));
            int left = IsReadyFlag(alphabet) ? 490 - (20 - count) / 2 * 16 : 460 - (17 - count) / 2 * 16;
            PlaceCards(alphabet, left);
            PlaceCards(dataSource, 0);
            PlaceCards(dealerCards, 0);
            SetCaptionText(footerLabel2, string.Join(" ", new string[] { GetListLength(ReadNextItem(dealerCards)).ToString(), count.ToString(), GetListLength(ReadNextItem(dataSource)).ToString() }));
        }

        /// <summary>The hint: of the matcher's candidates that beat the play before, the one at
        /// cursorIndex is raised in the hand (when raise is set); false when there is none left.</summary>
        private bool ProcessBlocks(ArrayList candidates, WorkflowRunner runner, bool raise)
        {
            ArrayList plays = FindPlays(candidates, runner);
            if (cursorIndex >= GetListLength(plays))
            {
                return false;
            }
            if (raise)
            {
                ArrayList ids = (ArrayList)CloneList(ReadNextItem(runner));
                foreach (object id in ids)
                {
                    SetTopPosition(cardControls[(int)id], 565);
                }
                foreach (object value in (ArrayList)GetListItem(plays, cursorIndex))
                {
                    for (int i = 0; i < GetListLength(ids); i++)
                    {
                        if (ReadSlotCount(((object[])cardData)[(int)GetListItem(ids, i)]) == (int)value)
                        {
                            SetTopPosition(cardControls[(int)GetListItem(ids, i)], 545);
                            ids.RemoveAt(i);
                            break;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>Every play in the candidates, at any depth, that the seat holds and that beats
        /// the play the seat has to beat, in the order found.</summary>
        private ArrayList FindPlays(ArrayList candidates, WorkflowRunner runner)
        {
            ArrayList plays = new ArrayList();
            if (candidates != null)
            {
                CollectPlays(candidates, runner, plays);
            }
            return plays;
        }

        private void CollectPlays(ArrayList list, WorkflowRunner runner, ArrayList plays)
        {
            bool values = GetListLength(list) > 0;
            foreach (object item in list)
            {
                if (item is ArrayList)
                {
                    CollectPlays((ArrayList)item, runner, plays);
                    values = false;
                }
                else if (!(item is int))
                {
                    values = false;
                }
            }
            if (!values)
            {
                return;
            }
            if (Answers(runner, list))
            {
                AppendToList(plays, list);
                return;
            }
            // Otherwise the list holds card values (a group of singles, pairs, triples or bombs):
            // each value stands for the play of that value once, twice, three or four times.
            foreach (object value in list)
            {
                ArrayList play = new ArrayList();
                for (int count = 1; count <= 4; count++)
                {
                    AppendToList(play, value);
                    if (Answers(runner, play))
                    {
                        AppendToList(plays, CloneList(play));
                    }
                }
            }
        }

        /// <summary>Whether the seat holds the play and it beats the play the seat has to beat.</summary>
        private bool Answers(WorkflowRunner runner, ArrayList play)
        {
            return Holds(runner, play) && MergeListsWithIndex(arrayReader, ReadLastItem(runner), play, ReadSessionCount(bitReader));
        }

        /// <summary>Whether the seat's hand holds every value of the play, as often as it occurs.</summary>
        private bool Holds(WorkflowRunner runner, ArrayList play)
        {
            ArrayList rest = (ArrayList)CloneList(ReadPendingItem(runner));
            foreach (object value in play)
            {
                if (!rest.Contains(value))
                {
                    return false;
                }
                rest.Remove(value);
            }
            return true;
        }

        /// <summary>The seat after the given one: this client, then the right seat, then the left seat.</summary>
        private WorkflowRunner NextSeat(WorkflowRunner runner)
        {
            if (runner == alphabet)
            {
                return dataSource;
            }
            return runner == dataSource ? dealerCards : alphabet;
        }

        /// <summary>The label that shows the seat's bid or pass.</summary>
        private Label SeatLabel(WorkflowRunner runner)
        {
            if (runner == alphabet)
            {
                return ownSeatLabel;
            }
            return runner == dataSource ? dateLabel : statusLabel;
        }

        private void OnUi(MethodInvoker method)
        {
            InvokeOnUiThread(commandTarget, method, new object[0]);
        }

        /// <summary>Shows or hides the bid buttons.</summary>
        private void UpdateFlags(bool show)
        {
            SetVisibility(flagOne, show);
            SetVisibility(flagTwo, show);
            SetVisibility(flagThree, show);
            SetVisibility(countSlot, show);
        }

        /// <summary>Shows or hides the play buttons for an answer: play, pass and hint.</summary>
        private void UpdateHints(bool show)
        {
            SetVisibility(contextMenu, show);
            SetVisibility(handSlot, show);
            SetVisibility(scoreSlot, show);
        }

        /// <summary>Shows or hides the play buttons for a lead: play only.</summary>
        private void UpdateProgress(bool show)
        {
            SetVisibility(contextMenu, show);
            SetVisibility(handSlot, false);
            SetVisibility(scoreSlot, false);
        }

        /// <summary>1 to 3: the turn marker goes to that seat; 0: it is hidden; 4: the round's
        /// result (deckState) is shown.</summary>
        private void RefreshLayout(int value)
        {
            if (value == 4)
            {
                RunDialog(deckState);
                return;
            }
            SetVisibility(chatBufferSlot, value > 0);
            if (value == 1)
            {
                ApplyLayoutRect(chatBufferSlot, 660, 240, 24, 24);
            }
            else if (value == 2)
            {
                ApplyLayoutRect(chatBufferSlot, 320, 515, 24, 24);
            }
            else if (value == 3)
            {
                ApplyLayoutRect(chatBufferSlot, 10, 240, 24, 24);
            }
        }

        /// <summary>Ends the round's threads when the window closes; a thread waiting for this
        /// client is resumed so that its abort can take effect.</summary>
        private void WatchWorkerThread()
        {
            foreach (object worker in new object[] { cachedState, progressBar })
            {
                System.Threading.Thread thread = worker as System.Threading.Thread;
                if (thread == null || !thread.IsAlive)
                {
                    continue;
                }
                try
                {
                    AbortThread(thread);
                }
                catch (Exception)
                {
                }
                try
                {
                    ResumeWorker(thread);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
