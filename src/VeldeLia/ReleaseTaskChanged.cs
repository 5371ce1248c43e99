namespace VeldeLia
{
    /// <summary>
    /// 修改任务后
    /// </summary>
    public class ReleaseTaskChanged
    {
        /// <summary>
        /// Every field starts at its default, so a new instance describes task 0 with no buyers,
        /// nothing taken over, and no cancellation.
        /// </summary>
        public ReleaseTaskChanged()
        {
        }

        private long _TaskID = 0;
        public long TaskID
        {
            get
            {
                return _TaskID;
            }
            set
            {
                _TaskID = value;
            }
        }

        /// <summary>
        /// Setters accept any value without checks, including negatives.
        /// </summary>
        private int _BuyerCount = 0;
        public int BuyerCount
        {
            get
            {
                return _BuyerCount;
            }

            set
            {
                _BuyerCount = value;
            }
        }

        private int _TakeOver = 0;
        public int TakeOver
        {
            get
            {
                return _TakeOver;
            }

            set
            {
                _TakeOver = value;
            }
        }

        /// <summary>
        /// Stays false unless explicitly set.
        /// </summary>
        private bool _IsCancel=false;
        public bool IsCancel
        {
            get
            {
                return _IsCancel;
            }

            set
            {
                _IsCancel = value;
            }
        }
    }
}
