namespace SOLTADEX.Engine
{
    /// <summary>
    /// 高级选项
    /// </summary>
    public class AdvancedOptions
    {
        #region 变量

        /// <summary>
        /// All audio processing stages start enabled.
        /// </summary>
        bool useAEC4Audio = true;
        bool useNoiseReduction = true;
        bool useAGC4Audio = true;
        bool useAEQ4Audio = true;
        /// <summary>
        /// Off by default. Per the property note, changing it only takes effect after a reconnect.
        /// </summary>
        bool useCameraOriginFormatFirst = false;
        bool allowDiscardFrameWhenBroadcast = true;
        /// <summary>
        /// Zero by default. The setter keeps it a whole multiple of 10.
        /// </summary>
        int maxEndSoundSpanInMsecs = 0;
        #endregion

        #region property
        /// <summary>
        /// 音频是否使用回声消除 AEC
        /// </summary>
        public bool UseAEC4Audio
        {
            get { return this.useAEC4Audio; }
            set { this.useAEC4Audio = value; }
        }
        /// <summary>
        /// 音频是否使用噪音抑制
        /// </summary>
        public bool UseNoiseReduction
        {
            get { return this.useNoiseReduction; }
            set { this.useNoiseReduction = value; }
        }
        /// <summary>
        ///音频是否使用自动增益控制 AGC
        /// </summary>
        public bool UseAGC4Audio
        {
            get { return this.useAGC4Audio; }
            set { this.useAGC4Audio = value; }
        }
        /// <summary>
        ///音频是否使用 AEQ
        /// </summary>
        public bool UseAEQ4Audio
        {
            get { return this.useAEQ4Audio; }
            set { this.useAEQ4Audio = value; }
        }
        /// <summary>
        /// 是否使用视频采集设备的原始格式,而不是自创格式COSM.如果要改变此参数,需要先断开连接.再重新连接生效.
        /// </summary>
        public bool UseCameraOriginFormatFirst
        {
            get { return this.useCameraOriginFormatFirst; }
            set { this.useCameraOriginFormatFirst = value; }
        }

        /// <summary>
        /// 广播帧率过快时,是否允许丢弃视频帧
        /// </summary>
        public bool AllowDiscardFrameWhenBroadcast
        {
            get { return this.allowDiscardFrameWhenBroadcast; }
            set { this.allowDiscardFrameWhenBroadcast = value; }
        }

        /// <summary>
        /// 间歇性的有声和无声切换,最大可接受的无声时间,单位:毫秒.
        /// </summary>
        public int MaxEndSoundSpanInMSecs
        {
            get { return this.maxEndSoundSpanInMsecs; }
            // Integer division truncates toward zero to a multiple of 10 ms, so 57 becomes 50, -57
            // becomes -50 and 9 becomes 0.
            set { this.maxEndSoundSpanInMsecs = (value / 10) * 10; }
        }
        #endregion
    }
}
