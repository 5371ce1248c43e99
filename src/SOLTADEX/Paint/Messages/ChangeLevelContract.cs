namespace SOLTADEX.Paint.Messages
{
    /// <summary>
    /// Names the view whose layer changes by PageID and ViewID. The message itself carries no
    /// target level.
    /// </summary>
    public class ChangeLevelContract
    {
        private int pageID;
        private string viewID;
        public ChangeLevelContract()
        { }
        public ChangeLevelContract(int _pageID, string _viewID)
        {
            this.pageID = _pageID;
            this.viewID = _viewID;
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
    }
}
