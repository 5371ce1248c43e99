using System;
using SOLTADEX.Communication.Basic.Engine.ContractStyle.Stream;
using System.Drawing;
using PaintFramework.Views;

namespace SOLTADEX.Paint.Messages
{
    /// <summary>
    /// Carries a whole TextFont for the view named by PageID and ViewID. There is no constructor
    /// taking values, so all three are set through the properties.
    /// </summary>
    [Serializable]
    public class ChangeFontContract : BaseSerializeContract
    {
        private int pageID;
        private string viewID;
        private TextFont font;
        public ChangeFontContract()
        {
        }

        public ChangeFontContract(int pageID, string viewID, TextFont font)
        {
            this.pageID = pageID;
            this.viewID = viewID;
            this.font = font;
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
        public TextFont Font
        {
            get
            {
                return this.font;
            }
            set
            {
                this.font = value;
            }
        }
    }
}
