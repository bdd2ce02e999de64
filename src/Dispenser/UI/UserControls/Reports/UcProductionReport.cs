/*
 * Builds an hour-by-hour production report for the chosen time range and shows it in the grid,
 * with a total row at the end. LoadReportListAsync copies the date and time pickers into the
 * pager's shared page model. It then runs three SQLite reads: process results, equipment status
 * change points and upstream/downstream link waits. Status and wait intervals are cut at
 * whole-hour boundaries so that each piece falls inside one hour row. The pager control in the
 * footer holds the model and gets LoadReportListAsync as its load callback; the shift combo box
 * only rewrites the pickers. Yield and efficiency percentages come from two helpers shared by the
 * hour rows and the total.
 */
using FreeSql;
using Garretor.Dispenser.Entities.EQPStatuses;
using Garretor.Dispenser.Entities.LinkWaits;
using Garretor.Dispenser.Entities.Pages;
using Garretor.Dispenser.Entities.ProcessDatas;
using Garretor.Dispenser.Entities.Reports;
using Garretor.Dispenser.Entities.Settings;
using Garretor.Dispenser.Enums;
using Garretor.Dispenser.Extensions;
using Garretor.Dispenser.UI.Forms.ProcessDatas;
using Garretor.Dispenser.UI.UserControls.Pages;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Garretor.Dispenser.UI.UserControls.Reports
{
    /// <summary>
    /// 生产统计
    /// </summary>
    public partial class UcProductionReport : UserControlBase
    {
        /// <summary>
        /// Replaced in the constructor by the pager's own model, so both controls read and write
        /// the same page state, such as PreviousCount used for row numbers.
        /// </summary>
        readonly ReportPageModel _reportPageModel;
        readonly UcReportPage _ucReportPage;
        /// <summary>
        /// Grid rows for the current load; cleared and refilled by each LoadReportListAsync, with
        /// the total row last. Being a BindingList, its additions reach the bound grid.
        /// </summary>
        readonly BindingList<ProductionReportModel> _dataList;

        /// <summary>
        /// The pager is created after InitializeComponent because it is added into panelFooter, and
        /// it is handed LoadReportListAsync as the method it runs to load a page.
        /// </summary>
        public UcProductionReport()
        {
            this._reportPageModel = new ReportPageModel();
            this._dataList = new BindingList<ProductionReportModel>();
            InitializeComponent();
            this.tlpHeader.SetDoubleBuffered(true);
            this.Load += UcProductionReport_Load;
            this.BtnSearch.Click += BtnSearch_Click;
            this.BtnChart.Click += BtnChart_Click;

            this._ucReportPage = new UcReportPage(LoadReportListAsync)
            {
                Dock = DockStyle.Fill,
            };
            // The model built above is dropped here; from now on the pager's model is the one
            // filled from the pickers.
            this._reportPageModel = _ucReportPage.ReportPageModel;
            this.panelFooter.Controls.Add(this._ucReportPage);
        }

        async void UcProductionReport_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, so the binding, the config lookup and the query below run
            // only at run time.
            if (!this.DesignMode)
            {
                this.DgvMain.AllowUserToAddRows = false;
                // With AutoGenerateColumns off, only the designer's columns show, matched to
                // ProductionReportModel through their DataPropertyName.
                this.DgvMain.AutoGenerateColumns = false;
                this.DgvMain.DataSource = this._dataList;
                this.CbbWork.DisplayMember = "Key";
                this.CbbWork.ValueMember = "Value";
                // The list pairs each WorkType's description, shown as Key, with its int value as
                // Value, which the selection handler converts back to an int.
                this.CbbWork.DataSource = EnumExtension.ToNumDescList<WorkType, int>();
                // Subscribed only after DataSource is set and then called once by hand, so setting
                // the source does not run the handler and the pickers get the shift range exactly
                // once before the first load.
                this.CbbWork.SelectedIndexChanged += CbbWork_SelectedIndexChanged;
                this.CbbWork_SelectedIndexChanged(null, EventArgs.Empty);

                // The first report loads with the shift range just placed in the pickers.
                await this.LoadReportListAsync();
            }
        }

        /// <summary>
        /// Only presets the four pickers from the configured shift hours; it runs no query, so the
        /// user still presses Search.
        /// </summary>
        void CbbWork_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.CbbWork.SelectedIndex > -1)
            {
                int workType = Convert.ToInt32(this.CbbWork.SelectedValue);
                WorkModel work = GlobalManager.Instance.DispConfig.Work;

                DateTime now = DateTime.Now;

                DateTime dayStartTime;
                // Configured shift times are completed with seconds and placed on today's date; a
                // value that doesn't parse falls back to 07:00 or 19:00.
                if (!DateTime.TryParse($"{now:yyyy-MM-dd} {work.DayWork.StartTime}:00", out dayStartTime))
                    dayStartTime = DateTime.Parse($"{now:yyyy-MM-dd} 07:00:00");

                DateTime dayEndTime;
                if (!DateTime.TryParse($"{now:yyyy-MM-dd} {work.DayWork.EndTime}:00", out dayEndTime))
                    dayEndTime = DateTime.Parse($"{now:yyyy-MM-dd} 19:00:00");


                DateTime nightStartTime;
                // The night shift is taken to start the evening before and end this morning, e.g.
                // yesterday 19:00 to today 07:00 with the fallback hours.
                if (!DateTime.TryParse($"{now.AddDays(-1):yyyy-MM-dd} {work.NightWork.StartTime}:00", out nightStartTime))
                    nightStartTime = DateTime.Parse($"{now.AddDays(-1):yyyy-MM-dd} 19:00:00");

                DateTime nightEndTime;
                if (!DateTime.TryParse($"{now:yyyy-MM-dd} {work.NightWork.EndTime}:00", out nightEndTime))
                    nightEndTime = DateTime.Parse($"{now:yyyy-MM-dd} 07:00:00");

                // For example, with the fallback hours the automatic choice at 20:30 is tonight
                // 19:00 to tomorrow 07:00, and at 05:00 it is yesterday 19:00 to today 07:00.
                if (workType == (int)WorkType.Day)
                {
                    this.SetDtpDateTime(dayStartTime, dayEndTime);
                }
                else if (workType == (int)WorkType.Night)
                {
                    this.SetDtpDateTime(nightStartTime, nightEndTime);
                }
                else
                {
                    // With neither Day nor Night selected, the current shift is chosen by whether
                    // now falls within today's day shift; after it, tonight's shift is the current one.
                    if (now >= dayStartTime && now <= dayEndTime)
                        this.SetDtpDateTime(dayStartTime, dayEndTime);
                    else if (now > dayEndTime)
                        this.SetDtpDateTime(nightStartTime.AddDays(1), nightEndTime.AddDays(1));
                    else
                        this.SetDtpDateTime(nightStartTime, nightEndTime);
                }
            }
        }

        /// <summary>
        /// Each value goes to both its date picker and its time picker; the time pickers show only
        /// HH:mm and the date pickers only the date.
        /// </summary>
        void SetDtpDateTime(DateTime startTime, DateTime endTime)
        {
            this.dtpStartDate.Value = startTime;
            this.dtpEndDate.Value = endTime;
            this.dtpStartTime.Value = startTime;
            this.dtpEndTime.Value = endTime;
        }

        /// <summary>
        /// Disabled until the page load finishes, so a second click cannot start an overlapping
        /// search.
        /// </summary>
        async void BtnSearch_Click(object sender, EventArgs e)
        {
            this.BtnSearch.Enabled = false;
            // A new search always starts again from page one, through the pager, so a cancelled
            // search keeps the shown page.
            await this._ucReportPage.LoadPageAsync(1);
            this.BtnSearch.Enabled = true;
        }

        void BtnChart_Click(object sender, EventArgs e)
        {
            // The chart covers the whole range last read from the pickers, not only this page; an
            // open chart is reloaded instead of opening a second one. A range the search rejected
            // is rejected here too.
            var range = Tuple.Create(this._reportPageModel.FullStartDateTime, this._reportPageModel.FullEndDateTime);
            if (range.Item1 > range.Item2)
            {
                this.MessageBoxWarning("开始时间大于结束时间！查询取消！");
                return;
            }

            // IsVisible is checked on the chart form type; when it is set, the first open chart
            // form is found among the application's open forms and given the new range.
            if (FrmProcessDataChart.IsVisible)
                Application.OpenForms.OfType<FrmProcessDataChart>().FirstOrDefault()?.FrmProcessDataChart_ReLoad(range);
            else
                new FrmProcessDataChart(range).Show();
        }

        /// <summary>
        /// Rebuilds every row of _dataList for the picker range; it is awaited by Load and handed
        /// to the pager as its load callback. Failures are caught and shown as a warning, so
        /// callers don't see exceptions.
        /// </summary>
        public async Task LoadReportListAsync()
        {
            try
            {
                // The pickers are copied into the shared model first, since the model's
                // StartDateTime and EndDateTime are what the queries use.
                this._reportPageModel.StartDate = this.dtpStartDate.Value;
                this._reportPageModel.EndDate = this.dtpEndDate.Value;
                this._reportPageModel.StartTime = this.dtpStartTime.Value;
                this._reportPageModel.EndTime = this.dtpEndTime.Value;

                var startTime = this._reportPageModel.StartDateTime;
                var endTime = this._reportPageModel.EndDateTime;

                // An inverted range stops before the list is cleared, so the previous rows stay
                // shown.
                if (startTime > endTime)
                {
                    this.MessageBoxWarning("开始时间大于结束时间！查询取消！");
                    return;
                }

                // All three reads finish before the list is cleared; they are synchronous database
                // calls made on the UI thread.
                var processDataList = this.GetProcessDataList(startTime, endTime);
                var linkWaitList = this.GetLinkWaitList(startTime, endTime);
                var eqpStatusList = this.GetEQPStatusList(startTime, endTime);

                this._dataList.Clear();
                // Row numbers continue from the pager's PreviousCount, e.g. 20 previous rows make
                // this page's third hour row number 23.
                var pCount = this._reportPageModel.PreviousCount;
                int rowNum = 1;

                // The start is rounded down to its whole hour, e.g. 07:30 becomes 07:00, so the
                // first row carries its full hour even though the queries only cover data from
                // 07:30.
                DateTime intStartTime = DateTime.Parse($"{startTime:yyyy-MM-dd HH}:00:00");

                // One row per hour while that hour begins before endTime; a range ending at 18:30
                // still gets an 18 row, while one ending at exactly 19:00 gets no 19 row.
                for (DateTime dt = intStartTime; dt < endTime; dt = dt.AddHours(1))
                {
                    var iDate = dt.ToString("yyyy-MM-dd");
                    var iHour = $"{dt.Hour:00}";
                    var sTime = DateTime.Parse($"{dt:yyyy-MM-dd HH}:00:00");
                    var eTime = DateTime.Parse($"{dt.AddHours(1):yyyy-MM-dd HH}:00:00");

                    // Only pieces lying wholly inside [sTime, eTime] count; the helpers below cut
                    // their intervals at whole hours so the pieces fit, while an unsplit interval
                    // spanning two hours matches no row.
                    var upStreamList = linkWaitList.UpStreamList.Where(w => w.WaitStartTime >= sTime && w.WaitEndTime <= eTime).ToList();
                    var downStreamList = linkWaitList.DownStreamList.Where(w => w.WaitStartTime >= sTime && w.WaitEndTime <= eTime).ToList();
                    // Durations are summed in milliseconds and truncated to a whole millisecond.
                    var upStreamTime = TimeSpan.FromMilliseconds((long)upStreamList.Sum(s => s.DurationTimeSpan.TotalMilliseconds));
                    var downStreamTime = TimeSpan.FromMilliseconds((long)downStreamList.Sum(s => s.DurationTimeSpan.TotalMilliseconds));

                    // Canceled time counts as idle and Occupied time as running; any other status
                    // value is left out of both.
                    var idleList = eqpStatusList.Where(w => w.Status.Equals(EQPStatusType.Canceled) && w.StartTime >= sTime && w.EndTime <= eTime).ToList();
                    var runList = eqpStatusList.Where(w => w.Status.Equals(EQPStatusType.Occupied) && w.StartTime >= sTime && w.EndTime <= eTime).ToList();
                    var idleTime = TimeSpan.FromMilliseconds((long)idleList.Sum(s => s.DurationTimeSpan.TotalMilliseconds));
                    var runningTime = TimeSpan.FromMilliseconds((long)runList.Sum(s => s.DurationTimeSpan.TotalMilliseconds));

                    // Matches on the two-digit hour string, the same form SQLite's strftime('%H')
                    // returns, e.g. "07".
                    ProductionReportModel item = processDataList.FirstOrDefault(f => !string.IsNullOrEmpty(f.CurrentDate) && !string.IsNullOrEmpty(f.CurrentHour) && f.CurrentDate.Equals(iDate) && f.CurrentHour.Equals(iHour));
                    // An hour with no process rows still gets a row, with zero counts but with its
                    // wait and status times.
                    if (item == null)
                    {
                        this._dataList.Add(new ProductionReportModel()
                        {
                            RowNum = pCount + rowNum,
                            CurrentDate = dt.ToString("yyyy-MM-dd"),
                            CurrentHour = iHour,
                            ResultOK = 0,
                            ResultNG = 0,
                            Yield = 0,
                            UpStreamWait = upStreamTime,
                            DownStreamWait = downStreamTime,
                            IdleTime = idleTime,
                            RunningTime = runningTime,
                            Efficency = GetEfficency(idleTime, runningTime),
                        });
                    }
                    else
                    {
                        // The queried row object itself is completed and added, keeping ResultOK
                        // and ResultNG from the query.
                        item.RowNum = pCount + rowNum;
                        item.Yield = GetYield(item.ResultOK, item.ResultNG);
                        item.UpStreamWait = upStreamTime;
                        item.DownStreamWait = downStreamTime;
                        item.IdleTime = idleTime;
                        item.RunningTime = runningTime;
                        item.Efficency = GetEfficency(idleTime, runningTime);

                        this._dataList.Add(item);
                    }

                    rowNum++;
                }

                // Grouping on a constant puts all rows in one group; an empty list gives no group,
                // FirstOrDefault returns null and no total row is added.
                var result = this._dataList.GroupBy(s => 1).Select(g => new
                {
                    sumResultOK = g.Sum(s => s.ResultOK),
                    sumResultNG = g.Sum(s => s.ResultNG),
                    sumUpStreamTime = TimeSpan.FromMilliseconds((long)g.Sum(s => s.UpStreamWait.TotalMilliseconds)),
                    sumDownStreamTime = TimeSpan.FromMilliseconds((long)g.Sum(s => s.DownStreamWait.TotalMilliseconds)),
                    sumIdleTime = TimeSpan.FromMilliseconds((long)g.Sum(s => s.IdleTime.TotalMilliseconds)),
                    sumRunningTime = TimeSpan.FromMilliseconds((long)g.Sum(s => s.RunningTime.TotalMilliseconds)),
                }).FirstOrDefault();

                if (result != null)
                {
                    // The total has no RowNum and shows "Total" in the hour column; its yield and
                    // efficiency come from the summed counts and times, not from an average of the
                    // hourly percentages.
                    this._dataList.Add(new ProductionReportModel()
                    {
                        CurrentDate = string.Empty,
                        CurrentHour = "Total",
                        ResultOK = result.sumResultOK,
                        ResultNG = result.sumResultNG,
                        Yield = GetYield(result.sumResultOK, result.sumResultNG),
                        UpStreamWait = result.sumUpStreamTime,
                        DownStreamWait = result.sumDownStreamTime,
                        IdleTime = result.sumIdleTime,
                        RunningTime = result.sumRunningTime,
                        Efficency = GetEfficency(result.sumIdleTime, result.sumRunningTime),
                    });
                }

                // The pager's buttons are updated only after a successful load; the early return
                // and the catch skip this.
                this.DgvMain.Refresh();
                await this._ucReportPage.SetButtonEnable();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                this.MessageBoxWarning("查询失败！" + ex.Message);
            }
        }

        /// <summary>
        /// Returns one row per date and hour that has any process record in the range, with OK and
        /// NG counts; hours without records are absent and filled in by the caller.
        /// </summary>
        List<ProductionReportModel> GetProcessDataList(DateTime startTime, DateTime endTime)
        {
            StringBuilder sql = new StringBuilder();
            // Every hour with parts drives the LEFT JOIN and counts its OK parts, so an hour with
            // NG parts but no OK parts still gets its row, with zero OK.
            sql.Append("SELECT a.CurrentDate,a.CurrentHour,SUM(a.OK) AS ResultOK,IFNULL(SUM(b.NG),0) AS ResultNG ")
                .Append("FROM (")
                .Append("SELECT strftime('%Y-%m-%d',CurrentTime) AS CurrentDate,strftime('%H',CurrentTime) AS CurrentHour,count(CASE WHEN ProcessResult=0 THEN Id END) AS OK ")
                .Append("FROM ProcessDataEntity ")
                .Append("WHERE CurrentTime BETWEEN @StartTime AND @EndTime ")
                .Append("GROUP BY CurrentDate,CurrentHour ")
                .Append(") AS a ")
                .Append("LEFT JOIN (")
                .Append("SELECT strftime('%Y-%m-%d',CurrentTime) AS CurrentDate,strftime('%H',CurrentTime) AS CurrentHour,count(Id) AS NG ")
                .Append("FROM ProcessDataEntity ")
                .Append("WHERE CurrentTime BETWEEN @StartTime AND @EndTime AND ProcessResult=1 ")
                .Append("GROUP BY CurrentDate,CurrentHour ")
                .Append(") AS b ON a.CurrentDate = b.CurrentDate AND a.CurrentHour = b.CurrentHour ")
                .Append("GROUP BY a.CurrentDate,a.CurrentHour");

            // The SQL uses SQLite's strftime and IFNULL, and BETWEEN includes both ends;
            // ProcessResult 0 counts as OK and 1 as NG, and any other value counts toward neither.
            // The column list maps each result row onto ProductionReportModel.
            return GlobalManager.Instance.FreeSql.Select<ProcessDataEntity>()
                .WithSql(sql.ToString(), new { StartTime = startTime, EndTime = endTime })
                .ToList<ProductionReportModel>("CurrentDate,CurrentHour,ResultOK,ResultNG");
        }

        /// <summary>
        /// Turns status change points into consecutive intervals, each inside one whole hour, for
        /// the caller to sum per hour.
        /// </summary>
        List<EQPStatusRecordsModel<EQPStatusType>> GetEQPStatusList(DateTime startTime, DateTime endTime)
        {
            StringBuilder sql = new StringBuilder();
            // Every status is collapsed to 3 or 0; besides the in-range points, the query fetches
            // the last point before the range and the first after it, so statuses at startTime and
            // past endTime are known.
            sql.Append("SELECT t.CurrentTime,t.Status ")
                .Append("FROM(")
                .Append("SELECT u1.CurrentTime, u1.Status ")
                .Append("FROM(")
                .Append("SELECT CurrentTime,CASE WHEN Status <> 3 THEN 0 ELSE 3 END AS Status ")
                .Append("FROM EQPCurrentStatusEntity ")
                .Append("WHERE CurrentTime < @StartTime ")
                .Append("ORDER BY Id DESC LIMIT 1) u1 ")
                .Append("UNION ALL ")
                .Append("SELECT u2.CurrentTime, u2.Status ")
                .Append("FROM(")
                .Append("SELECT CurrentTime,CASE WHEN Status <> 3 THEN 0 ELSE 3 END AS Status ")
                .Append("FROM EQPCurrentStatusEntity ")
                .Append("WHERE CurrentTime > @EndTime ")
                .Append("ORDER BY Id LIMIT 1) u2 ")
                .Append("UNION ALL ")
                .Append("SELECT CurrentTime,0 AS Status ")
                .Append("FROM EQPCurrentStatusEntity ")
                .Append("WHERE CurrentTime BETWEEN @StartTime AND @EndTime ")
                .Append("AND Status <> 3 ")
                .Append("UNION ALL ")
                .Append("SELECT CurrentTime,3 AS Status ")
                .Append("FROM EQPCurrentStatusEntity ")
                .Append("WHERE CurrentTime BETWEEN @StartTime AND @EndTime ")
                .Append("AND Status = 3) t ")
                .Append("ORDER BY t.CurrentTime DESC");

            var dataList = GlobalManager.Instance.FreeSql.Select<EQPCurrentStatusEntity>()
                .WithSql(sql.ToString(), new { StartTime = startTime, EndTime = endTime })
                .ToList<EQPCurrentStatusEntity>("CurrentTime,Status");

            var statusList = new List<EQPCurrentStatusEntity>();
            DateTime intStartTime = DateTime.Parse($"{startTime:yyyy-MM-dd HH}:00:00");
            // Boundaries run from the start's whole hour up to endTime plus one hour, inclusive;
            // with start 07:30 and end 18:30 they are 07:00 through 19:00.
            for (DateTime dt = intStartTime; dt <= endTime.AddHours(1); dt = dt.AddHours(1))
            {
                var hourTime = DateTime.Parse($"{dt:yyyy-MM-dd HH}:00:00");
                // Because dataList is sorted newest first, the first row at or before the hour
                // boundary is the status in force at that boundary, so each hour gets a synthetic
                // change point and no interval spans two hours. A boundary before startTime takes
                // the status in force at startTime, where the first point is moved below.
                var boundaryStatus = dataList.FirstOrDefault(f => f.CurrentTime <= (hourTime < startTime ? startTime : hourTime));
                if (boundaryStatus != null)
                {
                    statusList.Add(new EQPCurrentStatusEntity()
                    {
                        CurrentTime = hourTime,
                        Status = boundaryStatus.Status,
                    });
                }
            }

            // Only real change points inside the range are added; the points before and after the
            // range only supply boundary statuses.
            dataList.ForEach(item =>
            {
                if (item.CurrentTime >= startTime && item.CurrentTime <= endTime)
                {
                    statusList.Add(item);
                }
            });

            // Points are put in time order so that each consecutive pair makes one interval.
            statusList.Sort((a, b) => a.CurrentTime.CompareTo(b.CurrentTime));

            var recordList = new List<EQPStatusRecordsModel<EQPStatusType>>();
            // Interval i runs from point i-1 to point i with the status of point i-1; the first
            // point only yields a zero-length record at startTime. With no points at all, no
            // records are returned.
            for (int i = 0; i < statusList.Count; i++)
            {
                DateTime sTime;
                DateTime eTime;
                EQPStatusType status;
                if (i == 0)
                {
                    // The first point is moved forward to startTime, so time before the range is
                    // not counted in the first interval.
                    statusList[i].CurrentTime = startTime;
                    sTime = statusList[i].CurrentTime;
                    eTime = statusList[i].CurrentTime;
                    status = (EQPStatusType)statusList[i].Status;
                }
                else if (i == statusList.Count - 1)
                {
                    // Only the last interval is clipped at endTime: with end 18:30, a last point
                    // at 19:00 and the one before at 18:20, the record becomes 18:20 to 18:30.
                    if (statusList[i - 1].CurrentTime < endTime && statusList[i].CurrentTime > endTime)
                    {
                        sTime = statusList[i - 1].CurrentTime;
                        eTime = endTime;
                    }
                    else
                    {
                        sTime = statusList[i - 1].CurrentTime;
                        eTime = statusList[i].CurrentTime;
                    }

                    status = (EQPStatusType)statusList[i - 1].Status;
                }
                else
                {
                    sTime = statusList[i - 1].CurrentTime;
                    eTime = statusList[i].CurrentTime;
                    status = (EQPStatusType)statusList[i - 1].Status;
                }

                recordList.Add(new EQPStatusRecordsModel<EQPStatusType>()
                {
                    Status = status,
                    StartTime = sTime,
                    EndTime = eTime,
                    DurationTimeSpan = eTime - sTime
                });
            }

            return recordList;
        }

        /// <summary>
        /// Collects upstream and downstream link waits touching the range and splits each at
        /// whole-hour boundaries, so the caller can sum them per hour.
        /// </summary>
        LinkWaitListModel GetLinkWaitList(DateTime startTime, DateTime endTime)
        {
            var insideSql = GlobalManager.Instance.FreeSql.Select<LinkWaitEntity>()
                .Where(w => w.WaitStartTime >= startTime && w.WaitEndTime <= endTime)
                .ToSql();

            // Waits that began before the range and reach into it, and waits that begin inside but
            // end after it, are fetched too so that their in-range parts can be split out below. A
            // wait around the whole range is only in the first of these, so it is fetched once.
            var startBeforeSql = GlobalManager.Instance.FreeSql.Select<LinkWaitEntity>()
                .Where(w => w.WaitStartTime < startTime && w.WaitEndTime >= startTime)
                .ToSql();

            var endAfterSql = GlobalManager.Instance.FreeSql.Select<LinkWaitEntity>()
                .Where(w => w.WaitStartTime >= startTime && w.WaitStartTime <= endTime && w.WaitEndTime > endTime)
                .ToSql();

            // The three statements are passed together as the source of one select, mapped onto
            // LinkWaitModel by the listed columns.
            var dataList = GlobalManager.Instance.FreeSql.Select<LinkWaitEntity>()
                .WithSql(insideSql)
                .WithSql(startBeforeSql)
                .WithSql(endAfterSql)
                .ToList<LinkWaitModel>("LinkType,WaitStartTime,WaitEndTime");

            // Each direction is split into its own list and cut separately below.
            var upStreamList = dataList.Where(w => w.LinkType.Equals(LinkType.UpStream)).ToList();
            var downStreamList = dataList.Where(w => w.LinkType.Equals(LinkType.DownStream)).ToList();

            // This loop starts at startTime itself rather than the whole hour; the boundary is
            // rounded down inside. At each boundary the last straddling piece per direction, the
            // remainder left by the previous split, is split again.
            for (DateTime dt = startTime; dt <= endTime.AddHours(1); dt = dt.AddHours(1))
            {
                var hourTime = DateTime.Parse($"{dt:yyyy-MM-dd HH}:00:00");
                // The original wait stays in the list with its two halves added after it, so only
                // the pieces fit inside an hour. Example: 07:40–09:20 becomes 07:40–08:00 and
                // 08:00–09:20 at 08:00, then 08:00–09:00 and 09:00–09:20 at 09:00, giving 20, 60
                // and 20 minutes in hours 07, 08 and 09.
                var upStreamWait = upStreamList.LastOrDefault(f => f.WaitStartTime < hourTime && f.WaitEndTime > hourTime);
                if (upStreamWait != null)
                {
                    upStreamList.Add(new LinkWaitModel()
                    {
                        LinkType = upStreamWait.LinkType,
                        WaitStartTime = upStreamWait.WaitStartTime,
                        WaitEndTime = hourTime,
                    });

                    upStreamList.Add(new LinkWaitModel()
                    {
                        LinkType = upStreamWait.LinkType,
                        WaitStartTime = hourTime,
                        WaitEndTime = upStreamWait.WaitEndTime,
                    });
                }

                var downStreamWait = downStreamList.LastOrDefault(f => f.WaitStartTime < hourTime && f.WaitEndTime > hourTime);
                if (downStreamWait != null)
                {
                    downStreamList.Add(new LinkWaitModel()
                    {
                        LinkType = downStreamWait.LinkType,
                        WaitStartTime = downStreamWait.WaitStartTime,
                        WaitEndTime = hourTime,
                    });

                    downStreamList.Add(new LinkWaitModel()
                    {
                        LinkType = downStreamWait.LinkType,
                        WaitStartTime = hourTime,
                        WaitEndTime = downStreamWait.WaitEndTime,
                    });
                }
            }

            // Durations are computed only here, after all splits, so every piece, including the
            // added halves, gets its own length.
            upStreamList = upStreamList.Select(s => new LinkWaitModel()
            {
                LinkType = s.LinkType,
                WaitStartTime = s.WaitStartTime,
                WaitEndTime = s.WaitEndTime,
                DurationTimeSpan = s.WaitEndTime - s.WaitStartTime,
            }).ToList();

            downStreamList = downStreamList.Select(s => new LinkWaitModel()
            {
                LinkType = s.LinkType,
                WaitStartTime = s.WaitStartTime,
                WaitEndTime = s.WaitEndTime,
                DurationTimeSpan = s.WaitEndTime - s.WaitStartTime,
            }).ToList();

            return new LinkWaitListModel()
            {
                UpStreamList = upStreamList,
                DownStreamList = downStreamList,
            };
        }

        /// <summary>
        /// Yield is the OK share of all parts in percent, rounded to two places, e.g. 95 OK and 5
        /// NG give 95.00; with no parts it is 0 rather than a division by zero.
        /// </summary>
        private double GetYield(int resOK, int resNG)
        {
            double result = 0;
            double ok = Convert.ToDouble(resOK);
            double ng = Convert.ToDouble(resNG);
            if ((ok + ng) != 0)
            {
                result = Math.Round(ok / (ok + ng) * 100, 2);
            }

            return result;
        }

        /// <summary>
        /// Efficiency is running time as a percent of running plus idle time, e.g. 45 minutes
        /// running and 15 idle give 75.00; wait times are not part of it, and a zero total gives 0.
        /// </summary>
        private double GetEfficency(TimeSpan idleTime, TimeSpan runningTime)
        {
            double result = 0;
            double idle = idleTime.TotalMilliseconds;
            double running = runningTime.TotalMilliseconds;
            if ((idle + running) != 0)
            {
                result = Math.Round(running / (running + idle) * 100, 2);
            }

            return result;
        }
    }
}
