// Stand-in for the ESBasic library: a label that shows the time elapsed since Start (hh:mm:ss).
using System;
using System.Windows.Forms;

namespace ESBasic.Widget
{
    public class TimerLabel : Label
    {
        private readonly Timer timer = new Timer();
        private DateTime startTime;

        public TimerLabel()
        {
            this.timer.Interval = 1000;
            this.timer.Tick += delegate { this.ShowElapsed(); };
        }

        /// <summary>Counts from zero again.</summary>
        public void Start()
        {
            this.startTime = DateTime.Now;
            this.ShowElapsed();
            this.timer.Start();
        }

        /// <summary>Stops counting; the last time shown stays.</summary>
        public void Stop()
        {
            this.timer.Stop();
        }

        private void ShowElapsed()
        {
            TimeSpan span = DateTime.Now - this.startTime;
            this.Text = string.Format("{0:00}:{1:00}:{2:00}", (int)span.TotalHours, span.Minutes, span.Seconds);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) this.timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
