namespace SOLTADEX.Paint.Messages
{
    /// <summary>
    /// Replaces a view's text, naming the view by PageID and ViewID as the other view messages do.
    /// </summary>
    public class ChangeContentContract
    {
        private int pageID;
        private string viewID;
        /// <summary>
        /// The new text is stored as given, so null and empty strings are both carried unchanged.
        /// </summary>
        private string content;
        public ChangeContentContract()
        { }
        public ChangeContentContract(int _pageID, string _viewID,string _content)
        {
            this.pageID = _pageID;
            this.viewID = _viewID;
            this.content = _content;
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
        public string Content
        {
            get
            {
                return this.content;
            }
            set
            {
                this.content = value;
            }
        }
    }
}
