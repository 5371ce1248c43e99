using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using ImageLibrary;
using ImageStrip;
using Lists;
using Resolution;
using Resources3;

namespace App.Ui
{
	internal partial class MainForm :
		Form
	{
		private void InitializeGame()
		{
			ApplyBackgroundImage(chatBufferSlot,ReadNextValue(CreateNewSession()));
			object config = configValue;
			SetIndexValue(config,ReadBufferLength(config) + 1);
			SetCaptionText(cardCache,ConcatThreeObjects(StringTable.GetString(13216),ReadBufferLength(configValue),StringTable.GetString(28060)));
			SetCaptionText(multiplier,StringTable.GetString(28066));
			SetCaptionText(bidCache,StringTable.GetString(28086));
			chatLog = new ClickListener(RefreshLayout);
			chatInput = new TimerTickHandler(UpdateFlags);
			matchTimer = new TimerTickHandler(UpdateHints);
			memberName = new TimerTickHandler(UpdateProgress);
			clickHandler = new ClickListener(RefreshLayout);
			cardData = new ImageRecord[54];
			cardControls = new PictureBox[54];
			bitReader = new ArrayPatterns.PatternMatcher();
			arrayReader = new Batching.PatternMatcher();
			randomSource = new SequenceBuilder();
			matchedPairs = new ArrayList();
			cachedState = new Thread(new ThreadStart(RunStateMachine));
			progressBar = new Thread(new ThreadStart(RunProgressLoop));
			CreateCardSlots(StringTable.GetString(28106),StringTable.GetString(28118),StringTable.GetString(28130));
			// Order matters: the deck must exist before shuffling, and the hands before dealing.
			// Sorting comes before CollectCards, so it sees sorted hands.
			PrepareDeck();
			ShuffleDeck();
			CreatePictureBoxes();
			SortByValue(dataSource);
			SortByValue(alphabet);
			SortByValue(dealerCards);
			CollectCards(dataSource);
			CollectCards(alphabet);
			CollectCards(dealerCards);
		}
		
		private void CreateCardSlots(string a,string b,string c)
		{
			OKrxPxIwG1xUDjy5ptX.CardPlayer firstSlot = new OKrxPxIwG1xUDjy5ptX.CardPlayer(a);
			OKrxPxIwG1xUDjy5ptX.CardPlayer secondSlot = new OKrxPxIwG1xUDjy5ptX.CardPlayer(b);
			OKrxPxIwG1xUDjy5ptX.CardPlayer thirdSlot = new OKrxPxIwG1xUDjy5ptX.CardPlayer(c);
			dataSource = new WorkflowRunner(firstSlot);
			alphabet = new WorkflowRunner(secondSlot);
			dealerCards = new WorkflowRunner(thirdSlot);
			SetPacketValue(dataSource,1);
			SetPacketValue(alphabet,2);
			SetPacketValue(dealerCards,3);
		}
		
		private void PrepareDeck()
		{
			ImageRecord[,] grid = new ImageRecord[4,13];
			DispatchEvent(ReadRawValue(CreateNewSession()));
			ImageRecord bigJoker = new ImageRecord(1,17,((GameImages)CreateNewSession()).Frames[0]);
			ImageRecord smallJoker = new ImageRecord(1,16,((GameImages)CreateNewSession()).Frames[1]);
			((object[])cardData)[0] = bigJoker;
			((object[])cardData)[1] = smallJoker;
			string[] names = new string[52];
			for (int i = 0; i < names.Length; i++)
			{
				names[i] = (string)ConcatTwoObjects(StringTable.GetString(28142),i + 3);
			}
			int offset = 0;
			for (int suit = 0; suit < 4; suit++)
			{
				for (int rank = 0; rank < 13; rank++)
				{
					// Frame index equals the cardData index: suit 2, rank 0 gives 0 + 26 + 2 = 28.
					// Ranks run 3..15, below both jokers.
					SetGridItem(grid,suit,rank,new ImageRecord(suit + 1,rank + 3,((GameImages)CreateNewSession()).Frames[rank + offset + 2]));
					((object[])cardData)[offset + rank + 2] = GetGridItem(grid,suit,rank);
				}
				offset += 13;
			}
		}
		
		/// <summary>
		/// Gives every card a distinct random position; a value already held by an earlier card is
		/// redrawn by stepping i back.
		/// </summary>
		private void ShuffleDeck()
		{
			Random random = new Random();
			for (int i = 0; i < ((Array)cardData).Length; i++)
			{
				int value = GetRandomNumber(random,54);
				if (i == 0)
				{
					SetLimitValue(((object[])cardData)[i],value);
					continue;
				}
				for (int j = 0; j < i; j++)
				{
					if (ReadCounterValue(((object[])cardData)[j]) == value)
					{
						i--;
						break;
					}
					if (j == i - 1)
					{
						SetLimitValue(((object[])cardData)[i],value);
					}
				}
			}
		}
		
		private void CreatePictureBoxes()
		{
			int left = 500;
			for (int i = 0; i < cardControls.Length; i++)
			{
				int index = ReadCounterValue(((object[])cardData)[i]);
				PictureBox picture = new PictureBox();
				((object[])cardControls)[index] = picture;
				ApplyLayoutRect(picture,left,170,65,100);
				ApplyBackgroundImage(picture,CreateDefaultSource());
				ApplyImageLayout(picture,ImageLayout.Stretch);
				AddChildControl(GetChildControls(this),picture);
				// Positions 0..50 deal 17 cards to each of the three hands in turn; the last three
				// (51..53) are kept back.
				if (i < 51)
				{
					if (i % 3 == 0)
					{
						AppendToList(ReadNextItem(dataSource),index);
					}
					else if ((i + 2) % 3 == 0)
					{
						AppendToList(ReadNextItem(alphabet),index);
						AttachClickHandler(picture,new EventHandler(UpdatePictureState));
					}
					else
					{
						AppendToList(ReadNextItem(dealerCards),index);
					}
				}
				// Each card sits 5 px left of the previous one, so the last lands at x = 235.
				left -= 5;
			}
		}
		
		/// <summary>
		/// Sorts descending by card value; for example a joker (17) comes before a 3.
		/// </summary>
		private void SortByValue(WorkflowRunner a)
		{
			object list = ReadNextItem(a);
			for (int i = 0; i < GetListLength(list); i++)
			{
				for (int j = i; j < GetListLength(list); j++)
				{
					if (ReadSlotCount(((object[])cardData)[(int)GetListItem(list,i)]) < ReadSlotCount(((object[])cardData)[(int)GetListItem(list,j)]))
					{
						int temp = (int)GetListItem(list,i);
						SetListItem(list,i,GetListItem(list,j));
						SetListItem(list,j,temp);
					}
				}
			}
		}
	}
}
