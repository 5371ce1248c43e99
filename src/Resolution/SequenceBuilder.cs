using System;
using System.Collections;
using Batching;

namespace Resolution
{
    internal partial class SequenceBuilder
    {
        public SequenceBuilder()
        {
            Initialize();
            OnCreated(this);
        }

        partial void OnCreated(SequenceBuilder builder);

        internal static void Initialize()
        {
            Bootstrap5.StartupHelper.Run2();
        }

        #region API
        /// <summary>
        /// Picks one play in the order bomb, triple, pair, single. When the whole hand is the play,
        /// the caller's own list is returned, so changing the result changes the hand.
        /// </summary>
        public ArrayList Transform(ArrayList pList)
        {
            PatternMatcher gm = new PatternMatcher();
            ArrayList g_type = gm.SplitGroups(2, pList);
            ArrayList result = new ArrayList();
            // Counts the cards in the hand, not the groups.
            int type_count = pList.Count;
            int[] g_1 = gm.StoreIntArray((ArrayList)g_type[0]); //单张
            int[] g_2 = gm.StoreIntArray((ArrayList)g_type[1]); //对子
            int[] g_3 = gm.StoreIntArray((ArrayList)g_type[2]); //三张
            int[] g_4 = gm.StoreIntArray((ArrayList)g_type[3]); //四张
            if (g_type == null)
            {
                return null;
            }

            #region 取炸弹
            if (g_4 != null)
            {
                // A hand of exactly four cards holding a bomb is played whole.
                if (type_count == 4)
                {
                    return pList;
                }
                if (g_1 == null && g_2 == null && g_3 == null)
                {
                    //只有炸弹
                    for (int i = 0; i < 4; i++)
                    {
                        result.Add(g_4[0]);
                    }
                    return result;
                }
                if (type_count > 4)
                {
                    // Extras come from the filtered singles and pairs, and two pairs win over two
                    // singles. With neither, the bomb is held back and the triple and pair checks
                    // below run.
                    g_type[0] = gm.FilterSmallValues(2, (ArrayList)g_type[0]);
                    g_type[1] = gm.FilterSmallValues(2, (ArrayList)g_type[1]);
                    int[] low_1 = gm.StoreIntArray((ArrayList)g_type[0]);
                    int[] low_2 = gm.StoreIntArray((ArrayList)g_type[1]);
                    if (low_2 != null && low_2.Length >= 2)
                    {
                        //四带两对
                        for (int i = 0; i < 4; i++)
                        {
                            result.Add(g_4[0]);
                        }
                        result.Add(low_2[0]);
                        result.Add(low_2[0]);
                        result.Add(low_2[1]);
                        result.Add(low_2[1]);
                        return result;
                    }
                    if (low_1 != null && low_1.Length >= 2)
                    {
                        //四带二
                        for (int i = 0; i < 4; i++)
                        {
                            result.Add(g_4[0]);
                        }
                        result.Add(low_1[0]);
                        result.Add(low_1[1]);
                        return result;
                    }
                }
            }
            #endregion

            #region 取三张
            if (g_3 != null)
            {
                if (type_count == 3 || type_count == 4)
                {
                    return pList;
                }
                // Five cards with a triple and a pair make a full house, played whole. With no
                // pair and no bomb, only the first single goes with the triple.
                if (type_count == 5)
                {
                    if (g_2 != null)
                    {
                        return pList;
                    }
                    if (g_4 == null)
                    {
                        //三带一
                        for (int i = 0; i < 3; i++)
                        {
                            result.Add(g_3[0]);
                        }
                        result.Add(g_1[0]);
                        return result;
                    }
                }
                else if (type_count > 5 && (g_1 != null || g_2 != null))
                {
                    // Only the pairs are filtered here; the singles are taken as they are. A pair
                    // is preferred, and if neither remains the triple goes alone.
                    g_type[1] = gm.FilterSmallValues(2, (ArrayList)g_type[1]);
                    int[] rest_1 = gm.StoreIntArray((ArrayList)g_type[0]);
                    int[] rest_2 = gm.StoreIntArray((ArrayList)g_type[1]);
                    for (int i = 0; i < 3; i++)
                    {
                        result.Add(g_3[0]);
                    }
                    if (rest_2 != null)
                    {
                        //三带二
                        result.Add(rest_2[0]);
                        result.Add(rest_2[0]);
                    }
                    else if (rest_1 != null)
                    {
                        //三带一
                        result.Add(rest_1[0]);
                    }
                    return result;
                }
                else
                {
                    //三张
                    for (int i = 0; i < 3; i++)
                    {
                        result.Add(g_3[0]);
                    }
                    return result;
                }
            }
            #endregion

            #region 取对
            if (g_2 != null)
            {
                if (type_count == 2)
                {
                    return pList;
                }
                Random random = new Random();
                // limit is 2 or 3, so with exactly two singles the pair is played about half the
                // time. With three or more singles, the first single is always played.
                int limit = random.Next(2) + 2;
                if (g_1 == null || g_1.Length < limit)
                {
                    result.Add(g_2[0]);
                    result.Add(g_2[0]);
                    return result;
                }
            }
            #endregion

            #region 取单
            if (g_1 == null)
            {
                return null;
            }
            result.Add(g_1[0]);
            return result;
            #endregion
        }
        #endregion
    }
}
