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
                    SetListItem(ReadNextItem(runner), target, (object) saved);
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
    }
}
