namespace SOLTADEX.Paint.Messages
{
    /// <summary>
    /// Sets the line width of the view named by PageID and ViewID.
    /// </summary>
    public class ChangeLineWidthContract
    {
        private int pageID;
        private string viewID;
        /// <summary>
        /// The width is stored as given. Nothing here rejects zero, negative or NaN values, so
        /// these travel unchanged.
        /// </summary>
        private float lineWidth;
        public ChangeLineWidthContract()
        {
        }
        public ChangeLineWidthContract(int _pageID, string _viewID, float _lineWidth)
        {
            this.pageID = _pageID;
            this.viewID = _viewID;
            this.lineWidth = _lineWidth;
        }
        public int PageID
        {
            get
            {
                return this.pageID;
            }
            set
            {
                this.pageID = value;
            }
        }
        public string ViewID
        {
            get
            {
                return this.viewID;
            }
            set
            {
                this.viewID = value;
            }
        }
        public float LineWidth
        {
            get
            {
                return this.lineWidth;
            }
            set
            {
                this.lineWidth = value;
            }
        }
    }
}
