/*
 * Joins a date range and a time-of-day range into one query interval. It splits that interval into
 * hourly report rows, counted from the whole hour of the start, and gives each page the
 * sub-interval that covers its rows, so the pager moves through hours rather than stored records.
 */
using System;

namespace Garretor.Dispenser.Entities.Pages
{
    /// <summary>
    /// 按小时分页的报表查询
    /// </summary>
    public class ReportPageModel : PageModel
    {
        /// <summary>
        /// 开始日期，只取日期
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// 结束日期，只取日期
        /// </summary>
        public DateTime EndDate { get; set; }

        /// <summary>
        /// 开始时间，只取时分秒
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 结束时间，只取时分秒
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// 查询范围的开始
        /// </summary>
        public DateTime FullStartDateTime => StartDate.Date + StartTime.TimeOfDay;

        /// <summary>
        /// 查询范围的结束
        /// </summary>
        public DateTime FullEndDateTime => EndDate.Date + EndTime.TimeOfDay;

        /// <summary>
        /// 报表的小时行数：从开始所在的整点起，每小时一行，直到结束
        /// </summary>
        public override int DataTotalCount
        {
            get
            {
                // An empty or reversed range has no rows, which UcPage still shows as a single
                // page.
                if (FullEndDateTime <= FullStartDateTime)
                    return 0;

                long ticks = (FullEndDateTime - FirstHour).Ticks;
                // Ceiling division over hours: start 08:30 and end 10:15 give FirstHour 08:00 and
                // 2h15m, so 3 rows for 08, 09 and 10.
                return (int)((ticks + TimeSpan.TicksPerHour - 1) / TimeSpan.TicksPerHour);
            }
        }

        /// <summary>
        /// 当前页的开始：第1页为查询开始，之后各页为整点
        /// </summary>
        public DateTime StartDateTime => PageIndex <= 1 ? FullStartDateTime : FirstHour.AddHours(PreviousCount);

        /// <summary>
        /// 当前页的结束：本页最后一小时的结束，最后一页为查询结束
        /// </summary>
        public DateTime EndDateTime
        {
            get
            {
                // With PageSize 20 and FirstHour 08:00, page 2 runs from 04:00 the next day to
                // 00:00 the day after, clipped to the query end.
                DateTime pageEnd = FirstHour.AddHours(PreviousCount + PageSize);
                return pageEnd < FullEndDateTime ? pageEnd : FullEndDateTime;
            }
        }

        /// <summary>
        /// 之前各页的行数
        /// </summary>
        public int PreviousCount => (PageIndex - 1) * PageSize;

        /// <summary>
        /// 开始所在的整点
        /// </summary>
        DateTime FirstHour => new DateTime(FullStartDateTime.Year, FullStartDateTime.Month, FullStartDateTime.Day, FullStartDateTime.Hour, 0, 0);
    }
}
