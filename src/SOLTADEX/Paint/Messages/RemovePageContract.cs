//放置在Helper中的契约类型，它包含过于宽泛的Assembly依赖，所以会导致其他程序集不能很好地被重用。
namespace SOLTADEX.Paint.Messages
{
    /// <summary>
    /// ["删除页"]的契约类型
    /// </summary>
    public class RemovePageContract
    {
        public RemovePageContract()
        {
        }
    
        /// <summary>
        /// 索引
        /// </summary>
        /// <param name="_pageIndex"></param>
        public RemovePageContract(int _pageIndex)
        {
            this.PageIndex = _pageIndex;
        }

        /// <summary>
        /// 被删除页的索引。
        /// </summary>
        public int PageIndex { get; set; }
    }
}
