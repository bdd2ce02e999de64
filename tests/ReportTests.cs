/*
 * Checks the hourly production report. Tests seed rows directly into the process, equipment-status
 * and link-wait tables, open the report screen as startup does, type a range into its four
 * date/time pickers, search, and read back the grid's BindingList. The expected results are one
 * row per clock hour in the range plus a Total row, and it is the Total row that has a null row
 * number. The rows hold OK/NG counts, yield rounded to two decimals, wait and status durations cut
 * at hour boundaries, and paging, shifts, reversed ranges and the chart window. Each test clears
 * the database itself.
 */
using Garretor.Dispenser.Entities.Pages;
using Garretor.Dispenser.Entities.Reports;
using Garretor.Dispenser.UI.Forms.ProcessDatas;
using Garretor.Dispenser.UI.UserControls.Pages;
using Garretor.Dispenser.UI.UserControls.Reports;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Garretor.Tests
{
    /// <summary>
    /// 生产统计：按小时的产量、良率、上下游待机、待机与运行时间，班次、分页、反向时间与图表
    /// </summary>
    public class ReportTests
    {
        /// <summary>
        /// Fixed day that all seeded and searched times are offset from.
        /// </summary>
        static readonly DateTime Day = new DateTime(2024, 5, 1);

        /// <summary>
        /// 以启动方式打开生产统计画面，等待首次加载
        /// </summary>
        static UcProductionReport OpenReport()
        {
            var form = Program.CreateForm(new[] { "report" });
            form.Show();
            Ui.Pump(300);
            // The report control sits inside the popup form's first child control.
            return form.Controls[0].Controls.OfType<UcProductionReport>().Single();
        }

        /// <summary>
        /// Read again after every search rather than kept, because the grid's DataSource may be
        /// replaced by a new search or page.
        /// </summary>
        static BindingList<ProductionReportModel> Rows(UcProductionReport report) => (BindingList<ProductionReportModel>)Ui.Field<DataGridView>(report, "DgvMain").DataSource;

        static DateTime Picker(UcProductionReport report, string name) => Ui.Field<DateTimePicker>(report, name).Value;

        static void Search(UcProductionReport report, DateTime start, DateTime end)
        {
            Ui.Field<DateTimePicker>(report, "dtpStartDate").Value = start;
            Ui.Field<DateTimePicker>(report, "dtpStartTime").Value = start;
            Ui.Field<DateTimePicker>(report, "dtpEndDate").Value = end;
            Ui.Field<DateTimePicker>(report, "dtpEndTime").Value = end;
            Ui.Click(report, "BtnSearch");
        }

        /// <summary>
        /// Start, end and current time are all the same, so the hour a part falls in does not
        /// depend on which column the report uses. The result codes are 0 for OK and 1 for NG.
        /// </summary>
        static void Process(int result, DateTime time) => Db.Execute("INSERT INTO ProcessDataEntity (UnitId, ProcessResult, ProcessStartTime, ProcessEndTime, CurrentTime) VALUES ('U1', @Result, @Time, @Time, @Time)", new { Result = result, Time = time });

        /// <summary>
        /// A status row holds from its CurrentTime until the next row. Code 3 is expected to count
        /// as running, and codes 0 and 2 as idle.
        /// </summary>
        static void Status(int status, DateTime time) => Db.Execute("INSERT INTO EQPCurrentStatusEntity (CurrentTime, Status) VALUES (@Time, @Status)", new { Time = time, Status = status });

        /// <summary>
        /// Link type 0 is upstream waiting and 1 is downstream waiting.
        /// </summary>
        static void Wait(int linkType, DateTime start, DateTime end) => Db.Execute("INSERT INTO LinkWaitEntity (LinkType, WaitStartTime, WaitEndTime) VALUES (@LinkType, @Start, @End)", new { LinkType = linkType, Start = start, End = end });

        [Fact]
        public void SearchShowsHourlyCountsYieldWaitsStatusTimesAndTotal()
        {
            Db.Clear();
            // 8点：3 OK、1 NG；9点：1 OK、1 NG
            new[] { 5, 10, 20 }.ForEach(m => Process(0, Day.AddHours(8).AddMinutes(m)));
            Process(1, Day.AddHours(8).AddMinutes(40));
            Process(0, Day.AddHours(9).AddMinutes(5));
            Process(1, Day.AddHours(9).AddMinutes(50));
            Process(0, Day.AddHours(10).AddMinutes(30));
            // 上游待机8:50-9:10跨整点，下游待机9:20-9:25
            Wait(0, Day.AddHours(8).AddMinutes(50), Day.AddHours(9).AddMinutes(10));
            Wait(1, Day.AddHours(9).AddMinutes(20), Day.AddHours(9).AddMinutes(25));
            // 范围前运行，8:30待机(2)，9:15运行
            Status(3, Day.AddHours(7));
            Status(2, Day.AddHours(8).AddMinutes(30));
            Status(3, Day.AddHours(9).AddMinutes(15));

            Ui.Run(() =>
            {
                var report = OpenReport();
                // The range ends at exactly 10:00, so the 10:30 part and the whole 10 o'clock hour
                // are left out.
                Search(report, Day.AddHours(8), Day.AddHours(10));

                var rows = Rows(report);
                // Rows for 08 and 09 plus Total. Row numbers count hours only, so Total has none.
                Assert.Equal(3, rows.Count);
                Assert.Equal(new int?[] { 1, 2, null }, rows.Select(r => r.RowNum));
                Assert.Equal(new[] { "08", "09", "Total" }, rows.Select(r => r.CurrentHour));
                Assert.Equal("2024-05-01", rows[0].CurrentDate);
                Assert.Equal(new[] { 3, 1, 4 }, rows.Select(r => r.ResultOK));
                Assert.Equal(new[] { 1, 1, 2 }, rows.Select(r => r.ResultNG));
                // 3/4 = 75 and 1/2 = 50. Total is 4/6 = 66.666, rounded to 66.67.
                Assert.Equal(new[] { 75.0, 50.0, 66.67 }, rows.Select(r => r.Yield));
                // The 8:50–9:10 upstream wait splits into 10 minutes on each side of 9:00.
                Assert.Equal(new[] { 10, 10, 20 }, rows.Select(r => (int)r.UpStreamWait.TotalMinutes));
                Assert.Equal(new[] { 0, 5, 5 }, rows.Select(r => (int)r.DownStreamWait.TotalMinutes));
                // Running from 8:00 (carried from the 7:00 status) to 8:30 gives 30; idle
                // 8:30–9:15 gives 30 + 15; running 9:15–10:00 gives 45.
                Assert.Equal(new[] { 30, 45, 75 }, rows.Select(r => (int)r.RunningTime.TotalMinutes));
                Assert.Equal(new[] { 30, 15, 45 }, rows.Select(r => (int)r.IdleTime.TotalMinutes));
                // 30/60, 45/60, then 75/120 overall.
                Assert.Equal(new[] { 50.0, 75.0, 62.5 }, rows.Select(r => r.Efficency));
            });
        }

        [Fact]
        public void WaitOverTwoHourBoundariesCountsInEveryHourItCovers()
        {
            Db.Clear();
            Wait(0, Day.AddHours(21).AddMinutes(10), Day.AddHours(23).AddMinutes(50));
            Wait(1, Day.AddHours(21).AddMinutes(30), Day.AddHours(23).AddMinutes(15));
            Ui.Run(() =>
            {
                var report = OpenReport();
                Search(report, Day.AddHours(21), Day.AddDays(1));
                // 21:10–23:50 gives 50 + 60 + 50 = 160; 21:30–23:15 gives 30 + 60 + 15 = 105. A
                // middle hour fully covered counts its full 60 minutes.
                Assert.Equal(new[] { 50, 60, 50, 160 }, Rows(report).Select(r => (int)r.UpStreamWait.TotalMinutes));
                Assert.Equal(new[] { 30, 60, 15, 105 }, Rows(report).Select(r => (int)r.DownStreamWait.TotalMinutes));
            });
        }

        [Fact]
        public void HourWithOnlyNgPartsKeepsThemInItsRowAndTheTotal()
        {
            Db.Clear();
            Process(0, Day.AddHours(8).AddMinutes(10));
            Process(1, Day.AddHours(9).AddMinutes(10));
            Process(1, Day.AddHours(9).AddMinutes(20));
            Ui.Run(() =>
            {
                var report = OpenReport();
                Search(report, Day.AddHours(8), Day.AddHours(10));
                // The 09 row exists with zero OK parts, and its two NG parts reach the total.
                Assert.Equal(new[] { 1, 0, 1 }, Rows(report).Select(r => r.ResultOK));
                Assert.Equal(new[] { 0, 2, 2 }, Rows(report).Select(r => r.ResultNG));
            });
        }

        [Fact]
        public void WaitAroundTheWholeRangeCountsOnce()
        {
            Db.Clear();
            // 查询08:10-08:50整个落在一次08:05-08:55的待机之内
            Wait(0, Day.AddHours(8).AddMinutes(5), Day.AddHours(8).AddMinutes(55));
            Ui.Run(() =>
            {
                var report = OpenReport();
                Search(report, Day.AddHours(8).AddMinutes(10), Day.AddHours(8).AddMinutes(50));
                // The wait is cut to the clock hour 8:00–9:00 rather than to the 40-minute query,
                // giving 50. The Total row also shows 50, so the wait is not counted twice.
                Assert.Equal(new[] { 50, 50 }, Rows(report).Select(r => (int)r.UpStreamWait.TotalMinutes));
            });
        }

        [Fact]
        public void StatusChangedBetweenTheHourAndAStartOffTheHourHoldsFromTheStart()
        {
            Db.Clear();
            // 08:10待机，查询从08:30起，08:45运行
            Status(3, Day.AddHours(7));
            Status(0, Day.AddHours(8).AddMinutes(10));
            Status(3, Day.AddHours(8).AddMinutes(45));
            Ui.Run(() =>
            {
                var report = OpenReport();
                Search(report, Day.AddHours(8).AddMinutes(30), Day.AddHours(10));
                // The idle state set at 8:10 is counted only from the 8:30 start, giving 15
                // minutes to 8:45. Running then gives 15 in hour 08 and 60 in hour 09. Unlike
                // waits, status times are cut at the range start.
                Assert.Equal(new[] { 15, 0, 15 }, Rows(report).Select(r => (int)r.IdleTime.TotalMinutes));
                Assert.Equal(new[] { 15, 60, 75 }, Rows(report).Select(r => (int)r.RunningTime.TotalMinutes));
            });
        }

        [Fact]
        public void DayAndNightShiftsComeFromTheSettings()
        {
            Db.Clear();
            Ui.Run(() =>
            {
                var report = OpenReport();
                var work = Ui.Field<ComboBox>(report, "CbbWork");
                // The three choices are current shift, day shift and night shift. Selecting one
                // and searching is expected to rewrite the pickers.
                Assert.Equal(new[] { "当前班次", "白班", "夜班" }, work.Items.Cast<object>().Select(work.GetItemText));
                var today = DateTime.Today;
                var now = DateTime.Now;

                // 当前班次：此刻所在的班次
                Assert.InRange(now, Picker(report, "dtpStartDate").Date + Picker(report, "dtpStartTime").TimeOfDay, Picker(report, "dtpEndDate").Date + Picker(report, "dtpEndTime").TimeOfDay);

                work.SelectedIndex = 1;
                Ui.Click(report, "BtnSearch");
                Assert.Equal(today, Picker(report, "dtpStartDate").Date);
                Assert.Equal(today, Picker(report, "dtpEndDate").Date);
                Assert.Equal(TimeSpan.FromHours(7), Picker(report, "dtpStartTime").TimeOfDay);
                Assert.Equal(TimeSpan.FromHours(19), Picker(report, "dtpEndTime").TimeOfDay);
                // The day shift runs 07:00–19:00 today: 12 hours plus Total makes 13 rows.
                Assert.Equal(13, Rows(report).Count);
                Assert.Equal("07", Rows(report)[0].CurrentHour);

                work.SelectedIndex = 2;
                Ui.Click(report, "BtnSearch");
                Assert.Equal(today.AddDays(-1), Picker(report, "dtpStartDate").Date);
                Assert.Equal(today, Picker(report, "dtpEndDate").Date);
                Assert.Equal(TimeSpan.FromHours(19), Picker(report, "dtpStartTime").TimeOfDay);
                Assert.Equal(TimeSpan.FromHours(7), Picker(report, "dtpEndTime").TimeOfDay);
                Assert.Equal(13, Rows(report).Count);
                // The night shift runs from 19:00 yesterday to 07:00 today. Index 11 is the last
                // hour, 06, before Total.
                Assert.Equal(new[] { "19", "06" }, new[] { Rows(report)[0].CurrentHour, Rows(report)[11].CurrentHour });
            });
        }

        [Fact]
        public void LongRangePagesByHoursAndLastPageEndsAtRangeEnd()
        {
            Db.Clear();
            Process(0, Day.AddHours(23).AddMinutes(10));
            Process(0, Day.AddHours(23).AddMinutes(20));
            Ui.Run(() =>
            {
                var report = OpenReport();
                var pager = Ui.Field<UcReportPage>(report, "_ucReportPage");
                // 00:30–23:15 touches hours 00 to 23, which is 24 data rows.
                Search(report, Day.AddMinutes(30), Day.AddHours(23).AddMinutes(15));

                Assert.Equal(24, pager.ReportPageModel.DataTotalCount);
                // The first page shows 20 hours plus a Total row, ending at hour 19. Page 2
                // continues the row numbers from 21.
                Assert.Equal(21, Rows(report).Count);
                Assert.Equal("19", Rows(report)[19].CurrentHour);
                Assert.Equal("第 1 / 2 页", Ui.Field<Label>(pager, "lblPage").Text);

                Ui.Click(pager, "BtnNext");
                var rows = Rows(report);
                Assert.Equal(new int?[] { 21, 22, 23, 24, null }, rows.Select(r => r.RowNum));
                Assert.Equal(new[] { "20", "21", "22", "23", "Total" }, rows.Select(r => r.CurrentHour));
                // 23:20的记录在范围结束之后，不计
                Assert.Equal(1, rows[3].ResultOK);
                // The last page ends at the range end (23:15), not at midnight, and Next is
                // disabled there.
                Assert.Equal(Day.AddHours(23).AddMinutes(15), pager.ReportPageModel.EndDateTime);
                Assert.Equal("第 2 / 2 页", Ui.Field<Label>(pager, "lblPage").Text);
                Assert.False(Ui.Field<Button>(pager, "BtnNext").Enabled);
            });
        }

        [Fact]
        public void ReversedRangeWarnsAndKeepsTheGrid()
        {
            Db.Clear();
            Ui.Run(() =>
            {
                var report = OpenReport();
                Search(report, Day.AddHours(8), Day.AddHours(10));
                var before = Rows(report).ToList();

                // End before start raises the warning. The previous grid stays, and the search
                // button is enabled again.
                Search(report, Day.AddHours(10), Day.AddHours(9).AddMinutes(30));
                Assert.Equal(new[] { "开始时间大于结束时间！查询取消！" }, Ui.Messages);
                Assert.Equal(before, Rows(report));
                Assert.True(Ui.Field<Button>(report, "BtnSearch").Enabled);
            });
        }

        [Fact]
        public void ChartButtonOpensTheChartThenReloadsTheOpenOne()
        {
            Db.Clear();
            Ui.Run(() =>
            {
                try
                {
                    var report = OpenReport();
                    Search(report, Day.AddHours(8), Day.AddHours(10));
                    Ui.Click(report, "BtnChart");
                    // The chart form receives the searched range as a tuple. A second click reuses
                    // the same open form and replaces its range.
                    var chart = Application.OpenForms.OfType<FrmProcessDataChart>().Single();
                    Assert.True(FrmProcessDataChart.IsVisible);
                    Assert.Equal(Tuple.Create(Day.AddHours(8), Day.AddHours(10)), Ui.Field<Tuple<DateTime, DateTime>>(chart, "_predicateTuple"));
                    Search(report, Day.AddHours(12), Day.AddHours(13));
                    Ui.Click(report, "BtnChart");
                    Assert.Same(chart, Application.OpenForms.OfType<FrmProcessDataChart>().Single());
                    Assert.Equal(Tuple.Create(Day.AddHours(12), Day.AddHours(13)), Ui.Field<Tuple<DateTime, DateTime>>(chart, "_predicateTuple"));

                    // 被查询拒绝的反向范围不交给图表
                    Search(report, Day.AddHours(14), Day.AddHours(13));
                    // Cleared so the assertion below sees only what the chart button itself
                    // raises.
                    Ui.Messages.Clear();
                    Ui.Click(report, "BtnChart");
                    Assert.Equal(new[] { "开始时间大于结束时间！查询取消！" }, Ui.Messages);
                    Assert.Equal(Tuple.Create(Day.AddHours(12), Day.AddHours(13)), Ui.Field<Tuple<DateTime, DateTime>>(chart, "_predicateTuple"));
                }
                finally
                {
                    // Chart forms are closed even when an assertion fails, so their normal close
                    // handling runs before Run disposes what is left.
                    Application.OpenForms.OfType<FrmProcessDataChart>().ToArray().ForEach(f => f.Close());
                }
            });
        }
    }
}
