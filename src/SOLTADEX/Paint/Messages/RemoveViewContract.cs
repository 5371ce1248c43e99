namespace SOLTADEX.Paint.Messages
{
    /// <summary>
    /// Removes the view named by PageID and ViewID. The parameterless constructor leaves PageID 0
    /// and ViewID null until the properties are set.
    /// </summary>
    public class RemoveViewContract
    {
        private int pageID;
        private string viewID;
        public RemoveViewContract()
        { }
        public RemoveViewContract(int _pageID, string _viewID)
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
