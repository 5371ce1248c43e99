using System;
using System.Drawing;


//放置在Helper中的契约类型，它包含过于宽泛的Assembly依赖，所以会导致其他程序集不能很好地被重用。
namespace SOLTADEX.Paint.Messages
{
    /// <summary>
    /// 用来改变颜色
    /// </summary>
    [Serializable]
    public class ChangeColorContract : SOLTADEX.Communication.Basic.Engine.ContractStyle.Stream.BaseSerializeContract
    {
        /// <summary>
        /// 指定的Page的ID
        /// </summary>
        public ChangeColorContract()
        {
        }

        public ChangeColorContract(int pageID, string viewID, Color color)
        {
            this.PageID = pageID;
            this.ViewID = viewID;
            this.Color = color;
        }

        public int PageID { get; set; }
        /// <summary>
        /// 指定的Page下的指定的View的ID
        /// </summary>
        public string ViewID { get; set; }
        /// <summary>
        /// 颜色
        /// </summary>
        public Color Color { get; set; }
    }
}
