using System;

namespace VeldeLia
{
    /// <summary>
    /// Serializable so accounts can be stored locally.
    /// </summary>
    [Serializable]
    public class LocalTBAccount
    {
        public string Account { get; set; }
        public int Rate { get; set; }

        public int DayTasks { get; set; }

        public int WeekTasks { get; set; }

        public int MonthTask { get; set; }

        public bool IsSeler { get; set; }

        public LocalTBAccount()
        {
        }

        //查看淘宝账户阶别
        public TBAccountLevel GetLevel()
        {
          // A Rate below 4, including zero and negatives, matches no range and stays None.
          TBAccountLevel level = TBAccountLevel.None;
          // The ranges are contiguous and never overlap, so at most one branch sets the level and
          // their order does not matter. Bounds are inclusive: 10 gives One, 11 gives Two; 250
          // gives Five, 251 gives Drill.
          if (this.Rate >= 4 && this.Rate <= 10)
          {
            level = TBAccountLevel.One;
          }
          if (this.Rate >= 11 && this.Rate <= 40)
          {
            level = TBAccountLevel.Two;
          }
          if (this.Rate >= 41 && this.Rate <= 90)
          {
            level = TBAccountLevel.Three;
          }
          if (this.Rate >= 91 && this.Rate <= 150)
          {
            level = TBAccountLevel.Four;
          }
          if (this.Rate >= 151 && this.Rate <= 250)
          {
            level = TBAccountLevel.Five;
          }
          if (this.Rate >= 251 && this.Rate <= 500)
          {
            level = TBAccountLevel.Drill;
          }
          if (this.Rate >= 501 && this.Rate <= 1000)
          {
            level = TBAccountLevel.TwoDrill;
          }
          if (this.Rate >= 1001 && this.Rate <= 2000)
          {
            level = TBAccountLevel.ThreeDrill;
          }
          if (this.Rate >= 2001 && this.Rate <= 5000)
          {
            level = TBAccountLevel.FourDrill;
          }
          if (this.Rate >= 5001 && this.Rate <= 10000)
          {
            level = TBAccountLevel.FiveDrill;
          }
          if (this.Rate >= 10001 && this.Rate <= 20000)
          {
            level = TBAccountLevel.Crown;
          }
          if (this.Rate >= 20001 && this.Rate <= 50000)
          {
            level = TBAccountLevel.TwoCrown;
          }
          if (this.Rate >= 50001 && this.Rate <= 100000)
          {
            level = TBAccountLevel.ThreeCrown;
          }
          if (this.Rate >= 100001 && this.Rate <= 200000)
          {
            level = TBAccountLevel.FourCrown;
          }
          // There is no upper bound: every Rate above 200000 is FiveCrown.
          if (this.Rate > 200000)
          {
            level = TBAccountLevel.FiveCrown;
          }
          return level;
        }
    }


}
