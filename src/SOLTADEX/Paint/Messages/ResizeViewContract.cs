using System;
using SOLTADEX.Communication.Basic.Engine.ContractStyle.Stream;
using PaintFramework.Views;
using System.Drawing;

namespace SOLTADEX.Paint.Messages
{
    [Serializable]
    public class ResizeViewContract:BaseSerializeContract
    {
        private int _pageID;
        private IResizeAction _action;
        private Point _endPt;

        public ResizeViewContract()
        { }

        public ResizeViewContract(int pageID, IResizeAction action, Point endPt)
        {
            this._pageID = pageID;
            this._action = action;
            this._endPt = endPt;
        }

        public int PageID
        {
            get { return _pageID; }
            set { _pageID = value; }
        }
        public IResizeAction Action
        {
            get { return _action; }
            set { _action = value; }
        }
        public Point EndPt
        {
            get { return _endPt; }
            set { _endPt = value; }
        }
    }
}
