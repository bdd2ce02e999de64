namespace Garretor.Dispenser.Entities.Pages
{
    /// <summary>
    /// 分页
    /// </summary>
    public class PageModel
    {
        /// <summary>
        /// 当前页，从1开始
        /// </summary>
        public int PageIndex { get; set; } = 1;

        /// <summary>
        /// 每页条数
        /// </summary>
        public int PageSize { get; set; } = 20;

        /// <summary>
        /// 总条数
        /// </summary>
        public virtual int DataTotalCount { get; set; }
    }
}
