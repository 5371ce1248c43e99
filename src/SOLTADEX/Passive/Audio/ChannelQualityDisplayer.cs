using System.Windows.Forms;
using System.Drawing;

namespace SOLTADEX.Passive.Audio
{
    /// <summary>
    /// 声道质量显示器。
    /// </summary>
    public partial class ChannelQualityDisplayer : UserControl
    {
        #region 构造函数
        /// <summary>
        /// 构造函数。
        /// </summary>
        public ChannelQualityDisplayer()
        {
            this.InitializeComponent();

            // Double buffering with all painting done in WM_PAINT keeps the dots from flickering
            // when they change.
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            this.SetStyle(ControlStyles.UserPaint, true);

            this.UpdateStyles();
        }
        #endregion

        #region Display
        private Color _colorSignal = Color.Green;
        public Color ColorSignal
        {
            get
            {
                return _colorSignal;
            }
            set
            {
                _colorSignal = value;
                // Redraws at once with the stored depth.
                this.ShowQuality(this._quality);
            }
        }

        private Color _colorNoSignal = Color.LightGray;
        public Color ColorNoSignal
        {
            get
            {
                return _colorNoSignal;
            }
            set
            {
                _colorNoSignal = value;
                this.ShowQuality(this._quality);
            }
        }

        private Color _colorBadSignal = Color.Red;
        public Color ColorBadSignal
        {
            get
            {
                return _colorBadSignal;
            }
            set
            {
                _colorBadSignal = value;
                this.ShowQuality(this._quality);
            }
        }

        #endregion

        #region Initialize
        private string _ownerID;
        private IMultimediaMonitor _multimediaMonitor;
        /// <summary>
        /// 初始化，传入该队列的帐号。
        /// </summary>
        public void Initialize(string _ownerID)
        {
            this._ownerID = _ownerID;
            this._multimediaMonitor = ((MultimediaClient.MultimediaManager)MultimediaManagerFactory.GetSingleton()).GetMonitor();
            this._multimediaMonitor.BufferDepthChanged += new ESBasic.CbGeneric<string, int, int>(_multimediaMonitor_BufferDepthChanged);

            this.ShowQuality(-1);
        }

        void _multimediaMonitor_BufferDepthChanged(string key, int newDepth, int msDepth)
        {
            // The monitor reports the depth of every queue; only this owner's key is shown.
            if (key == this._ownerID)
            {// 该队列的缓冲发生变化。
                this.ShowQuality(newDepth);
            }
        }

        private int _quality = -1;
        private void ShowQuality(int quality)
        {
            this.Update(20, 200, quality);
        }

        /// <summary>
        /// The step width is a fifth of (max - min); with 20 and 200 that is 36, so depth 164 or
        /// more gives one red dot, 128 to 163 two red, 92 to 127 three green, 56 to 91 four green,
        /// and anything lower, including 0, five green.
        /// </summary>
        private void Update(int minQuality, int maxQuality, int quality)
        {
            // The depth event may be raised off the UI thread; BeginInvoke queues this call to the
            // control's thread without waiting, and the return keeps the labels from being touched
            // here.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ESBasic.CbGeneric<int, int, int>(this.Update), new object[] { minQuality, maxQuality, quality });
                return;
            }

            // Kept so the colour setters can redraw the last depth.
            this._quality = quality;
            // Every dot is reset first, so each band below only sets the dots it lights.
            this.label1.BackColor = this.ColorNoSignal;
            this.label2.BackColor = this.ColorNoSignal;
            this.ledLabel1.BackColor = this.ColorNoSignal;
            this.ledLabel2.BackColor = this.ColorNoSignal;
            this.ledLabel3.BackColor = this.ColorNoSignal;

            // Negative means no data; Initialize passes -1 so all dots start unlit.
            if (quality < 0)
            {// 无数据，格子都关闭。
                return;
            }

            int fromSignal = (maxQuality - minQuality) / 5;
            if (quality >= maxQuality - fromSignal)
            {// 缓冲过深。
                this.label1.BackColor = this.ColorBadSignal;
            }
            else if (quality >= maxQuality - 2 * fromSignal)
            {// 缓冲较深。
                this.label1.BackColor = this.ColorBadSignal;
                this.label2.BackColor = this.ColorBadSignal;
            }
            else if (quality >= maxQuality - 3 * fromSignal)
            {// 信号3格。
                this.label1.BackColor = this.ColorSignal;
                this.label2.BackColor = this.ColorSignal;
                this.ledLabel1.BackColor = this.ColorSignal;
            }
            else if (quality >= maxQuality - 4 * fromSignal)
            {// 信号4格。
                this.label1.BackColor = this.ColorSignal;
                this.label2.BackColor = this.ColorSignal;
                this.ledLabel1.BackColor = this.ColorSignal;
                this.ledLabel2.BackColor = this.ColorSignal;
            }
            else
            {// 信号满格。
                this.label1.BackColor = this.ColorSignal;
                this.label2.BackColor = this.ColorSignal;
                this.ledLabel1.BackColor = this.ColorSignal;
                this.ledLabel2.BackColor = this.ColorSignal;
                this.ledLabel3.BackColor = this.ColorSignal;
            }
        }
        #endregion
    }
}
