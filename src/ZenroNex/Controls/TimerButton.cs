namespace ZenroNex.Controls
{
    #region

    using System;
    using System.Windows.Forms;

    #endregion

    public class TimerButton : CCWin.SkinControl.SkinButton
    {
        private Timer timer;

        private string text;

        private int sec;

        private int waitTime;

        public TimerButton()
        {
            this.timer = new Timer();
            this.timer.Tick += this.OnTimerTickHandler;
            this.timer.Interval = 1000;
            this.text = string.Empty;
            this.WaitTime = 5;
        }

        public int WaitTime
        {
            get
            {
                return this.waitTime;
            }

            set
            {
                this.waitTime = value;
            }
        }

        private void OnTimerTickHandler(object sender, EventArgs e)
        {
            this.Text = this.text + string.Format("({0})", this.sec);
            this.sec--;
            // With WaitTime 5, ticks show (5) down to (1) and the fifth re-enables, about five
            // seconds; zero or less still waits one tick.
            if (this.sec <= 0)
            {
                this.Enabled = true;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Saved before disabling, since disabling starts the timer that overwrites Text.
            this.text = this.Text;
            this.sec = this.WaitTime;
            this.Enabled = false;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            if (this.Enabled)
            {
                // Restore the caption only if a countdown was running; other enables leave Text
                // alone.
                if (this.timer.Enabled)
                {
                    this.Text = this.text;
                }

                this.timer.Stop();
            }
            else
            {
                this.timer.Start();
            }

            base.OnEnabledChanged(e);
        }
    }
}
