using System.Collections;
using System.Runtime.CompilerServices;

namespace Batching
{
	internal partial class PatternMatcher
	{
		/// <summary>
		/// Shared matcher whose result code is overwritten by every TryMatchTokens call, so
		/// PeekToken reports the code of the most recent match made anywhere in this class.
		/// </summary>
		private object matcher;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool MatchRule(ArrayList previous, ArrayList current, int previousType)
		{
			// Clears the result code first, so a failed match cannot leave an earlier code for the
			// checks below to read.
			SetResultCode(matcher, 0);
			if (!TryMatchTokens(matcher, current))
			{
				return false;
			}
			// A current code of 62 wins over any other previous type; when both plays have code 62
			// they are compared by Beats.
			if (previousType != 62 && PeekToken(matcher) == 62)
			{
				return true;
			}
			// Code 61 wins whatever the previous play was.
			if (PeekToken(matcher) == 61)
			{
				return true;
			}
			return Beats(previousType, PeekToken(matcher), previous, current);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ArrayList CollectMatches(int previousType, ArrayList previous, ArrayList hand)
		{
			// Taken before any matching, because the branch below depends on whether the hand
			// holds more cards than the previous play.
			int handCount = GetCount(hand);
			SetResultCode(matcher, 0);
			TryMatchTokens(matcher, hand);
			if (handCount > GetCount(previous))
			{
				// Candidates found below must be strictly higher than this value.
				int leadValue = GetLeadValue(previousType, previous);
				int kind = KindOf(previousType);
				ArrayList result = new ArrayList();
				ArrayList groups = SplitGroups(leadValue, hand);
				if (groups == null)
				{
					return null;
				}
				// The result shape depends on the type: types 1 to 3 give a list of group lists,
				// type 4 gives a flat list of values, and types 5 and 6 give a list of card
				// windows.
				switch (kind)
				{
				case 1:
					result = groups;
					break;
				// Pairs may also be taken from the triple and quad groups, so all three group
				// lists are returned.
				case 2:
					AddItem(result, GetItem(groups, 1));
					AddItem(result, GetItem(groups, 2));
					AddItem(result, GetItem(groups, 3));
					break;
				case 3:
					AddItem(result, GetItem(groups, 2));
					AddItem(result, GetItem(groups, 3));
					break;
				case 4:
					result = (ArrayList)GetItem(groups, 3);
					break;
				case 5:
					result = FindStraightWindows(previousType, previous, BuildStraight(leadValue, hand));
					break;
				case 6:
					result = FindPairWindows(previousType, previous, BuildPairStraight(leadValue, hand));
					break;
				}
				// Types 7 to 10 need a window of consecutive triples whose length grows with the
				// type.
				if (kind > 6 && kind < 11)
				{
					result = FindPlaneWindows(leadValue, kind, hand);
				}
				if (kind > 10 && kind < 20)
				{
					result = BuildAttachedGroup(leadValue, previousType, hand);
				}
				return result;
			}

			ArrayList matches = new ArrayList();
			// Read before CollectCombinations, which matches its own windows on the same matcher.
			int handType = PeekToken(matcher);
			ArrayList specials = CollectCombinations(handCount, hand);
			if (handCount >= GetCount(previous) && Beats(previousType, handType, previous, hand))
			{
				AddItem(matches, hand);
			}
			else if (specials != null)
			{
				matches = specials;
			}
			// An empty result becomes null, so callers only need to test for null.
			if (GetCount(matches) == 0)
			{
				return null;
			}
			return matches;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool Beats(int previousType, int currentType, ArrayList previous, ArrayList current)
		{
			// Plays of different types never beat each other here; the overrides are handled
			// earlier in MatchRule.
			if (previousType != currentType)
			{
				return false;
			}
			currentType = KindOf(currentType);
			int[] previousValues = ToIntArray(previous);
			int[] currentValues = ToIntArray(current);
			if (currentType > 0 && currentType < 11)
			{
				// Both arrays are sorted in descending order. For types 1 to 10 the first value
				// decides, between plays of as many cards (straights and pairs in a row share a
				// type whatever their length).
				return currentValues.Length == previousValues.Length && currentValues[0] > previousValues[0];
			}
			if (currentType > 10 && currentType < 15)
			{
				// In four sorted cards, index 2 always falls inside the triple, for example
				// [9,9,9,4] gives 9 and [9,4,4,4] gives 4.
				return currentValues[2] > previousValues[2];
			}
			if (currentType > 14 && currentType < 19)
			{
				// A plane with attached cards is compared by its highest triple, which a fixed
				// position misses when the attached cards are higher or lower than the plane.
				return PlaneTop(currentValues) > PlaneTop(previousValues);
			}
			if (currentType == 19)
			{
				ArrayList previousBombs = ExtractPairs(previous);
				ArrayList currentBombs = ExtractPairs(current);
				// Compares the last entry of each list that ExtractPairs returns.
				return (int)GetItem(currentBombs, GetCount(currentBombs) - 1) > (int)GetItem(previousBombs, GetCount(previousBombs) - 1);
			}
			return false;
		}

		/// <summary>
		/// The highest value held three times whose next lower value is held three times too, in
		/// values sorted in descending order; 0 when there is none.
		/// </summary>
		private static int PlaneTop(int[] values)
		{
			for (int i = 0; i + 5 < values.Length; i++)
			{
				if (values[i] == values[i + 2] && values[i + 3] == values[i + 5] && values[i] - 1 == values[i + 3])
				{
					return values[i];
				}
			}
			return 0;
		}

		/// <summary>
		/// The play kind Beats, GetLeadValue and CollectMatches count in (1 single, 2 pair, 3 triple,
		/// 4 bomb, 5 straight, 6 pairs in a row, 7 to 10 planes of 2 to 5 triples, 11 to 19 plays with
		/// attached cards, by where their key card sits) for a play type as ArrayPatterns.PatternMatcher
		/// reports it, which is the type the table passes in; -1 for a type that is never compared.
		/// </summary>
		private static int KindOf(int type)
		{
			switch (type)
			{
			case 0: return 1;
			case 27: return 2;
			case 56: return 3;
			case 62: return 4;
			case 57: return 5;
			case 53: return 6;
			case 40: return 7;
			case 41: return 8;
			case 42: return 9;
			case 43: return 10;
			case 54: return 11;
			case 55: return 12;
			case 44: return 15;
			case 48: return 16;
			case 45: return 17;
			case 46: case 47: case 49: return 18;
			case 58: case 59: return 19;
			default: return -1;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int[] ToIntArray(ArrayList a)
		{
			// Null or empty input gives null rather than an empty array, so callers must test for
			// null.
			if (a == null || GetCount(a) == 0)
			{
				return null;
			}
			int[] values = new int[GetCount(a)];
			for (int i = 0; i < values.Length; i++)
			{
				// Items must be boxed ints, otherwise the unboxing cast throws
				// InvalidCastException.
				values[i] = (int)GetItem(a, i);
			}
			// The result is always sorted in descending order; StoreIntArray sorts it again into
			// ascending order.
			ApplyTokensDescending(matcher, values);
			return values;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int[] StoreIntArray(ArrayList a)
		{
			int[] values = ToIntArray(a);
			if (values == null)
			{
				return null;
			}
			ApplyTokens(matcher, values);
			return values;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool IsConsecutiveTriples(ArrayList a)
		{
			int[] values = ToIntArray(a);
			// Values are in descending order here, so values[0] is the highest card, and any
			// window whose top card is above 14 is rejected.
			if (values[0] > 14)
			{
				return false;
			}
			for (int i = 0; i < values.Length; i += 3)
			{
				if (values[i] != values[i + 1] && values[i + 1] != values[i + 2])
				{
					return false;
				}
			}
			for (int i = 2; i < values.Length - 1; i += 3)
			{
				// Checks that the last card of each triple is exactly one above the first card of
				// the next, for example [9,9,9,8,8,8] gives 9 - 1 == 8.
				if (values[i] - 1 != values[i + 1])
				{
					return false;
				}
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private int GetLeadValue(int type, ArrayList cards)
		{
			// Sorted in ascending order, unlike Beats, so for types 1 to 10 the lead is the lowest
			// card of the previous play.
			int[] values = StoreIntArray(cards);
			type = KindOf(type);
			// Used as the lead for any type outside 1 to 19.
			int lead = 18;
			if (type > 0 && type < 11)
			{
				lead = values[0];
			}
			else if (type > 10 && type < 15)
			{
				lead = values[2];
			}
			else if (type > 14 && type < 18)
			{
				lead = values[4];
			}
			else if (type == 18)
			{
				lead = values[6];
			}
			else if (type == 19)
			{
				ArrayList bombs = ExtractPairs(cards);
				lead = (int)GetItem(bombs, GetCount(bombs) - 1);
			}
			return lead;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private int FindFirstAbove(int value, int[] values)
		{
			// Expects values in ascending order. Returns -1 when no value is strictly greater, also
			// for no values (null); for example, value 5 in [3,5,5,7,9] gives index 3.
			if (values == null || value >= values[values.Length - 1])
			{
				return -1;
			}
			for (int i = 0; i < values.Length; i++)
			{
				if (value < values[i])
				{
					return i;
				}
			}
			return -1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ArrayList FilterSmallValues(int a, ArrayList b)
		{
			if (GetCount(b) == 0)
			{
				return b;
			}
			int[] values = ToIntArray(b);
			ArrayList result = new ArrayList();
			for (int i = 0; i < values.Length; i++)
			{
				// Keeps only values below 15. The order stays descending, so callers sort again.
				if (values[i] < 15)
				{
					AddItem(result, values[i]);
				}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private ArrayList BuildStraight(int leadValue, ArrayList cards)
		{
			ArrayList result = FilterSmallValues(leadValue, cards);
			int[] values = StoreIntArray(result);
			int start = FindFirstAbove(leadValue, values);
			ClearList(result);
			if (start == -1)
			{
				return null;
			}
			// Collects the distinct values from start onward in ascending order, for example
			// [5,6,6,7] gives [5,6,7]. The last value is added when the loop reaches its final
			// pair.
			for (int i = start; i < values.Length - 1; i++)
			{
				if (values[i] != values[i + 1])
				{
					AddItem(result, values[i]);
				}
				if (i == values.Length - 2)
				{
					AddItem(result, values[i + 1]);
				}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private ArrayList BuildPairStraight(int leadValue, ArrayList cards)
		{
			ArrayList result = FilterSmallValues(leadValue, cards);
			int[] values = StoreIntArray(result);
			int start = FindFirstAbove(leadValue, values);
			ClearList(result);
			if (start == -1)
			{
				return null;
			}
			// Keeps each value that appears at least twice. Skipping the partner card means
			// [7,7,7,8,8] gives [7,8]. BuildStraight then removes duplicates such as the second 7
			// from a quad.
			for (int i = start; i < values.Length - 1; i++)
			{
				if (values[i] == values[i + 1])
				{
					AddItem(result, values[i]);
					i++;
				}
			}
			return BuildStraight(leadValue, result);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ArrayList ExtractPrefix(ArrayList a)
		{
			if (GetCount(a) <= 1)
			{
				return null;
			}
			int[] values = ToIntArray(a);
			ArrayList result = new ArrayList();
			// Matches only when the two highest values are exactly 17 and 16.
			if (values[0] != 17 || values[1] != 16)
			{
				return null;
			}
			AddItem(result, values[0]);
			AddItem(result, values[1]);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ArrayList ExtractPairs(ArrayList a)
		{
			int[] values = ToIntArray(a);
			ArrayList result = new ArrayList();
			ArrayList window = new ArrayList();
			// The descending result of ToIntArray is sorted again into ascending order before the
			// windows are read.
			ApplyTokens(matcher, values);
			// Slides a four-card window along the sorted cards. Each window that matches with code
			// 62 adds its first value. Fewer than four cards gives null.
			for (int i = 0; i < values.Length - 3; i++)
			{
				for (int j = 0; j < 4; j++)
				{
					AddItem(window, values[j + i]);
				}
				if (TryMatchTokens(matcher, window) && PeekToken(matcher) == 62)
				{
					AddItem(result, values[i]);
				}
				ClearList(window);
			}
			if (GetCount(result) == 0)
			{
				return null;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ArrayList CollectCombinations(int a, ArrayList b)
		{
			// A one-card hand never yields these combinations.
			if (a == 1)
			{
				return null;
			}
			ArrayList result = new ArrayList();
			if (ExtractPairs(b) != null)
			{
				AddItem(result, ExtractPairs(b));
			}
			if (ExtractPrefix(b) != null)
			{
				AddItem(result, ExtractPrefix(b));
			}
			if (GetCount(result) == 0)
			{
				return null;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private ArrayList FindStraightWindows(int previousType, ArrayList previous, ArrayList candidates)
		{
			// No candidates above the lead (BuildStraight gives null) makes no straight.
			if (candidates == null)
			{
				return null;
			}
			ArrayList result = new ArrayList();
			if (GetCount(candidates) > GetCount(previous))
			{
				ArrayList windows = new ArrayList();
				ArrayList window = new ArrayList();
				// With candidates [5,6,7,8,9,10] and a five-card previous play, the windows start
				// at 0 and 1.
				for (int start = 0; start < GetCount(candidates) - GetCount(previous) + 1; start++)
				{
					for (int i = 0; i < GetCount(previous); i++)
					{
						AddItem(window, (int)GetItem(candidates, i + start));
					}
					if (TryMatchTokens(matcher, window) && PeekToken(matcher) == 57)
					{
						AddItem(windows, CloneList(window));
					}
					ClearList(window);
				}
				for (int i = 0; i < GetCount(windows); i++)
				{
					if (Beats(previousType, PeekToken(matcher), previous, (ArrayList)GetItem(windows, i)))
					{
						AddItem(result, GetItem(windows, i));
					}
				}
				return result;
			}
			// Fewer candidates than the previous play cannot form a straight of that length.
			if (GetCount(candidates) != GetCount(previous))
			{
				return null;
			}
			if (!TryMatchTokens(matcher, candidates) || PeekToken(matcher) != 57)
			{
				return null;
			}
			if (!Beats(previousType, PeekToken(matcher), previous, candidates))
			{
				return null;
			}
			AddItem(result, candidates);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private ArrayList FindPairWindows(int previousType, ArrayList previous, ArrayList candidates)
		{
			// No cards above the lead (BuildPairStraight gives null) make no pairs in a row.
			if (candidates == null)
			{
				return null;
			}
			ArrayList result = new ArrayList();
			ArrayList windows = new ArrayList();
			// Each candidate value is added twice to rebuild the pairs. With a six-card previous
			// play and candidates [4,5,6,7], this gives [4,4,5,5,6,6] and [5,5,6,6,7,7].
			int pairCount = GetCount(previous) / 2;
			if (GetCount(candidates) > pairCount)
			{
				ArrayList window = new ArrayList();
				for (int start = 0; start < GetCount(candidates) - pairCount + 1; start++)
				{
					for (int i = 0; i < pairCount; i++)
					{
						AddItem(window, (int)GetItem(candidates, i + start));
						AddItem(window, (int)GetItem(candidates, i + start));
					}
					if (TryMatchTokens(matcher, window) && PeekToken(matcher) == 53)
					{
						AddItem(windows, CloneList(window));
					}
					ClearList(window);
				}
				for (int i = 0; i < GetCount(windows); i++)
				{
					if (Beats(previousType, PeekToken(matcher), previous, (ArrayList)GetItem(windows, i)))
					{
						AddItem(result, GetItem(windows, i));
					}
				}
				return result;
			}
			if (GetCount(candidates) != pairCount)
			{
				return null;
			}
			for (int i = 0; i < GetCount(candidates); i++)
			{
				AddItem(windows, (int)GetItem(candidates, i));
				AddItem(windows, (int)GetItem(candidates, i));
			}
			candidates = windows;
			if (!TryMatchTokens(matcher, candidates) || PeekToken(matcher) != 53)
			{
				return null;
			}
			if (!Beats(previousType, PeekToken(matcher), previous, candidates))
			{
				return null;
			}
			AddItem(result, candidates);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private ArrayList FindPlaneWindows(int leadValue, int type, ArrayList cards)
		{
			ArrayList groups = SplitGroups(leadValue, cards);
			if (groups == null)
			{
				return null;
			}
			ArrayList pool = new ArrayList();
			int[] triples = ToIntArray((ArrayList)GetItem(groups, 2));
			int[] quads = ToIntArray((ArrayList)GetItem(groups, 3));
			// The groups list is emptied here and used again to hold the result windows.
			ClearList(groups);
			if (triples != null)
			{
				for (int i = 0; i < triples.Length; i++)
				{
					AddItem(pool, triples[i]);
				}
			}
			// A quad adds its value once, the same as a triple, so it can stand in for one link of
			// the plane.
			if (quads != null)
			{
				for (int i = 0; i < quads.Length; i++)
				{
					AddItem(pool, quads[i]);
				}
			}
			int[] values = StoreIntArray(pool);
			if (values == null)
			{
				return null;
			}
			ClearList(pool);
			int count = values.Length;
			// Number of triples in each window. For example, type 7 gives 2 and type 10 gives 5.
			int length = type - 5;
			if (count <= 1 || count < length)
			{
				return null;
			}
			for (int start = 0; start < count - length + 1; start++)
			{
				for (int i = 0; i < length; i++)
				{
					AddItem(pool, values[i + start]);
					AddItem(pool, values[i + start]);
					AddItem(pool, values[i + start]);
				}
				if (IsConsecutiveTriples(pool))
				{
					AddItem(groups, CloneList(pool));
				}
				ClearList(pool);
			}
			if (GetCount(groups) == 0)
			{
				return null;
			}
			return groups;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private ArrayList BuildAttachedGroup(int leadValue, int type, ArrayList cards)
		{
			// Singles and pairs come from every card above 2. Triples and quads come only from
			// cards above the lead, so the groups variable is overwritten between the two steps.
			ArrayList groups = SplitGroups(2, cards);
			int[] singles = StoreIntArray((ArrayList)GetItem(groups, 0));
			int[] pairs = StoreIntArray((ArrayList)GetItem(groups, 1));
			groups = SplitGroups(leadValue, cards);
			int[] triples = StoreIntArray((ArrayList)GetItem(groups, 2));
			int[] quads = StoreIntArray((ArrayList)GetItem(groups, 3));
			ArrayList combination = new ArrayList();
			ArrayList results = new ArrayList();

			if (type == 54 || type == 55)
			{
				if (triples == null)
				{
					return null;
				}
				for (int i = 0; i < triples.Length; i++)
				{
					for (int k = 0; k < 3; k++)
					{
						AddItem(combination, triples[i]);
					}
					// Preference for the extra card is a single, then a pair's value, then another
					// triple's value. Only complete four-card results are kept.
					if (type == 54)
					{
						if (singles != null)
						{
							AddItem(combination, singles[0]);
						}
						else if (pairs != null)
						{
							AddItem(combination, pairs[0]);
						}
						else if (triples.Length > 1)
						{
							AddItem(combination, i != 0 ? triples[0] : triples[1]);
						}
						if (GetCount(combination) == 4)
						{
							AddItem(results, CloneList(combination));
						}
					}
					else
					{
						if (pairs != null)
						{
							AddItem(combination, pairs[0]);
							AddItem(combination, pairs[0]);
						}
						else if (triples.Length > 1)
						{
							int other = i != 0 ? triples[0] : triples[1];
							AddItem(combination, other);
							AddItem(combination, other);
						}
						if (GetCount(combination) == 5)
						{
							AddItem(results, CloneList(combination));
						}
					}
					ClearList(combination);
				}
				if (GetCount(results) == 0)
				{
					return null;
				}
				return results;
			}

			if (type == 58 || type == 59)
			{
				if (quads == null)
				{
					return null;
				}
				// Only the lowest quad above the lead is used. This branch returns one flat
				// combination instead of a list of them.
				for (int k = 0; k < 4; k++)
				{
					AddItem(combination, quads[0]);
				}
				if (type == 58)
				{
					if (singles != null && singles.Length > 1)
					{
						AddItem(combination, singles[0]);
						AddItem(combination, singles[1]);
					}
					else if (pairs != null)
					{
						AddItem(combination, pairs[0]);
						AddItem(combination, pairs[0]);
					}
					return GetCount(combination) == 6 ? combination : null;
				}
				if (pairs != null && pairs.Length > 1)
				{
					AddItem(combination, pairs[0]);
					AddItem(combination, pairs[0]);
					AddItem(combination, pairs[1]);
					AddItem(combination, pairs[1]);
				}
				else if (pairs != null && triples != null)
				{
					AddItem(combination, pairs[0]);
					AddItem(combination, pairs[0]);
					AddItem(combination, triples[0]);
					AddItem(combination, triples[0]);
				}
				return GetCount(combination) == 8 ? combination : null;
			}

			if (type == 44 || type == 48)
			{
				ArrayList planes = FindPlaneWindows(leadValue, KindOf(40), cards);
				if (planes == null)
				{
					return null;
				}
				combination = (ArrayList)GetItem(planes, 0);
				if (type == 44)
				{
					if (singles != null && singles.Length > 1)
					{
						AddItem(combination, singles[0]);
						AddItem(combination, singles[1]);
					}
					else if (pairs != null)
					{
						AddItem(combination, pairs[0]);
						AddItem(combination, pairs[0]);
					}
					else if (triples != null && triples.Length > 2)
					{
						for (int i = 0; i < triples.Length; i++)
						{
							// Skips triple values equal to the plane's first or last value, so the
							// attached pair never reuses the plane's own cards.
							if ((int)GetItem(combination, 0) == triples[i] || (int)GetItem(combination, GetCount(combination) - 1) == triples[i])
							{
								continue;
							}
							AddItem(combination, triples[i]);
							AddItem(combination, triples[i]);
							break;
						}
					}
					return GetCount(combination) == 8 ? combination : null;
				}
				if (pairs != null && pairs.Length > 1)
				{
					AddItem(combination, pairs[0]);
					AddItem(combination, pairs[0]);
					AddItem(combination, pairs[1]);
					AddItem(combination, pairs[1]);
				}
				else if (triples != null && triples.Length > 2)
				{
					for (int i = 0; i < triples.Length; i++)
					{
						if ((int)GetItem(combination, 0) == triples[i] || (int)GetItem(combination, GetCount(combination) - 1) == triples[i])
						{
							continue;
						}
						AddItem(combination, triples[i]);
						AddItem(combination, triples[i]);
						break;
					}
					if (pairs != null)
					{
						AddItem(combination, pairs[0]);
						AddItem(combination, pairs[0]);
					}
				}
				return GetCount(combination) == 10 ? combination : null;
			}

			if (type == 45 || type == 49)
			{
				ArrayList planes = FindPlaneWindows(leadValue, KindOf(41), cards);
				if (planes == null)
				{
					return null;
				}
				combination = (ArrayList)GetItem(planes, 0);
				if (type == 45)
				{
					if (singles != null && singles.Length > 2)
					{
						AddItem(combination, singles[0]);
						AddItem(combination, singles[1]);
						AddItem(combination, singles[2]);
					}
					else if (singles != null && pairs != null)
					{
						AddItem(combination, singles[0]);
						AddItem(combination, pairs[0]);
						AddItem(combination, pairs[0]);
					}
					else if (triples != null && triples.Length > 3)
					{
						int extra = -1;
						for (int i = 0; i < triples.Length; i++)
						{
							// Index 4 is checked as well as the ends, so that none of the plane's
							// values is chosen as the extra.
							if ((int)GetItem(combination, 0) != triples[i] && (int)GetItem(combination, 4) != triples[i] && (int)GetItem(combination, GetCount(combination) - 1) != triples[i])
							{
								extra = triples[i];
								break;
							}
						}
						if (extra != -1)
						{
							if (pairs != null)
							{
								AddItem(combination, pairs[0]);
								AddItem(combination, pairs[0]);
								AddItem(combination, extra);
							}
							else
							{
								AddItem(combination, extra);
								AddItem(combination, extra);
								AddItem(combination, extra);
							}
						}
					}
					return GetCount(combination) == 12 ? combination : null;
				}
				if (pairs != null && pairs.Length > 2)
				{
					AddItem(combination, pairs[0]);
					AddItem(combination, pairs[0]);
					AddItem(combination, pairs[1]);
					AddItem(combination, pairs[1]);
					AddItem(combination, pairs[2]);
					AddItem(combination, pairs[2]);
				}
				else if (triples != null && triples.Length > 3)
				{
					for (int i = 0; i < triples.Length; i++)
					{
						if ((int)GetItem(combination, 0) == triples[i] || (int)GetItem(combination, 4) == triples[i] || (int)GetItem(combination, GetCount(combination) - 1) == triples[i])
						{
							continue;
						}
						AddItem(combination, triples[i]);
						AddItem(combination, triples[i]);
						break;
					}
					if (pairs != null && pairs.Length > 1)
					{
						AddItem(combination, pairs[0]);
						AddItem(combination, pairs[0]);
						AddItem(combination, pairs[1]);
						AddItem(combination, pairs[1]);
					}
				}
				return GetCount(combination) == 15 ? combination : null;
			}

			if (type == 46)
			{
				ArrayList planes = FindPlaneWindows(leadValue, KindOf(42), cards);
				if (planes == null)
				{
					return null;
				}
				combination = (ArrayList)GetItem(planes, 0);
				int[] allValues = StoreIntArray(cards);
				int planeCount = GetCount(combination);
				for (int i = 0; i < allValues.Length; i++)
				{
					// Only a card whose value is none of the plane's is added.
					int j;
					for (j = 0; j < planeCount; j++)
					{
						if (allValues[i] == (int)GetItem(combination, j))
						{
							break;
						}
					}
					if (j == planeCount)
					{
						AddItem(combination, allValues[i]);
					}
					// Stops adding cards once the combination holds 16.
					if (GetCount(combination) == 16)
					{
						break;
					}
				}
				return GetCount(combination) == 16 ? combination : null;
			}

			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ArrayList SplitGroups(int a, ArrayList b)
		{
			int[] values = StoreIntArray(b);
			int start = FindFirstAbove(a, values);
			// Null when no card is above the given value.
			if (start == -1)
			{
				return null;
			}
			ArrayList groups = new ArrayList();
			ArrayList singles = new ArrayList();
			ArrayList pairs = new ArrayList();
			ArrayList triples = new ArrayList();
			ArrayList quads = new ArrayList();
			int i = start;
			while (i < values.Length)
			{
				int remaining = values.Length - i;
				// Values are in ascending order, so equal cards lie next to each other and the
				// longest run is taken first. With a = 2, the hand [3,3,4,6,6,6] gives singles
				// [4], pairs [3], triples [6] and no quads.
				if (remaining >= 4 && values[i] == values[i + 1] && values[i + 1] == values[i + 2] && values[i + 2] == values[i + 3])
				{
					AddItem(quads, values[i]);
					i += 4;
				}
				else if (remaining >= 3 && values[i] == values[i + 1] && values[i + 1] == values[i + 2])
				{
					AddItem(triples, values[i]);
					i += 3;
				}
				else if (remaining >= 2 && values[i] == values[i + 1])
				{
					AddItem(pairs, values[i]);
					i += 2;
				}
				else
				{
					AddItem(singles, values[i]);
					i++;
				}
			}
			// Callers read the groups by index in this order: 0 singles, 1 pairs, 2 triples, 3
			// quads.
			AddItem(groups, singles);
			AddItem(groups, pairs);
			AddItem(groups, triples);
			AddItem(groups, quads);
			return groups;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PatternMatcher()
		{
			// Runs before the matcher is created.
			InitializeRuntime();
			matcher = new ArrayPatterns.PatternMatcher();
			sJOSfEjdLLE5oktPS0FS(this);
		}

		partial void sJOSfEjdLLE5oktPS0FS(PatternMatcher matcher);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetResultCode(object a, int b)
		{
			((ArrayPatterns.PatternMatcher)a).ResultCode = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool TryMatchTokens(object a, object b)
		{
			return ((ArrayPatterns.PatternMatcher)a).CheckArrayList((ArrayList)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int PeekToken(object a)
		{
			return ((ArrayPatterns.PatternMatcher)a).ResultCode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCount(object a)
		{
			return ((ArrayList)a).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddItem(object a, object b)
		{
			return ((ArrayList)a).Add(b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItem(object a, int b)
		{
			return ((ArrayList)a)[b];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyTokensDescending(object a, object b)
		{
			((ArrayPatterns.PatternMatcher)a).SortDescending((int[])b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyTokens(object a, object b)
		{
			((ArrayPatterns.PatternMatcher)a).SortAscending((int[])b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearList(object a)
		{
			((ArrayList)a).Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CloneList(object a)
		{
			return ((ArrayList)a).Clone();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			Bootstrap5.StartupHelper.Run2();
		}
	}
}
