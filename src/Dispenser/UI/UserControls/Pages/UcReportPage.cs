/*
 * Pager for hourly reports: it passes a ReportPageModel to the base, so the page count comes from
 * the number of report hours.
 */
using Garretor.Dispenser.Entities.Pages;
using System;
using System.Threading.Tasks;

namespace Garretor.Dispenser.UI.UserControls.Pages
{
    /// <summary>
    /// 报表分页，按小时翻页
    /// </summary>
    public class UcReportPage : UcPage
    {
        /// <summary>
        /// 报表查询与分页设定，即PageModel
        /// </summary>
        public ReportPageModel ReportPageModel => (ReportPageModel)this.PageModel;

        /// <summary>
        /// The cast in ReportPageModel always succeeds because this constructor supplies the model.
        /// </summary>
        public UcReportPage(Func<Task> load) : base(load, new ReportPageModel())
        {
        }
    }
}
