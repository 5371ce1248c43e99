using System;
using System.Linq;
using System.Diagnostics;

namespace ESPlus.Advanced
{
    /// <summary>
    /// Timing record for one handled message. TimeSpent stays 0 until StopAndRecord runs.
    /// </summary>
    public class InfoHandleRecord
    {
        private Stopwatch sw;
        private int id;
        private InformationStyle informationStyle = InformationStyle.Common;
        private DateTime startTime;
        private int informationType;
        private int timeSpent;

        internal InfoHandleRecord(int id,int infoType,InformationStyle style)
        {
            this.ID = id;
            this.informationStyle = style;
            this.informationType = infoType;
            this.startTime = DateTime.Now;
            this.timeSpent = 0;
            this.sw = Stopwatch.StartNew();
        }

        /// <summary>
        /// Uses the Stopwatch rather than StartTime, so wall-clock changes do not skew the
        /// duration. Repeat calls give the same value because the watch stays stopped.
        /// </summary>
        internal void StopAndRecord()
        {
            sw.Stop();
            // The cast from long would overflow past int.MaxValue milliseconds, about 24.8 days.
            this.timeSpent =(int)sw.ElapsedMilliseconds;
        }

        public int ID
        {
            get { return this.id; }
            set { this.id = value; }
        }
        public InformationStyle InformationStyle { get { return this.informationStyle;} }
        public DateTime StartTime { get { return this.startTime; } }
        public int InformationType { get { return this.informationType; } }
        public int TimeSpent { get { return this.timeSpent; } }

        public override string ToString()
        {
            return string.Format("{0} from {1} spended {2}ms [{3}]",this.informationType,this.startTime,this.timeSpent,this.informationStyle);
        }
    }
}
