using System;

using PaintFramework.Views;


//放置在Helper中的契约类型，它包含过于宽泛的Assembly依赖，所以会导致其他程序集不能很好地被重用。
namespace SOLTADEX.Paint.Messages
{
    /// <summary>
    /// ["增加视图"]的契约类型
    /// </summary>
    [Serializable]
    public class AddViewContract : SOLTADEX.Communication.Basic.Engine.ContractStyle.Stream.BaseSerializeContract
    {
        /// <summary>
        /// 页对应的索引。
        /// </summary>
        public AddViewContract()
        {
        }

        public AddViewContract(int pageID, IView view)
        {
            this.PageID = pageID;
            this.View = view;
        }

        public int PageID { get; set; }

        /// <summary>
        /// 要进行分享的视图
        /// </summary>
        public IView View { get; set; }
    }
}
