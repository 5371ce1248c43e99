using System.Collections.Generic;

namespace SOLTADEX.Paint.Messages
{
    public class MoveViewsContract
    {
        private int _pageID;
        private List<string> _views;
        private int _deltX;
        private int _deltY;

        public MoveViewsContract()
        { }

        public MoveViewsContract(int _pageID, List<string> _views,
            int _deltX, int _deltY)
        {
            this._pageID = _pageID;
            this._views = _views;
            this._deltX = _deltX;
            this._deltY = _deltY;
        }

        public int PageID
        {
            get { return _pageID; }
            set { _pageID = value; }
        }
        public List<string> Views
        {
            get { return _views; }
            set { _views = value; }
        }
        public int DeltX
        {
            get { return _deltX; }
            set { _deltX = value; }
        }
        public int DeltY
        {
            get { return _deltY; }
            set { _deltY = value; }
        }
    }
}
