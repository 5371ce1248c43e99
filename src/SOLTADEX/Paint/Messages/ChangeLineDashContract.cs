//放置在Helper中的契约类型，它包含过于宽泛的Assembly依赖，所以会导致其他程序集不能很好地被重用。
namespace SOLTADEX.Paint.Messages
{
    /// <summary>
    /// 用来改变线型
    /// </summary>
    public class ChangeLineDashContract
    {
        public ChangeLineDashContract()
        { 
        }

        /// <summary>
        /// 带参数的构造函数
        /// </summary>
        /// <param name="_pageID"></param>
        /// <param name="_viewID"></param>
        /// <param name="_isDash"></param>
        public ChangeLineDashContract(int _pageID, string _viewID, bool _isDash)
        {
            this.PageID = _pageID;
            this.ViewID = _viewID;
            this.IsDash = _isDash;
        }

        public int PageID { get; set; }
        public string ViewID { get; set; }
        public bool IsDash { get; set; }
    }
}
