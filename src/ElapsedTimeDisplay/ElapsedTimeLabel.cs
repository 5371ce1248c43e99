using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;

namespace ElapsedTimeDisplay
{
    internal class ElapsedTimeLabel : System.Windows.Forms.UserControl
    {
        private System.Threading.Timer timer;
        private int elapsedSeconds;
        private IContainer components;
        private Label timeLabel;
        public ElapsedTimeLabel()
        {
            InitializeUtilities();
            this.InitializeComponent();
            // This constructor leaves the timer stopped until Change is called.
            this.timer = new System.Threading.Timer(new TimerCallback(this.OnTimerTick));
        }
        protected override void OnLoad(EventArgs e)
        {
            // The first tick comes one second after load, then one every second.
            this.timer.Change(1000, 1000);
            base.OnLoad(e);
        }
        private void TimeLabel_MouseEnter(object sender, EventArgs e)
        {
            this.Visible = false;
        }
        private void TimeLabel_MouseLeave(object sender, EventArgs e)
        {
            this.Visible = true;
        }
        protected override void Dispose(bool disposing)
        {
            try
            {
                // A failure here must not keep the components from being disposed.
                this.timer.Change(-1, -1);
            }
            catch
            {
            }
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new Container();
            this.timeLabel = new Label();
            this.SuspendLayout();
            this.timeLabel.BackColor = Color.Transparent;
            this.timeLabel.Dock = DockStyle.Fill;
            this.timeLabel.Font = new Font(Resources3.StringTable.GetString(1276), 42f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.timeLabel.Location = new Point(0, 0);
            this.timeLabel.Name = Resources3.StringTable.GetString(14124);
            this.timeLabel.Size = new Size(267, 59);
            this.timeLabel.TabIndex = 0;
            this.timeLabel.Text = Resources3.StringTable.GetString(115810);
            this.timeLabel.MouseEnter += new EventHandler(this.TimeLabel_MouseEnter);
            this.timeLabel.MouseLeave += new EventHandler(this.TimeLabel_MouseLeave);
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.timeLabel);
            this.Name = Resources3.StringTable.GetString(115830);
            this.Size = new Size(267, 59);
            this.ResumeLayout(false);
        }
        private void OnTimerTick(object state)
        {
            try
            {
                // Timer callbacks run on a thread-pool thread, so the update is marshalled to the
                // UI thread. Exceptions are swallowed, so a tick that cannot be posted is dropped.
                this.BeginInvoke(new ThreadStart(this.UpdateElapsedTime));
            }
            catch
            {
            }
        }
        private void UpdateElapsedTime()
        {
            this.elapsedSeconds++;
            // For 3725 seconds this gives 1 hour, 2 minutes and 5 seconds.
            int hours = this.elapsedSeconds / 3600;
            int minutes = this.elapsedSeconds % 3600 / 60;
            int seconds = this.elapsedSeconds % 3600 % 60;
            this.timeLabel.Text = string.Format(Resources3.StringTable.GetString(115852), hours, minutes, seconds);
        }
        internal static void InitializeUtilities()
        {
            Bootstrap5.StartupHelper.Run2();
        }
    }
}
