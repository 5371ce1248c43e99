using System;
using System.Windows.Forms;
using ESBasic;
using ESBasic.ObjectManagement;
using FourierAnalysis;

namespace ZenroNex.Controls
{
    /// <summary>
    /// 用于显示声音大小的，这是一个单色声道，即使设备是双声道的，也忽视一个声道
    /// </summary>
    public partial class DecibelDisplayer : UserControl
    {
        private CircleQueue<byte[]> dataQueue;
        private bool working = false;

        public DecibelDisplayer()
        {
            dataQueue = new CircleQueue<byte[]>(10);
            InitializeComponent();
        }

        void timer1_Tick(object sender, EventArgs e)
        {
            byte[] data = dataQueue.Dequeue();
            DisplayData(data);
        }

        public void DisplayAudioData(byte[] data)
        {
            if (working)
            {
                dataQueue.Enqueue(data);
            }
        }

        /// <summary>
        /// 消费者是否正在工作
        /// </summary>
        public bool Working
        {
            get { return working; }
            set
            {
                // Repeated sets with the same value neither restart the timer nor clear the queue.
                if (working == value)
                {
                    return;
                }
                working = value;
                if (working)
                {
                    timer1.Start();
                }
                else
                {
                    timer1.Stop();
                }
                // Both starting and stopping drop queued buffers and zero the bar, so old audio is
                // never shown.
                Reset();
            }
        }

        public bool ValueVisialbe
        {
            get { return labProgress.Visible; }
            set { labProgress.Visible = value; }
        }

        public bool Error
        {
            set { progressBar.Border = value ? System.Drawing.Color.Red : System.Drawing.Color.FromArgb(158, 158, 158); }
        }

        /// <summary>
        /// 放置到主线程当心
        /// </summary>
        private void Reset()
        {
            if (this.InvokeRequired)
            {
                // Working may be set off the UI thread, so the clearing is posted to it.
                this.BeginInvoke(new CbGeneric(Reset));
                return;
            }
            dataQueue.Clear();
            progressBar.Value = 0;
        }

        private void DisplayData(byte[] data)
        {
            if (!working)
            {
                return;
            }
            // A null or empty buffer shows as zero.
            if (data == null || data.Length == 0)
            {
                DisplayDb(0);
                return;
            }
            double[] doubleData = new double[data.Length / 2]; //因为是16bit的，所以两个byte表示一个Sample。
            int sampleIndex = 0;
            for(int index = 0; index + 1 < data.Length; index += 2)
            {
                doubleData[sampleIndex] = BitConverter.ToInt16(data, index);
                sampleIndex++;
            }

            double[] spectrum = FourierTransform.ComputeMagnitudeSpectrum(doubleData);
            double sum = 0;
            foreach (double item in spectrum)
            {
                sum += item;
            }
            if (sum < 0)
            {
                sum = 0;
            }

            // The mean spectrum magnitude is passed on as the level; no logarithm is taken here.
            double value = sum / spectrum.Length;
            DisplayDb(value);
        }

        private void DisplayDb(double db)
        {
            if (!working)
            {
                return;
            }
            // Levels outside the int range are treated as silence before the cast.
            if (db > int.MaxValue || db < int.MinValue)
            {
                db = 0;
            }
            // The cast binds before the multiply, so the level is truncated and then doubled. For
            // example, 35.7 gives (int)15.7 = 15, times 2 = 30; anything below 21 ends at 0 and
            // anything from 70 up is held at 100.
            int value = (int)(db - 20) * 2;
            if (value < 0)
            {
                value = 0;
            }
            if (value > 100)
            {
                value = 100;
            }
            progressBar.Value = value;
            labProgress.Text = value.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
