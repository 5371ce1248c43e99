namespace ArrayPatterns {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    internal partial class PatternMatcher
    {
        private int resultCode;

        /// <summary>
        /// check never resets this. After a false return it may still hold an earlier code, or one
        /// set by a partial match. Read it only after a true return.
        /// </summary>
        public int ResultCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return resultCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                resultCode = value;
            }
        }

        /// <summary>
        /// Copies the items into a new array, so the caller's list keeps its order. Each item must
        /// be a boxed int or the cast throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckArrayList(ArrayList mi)
        {
            int d = 0;
            int[] input = new int[GetCount(mi)];
            while (d < input.Length)
            {
                input[d] = (int)GetItem(mi, d);
                d++;
            }
            return check(input);
        }

        /// <summary>
        /// Unlike CheckArrayList, this sorts the caller's array in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckArray(int[] mi)
        {
            return check(mi);
        }

        /// <summary>
        /// Sorts input descending in place before dispatching, and every matcher below relies on
        /// that order. Hand sizes 0, 13, 17, 19 and above 20 fall to default and return false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool check(int[] input)
        {
            bool flag = false;
            SortDescending(input);
            flag = false;
            int c = input.Length;
            switch (c)
            {
                // A single card always matches.
                case 1:
                    flag = true;
                    resultCode = 0;
                    break;
                case 2:
                    flag = checkLen2(input);
                    break;
                case 3:
                    flag = checkSanzhang(input);
                    break;
                case 4:
                    flag = checkLen4(input);
                    break;
                case 5:
                    flag = checkLen5(input);
                    break;
                case 6:
                    flag = checkLen6(input);
                    break;
                case 7:
                    flag = checkLen7(input);
                    break;
                case 8:
                    flag = checkLen8(input);
                    break;
                case 9:
                    flag = checkLen9(input);
                    break;
                case 10:
                    flag = checkLen10(input);
                    break;
                case 11:
                    flag = checkLen11(input);
                    break;
                case 12:
                    flag = checkLen12(input);
                    break;
                case 14:
                    flag = checkLen14(input);
                    break;
                case 15:
                    flag = checkLen15(input);
                    break;
                case 16:
                    flag = checkLen16(input);
                    break;
                case 18:
                    flag = checkLen18(input);
                    break;
                case 20:
                    flag = checkLen20(input);
                    break;
                default:
                    break;
            }
            return flag;
        }

        /// <summary>
        /// Exchange sort: after pass i, position i holds the largest of the remaining values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SortDescending(int[] input)
        {
            int i = 0; int j = 0; int temp = 0;
            for (i = 0; i < input.Length; i++)
            {
                for (j = i; j < input.Length; j++)
                {
                    if (input[i] < input[j])
                    {
                        temp = input[i];
                        input[i] = input[j];
                        input[j] = temp;
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SortAscending(int[] input)
        {
            int i = 0; int j = 0; int temp = 0;
            for (i = 0; i < input.Length; i++)
            {
                for (j = i; j < input.Length; j++)
                {
                    if (input[i] > input[j])
                    {
                        temp = input[i];
                        input[i] = input[j];
                        input[j] = temp;
                    }
                }
            }
        }

        /// <summary>
        /// Precondition: even length. Compares positions 0-1, 2-3 and so on; an empty array returns
        /// true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkAllPairs(int[] input)
        {
            int m = 0;
            while (m < input.Length)
            {
                if (input[m] != input[m + 1])
                {
                    return false;
                }
                m += 2;
            }
            return true;
        }

        /// <summary>
        /// Precondition: length is a multiple of 3, and any remainder is not examined. Each block
        /// of three must be equal, and each block's rank must be one above the next: 9,9,9,8,8,8
        /// passes, 9,9,9,7,7,7 does not. Rejects hands whose top rank exceeds 14.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkConsecutiveTriples(int[] input)
        {
            if (input[0] > 14)
            {
                return false;
            }
            int[] c = new int[3];
            int m = 0;
            for (int d = 0; d < input.Length / c.Length; d++)
            {
                for (int i = 0; i < c.Length; i++)
                {
                    c[i] = input[m];
                    m++;
                }
                // checkSanzhang sets resultCode to 56 for each block that matches, even if a later
                // block fails.
                if (!checkSanzhang(c))
                {
                    return false;
                }
                // The m < input.Length test skips the link check after the last block.
                if (m < input.Length && input[m - 1] - 1 != input[m])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Moves one card of each four-of-a-kind to the end of input, in place, so that a run of
        /// triples passing through that rank becomes contiguous. Example: 9,9,9,8,8,8,8,7,7,7,4,3
        /// becomes 9,9,9,8,8,8,7,7,7,4,3,8, and the first nine cards then form a run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void moveZhadanToEnd(int[] input)
        {
            ArrayList ret = CalcHuxChoice(input, 4, false);
            List<int> positions = new List<int>();
            IEnumerator enumerator = (IEnumerator)GetEnumerator3(ret);
            try
            {
                while (MoveNext3(enumerator))
                {
                    int[] item = (int[])GetCurrent(enumerator);
                    if (!checkZhadan(item))
                    {
                        continue;
                    }
                    // Records the index where the four-of-a-kind rank appears; with input sorted
                    // descending, that is the start of the group.
                    int g = 0;
                    while (g < input.Length)
                    {
                        if (input[g] == item[0])
                        {
                            positions.Add(g);
                            g += 4;
                        }
                        g++;
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }

            for (int h = 0; h < GetListCount(positions); h++)
            {
                int m = positions[h];
                // Shifting left drops the card at m. The slot at m then holds the next card, which
                // for a four-of-a-kind is the same rank, so that rank is what lands in the last
                // slot.
                while (m < input.Length - 1)
                {
                    input[m] = input[m + 1];
                    m++;
                }
                input[input.Length - 1] = input[positions[h]];
            }
        }

        /// <summary>
        /// Without isDelNo0, returns every contiguous window of minCount cards, input.Length -
        /// minCount + 1 of them. In a sorted hand, any group of equal ranks or any run lies inside
        /// one such window. Example: length 4 with minCount 3 gives windows starting at 0 and 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ArrayList CalcHuxChoice(int[] input, int minCount, bool isDelNo0 = false)
        {
            ArrayList ret = new ArrayList();
            int[] part = new int[minCount];
            int n = 0;
            // With isDelNo0, returns a two-element list [parts, rests], where rests[i] is the
            // input with parts[i] cut out. Windows start only at even offsets, so the cards left
            // on each side stay in even-length blocks that checkAllPairs can read as pairs.
            if (isDelNo0)
            {
                // Example: length 5 with minCount 3 gives n = 2 and starts 0 and 2. That yields
                // part 0..2 with rest 3..4, and part 2..4 with rest 0..1.
                n = (input.Length - minCount) / 2 + 1;
                ArrayList parts = new ArrayList();
                ArrayList rests = new ArrayList();
                int[] rest = new int[input.Length - minCount];
                for (int start = 0; start < n * 2; start += 2)
                {
                    int r = 0;
                    while (r < start)
                    {
                        rest[r] = input[r];
                        r++;
                    }
                    // After the copy loop r equals start, so the cards after the window are
                    // appended right behind those before it.
                    int k = 0;
                    int p = start;
                    while (p < input.Length)
                    {
                        part[k] = input[p];
                        k++;
                        if (k == part.Length)
                        {
                            break;
                        }
                        p++;
                    }
                    k = 0;
                    for (int q = p + 1; q < input.Length; q++)
                    {
                        rest[r + k] = input[q];
                        k++;
                    }
                    // part and rest are reused on every pass, so each is cloned before it is
                    // stored.
                    AddItem(parts, CloneArray(part));
                    AddItem(rests, CloneArray(rest));
                }
                AddItem(ret, parts);
                AddItem(ret, rests);
                return ret;
            }

            n = input.Length - minCount + 1;
            for (int m = 0; m < n; m++)
            {
                int o = 0;
                for (int t = m; t < input.Length; t++)
                {
                    part[o] = input[t];
                    o++;
                    if (o == part.Length)
                    {
                        break;
                    }
                }
                AddItem(ret, CloneArray(part));
            }
            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkLen2(int[] input)
        {
            if (checkDuizi(input) || checkWangzha(input))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// checkZhadan runs first so that four equal cards report 62 rather than 54. checkSanDaiYi
        /// would also match them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkLen4(int[] input)
        {
            if (checkZhadan(input) || checkSanDaiYi(input))
            {
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkLen5(int[] input)
        {
            if (checkSanDaiDui(input) || checkShunzi(input))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The first matcher that succeeds sets resultCode, so this order decides the code when
        /// more than one could match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkLen6(int[] input)
        {
            if (checkShunzi(input) || checkLianDui(input) ||
                checkFeiji(input) || checkSiDaiEr(input))
            {
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkLen7(int[] input)
        {
            if (checkShunzi(input))
            {
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkLen8(int[] input)
        {
            if (checkFeijiDaiDan(input) || checkShunzi(input) ||
                checkLianDui(input) || checkSiDaiLiangDui(input))
            {
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkLen9(int[] input)
        {
            if (checkShunzi(input) || checkSanFeiji(input))
            {
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkLen10(int[] input)
        {
            if (checkFeijiDaiDui(input) || checkShunzi(input) || checkLianDui(input))
            {
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkLen11(int[] input)
        {
            if (checkShunzi(input))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// checkSanFeijiDaiDan runs last, so moveZhadanToEnd reorders input only after the other
        /// matchers have failed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkLen12(int[] input)
        {
            if (checkShunzi(input) || checkLianDui(input) ||
                checkSiFeiji(input) || checkSanFeijiDaiDan(input))
            {
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkLen14(int[] input)
        {
            if (checkLianDui(input))
            {
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkLen15(int[] input)
        {
            if (checkSanFeijiDaiDui(input) || checkWuFeiji(input))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// checkSiFeijiDaiDan reorders input through moveZhadanToEnd before checkLianDui runs, so
        /// checkLianDui sees that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkLen16(int[] input)
        {
            if (checkSiFeijiDaiDan(input) || checkLianDui(input))
            {
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkLen18(int[] input)
        {
            if (checkLianDui(input) || checkLiuFeiji(input))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// checkWuFeijiDaiDan reorders input through moveZhadanToEnd, and the matchers after it see
        /// that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkLen20(int[] input)
        {
            if (checkWuFeijiDaiDan(input) || checkSiFeijiDaiDui(input) || checkLianDui(input))
            {
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkDuizi(int[] input)
        {
            if (input[0] == input[1])
            {
                resultCode = 27;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Matches only ranks 17 and 16 together. Sorting makes the order in which they were given
        /// irrelevant.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkWangzha(int[] input)
        {
            if (input[0] == 17 && input[1] == 16)
            {
                resultCode = 61;
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkSanzhang(int[] input)
        {
            if (input[0] == input[1] && input[1] == input[2])
            {
                resultCode = 56;
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkZhadan(int[] input)
        {
            if (input[0] == input[1] && input[1] == input[2] && input[2] == input[3])
            {
                resultCode = 62;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Matches a triple in either window, cards 0-2 or cards 1-3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkSanDaiYi(int[] input)
        {
            ArrayList ret = CalcHuxChoice(input, 3, false);
            IEnumerator enumerator = (IEnumerator)GetEnumerator3(ret);
            try
            {
                while (MoveNext3(enumerator))
                {
                    int[] item = (int[])GetCurrent(enumerator);
                    if (checkSanzhang(item))
                    {
                        resultCode = 54;
                        return true;
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }
            return false;
        }

        /// <summary>
        /// The triple must start at an even offset. In sorted input this holds whenever the other
        /// two cards are a pair: 5,5,5,3,3 splits at 0, and 5,5,3,3,3 splits at 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkSanDaiDui(int[] input)
        {
            ArrayList ret = CalcHuxChoice(input, 3, true);
            for (int i = 0; i < GetCount((ArrayList)GetItem(ret, 0)); i++)
            {
                int[] ret1 = (int[])GetItem((ArrayList)GetItem(ret, 0), i);
                int[] ret2 = (int[])GetItem((ArrayList)GetItem(ret, 1), i);
                if (checkSanzhang(ret1) && checkAllPairs(ret2))
                {
                    resultCode = 55;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Each card must be exactly one below the one before, so any duplicate fails. Example:
        /// 10,9,8,7,6 passes. A top rank above 14 rejects the hand.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkShunzi(int[] input)
        {
            if (input[0] > 14)
            {
                return false;
            }
            for (int j = 0; j < input.Length - 1; j++)
            {
                if (input[j] - 1 != input[j + 1])
                {
                    return false;
                }
            }
            resultCode = 57;
            return true;
        }

        /// <summary>
        /// Pairs whose ranks fall by one each step: 8,8,7,7,6,6 passes. The loop compares the
        /// second card of each pair with the first card of the next.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkLianDui(int[] input)
        {
            if (input[0] > 14)
            {
                return false;
            }
            if (!checkAllPairs(input))
            {
                return false;
            }
            for (int i = 1; i < input.Length - 1; i += 2)
            {
                if (input[i] - 1 != input[i + 1])
                {
                    return false;
                }
            }
            resultCode = 53;
            return true;
        }

        /// <summary>
        /// checkFeiji, checkSanFeiji, checkSiFeiji, checkWuFeiji and checkLiuFeiji test the same
        /// thing and differ only in the code they set. The hand length picks which one is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkFeiji(int[] input)
        {
            if (checkConsecutiveTriples(input))
            {
                resultCode = 40;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Any four equal cards among the six match; the other two are not checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkSiDaiEr(int[] input)
        {
            ArrayList ret = CalcHuxChoice(input, 4, false);
            IEnumerator enumerator = (IEnumerator)GetEnumerator3(ret);
            try
            {
                while (MoveNext3(enumerator))
                {
                    int[] item = (int[])GetCurrent(enumerator);
                    if (checkZhadan(item))
                    {
                        resultCode = 58;
                        return true;
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }
            return false;
        }

        /// <summary>
        /// Any six-card window forming two consecutive triples matches; the remaining two cards are
        /// not checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkFeijiDaiDan(int[] input)
        {
            ArrayList ret = CalcHuxChoice(input, 6, false);
            IEnumerator enumerator = (IEnumerator)GetEnumerator3(ret);
            try
            {
                while (MoveNext3(enumerator))
                {
                    int[] item = (int[])GetCurrent(enumerator);
                    if (checkFeiji(item))
                    {
                        resultCode = 44;
                        return true;
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkSiDaiLiangDui(int[] input)
        {
            ArrayList ret = CalcHuxChoice(input, 4, true);
            for (int i = 0; i < GetCount((ArrayList)GetItem(ret, 0)); i++)
            {
                int[] ret1 = (int[])GetItem((ArrayList)GetItem(ret, 0), i);
                int[] ret2 = (int[])GetItem((ArrayList)GetItem(ret, 1), i);
                if (checkZhadan(ret1) && checkAllPairs(ret2))
                {
                    resultCode = 59;
                    return true;
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkFeijiDaiDui(int[] input)
        {
            ArrayList ret = CalcHuxChoice(input, 6, true);
            for (int i = 0; i < GetCount((ArrayList)GetItem(ret, 0)); i++)
            {
                int[] ret1 = (int[])GetItem((ArrayList)GetItem(ret, 0), i);
                int[] ret2 = (int[])GetItem((ArrayList)GetItem(ret, 1), i);
                if (checkFeiji(ret1) && checkAllPairs(ret2))
                {
                    resultCode = 48;
                    return true;
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkSanFeiji(int[] input)
        {
            if (checkConsecutiveTriples(input))
            {
                resultCode = 41;
                return true;
            }
            return false;
        }

        /// <summary>
        /// moveZhadanToEnd reorders input in place before the nine-card windows are taken. The
        /// three other cards are not checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkSanFeijiDaiDan(int[] input)
        {
            moveZhadanToEnd(input);
            ArrayList ret = CalcHuxChoice(input, 9, false);
            IEnumerator enumerator = (IEnumerator)GetEnumerator3(ret);
            try
            {
                while (MoveNext3(enumerator))
                {
                    int[] item = (int[])GetCurrent(enumerator);
                    if (checkSanFeiji(item))
                    {
                        resultCode = 45;
                        return true;
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkSanFeijiDaiDui(int[] input)
        {
            ArrayList ret = CalcHuxChoice(input, 9, true);
            for (int i = 0; i < GetCount((ArrayList)GetItem(ret, 0)); i++)
            {
                int[] ret1 = (int[])GetItem((ArrayList)GetItem(ret, 0), i);
                int[] ret2 = (int[])GetItem((ArrayList)GetItem(ret, 1), i);
                if (checkSanFeiji(ret1) && checkAllPairs(ret2))
                {
                    resultCode = 49;
                    return true;
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkSiFeiji(int[] input)
        {
            if (checkConsecutiveTriples(input))
            {
                resultCode = 42;
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkSiFeijiDaiDan(int[] input)
        {
            moveZhadanToEnd(input);
            ArrayList ret = CalcHuxChoice(input, 12, false);
            IEnumerator enumerator = (IEnumerator)GetEnumerator3(ret);
            try
            {
                while (MoveNext3(enumerator))
                {
                    int[] item = (int[])GetCurrent(enumerator);
                    if (checkSiFeiji(item))
                    {
                        resultCode = 46;
                        return true;
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkSiFeijiDaiDui(int[] input)
        {
            ArrayList ret = CalcHuxChoice(input, 12, true);
            for (int i = 0; i < GetCount((ArrayList)GetItem(ret, 0)); i++)
            {
                int[] ret1 = (int[])GetItem((ArrayList)GetItem(ret, 0), i);
                int[] ret2 = (int[])GetItem((ArrayList)GetItem(ret, 1), i);
                if (checkSiFeiji(ret1) && checkAllPairs(ret2))
                {
                    resultCode = 50;
                    return true;
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkWuFeiji(int[] input)
        {
            if (checkConsecutiveTriples(input))
            {
                resultCode = 43;
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkWuFeijiDaiDan(int[] input)
        {
            moveZhadanToEnd(input);
            ArrayList ret = CalcHuxChoice(input, 15, false);
            IEnumerator enumerator = (IEnumerator)GetEnumerator3(ret);
            try
            {
                while (MoveNext3(enumerator))
                {
                    int[] item = (int[])GetCurrent(enumerator);
                    if (checkWuFeiji(item))
                    {
                        resultCode = 47;
                        return true;
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkLiuFeiji(int[] input)
        {
            if (checkConsecutiveTriples(input))
            {
                resultCode = 51;
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PatternMatcher()
        {
            InitializeDependencies();
            QRudAYjxKGs1MXQfCBc8(this);
        }

        partial void QRudAYjxKGs1MXQfCBc8(PatternMatcher matcher);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCount(object a)
        {
            return ((System.Collections.ArrayList)a).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItem(object a, int b)
        {
            return ((System.Collections.ArrayList)a)[b];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumerator3(object a)
        {
            return ((System.Collections.ArrayList)a).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrent(object a)
        {
            return ((System.Collections.IEnumerator)a).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNext3(object a)
        {
            return ((System.Collections.IEnumerator)a).MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object a)
        {
            ((System.IDisposable)a).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetListCount(object a)
        {
            return ((System.Collections.Generic.List<int>)a).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CloneArray(object a)
        {
            return ((System.Array)a).Clone();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddItem(object a, object b)
        {
            return ((System.Collections.ArrayList)a).Add(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeDependencies()
        {
            Bootstrap5.StartupHelper.Run2();
        }
    }
}
