/*
 * Shows how long equipment spent in each status of the enum TEQPStatusType, as a doughnut of
 * totals and as stacked columns per hour. Loading starts the background worker. Its handler runs
 * the SQL text from the tuple's first item, sorts the status changes by time, and turns the gap
 * between neighbouring changes into durations per status and per hour. The worker reports progress
 * to the bar, and the two chart builders are queued onto the UI thread once the sums are ready. A
 * static flag, shared by every form of the same TEQPStatusType, allows only one load at a time;
 * closing the form cancels the worker and releases the flag.
 */
using FreeSql;
using Garretor.Dispenser.Entities.EQPStatuses;
using Garretor.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Garretor.Dispenser.UI.Forms.EQPStatuses
{
    public partial class FrmEQPStatusChart<TEQPStatusType> : Garretor.Windows.ThemeForm
    where TEQPStatusType : Enum
    {
        /// <summary>
        /// Item1 is the SQL text the loader runs, and ReLoad swaps in a new tuple before it
        /// restarts.
        /// </summary>
        private Tuple<string, DateTime, DateTime> _sql_time_Tuple;
        /// <summary>
        /// Maps each hour key (year, month, day and hour) to the time each status name held within
        /// that hour. Every load rebuilds it, and SetColumnChart reads it.
        /// </summary>
        internal Dictionary<string, Dictionary<string, TimeSpan>> eachTimeStatusKeyPairs;

        /// <summary>
        /// These properties are static in a generic class, so IsVisible and IsComplete exist once
        /// per TEQPStatusType, and forms for different enums do not block each other. IsComplete
        /// stays false while a load is running.
        /// </summary>
        public static bool IsVisible { get; private set; } = false;
        public static bool IsComplete { get; private set; } = true;

        /// <summary>
        /// The constructor only stores the tuple; the query runs when the Load event starts the
        /// worker.
        /// </summary>
        public FrmEQPStatusChart(Tuple<string, DateTime, DateTime> sql_time_Tuple)
        {
            InitializeComponent();

            _sql_time_Tuple = sql_time_Tuple;

            IsVisible = true;
        }

        private void FrmEQPStatusChart_Load(object sender, EventArgs e)
        {
            if (IsComplete)
            {
                IsComplete = false;
                bwStatus.RunWorkerAsync();
            }
            else
            {
                FormExtensions.ShowMsg(this, "Background Work Is Going Now,Do Not Repeat The Job,Please Wait!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Lets an open form run the query again with new SQL. It is refused with a message while a
        /// load is still marked as running.
        /// </summary>
        public void FrmEQPStatusChart_ReLoad(Tuple<string, DateTime, DateTime> sql_time_Tuple)
        {
            // The tuple is replaced before the check, so a refused reload still leaves the new SQL
            // for the next load.
            _sql_time_Tuple = sql_time_Tuple;

            if (IsComplete)
            {
                IsComplete = false;
                bwStatus.RunWorkerAsync();
            }
            else
            {
                FormExtensions.ShowMsg(this, "Background Work Is Going Now,Do Not Repeat The Job,Please Wait!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void bwStatus_DoWork(object sender, DoWorkEventArgs e)
        {
            // DoWork runs on a pool thread, so the controls are changed through BeginInvoke, which
            // queues the change without waiting for it.
            this.BeginInvoke(() =>
            {
                pbStatus.Visible = true;
                chartStatus.Visible = false;
            });

            // The whole query and aggregation run on this worker thread before this call returns.
            LoadDataListAsync(sender as BackgroundWorker);
            // A load whose form is closing ends as cancelled.
            e.Cancel = (sender as BackgroundWorker).CancellationPending;
        }

        private void bwStatus_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The clamp keeps a reported value above Maximum from throwing.
            pbStatus.Value = Math.Min(e.ProgressPercentage, pbStatus.Maximum);
        }

        private void bwStatus_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // FormClosing has already released the shared flag, and a new form may hold it by now.
            if (e.Cancelled) return;
            // An early return for a null tuple also ends here, which shows the chart as it last
            // was.
            pbStatus.Visible = false;
            chartStatus.Visible = true;

            IsComplete = true;
        }

        private void LoadDataListAsync(BackgroundWorker backWorker)
        {
            try
            {
                // A null tuple only shows a message; blank SQL text also closes the form.
                if (_sql_time_Tuple == null)
                {
                    FormExtensions.ShowMsg(this, "SQL content is None!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (string.IsNullOrWhiteSpace(_sql_time_Tuple.Item1))
                {
                    FormExtensions.ShowMsg(this, "SQL content is None!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.Close();
                    return;
                }

                // Maps only the CurrentTime and Status columns from the rows that the raw SQL
                // returns.
                var statusList = GlobalManager.Instance.FreeSql.Select<EQPCurrentStatusEntity>().WithSql(_sql_time_Tuple.Item1, null).ToList<EQPCurrentStatusEntity>("CurrentTime,Status");
                // Durations are differences between neighbouring rows, so the rows must be in time
                // order first.
                statusList.Sort((a, b) => a.CurrentTime.CompareTo(b.CurrentTime));

                backWorker.ReportProgress(10);

                // Spreads the 10 to 90 percent band over the rows: 400 rows give a step of 0.2 per
                // row, and 40 rows give 2.
                double gap = 80d / statusList.Count;
                Dictionary<string, TimeSpan> statusKeyPairs = new Dictionary<string, TimeSpan>();
                // An empty result throws here; it is caught below, and no chart is drawn.
                DateTime firstHour = new DateTime(statusList[0].CurrentTime.Year, statusList[0].CurrentTime.Month, statusList[0].CurrentTime.Day, statusList[0].CurrentTime.Hour, 0, 0);
                // Seeds the map with the first row's hour. Later hours are added as the sorted
                // rows reach them, and SetColumnChart reads the first and last keys as the span.
                eachTimeStatusKeyPairs = new Dictionary<string, Dictionary<string, TimeSpan>>() { { firstHour.ToString("yyyyMMdd-HH"), new Dictionary<string, TimeSpan>() } };

                for (int i = 0; i < statusList.Count; i++)
                {
                    // A load whose form is closing stops here, and draws no charts.
                    if (backWorker.CancellationPending) return;
                    // A stored value with no name in the enum comes out as digits, and it forms
                    // its own status key.
                    string strStatus = ((TEQPStatusType)Enum.ToObject(typeof(TEQPStatusType), statusList[i].Status)).ToString();

                    DateTime start, end;
                    // Each row owns the time until the next change. The first row is stretched
                    // back to its hour and the last row runs to the next hour. For example, rows
                    // at 10:40 (A) and 11:05 (B) give A 10:00 to 11:05, which is 65 minutes, and B
                    // 11:05 to 12:00, which is 55 minutes.
                    if (i == 0)
                    {
                        start = new DateTime(statusList[i].CurrentTime.Year, statusList[i].CurrentTime.Month, statusList[i].CurrentTime.Day, statusList[i].CurrentTime.Hour, 0, 0);
                        // A single row is also the last one, so it runs to the next hour.
                        end = statusList.Count > 1 ? statusList[i + 1].CurrentTime : start.AddHours(1);
                    }
                    else if (i == statusList.Count - 1)
                    {
                        start = statusList[i].CurrentTime;
                        end = new DateTime(statusList[i].CurrentTime.Year, statusList[i].CurrentTime.Month, statusList[i].CurrentTime.Day, statusList[i].CurrentTime.Hour, 0, 0).AddHours(1);
                    }
                    else
                    {
                        start = statusList[i].CurrentTime;
                        end = statusList[i + 1].CurrentTime;
                    }

                    // These totals per status, over the whole span, feed the doughnut.
                    if (statusKeyPairs.ContainsKey(strStatus))
                    {
                        statusKeyPairs[strStatus] = statusKeyPairs[strStatus].Add(end - start);
                    }
                    else
                    {
                        statusKeyPairs.Add(strStatus, end - start);
                    }

                    List<Tuple<string, TimeSpan>> eachHour = new List<Tuple<string, TimeSpan>>();
                    // When start and end fall in the same hour, the whole interval goes to that
                    // hour.
                    if (end.ToString("yyyyMMdd-HH").Equals(start.ToString("yyyyMMdd-HH")))
                    {
                        eachHour.Add(Tuple.Create(start.ToString("yyyyMMdd-HH"), end - start));
                    }
                    else
                    {
                        // Cuts the interval at each hour boundary. For example, 10:40 to 12:15
                        // gives 20 minutes in hour 10, 60 in hour 11 and 15 in hour 12.
                        DateTime nextHour = new DateTime(start.Year, start.Month, start.Day, start.Hour, 0, 0);
                        while (nextHour < new DateTime(end.Year, end.Month, end.Day, end.Hour, 0, 0))
                        {
                            nextHour = nextHour.AddHours(1);
                            eachHour.Add(Tuple.Create(start.ToString("yyyyMMdd-HH"), nextHour - start));
                            start = nextHour;
                        }

                        eachHour.Add(Tuple.Create(nextHour.ToString("yyyyMMdd-HH"), end - nextHour));
                    }
                    // Adds each hourly slice into the map, and creates the hour or status entry on
                    // first use.
                    eachHour.ForEach(item =>
                    {
                        if (eachTimeStatusKeyPairs.ContainsKey(item.Item1))
                        {
                            if (eachTimeStatusKeyPairs[item.Item1].ContainsKey(strStatus))
                            {
                                eachTimeStatusKeyPairs[item.Item1][strStatus] = eachTimeStatusKeyPairs[item.Item1][strStatus].Add(item.Item2);
                            }
                            else
                            {
                                eachTimeStatusKeyPairs[item.Item1].Add(strStatus, item.Item2);
                            }
                        }
                        else
                        {
                            eachTimeStatusKeyPairs.Add(item.Item1, new Dictionary<string, TimeSpan>() { { strStatus, item.Item2 } });
                        }
                    });

                    // After the last row this reaches 10 + 80, which is 90.
                    backWorker.ReportProgress(10 + (int)((i + 1) * gap));
                }

                if (backWorker.CancellationPending) return;
                backWorker.ReportProgress(90);

                // The charts are built on the UI thread, and progress 100 can be reported before
                // this delegate runs.
                this.BeginInvoke(() =>
                {
                    SetPieChart(statusKeyPairs);
                    SetColumnChart(eachTimeStatusKeyPairs);
                });

                backWorker.ReportProgress(100);
            }
            catch (Exception ex)
            {
                // Any failure, an empty result included, is shown to the user on the UI thread
                // unless the form is closing. RunWorkerCompleted still shows the chart and resets
                // the flag.
                System.Diagnostics.Debug.WriteLine(ex.Message);
                if (!backWorker.CancellationPending) this.BeginInvoke(() => FormExtensions.ShowMsg(this, "设备状态图表加载失败！" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning));
            }
        }

        /// <summary>
        /// Rebuilds the doughnut from scratch, with one point per status. Each point holds that
        /// status's total seconds, and its legend shows the time as days and h:m:s.
        /// </summary>
        private void SetPieChart(Dictionary<string, TimeSpan> statusKeyPairs)
        {
            // 清除所有设置 ChartAreas
            chartStatus.ChartAreas.Clear();
            chartStatus.Series.Clear();
            chartStatus.Legends.Clear();
            chartStatus.Titles.Clear();

            chartStatus.ChartAreas.Add(new ChartArea() { Area3DStyle = new ChartArea3DStyle() { Enable3D = true } });

            chartStatus.Series.Add(new Series("PieSeries")
            {
                ChartType = SeriesChartType.Doughnut,
                IsValueShownAsLabel = false,
                IsXValueIndexed = false,
                CustomProperties = @"DrawingStyle = Cylinder,LabelStyle = Outside"
            });

            chartStatus.Legends.Add(new Legend("PieLegends") { HeaderSeparator = LegendSeparatorStyle.ThickLine });

            chartStatus.Titles.Add(new Title("PieTitles") { Font = new System.Drawing.Font("Segoe UI", 12F, FontStyle.Bold) });

            List<double> timespanSeconds = new List<double>();
            // The keys and the seconds both come from enumerating the same dictionary, so the two
            // arrays line up pair by pair.
            statusKeyPairs.Select(v => v.Value).ForEach(value => timespanSeconds.Add(value.TotalSeconds));

            TimeSpan totalTime = TimeSpan.Zero;
            chartStatus.Series["PieSeries"].Points.DataBindXY(statusKeyPairs.Select(k => k.Key).ToArray(), timespanSeconds.ToArray());
            chartStatus.Series["PieSeries"].Points.ForEach(point =>
            {
                // DataBindXY puts each status name in AxisLabel, and the code uses that name to
                // look the time back up.
                if (statusKeyPairs.ContainsKey(point.AxisLabel))
                {
                    var time = statusKeyPairs[point.AxisLabel];
                    point.LegendText = $"{time.Days:00}天{time.Hours:00}:{time.Minutes:00}:{time.Seconds:00}【{point.AxisLabel}】";
                    Color statusColor = GlobalAssets.Instance.GetEQPStatusColor(point.AxisLabel.ToUpper());
                    // A Transparent result is replaced by an empty Color, which leaves the point
                    // to the chart's own colouring.
                    point.Color = statusColor != Color.Transparent ? statusColor : default(Color);

                    // The first row is floored and the last row runs to the hour, so this sum
                    // always covers whole hours. The example of two rows gives 2 hours.
                    totalTime = totalTime.Add(time);
                }
            });
            // The legend and the title include Days because a time can exceed 24 hours.
            chartStatus.Titles[0].Text = $"总机台时间：{totalTime.Days:00}天{totalTime.Hours:00}:{totalTime.Minutes:00}:{totalTime.Seconds:00}";
        }

        /// <summary>
        /// Builds one stacked column for each hour key, with one series per enum name. Each column
        /// shows the share of the hour that each status held.
        /// </summary>
        private void SetColumnChart(Dictionary<string, Dictionary<string, TimeSpan>> eachTimeStatusKeyPairs)
        {
            // Each hour gets 50 pixels, with a floor of 613 to fill the scrolling panel. For
            // example, 20 hours give 1000 pixels and scroll, while 10 hours stay at 613.
            chartStatusFlow.Width = eachTimeStatusKeyPairs.Count * 50;
            chartStatusFlow.Width = chartStatusFlow.Width < 613 ? 613 : chartStatusFlow.Width;

            // 清除所有设置 ChartAreas
            chartStatusFlow.ChartAreas.Clear();
            chartStatusFlow.Series.Clear();
            chartStatusFlow.Legends.Clear();
            chartStatusFlow.Titles.Clear();

            // The area is placed by hand over the full chart, so it fills the control's width.
            chartStatusFlow.ChartAreas.Add(new ChartArea() { Area3DStyle = new ChartArea3DStyle() { Enable3D = true }, AxisX = new Axis() { Interval = 1, TitleAlignment = StringAlignment.Near }, Position = new ElementPosition() { Auto = false, X = 0, Y = 0, Width = 100, Height = 100 } });
            chartStatusFlow.ChartAreas[0].AxisX.LabelStyle.Angle = 60;

            // Series names are the enum names, and only statuses with those names match a series.
            // A status keyed by digits counts in the doughnut but not here.
            string[] statusNames = Enum.GetNames(typeof(TEQPStatusType));

            for (int i = 0; i < statusNames.Length; i++)
            {
                // StackedColumn100 scales each hour's stack to 100 percent, so the columns show
                // shares rather than seconds.
                chartStatusFlow.Series.Add(new Series(statusNames[i])
                {
                    ChartType = SeriesChartType.StackedColumn100,
                    IsValueShownAsLabel = false,
                    IsXValueIndexed = true,// 此设置很重要，柱状图需要设置为true，圆饼图需要为false，否则会显示X轴上的名称
                    Color = GlobalAssets.Instance.GetEQPStatusColor(statusNames[i].ToUpper()),
                    LegendText = "OK"
                });
            }

            txtChartStatusFlowTitle.Text = "设备运行跨度：" + eachTimeStatusKeyPairs.First().Key + "—" + eachTimeStatusKeyPairs.Last().Key;
            // Centres the auto-sized label over a width of 610 pixels, using the label's width
            // after the new text is set.
            txtChartStatusFlowTitle.Location = new System.Drawing.Point((610 - txtChartStatusFlowTitle.Width) / 2, txtChartStatusFlowTitle.Location.Y);

            eachTimeStatusKeyPairs.ForEach(keyPair =>
            {
                for (int i = 0; i < chartStatusFlow.Series.Count; i++)
                {
                    // An hour is added to every series or to none, which keeps the stacks aligned.
                    // Hours without any time are skipped; a change on the hour leaves a zero entry.
                    if (keyPair.Value.Values.Any(v => v > TimeSpan.Zero))
                    {
                        // A status with no time in this hour gets a zero, so every series has a
                        // point at each hour that is shown.
                        if (keyPair.Value.ContainsKey(chartStatusFlow.Series[i].Name))
                        {
                            chartStatusFlow.Series[i].Points.AddXY(keyPair.Key, keyPair.Value[chartStatusFlow.Series[i].Name].TotalSeconds);
                        }
                        else
                        {
                            chartStatusFlow.Series[i].Points.AddXY(keyPair.Key, 0);
                        }
                    }
                }
            });
        }

        private void FrmEQPStatusChart_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Resetting IsComplete lets another form of this type start a load even if this worker
            // has not finished; that worker then stops and leaves the flag alone.
            bwStatus.CancelAsync();
            IsVisible = false;
            IsComplete = true;
        }
    }
}
