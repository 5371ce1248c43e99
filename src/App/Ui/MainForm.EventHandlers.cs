using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Lists;
using PhotoGallery;

namespace App.Ui
{
    internal partial class MainForm : System.Windows.Forms.Form
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnNextButtonClick(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            // Only the three bid labels set the table index and caption. UpdateFlags and
            // ResumeWorker run for any button.
            if (IsSameString(ReadControlLabel(button), Resources3.StringTable.GetString(28462))
                || IsSameString(ReadControlLabel(button), Resources3.StringTable.GetString(28484))
                || IsSameString(ReadControlLabel(button), Resources3.StringTable.GetString(28506)))
            {
                object label = ReadControlLabel(button);
                string text = (string)label;
                if (label != null)
                {
                    if (IsSameString(text, Resources3.StringTable.GetString(28462)))
                    {
                        // The labels map in order to the values 1, 2 and 3.
                        ApplyTableIndex(configValue, 1);
                    }
                    else if (IsSameString(text, Resources3.StringTable.GetString(28484)))
                    {
                        ApplyTableIndex(configValue, 2);
                    }
                    else if (IsSameString(text, Resources3.StringTable.GetString(28506)))
                    {
                        ApplyTableIndex(configValue, 3);
                    }
                }
                SetCaptionText(bidCache, ConcatTwoObjects(Resources3.StringTable.GetString(28530), ReadCounterCapacity(configValue)));
                isLoaded = true;
            }
            UpdateFlags(false);
            ResumeWorker(progressBar);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnToggleButtonClick(object sender, EventArgs e)
        {
            if (!isBusy2)
            {
                return;
            }
            if (isDirty)
            {
                isDirty = false;
                ApplyTextColor(sessionSlot, OrangeTone());
                SetCaptionText(sessionSlot, Resources3.StringTable.GetString(28324));
                return;
            }
            // Otherwise every card in the hand is lowered and the flag is set.
            for (int index = 0; index < GetListLength(ReadNextItem(alphabet)); index++)
            {
                SetTopPosition(((object[])cardControls)[(int)GetListItem(ReadNextItem(alphabet), index)], 565);
            }
            isDirty = true;
            ApplyTextColor(sessionSlot, TomatoTone());
            SetCaptionText(sessionSlot, Resources3.StringTable.GetString(28548));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LayoutThumbnails(object sender, EventArgs e)
        {
            if (!isBusy)
            {
                return;
            }
            // Lowers every card before the hand is rearranged so no card stays raised in its new
            // position.
            for (int index = 0; index < GetListLength(ReadNextItem(alphabet)); index++)
            {
                SetTopPosition(((object[])cardControls)[(int)GetListItem(ReadNextItem(alphabet), index)], 565);
            }
            // Each click switches between SortByValue and BuildDeal.
            if (isConnected)
            {
                isConnected = false;
                SortByValue(alphabet);
            }
            else
            {
                isConnected = true;
                BuildDeal(alphabet);
            }
            int left;
            if (IsReadyFlag(alphabet))
            {
                // Centers the hand in 16-pixel steps. With 20 cards left is 490, and with 17 cards
                // (20 - 17) / 2 = 1 gives 474. Integer division drops the odd half step.
                left = 490 - (20 - GetListLength(ReadNextItem(alphabet))) / 2 * 16;
            }
            else
            {
                // Same centering with 17 cards as the full hand. 17 cards give 460 and 14 cards
                // give 444.
                left = 460 - (17 - GetListLength(ReadNextItem(alphabet))) / 2 * 16;
            }
            PlaceCards(alphabet, left);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CollectPageImages(object sender, EventArgs e)
        {
            if (!isBusy)
            {
                return;
            }
            List<Image> firstImages = new List<Image>();
            List<Image> secondImages = new List<Image>();
            List<Image> thirdImages = new List<Image>();
            // The three image lists and the titles below follow the same order, so each title
            // lines up with its own hand in the gallery.
            for (int index = 0; index < GetListLength(ReadDataSource(alphabet)); index++)
            {
                firstImages.Add((Image)ReadBackdropImage(((object[])cardControls)[(int)GetListItem(ReadDataSource(alphabet), index)]));
            }
            for (int index = 0; index < GetListLength(ReadDataSource(dataSource)); index++)
            {
                secondImages.Add((Image)ReadBackdropImage(((object[])cardControls)[(int)GetListItem(ReadDataSource(dataSource), index)]));
            }
            for (int index = 0; index < GetListLength(ReadDataSource(dealerCards)); index++)
            {
                thirdImages.Add((Image)ReadBackdropImage(((object[])cardControls)[(int)GetListItem(ReadDataSource(dealerCards), index)]));
            }
            string[] titles = new string[3];
            titles[0] = (string)ReadHolderValue(LoadDataItems(alphabet));
            titles[1] = (string)ReadHolderValue(LoadDataItems(dataSource));
            titles[2] = (string)ReadHolderValue(LoadDataItems(dealerCards));
            GalleryForm gallery = new GalleryForm(titles, firstImages, secondImages, thirdImages);
            RunDialog(gallery);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdatePictureState(object sender, EventArgs e)
        {
            PictureBox picture = (PictureBox)sender;
            // Cards rest at top 565 and a raised card sits 20 pixels higher at 545. Any card not
            // at 565 drops back to it, so a card at any other height lowers on the first click.
            if (GetTopPosition(picture) != 565)
            {
                SetTopPosition(picture, 565);
            }
            else
            {
                SetTopPosition(picture, 545);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RebuildPageGrid(object sender, EventArgs e)
        {
            for (int index = 0; index < GetListLength(ReadNextItem(alphabet)); index++)
            {
                // Only raised cards (top 545) are gathered. Their values go into matchedPairs as
                // the candidate play.
                if (GetTopPosition(((object[])cardControls)[(int)GetListItem(ReadNextItem(alphabet), index)]) == 545)
                {
                    AppendToList(matchedPairs, ReadSlotCount(((object[])cardData)[(int)GetListItem(ReadNextItem(alphabet), index)]));
                }
            }
            // Taken before any check so the count can be put back with SetRemainingCount when the
            // play is refused.
            int sessionCount = ReadSessionCount(bitReader);
            // Nothing raised means nothing to play. Returning here also skips the lowering at the
            // end, which is harmless because no card is up.
            if (GetListLength(matchedPairs) == 0)
            {
                return;
            }
            if (!ContainsPlayers(bitReader, matchedPairs))
            {
                SetRemainingCount(bitReader, sessionCount);
                ShowMessage(Resources3.StringTable.GetString(28606));
            }
            else if (retryCount == 2 || !isLoaded2)
            {
                ClearList(ReadLastItem(dataSource));
                ClearList(ReadLastItem(alphabet));
                ClearList(ReadLastItem(dealerCards));
                UpdateProgress(false);
                // Each played card shifts the drawn row up 9 pixels. For example, 3 cards take
                // offsetY down by 27. It goes back to 109 once the row is drawn.
                offsetY -= GetListLength(matchedPairs) * 9;
                DrawCellRow(alphabet, (int[])ProcessBatch(arrayReader, matchedPairs));
                RenderFooter();
                offsetY = 109;
                retryCount = 0;
                ResumeWorker(cachedState);
            }
            else if (MergeListsWithIndex(arrayReader, ReadLastItem(alphabet), matchedPairs, sessionCount))
            {
                ClearList(ReadLastItem(dataSource));
                UpdateHints(false);
                offsetY -= GetListLength(matchedPairs) * 9;
                DrawCellRow(alphabet, (int[])ProcessBatch(arrayReader, matchedPairs));
                RenderFooter();
                offsetY = 109;
                retryCount = 0;
                ResumeWorker(cachedState);
            }
            else
            {
                if (ReadSessionCount(bitReader) != sessionCount)
                {
                    ShowMessage(Resources3.StringTable.GetString(28586));
                }
                else
                {
                    ShowMessage(Resources3.StringTable.GetString(28560));
                }
                SetRemainingCount(bitReader, sessionCount);
            }
            // Runs after every outcome, accepted or refused, so the next right-click starts with
            // no leftover selection and every card lowered.
            ClearList(matchedPairs);
            cursorIndex = 0;
            for (int index = 0; index < GetListLength(ReadNextItem(alphabet)); index++)
            {
                SetTopPosition(((object[])cardControls)[(int)GetListItem(ReadNextItem(alphabet), index)], 565);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnPageMouseDown(object sender, MouseEventArgs e)
        {
            if (ReadClickedButton(e) == System.Windows.Forms.MouseButtons.Right)
            {
                // A right-click plays the raised cards only while contextMenu is visible.
                if (IsControlVisible(contextMenu))
                {
                    RebuildPageGrid(sender, e);
                }
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ProcessPendingLoads(object sender, EventArgs e)
        {
            bool handled = ProcessBlocks((System.Collections.ArrayList)ProcessMergedBatch(arrayReader, ReadSessionCount(bitReader), ReadLastItem(alphabet), ReadPendingItem(alphabet)), alphabet, true);
            // A handled block moves cursorIndex forward. Otherwise HandleLoad takes over.
            if (handled)
            {
                cursorIndex++;
            }
            else
            {
                HandleLoad(sender, e);
            }
        }
    }
}
