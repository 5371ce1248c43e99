namespace SOLTADEX.Paint.Messages
{
    //这条消息用于清除一个Page
    public class ClearPageContract
    {
        /// <summary>
        /// Identifies the page to clear. The parameterless constructor leaves it at 0.
        /// </summary>
        private int pageID;
        public ClearPageContract()
        {
            this.pageID = 0;
        }
        public ClearPageContract(int _pageID)
        {
            this.pageID = _pageID;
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
    }
}
