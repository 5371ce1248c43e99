//放置在Helper中的契约类型，它包含过于宽泛的Assembly依赖，所以会导致其他程序集不能很好地被重用。
namespace SOLTADEX.Paint.Messages
{
    /// <summary>
    /// 当前页改变的回执。
    /// </summary>
    public class CurrentPageIndexChangedContract
    {
        public CurrentPageIndexChangedContract()
        {
            this.PageIndex = 0;
        }

        /// <summary>
        /// 新的当前页的序列号。
        /// </summary>
        /// <param name="index"></param>
        public CurrentPageIndexChangedContract(int index)
        {
            this.PageIndex = index;
        }

        /// <summary>
        /// 新的当前页的序列号。
        /// </summary>
        public int PageIndex { get; set; }
    }
}
