namespace SOLTADEX.Paint.Messages
{
    /// <summary>
    /// 标准信息Type的整型。
    /// </summary>
    public class WBBroadcastTypes : SOLTADEX.Communication.Plus.Application.CustomizeInfo.BaseInformationTypes
    {
       
        /// <summary>
        /// Each action code is an int field left at its default 0, and nothing in this class
        /// assigns them. Until each property is set, all actions share the value 0. For example, if
        /// AddView and RemoveView are both left at 0, a type that matches AddView also matches
        /// RemoveView.
        /// </summary>
        private int addView;
        private int removeView;
        private int moveViews;
        private int resizeView;
        private int topMost;
        private int bottomMost;
        private int topMove;
        private int bottomMove;
        private int changeFilledColor;
        private int changeLineWidth;
        private int changeLineDash;
        private int changeLineColor;
        private int changeTextFont;
        private int changeContent;
        private int removePage;
        private int addPage;
        private int clearWork;
        private int clearPage;
        private int currentPageIndexChanged;
        private int laserPointerPositionChanged;
        private int scrollPositionChanged;
        private int getWork;

        /// <summary>
        /// Setters accept any int, even one another property already holds, so keeping the codes
        /// distinct is up to whoever fills this object. Codes live on the instance, not as
        /// constants. Two instances name the same action only if both were given the same number,
        /// so a sender and a receiver must be set up with matching values.
        /// </summary>
        /// <summary>
        /// Numbers the actions startKey + 1, startKey + 2, ... in the order of the properties
        /// below and sets the range that Contains checks to startKey .. the last code.
        /// </summary>
        public WBBroadcastTypes(int startKey)
        {
            this.AddView = startKey + 1;
            this.RemoveView = startKey + 2;
            this.MoveViews = startKey + 3;
            this.ResizeView = startKey + 4;
            this.TopMost = startKey + 5;
            this.BottomMost = startKey + 6;
            this.TopMove = startKey + 7;
            this.BottomMove = startKey + 8;
            this.ChangeFilledColor = startKey + 9;
            this.ChangeLineWidth = startKey + 10;
            this.ChangeLineDash = startKey + 11;
            this.ChangeLineColor = startKey + 12;
            this.ChangeTextFont = startKey + 13;
            this.ChangeContent = startKey + 14;
            this.RemovePage = startKey + 15;
            this.AddPage = startKey + 16;
            this.ClearWork = startKey + 17;
            this.ClearPage = startKey + 18;
            this.CurrentPageIndexChanged = startKey + 19;
            this.LaserPointerPositionChanged = startKey + 20;
            this.ScrollPositionChanged = startKey + 21;
            this.GetWork = startKey + 22;
            // The codes are already final, so the shift made by Initialize is left at 0.
            this.Initialize();
            this.StartKey = startKey;
        }

        public int AddView
        {
            get { return addView;}
            set { addView = value; }
        }

        public int RemoveView
        {
            get {  return  removeView;}
            set { removeView = value; }
        }

        public int MoveViews
        {
            get { return moveViews; }
            set { moveViews = value; }
        }

        public int ResizeView
        {
            get { return  resizeView;}
            set { resizeView = value; }
        }

        public int TopMost
        {
            get { return topMost; }
            set { topMost = value; }
        }

        public int BottomMost
        {
            get {  return  bottomMost;}
            set { bottomMost = value; }
        }

        public int TopMove
        {
            get { return topMove; }
            set { topMove = value; }
        }

        public int BottomMove
        {
            get { return bottomMove; }
            set { bottomMove = value; }
        }

        public int ChangeFilledColor
        {
            get {return changeFilledColor;}
            set { changeFilledColor = value; }
        }

        public int ChangeLineWidth
        {
            get { return changeLineWidth; }
            set { changeLineWidth = value; }
        }

        public int ChangeLineDash
        {
            get { return changeLineDash; }
            set { changeLineDash = value; }
        }

        public int ChangeLineColor
        {
            get { return changeLineColor; }
            set { changeLineColor = value; }
        }

        public int ChangeTextFont
        {
            get {return changeTextFont;}
            set { changeTextFont = value; }
        }

        public int ChangeContent
        {
            get { return  changeContent;}
            set { changeContent = value; }
        }

        public int RemovePage
        {
            get {return  removePage;}
            set { removePage = value; }
        }

        public int AddPage
        {
            get { return addPage; }
            set { addPage = value; }
        }

        public int ClearWork
        {
            get { return clearWork; }
            set { clearWork = value; }
        }

        public int ClearPage
        {
            get { return clearPage; }
            set { clearPage = value; }
        }

        public int CurrentPageIndexChanged
        {
            get {return  currentPageIndexChanged;}
            set { currentPageIndexChanged = value; }
        }

        public int LaserPointerPositionChanged
        {
            get {return  laserPointerPositionChanged;}
            set { laserPointerPositionChanged = value; }
        }

        public int ScrollPositionChanged
        {
            get { return scrollPositionChanged; }
            set { scrollPositionChanged = value; }
        }

        public int GetWork
        {
            get { return getWork; }
            set { getWork = value; }
        }
    }
}
