/*
 * Pager bar that owns a PageModel, sets its PageIndex when a button is pressed and calls the
 * owner's load callback. The owner reads the model to query its page and, once the page is shown,
 * calls SetButtonEnable, which records the shown page and updates the buttons and label. If a load
 * ends without that call, LoadPageAsync puts PageIndex back to the page still on screen.
 */
using Garretor.Dispenser.Entities.Pages;
using System;
using System.Threading.Tasks;

namespace Garretor.Dispenser.UI.UserControls.Pages
{
    /// <summary>
    /// 分页
    /// </summary>
    public partial class UcPage : UserControlBase
    {
        readonly Func<Task> _load;

        /// <summary>
        /// 表格显示中的页，上次刷新按钮时的PageIndex
        /// </summary>
        int _shownPageIndex = 1;

        /// <summary>
        /// 分页设定，翻页时修改PageIndex后重新加载
        /// </summary>
        public PageModel PageModel { get; }

        public UcPage(Func<Task> load) : this(load, new PageModel())
        {
        }

        protected UcPage(Func<Task> load, PageModel pageModel)
        {
            this._load = load;
            this.PageModel = pageModel;
            InitializeComponent();
            this.BtnFirst.Click += async (s, e) => await this.LoadPageAsync(1);
            // Previous and Next step from PageModel.PageIndex, which after each load equals the
            // shown page.
            this.BtnPrevious.Click += async (s, e) => await this.LoadPageAsync(this.PageModel.PageIndex - 1);
            this.BtnNext.Click += async (s, e) => await this.LoadPageAsync(this.PageModel.PageIndex + 1);
            this.BtnLast.Click += async (s, e) => await this.LoadPageAsync(this.PageCount);
        }

        /// <summary>
        /// 总页数，至少1页
        /// </summary>
        int PageCount => Math.Max(1, (this.PageModel.DataTotalCount + this.PageModel.PageSize - 1) / this.PageModel.PageSize);

        /// <summary>
        /// 转到指定页并加载；加载被取消(未刷新按钮)时回到显示中的页
        /// </summary>
        public async Task LoadPageAsync(int pageIndex)
        {
            this.PageModel.PageIndex = pageIndex;
            await this._load();
            // When the load called SetButtonEnable, _shownPageIndex already equals the requested
            // page, so this keeps it; otherwise the model returns to the displayed page.
            this.PageModel.PageIndex = this._shownPageIndex;
        }

        /// <summary>
        /// 按当前页与总页数设定按钮，并刷新页码
        /// </summary>
        public Task SetButtonEnable()
        {
            int pageCount = this.PageCount;
            this._shownPageIndex = this.PageModel.PageIndex;
            this.BtnFirst.Enabled = this.BtnPrevious.Enabled = this.PageModel.PageIndex > 1;
            // 45 rows at 20 per page give 3 pages, so page 3 disables Next and Last; 0 rows still
            // count as one page.
            this.BtnNext.Enabled = this.BtnLast.Enabled = this.PageModel.PageIndex < pageCount;
            this.lblPage.Text = $"第 {this.PageModel.PageIndex} / {pageCount} 页";
            return Task.CompletedTask;
        }
    }
}
