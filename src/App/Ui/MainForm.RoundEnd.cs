using ESBasic.Helpers;
using Lists;
using System;
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Timers;
using System.Windows.Forms;

namespace App.Ui
{
    internal partial class MainForm : Form
    {
        private void BuildSummary()
        {
            if (isBidding)
            {
                BuildReport();
            }
            else
            {
                string[] names = new string[3];
                names[0] = (string)ReadHolderValue(LoadDataItems(alphabet));
                names[1] = (string)ReadHolderValue(LoadDataItems(dataSource));
                names[2] = (string)ReadHolderValue(LoadDataItems(dealerCards));
                deckState = new StatusDisplay.MainForm(names, new int[3]);
                InvokeOnUiThread(commandTarget, clickHandler, new object[] { 4 });
            }

            ApplyTextColor(sessionSlot, OrangeTone());
            SetCaptionText(sessionSlot, Resources3.StringTable.GetString(28324));
            isDirty = false;
            for (int i = 0; i < cardControls.Length; i++)
            {
                SetVisibility(cardControls[i], false);
            }
            RefreshLayout(0);
            ApplyBackgroundImage(headerLabel, null);
            ApplyBackgroundImage(footerLabel, null);
            ApplyBackgroundImage(labelCache, null);
            chatText = null;
            SetCaptionText(dateLabel, "");
            SetCaptionText(statusLabel, "");
            SetCaptionText(footerLabel2, "");
            SetCaptionText(bidSlot, "");
            SetCounterLimit(configValue, ReadCounterTotal(configValue) + 1);
            ApplyTableIndex(configValue, 1);
            AdvanceCounter(configValue, 1);
            isLoaded = false;
            isLoaded2 = false;
            isBidding = false;
            SetVisibility(chatBufferSlot, false);
            isBusy2 = false;
            isBusy = false;
            isConnected = false;
            retryCount = 0;
            SetVisibility(chatSlot, true);
        }

        private void BuildReport()
        {
            // The stake for this round; the lead player moves twice this amount and each other
            // player moves it once, so the round's deltas always sum to zero. With a stake of 5
            // and a lead with no pending items, that is +10, -5 and -5.
            int stake = ReadCounterIndex(configValue);
            List<WorkflowRunner> players = new List<WorkflowRunner>();
            // Totals follow the order of players: dataSource, alphabet, dealerCards.
            int[] totals = new int[3];
            totals[0] = firstCount;
            totals[1] = leadSeat;
            totals[2] = thirdCount;
            int[] deltas = new int[3];
            int leadIndex = 0;
            players.Add(dataSource);
            players.Add(alphabet);
            players.Add(dealerCards);

            // Only the first ready player is scored as lead. If no player is ready, every delta
            // stays zero and leadIndex stays 0.
            for (int h = 0; h < 3; h++)
            {
                if (!IsReadyFlag(players[h]))
                {
                    continue;
                }

                // A lead who still has pending items loses double the stake; otherwise the lead
                // gains it.
                if (GetListLength(ReadPendingItem(players[h])) != 0)
                {
                    deltas[h] -= stake * 2;
                }
                else
                {
                    deltas[h] += stake * 2;
                }
                totals[h] += deltas[h];
                leadIndex = h;

                for (int m = 0; m < 3; m++)
                {
                    // Skipping nonzero deltas leaves the lead untouched. This relies on the lead's
                    // delta being nonzero, which fails when the stake is 0.
                    if (deltas[m] != 0)
                    {
                        continue;
                    }
                    if (deltas[h] >= 0)
                    {
                        deltas[m] -= stake;
                    }
                    else
                    {
                        deltas[m] += stake;
                    }
                    totals[m] += deltas[m];
                }
                break;
            }

            // Totals are written back here because the ranking below sorts this array in place.
            firstCount = totals[0];
            leadSeat = totals[1];
            thirdCount = totals[2];

            string[] roundNames = new string[3];
            roundNames[0] = (string)ReadHolderValue(LoadDataItems(alphabet));
            roundNames[1] = (string)ReadHolderValue(LoadDataItems(dataSource));
            roundNames[2] = (string)ReadHolderValue(LoadDataItems(dealerCards));
            // The display names list alphabet before dataSource, so the first two deltas are
            // swapped to match them.
            int[] roundDeltas = new int[3];
            roundDeltas[0] = deltas[1];
            roundDeltas[1] = deltas[0];
            roundDeltas[2] = deltas[2];
            deckState = new StatusDisplay.MainForm(roundNames, roundDeltas);
            InvokeOnUiThread(commandTarget, clickHandler, new object[] { 4 });

            string[] ranking = new string[3];
            // Ranking starts in the same order as totals so that each swap keeps names and scores
            // paired.
            ranking[0] = (string)ReadHolderValue(LoadDataItems(dataSource));
            ranking[1] = (string)ReadHolderValue(LoadDataItems(alphabet));
            ranking[2] = (string)ReadHolderValue(LoadDataItems(dealerCards));
            // Exchange sort into descending order. Equal totals are never swapped, so ties keep
            // the player order.
            for (int x = 0; x < totals.Length; x++)
            {
                for (int y = x; y < totals.Length; y++)
                {
                    if (totals[x] < totals[y])
                    {
                        int total = totals[x];
                        totals[x] = totals[y];
                        totals[y] = total;
                        string name = ranking[x];
                        ranking[x] = ranking[y];
                        ranking[y] = name;
                    }
                }
            }

            object[] summary = new object[]
            {
                Resources3.StringTable.GetString(28332), ranking[0],
                Resources3.StringTable.GetString(28350), totals[0],
                Resources3.StringTable.GetString(28362), ranking[1],
                Resources3.StringTable.GetString(28350), totals[1],
                Resources3.StringTable.GetString(28382), ranking[2],
                Resources3.StringTable.GetString(28350), totals[2]
            };
            string summaryText = (string)JoinObjects(summary);
            SetCaptionText(dealSlot, summaryText);

            // Moves the lead to slot 0 so the result line names the lead first. Deltas and players
            // are swapped together to stay paired.
            if (leadIndex > 0)
            {
                int delta = deltas[leadIndex];
                deltas[leadIndex] = deltas[0];
                deltas[0] = delta;
                WorkflowRunner player = players[leadIndex];
                players[leadIndex] = players[0];
                players[0] = player;
            }

            string header = (string)JoinObjects(new object[]
            {
                GetCaptionText(currentItem),
                Resources3.StringTable.GetString(28402),
                ReadBufferLength(configValue),
                Resources3.StringTable.GetString(28416)
            });
            // The two non-lead players always share one result text, which is opposite to the
            // lead's.
            string leadResult = Resources3.StringTable.GetString(28436);
            string otherResult = Resources3.StringTable.GetString(28436);
            if (GetListLength(ReadPendingItem(players[0])) != 0)
            {
                otherResult = Resources3.StringTable.GetString(28442);
            }
            else
            {
                leadResult = Resources3.StringTable.GetString(28442);
            }

            string line = (string)JoinObjects(new object[]
            {
                header,
                ReadHolderValue(LoadDataItems(players[0])), leadResult, deltas[0],
                Resources3.StringTable.GetString(28450),
                ReadHolderValue(LoadDataItems(players[1])), otherResult, deltas[1],
                Resources3.StringTable.GetString(28450),
                ReadHolderValue(LoadDataItems(players[2])), otherResult, deltas[2]
            });
            SetCaptionText(currentItem, line);
        }

        private void HandleClosing(object sender, EventArgs e)
        {
            InitializeGame();
            SetVisibility(chatSlot, false);
            StartThread(cachedState);
        }
    }
}
