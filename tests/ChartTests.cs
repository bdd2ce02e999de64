/*
 * Seeds the status, process and link-wait tables with known rows, then opens each chart form
 * through Program.CreateForm with the same arguments as a start-up command line. It checks the
 * pie, column and area series, titles and legend texts that come out. Each test clears the tables
 * first and runs its form inside Ui.Run. The Open helper calls Ui.Pump with a condition on the
 * form type's static IsComplete flag and on the chart's visibility. Because IsComplete and
 * IsVisible are static on each form type, the tests also check that closing resets IsVisible and
 * that a second form of the same type gets no data while the first is loading.
 */
using Garretor.Dispenser.Enums;
using Garretor.Dispenser.UI.Forms.EQPStatuses;
using Garretor.Dispenser.UI.Forms.LinkWaits;
using Garretor.Dispenser.UI.Forms.ProcessDatas;
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace Garretor.Tests
{
    /// <summary>
    /// 图表：设备状态、制程数据、上下游等待，经启动的画面到数据库
    /// </summary>
    public class ChartTests
    {
        /// <summary>
        /// Every seeded row is placed as hours, minutes or seconds after this midnight, so the
        /// expected labels and durations below read as times on this one day.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2026, 12, 1);

        /// <summary>
        /// A status row carries only a time and the enum cast to int; the expected totals in the
        /// first test show each status lasting until the next row's time.
        /// </summary>
        private static void Status(int hour, int minute, EQPStatusType status) =>
            Db.Execute("INSERT INTO EQPCurrentStatusEntity (CurrentTime, Status) VALUES (@T, @S)", new { T = Day.AddHours(hour).AddMinutes(minute), S = (int)status });

        /// <summary>
        /// Each process gets a start three minutes before its end; the expected per-unit counts and
        /// half-hour buckets follow the end time, e.g. a row ending at 14:00 lies outside a 07:00
        /// to 12:00 range.
        /// </summary>
        private static void Process(string unit, ProcessResultType result, DateTime end) =>
            Db.Execute("INSERT INTO ProcessDataEntity (UnitId, ProcessResult, ProcessStartTime, ProcessEndTime) VALUES (@U, @R, @S, @E)", new { U = unit, R = (int)result, S = end.AddMinutes(-3), E = end });

        /// <summary>
        /// The wait starts on a whole hour and its length is given in seconds, so 93900 gives a
        /// single wait of 26 h 5 min.
        /// </summary>
        private static void LinkWait(LinkType type, int hour, double seconds) =>
            Db.Execute("INSERT INTO LinkWaitEntity (LinkType, WaitStartTime, WaitEndTime) VALUES (@L, @S, @E)", new { L = (int)type, S = Day.AddHours(hour), E = Day.AddHours(hour).AddSeconds(seconds) });


        /// <summary>
        /// 按启动的方式打开图表，等后台加载完成且图表显示
        /// </summary>
        private static TForm Open<TForm>(Func<bool> isComplete, string chart, params string[] args) where TForm : Form
        {
            // The form is chosen and given its range from the same argument list as a launch, e.g.
            // "eqpchart" followed by a start and an end time.
            var form = (TForm)Program.CreateForm(args);
            form.Show();
            // IsComplete belongs to the form type, not to this instance, so the condition also
            // needs this form's own chart to be visible before the assertions read its series.
            Ui.Pump(() => isComplete() && Ui.Field<Chart>(form, chart).Visible);
            Ui.Pump(200);
            return form;
        }

        /// <summary>
        /// The first Y value of each point, in point order; the charts here hold seconds or counts
        /// there.
        /// </summary>
        private static double[] Ys(Series series) => series.Points.Select(p => p.YValues[0]).ToArray();

        [Fact]
        public void EqpChartSumsTimePerStatusAndSplitsIntervalsPerHour()
        {
            Db.Clear();
            // For the 07:00 to 19:00 range: Canceled runs 08:00 to 08:40 and 10:00 to 11:00, 100
            // min or 6000 s. Occupied runs 08:40 to 10:00, 80 min or 4800 s, 180 min in all. The
            // last row in range counts only up to the next whole hour, and the 20:00 row is
            // outside the range.
            Status(8, 0, EQPStatusType.Canceled);
            Status(8, 40, EQPStatusType.Occupied);
            Status(10, 0, EQPStatusType.Canceled);
            Status(20, 0, EQPStatusType.Occupied);
            Ui.Run(() =>
            {
                var form = Open<FrmEQPStatusChart<EQPStatusType>>(() => FrmEQPStatusChart<EQPStatusType>.IsComplete, "chartStatus", "eqpchart", "2026-12-01 07:00", "2026-12-01 19:00");
                var pie = Ui.Field<Chart>(form, "chartStatus");
                // Legends show days, then hh:mm:ss, then the status name, with Canceled first; the
                // Y values are the same durations in seconds.
                Assert.Equal(new[] { "00天01:40:00【Canceled】", "00天01:20:00【Occupied】" }, pie.Series[0].Points.Select(p => p.LegendText));
                Assert.Equal(new[] { 6000d, 4800d }, Ys(pie.Series[0]));
                Assert.Equal(new[] { Color.Gold, Color.MediumSeaGreen }, pie.Series[0].Points.Select(p => p.Color));
                Assert.Equal("总机台时间：00天03:00:00", pie.Titles[0].Text);

                // 08:40-10:00 运行：08点20分钟、09点60分钟
                var hours = form.eachTimeStatusKeyPairs;
                Assert.Equal(TimeSpan.FromMinutes(20), hours["20261201-08"]["Occupied"]);
                Assert.Equal(TimeSpan.FromMinutes(60), hours["20261201-09"]["Occupied"]);
                Assert.Equal(TimeSpan.FromMinutes(60), hours["20261201-10"]["Canceled"]);

                // 整点切换的状态不能让该小时的柱消失
                var columns = Ui.Field<Chart>(form, "chartStatusFlow");
                // Per hour: 08 splits into 2400 s Canceled and 1200 s Occupied, 09 is all Occupied
                // and 10 all Canceled. Each series has a point for every hour label, 0 where the
                // status did not occur, so the columns line up.
                Assert.Equal(new[] { "20261201-08", "20261201-09", "20261201-10" }, columns.Series["Canceled"].Points.Select(p => p.AxisLabel));
                Assert.Equal(new[] { 2400d, 0d, 3600d }, Ys(columns.Series["Canceled"]));
                Assert.Equal(new[] { 1200d, 3600d, 0d }, Ys(columns.Series["Occupied"]));
                form.Close();
            });
        }

        [Fact]
        public void EqpChartStaysEmptyOnEmptyRangeAndDrawsSingleStatusRow()
        {
            Db.Clear();
            // The only row is at 08:20, so the 09:00 to 10:00 range selects nothing: the form
            // stays open with no series and exactly one message that starts with the load-failure
            // text.
            Status(8, 20, EQPStatusType.Occupied);
            Ui.Run(() =>
            {
                var form = Open<FrmEQPStatusChart<EQPStatusType>>(() => FrmEQPStatusChart<EQPStatusType>.IsComplete, "chartStatus", "eqpchart", "2026-12-01 09:00", "2026-12-01 10:00");
                var pie = Ui.Field<Chart>(form, "chartStatus");
                Assert.False(form.IsDisposed);
                Assert.Empty(pie.Series);
                Assert.StartsWith("设备状态图表加载失败！", Assert.Single(Ui.Messages));

                // 范围内只有一条状态：从整点算到下一个整点
                var sql = $"SELECT * FROM EQPCurrentStatusEntity WHERE CurrentTime BETWEEN '2026-12-01 08:00:00.000' AND '2026-12-01 09:00:00.000'";
                // The reload takes raw SQL plus the range start and end; with the 08:20 row alone,
                // the Occupied slice is counted from 08:00 to 09:00 and so reads one hour, not 40
                // minutes.
                form.FrmEQPStatusChart_ReLoad(Tuple.Create(sql, Day.AddHours(8), Day.AddHours(9)));
                Ui.Pump(() => FrmEQPStatusChart<EQPStatusType>.IsComplete && pie.Visible);
                Ui.Pump(200);
                Assert.Equal(new[] { "00天01:00:00【Occupied】" }, pie.Series[0].Points.Select(p => p.LegendText));
                form.Close();
                // Closing the form must reset the IsVisible flag shared by the form type.
                Assert.False(FrmEQPStatusChart<EQPStatusType>.IsVisible);
            });
        }

        [Fact]
        public void ProcessChartCountsOkNgPerUnitAndPerHalfHourAndReloadsNewRange()
        {
            Db.Clear();
            // Five rows end inside 07:00 to 12:00: U1 at 08:10, 08:20 and 08:50, U2 at 09:40 and
            // U3 at 10:05. The 14:00 row is picked up only by the reload.
            Process("U1", ProcessResultType.OK, Day.AddHours(8).AddMinutes(10));
            Process("U1", ProcessResultType.OK, Day.AddHours(8).AddMinutes(20));
            Process("U1", ProcessResultType.NG, Day.AddHours(8).AddMinutes(50));
            Process("U2", ProcessResultType.OK, Day.AddHours(9).AddMinutes(40));
            Process("U3", ProcessResultType.NG, Day.AddHours(10).AddMinutes(5));
            Process("U3", ProcessResultType.NG, Day.AddHours(14));
            Ui.Run(() =>
            {
                var form = Open<FrmProcessDataChart>(() => FrmProcessDataChart.IsComplete, "chartProcess", "processchart", "2026-12-01 07:00", "2026-12-01 12:00");
                var columns = Ui.Field<Chart>(form, "chartProcess");
                var area = Ui.Field<Chart>(form, "chartProcessFlow");
                Assert.Equal("制程总数：5", columns.Titles[0].Text);
                Assert.Equal(new[] { "U1", "U2", "U3" }, columns.Series["OKColumnSeries"].Points.Select(p => p.AxisLabel));
                Assert.Equal(new[] { 2d, 1d, 0d }, Ys(columns.Series["OKColumnSeries"]));
                Assert.Equal(new[] { 1d, 0d, 1d }, Ys(columns.Series["NGColumnSeries"]));
                // Half-hour buckets from 07:00 to 12:00 inclusive give 11 points, each labelled
                // month, day, hour and minute. A process lands in the first bucket at or after its
                // end, so OK rows at 08:10 and 08:20 count under 08:30 and 09:40 under 10:00. NG
                // rows at 08:50 count under 09:00 and 10:05 under 10:30.
                Assert.Equal(11, area.Series["AreaSeries1"].Points.Count);
                Assert.Equal(new[] { "12010830:2", "12011000:1" }, area.Series["AreaSeries1"].Points.Where(p => p.YValues[0] > 0).Select(p => $"{p.AxisLabel}:{p.YValues[0]}"));
                Assert.Equal(new[] { "12010900:1", "12011030:1" }, area.Series["AreaSeries2"].Points.Where(p => p.YValues[0] > 0).Select(p => $"{p.AxisLabel}:{p.YValues[0]}"));

                // The reload gets only the new start and end; 13:00 to 15:00 leaves the single NG
                // row of U3 at 14:00, so the unit axis shrinks to U3 and the total to 1.
                form.FrmProcessDataChart_ReLoad(Tuple.Create(Day.AddHours(13), Day.AddHours(15)));
                Ui.Pump(() => FrmProcessDataChart.IsComplete && columns.Visible);
                Ui.Pump(200);
                Assert.Equal("制程总数：1", columns.Titles[0].Text);
                Assert.Equal(new[] { "U3" }, columns.Series["NGColumnSeries"].Points.Select(p => p.AxisLabel));
                form.Close();
            });
        }

        [Fact]
        public void ProcessEndingAfter2330CountsInNextDaysMidnightBucket()
        {
            Db.Clear();
            // An end at 23:45 rounds up past midnight, so its point carries the next day's 00:00
            // label, which the 19:00 to next-day 07:00 range has to include.
            Process("U1", ProcessResultType.OK, Day.AddHours(23).AddMinutes(45));
            Ui.Run(() =>
            {
                var form = Open<FrmProcessDataChart>(() => FrmProcessDataChart.IsComplete, "chartProcess", "processchart", "2026-12-01 19:00", "2026-12-02 07:00");
                var area = Ui.Field<Chart>(form, "chartProcessFlow");
                Assert.Equal(new[] { "12020000" }, area.Series["AreaSeries1"].Points.Where(p => p.YValues[0] > 0).Select(p => p.AxisLabel));
                form.Close();
            });
        }

        [Fact]
        public void ProcessColumnClicksSelectPartsAndEnterFiltersAreaChartToUnit()
        {
            Db.Clear();
            Process("U1", ProcessResultType.OK, Day.AddHours(8).AddMinutes(10));
            Process("U1", ProcessResultType.NG, Day.AddHours(8).AddMinutes(40));
            Process("U2", ProcessResultType.OK, Day.AddHours(8).AddMinutes(10));
            Ui.Run(() =>
            {
                var form = Open<FrmProcessDataChart>(() => FrmProcessDataChart.IsComplete, "chartProcess", "processchart", "2026-12-01 08:00", "2026-12-01 10:00");
                var columns = Ui.Field<Chart>(form, "chartProcess");
                var area = Ui.Field<Chart>(form, "chartProcessFlow");
                // Refresh draws the chart so that HitTest below has laid-out columns to test
                // against.
                columns.Refresh();
                var ok = columns.Series["OKColumnSeries"];
                var ng = columns.Series["NGColumnSeries"];
                // 第一台的OK柱：扫描命中区域取中心
                var hits = (from x in Enumerable.Range(0, columns.ClientSize.Width / 2)
                            from y in Enumerable.Range(0, columns.ClientSize.Height / 2)
                            let hit = columns.HitTest(x * 2, y * 2)
                            where hit.Series == ok && hit.PointIndex == 0
                            select new Point(x * 2, y * 2)).ToList();
                // The scan checks every second pixel for U1's OK column; the middle of the box
                // around the hits then lies inside that column whatever size the chart was laid
                // out at.
                Assert.NotEmpty(hits);
                var centre = new Point((hits.Min(p => p.X) + hits.Max(p => p.X)) / 2, (hits.Min(p => p.Y) + hits.Max(p => p.Y)) / 2);
                Action<Point> click = p => Ui.Call(form, "chartProcess_Click", columns, new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
                Action enter = () => Ui.Call(form, "chartProcess_KeyDown", columns, new KeyEventArgs(Keys.Enter));

                // U1 has one OK and one NG process and U2 one OK, all within 08:00 to 10:00. A
                // click on U1's OK column gives it a yellow border, and Enter narrows the area
                // chart to U1's OK series, whose points sum to 1.
                click(centre);
                Assert.Equal(Color.Yellow, ok.Points[0].BorderColor);
                Assert.NotEqual(Color.Yellow, ng.Points[0].BorderColor);
                enter();
                Assert.Equal(new[] { "AreaSeries1" }, area.Series.Select(s => s.Name));
                Assert.Equal(1d, Ys(area.Series[0]).Sum());
                Assert.StartsWith("平台：U1-", Ui.Field<Label>(form, "txtChartProcessFlowTitle").Text);

                // A second click on the same spot leaves U1's NG column marked yellow, and Enter
                // then shows both U1 series with one process each.
                click(centre);
                Assert.Equal(Color.Yellow, ng.Points[0].BorderColor);
                enter();
                Assert.Equal(new[] { 1d, 1d }, area.Series.Select(s => Ys(s).Sum()));

                // A click at the corner hits no column and clears both marks; Enter then shows all
                // units again: OK 2 (U1 and U2) and NG 1.
                click(new Point(1, 1));
                Assert.NotEqual(Color.Yellow, ok.Points[0].BorderColor);
                Assert.NotEqual(Color.Yellow, ng.Points[0].BorderColor);
                enter();
                Assert.Equal(new[] { 2d, 1d }, area.Series.Select(s => Ys(s).Sum()));
                form.Close();
            });
        }

        [Fact]
        public void LinkWaitChartSumsWaitPerLinkType()
        {
            Db.Clear();
            // 上游一次26小时5分的待机，合计超过一天
            LinkWait(LinkType.UpStream, 8, 93900);
            LinkWait(LinkType.DownStream, 9, 120);
            LinkWait(LinkType.UpStream, 10, 630);
            Ui.Run(() =>
            {
                var form = Open<FrmLinkWaitsChart>(() => FrmLinkWaitsChart.IsComplete, "chartLinkWait", "linkwaitchart");
                var series = Ui.Field<Chart>(form, "chartLinkWait").Series["Series1"];
                // UpStream sums 93900 + 630 = 94530 s, which is 1 day 02:15:30, so the legend
                // carries a day count above zero; DownStream is the single 120 s wait.
                Assert.Equal(new[] { "01天02:15:30【UpStream】", "00天00:02:00【DownStream】" }, series.Points.Select(p => p.LegendText));
                Assert.Equal(new[] { 94530d, 120d }, Ys(series));
                form.Close();
                // Closing resets the IsVisible flag of the form type.
                Assert.False(FrmLinkWaitsChart.IsVisible);
            });
        }

        [Fact]
        public void SecondLoadIsRefusedWhileOneRuns()
        {
            Db.Clear();
            LinkWait(LinkType.UpStream, 8, 60);
            Ui.Run(() =>
            {
                    // Both forms share the static state of FrmLinkWaitsChart, so the second one is
                    // shown while the first is still loading.
                    var first = (FrmLinkWaitsChart)Program.CreateForm(new[] { "linkwaitchart" });
                var second = (FrmLinkWaitsChart)Program.CreateForm(new[] { "linkwaitchart" });
                first.Show();
                second.Show();
                // Exactly one message is expected, the refusal for the second form; after the
                // first finishes, the second's series still has no points.
                Assert.Equal(new[] { "Background Work Is Going Now,Do Not Repeat The Job,Please Wait!" }, Ui.Messages);
                Ui.Pump(() => FrmLinkWaitsChart.IsComplete);
                Assert.Empty(Ui.Field<Chart>(second, "chartLinkWait").Series["Series1"].Points);
                second.Close();
                first.Close();
            });
        }
    }
}
