/*
 * Loads processing records for a time range on a background worker and draws two charts: stacked
 * OK/NG columns per unit, and a stacked-area timeline in half-hour buckets. Load and ReLoad start
 * the worker only while the static IsComplete flag is free. The worker queries and totals the
 * records, reports progress, and queues both chart builds onto the UI thread. RunWorkerCompleted
 * shows the charts and frees the flag. Clicking columns selects a unit and one or both result
 * series, Enter or Space redraws the timeline for that selection from the stored buckets, and
 * closing cancels the worker and resets both static flags.
 */
using FreeSql;
using Garretor.Dispenser.Entities.ProcessDatas;
using Garretor.Dispenser.Enums;
using Garretor.Windows;
using Garretor.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Garretor.Dispenser.UI.Forms.ProcessDatas
{
    public partial class FrmProcessDataChart : ThemeForm
    {
        #region Fileds
        /// <summary>
        /// Static, so it is shared by every instance of the form: the constructor sets it and
        /// FormClosing clears it.
        /// </summary>
        public static bool IsVisible { get; private set; } = false;
        public static bool IsComplete { get; private set; } = true;
        /// <summary>
        /// Item1 is the lower bound on record start times and Item2 the upper bound on end times;
        /// both bounds are inclusive in the query below.
        /// </summary>
        private Tuple<DateTime, DateTime> _predicateTuple = null;
        #endregion

        #region Constructor
        public FrmProcessDataChart(Tuple<DateTime, DateTime> predicateTuple)
        {
            InitializeComponent();
            _predicateTuple = predicateTuple;
            IsVisible = true;
        }
        #endregion

        #region Events
        private void FrmProcessDataChart_Load(object sender, EventArgs e)
        {
            // IsComplete is static, so a load running in any open instance of this form blocks a
            // new load here. FormClosing sets it back to true even while a load is still running;
            // that load then stops and leaves the flag alone.
            if (IsComplete)
            {
                IsComplete = false;
                bwProcess.RunWorkerAsync();
            }
            else
            {
                this.ShowMsg("Background Work Is Going Now,Do Not Repeat The Job,Please Wait!");
            }
        }

        /// <summary>
        /// Reruns the query for a new range in an already open form; both charts and their bucket
        /// data are rebuilt by the new load, under the same guard as Load.
        /// </summary>
        public void FrmProcessDataChart_ReLoad(Tuple<DateTime, DateTime> predicateTuple)
        {
            _predicateTuple = predicateTuple;
            if (IsComplete)
            {
                IsComplete = false;
                bwProcess.RunWorkerAsync();
            }
            else
            {
                this.ShowMsg("Background Work Is Going Now,Do Not Repeat The Job,Please Wait!");
            }
        }

        private void bwProcess_DoWork(object sender, DoWorkEventArgs e)
        {
            // DoWork runs off the UI thread, so the progress bar and charts are switched through
            // BeginInvoke rather than set directly.
            this.BeginInvoke(new Action(() => { pbProcess.Visible = true; chartProcess.Visible = false; chartProcessFlow.Visible = false; }));
            // Runs synchronously on the worker thread despite its name; the chart builds it queues
            // with BeginInvoke may still be pending when it returns.
            LoadDataListAsync(sender as BackgroundWorker);
            // A load whose form is closing ends as cancelled.
            e.Cancel = (sender as BackgroundWorker).CancellationPending;
        }

        private void bwProcess_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread; values come from the ReportProgress calls in
            // LoadDataListAsync, which stay between 10 and 100.
            pbProcess.Value = e.ProgressPercentage;
        }

        private void bwProcess_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // FormClosing has already released the shared flag, and a new form may hold it by now.
            if (e.Cancelled) return;
            // Also reached after a failed or skipped load, because LoadDataListAsync catches its
            // own exceptions; the charts then show whatever they last held.
            pbProcess.Visible = false;
            chartProcess.Visible = true;
            chartProcessFlow.Visible = true;
            IsComplete = true;
        }

        /// <summary>
        /// 耗时任务
        /// </summary>
        /// <param name="backWorker"></param>
        private void LoadDataListAsync(BackgroundWorker backWorker)
        {
            try
            {
                if (_predicateTuple == null)
                {
                    this.ShowMsg("SQL content is None!");
                    return;
                }
                // A record is kept only if it both starts and ends inside the range; this builds
                // the filtered SELECT as SQL text, which the next line runs as its source.
                var sql = GlobalManager.Instance.FreeSql.Select<ProcessDataEntity>().Where(w => w.ProcessStartTime >= _predicateTuple.Item1 && w.ProcessEndTime <= _predicateTuple.Item2).ToSql();
                // Passes the four columns the loop below reads.
                var dataList = GlobalManager.Instance.FreeSql.Select<ProcessDataEntity>().WithSql(sql).ToList("UnitId,ProcessResult,ProcessStartTime,ProcessEndTime");
                // Ordered by unit id, so units are first met, and added to the totals, in that
                // order.
                dataList.Sort((ProcessDataEntity a, ProcessDataEntity b) => { return a.UnitId.CompareTo(b.UnitId); });
                // 10 percent marks the end of the query.
                backWorker.ReportProgress(10);
                // Spreads the 10 to 90 percent band over the records: with 400 records each one
                // adds 0.2 percent, and with 40 records each one adds 2.
                var progressStep = 80d / dataList.Count;
                var doneCount = 0;

                // Per unit, a two-element array of [OK count, NG count]; the same layout is used
                // in every bucket and by both chart methods.
                var processKeyPairs = new Dictionary<string, int[]>();
                // Buckets start at the range start cut down to the whole hour.
                var beginDay = new DateTime(_predicateTuple.Item1.Year, _predicateTuple.Item1.Month, _predicateTuple.Item1.Day, _predicateTuple.Item1.Hour, 00, 00);
                // The timeline never runs past the current time.
                var endDay = DateTime.Now < _predicateTuple.Item2 ? DateTime.Now : _predicateTuple.Item2;
                // Stored in the field, not a local, so the key handler can redraw the timeline
                // later from the same buckets.
                eachTimeProcessKeyPairs = new Dictionary<string, Dictionary<string, int[]>> { { beginDay.ToString("yyyyMMddHHmm"), new Dictionary<string, int[]>() } };
                // Each pass adds the next half-hour mark, so the last bucket is the first mark at
                // or after endDay. Example: start 08:20, end 09:10 gives keys 08:00, 08:30, 09:00
                // and 09:30.
                while (beginDay < endDay)
                {
                    beginDay = beginDay.AddMinutes(30);
                    eachTimeProcessKeyPairs.Add(beginDay.ToString("yyyyMMddHHmm"), new Dictionary<string, int[]>());
                }
                dataList.ForEach(data =>
                {
                    // A load whose form is closing skips the rest, and draws no charts.
                    if (backWorker.CancellationPending) return;
                    // Each record adds one to either count; a result that is neither OK nor NG
                    // adds a zero pair, so its unit still gets a column.
                    var okNum = 0;
                    var ngNum = 0;
                    switch (data.ProcessResult)
                    {
                        case ProcessResultType.OK:
                            okNum++; break;
                        case ProcessResultType.NG:
                            ngNum++; break;
                    }
                    if (processKeyPairs.ContainsKey(data.UnitId))
                    {
                        processKeyPairs[data.UnitId][0] += okNum;
                        processKeyPairs[data.UnitId][1] += ngNum;
                    }
                    else
                    {
                        processKeyPairs.Add(data.UnitId, new[] { okNum, ngNum });
                    }

                    // Rounds the end time up to the next half-hour mark: 10:05 goes to the 10:30
                    // bucket, 10:45 to 11:00, and exactly 10:30 stays at 10:30. A record ending
                    // after 23:30 goes to 00:00 of the next day.
                    // Records whose rounded key falls outside the buckets built above are left out
                    // of the timeline but still count in the per-unit totals.
                    var keyTime = new DateTime(data.ProcessEndTime.Year, data.ProcessEndTime.Month, data.ProcessEndTime.Day, data.ProcessEndTime.Hour, 00, 00).AddMinutes(data.ProcessEndTime.Minute > 30 ? 60 : 30).ToString("yyyyMMddHHmm");
                    // Seconds are ignored by the rounding, so an end time of 10:30:45 still maps
                    // to the 10:30 bucket.
                    if (eachTimeProcessKeyPairs.ContainsKey(keyTime))
                    {
                        if (eachTimeProcessKeyPairs[keyTime].ContainsKey(data.UnitId))
                        {
                            eachTimeProcessKeyPairs[keyTime][data.UnitId][0] += okNum;
                            eachTimeProcessKeyPairs[keyTime][data.UnitId][1] += ngNum;
                        }
                        else
                        {
                            eachTimeProcessKeyPairs[keyTime].Add(data.UnitId, new[] { okNum, ngNum });
                        }
                    }
                    // The cap keeps it at 90 or below until the charts are queued.
                    backWorker.ReportProgress(Math.Min(10 + (int)(++doneCount * progressStep), 90));
                });
                if (backWorker.CancellationPending) return;
                backWorker.ReportProgress(90);
                // The charts belong to the UI thread, so both builds are posted there.
                this.BeginInvoke(new Action(() => SetColumnChart(processKeyPairs)));
                this.BeginInvoke(new Action(() => SetAreaChart(eachTimeProcessKeyPairs)));
                backWorker.ReportProgress(100);
            }
            catch (Exception ex)
            {
                // The message goes only to the debug output here.
                Debug.WriteLine(ex.Message);
                // The user is told on the UI thread, unless the form is closing.
                if (!backWorker.CancellationPending) this.BeginInvoke(new Action(() => this.ShowMsg("制程图表加载失败！" + ex.Message)));
            }
        }

        private void SetColumnChart(Dictionary<string, int[]> processKeyPairs)
        {
            // Every collection is cleared so a reload rebuilds the chart from empty instead of
            // adding to the old series.
            chartProcess.ChartAreas.Clear();
            chartProcess.Series.Clear();
            chartProcess.Legends.Clear();
            chartProcess.Titles.Clear();

            chartProcess.ChartAreas.Add(new ChartArea()
            {
                Area3DStyle = new ChartArea3DStyle { Enable3D = true },
                AxisX = new Axis { Title = "ProcessUnit" }
            });
            // Both series are stacked, so a unit's OK and NG counts form one column; with
            // IsXValueIndexed each unit takes one slot, labelled by its id.
            chartProcess.Series.Add(new Series("OKColumnSeries")
            {
                ChartType = SeriesChartType.StackedColumn,
                IsValueShownAsLabel = true,
                IsXValueIndexed = true,
                Color = Color.MediumSeaGreen,
                CustomProperties = "DrawingStyle = Cylinder,LabelStyle = Outside",
                BorderWidth = 2
            });
            chartProcess.Series.Add(new Series("NGColumnSeries")
            {
                ChartType = SeriesChartType.StackedColumn,
                IsValueShownAsLabel = true,
                IsXValueIndexed = true,
                Color = Color.Tomato,
                CustomProperties = "DrawingStyle = Cylinder,ColumnLabelStyle = Outside",
                BorderWidth = 2
            });
            chartProcess.Legends.Add(new Legend("ColumnLegends")
            {
                HeaderSeparator = LegendSeparatorStyle.ThickLine
            });
            chartProcess.Titles.Add(new Title("ColumnTitles") { Font = new Font("微软雅黑", 12f, FontStyle.Bold) });

            // Running totals for the title and the legend texts, summed over all units.
            int totalNum = 0, OKNum = 0, NGNum = 0;
            processKeyPairs.ForEach(data =>
            {
                chartProcess.Series["OKColumnSeries"].Points.AddXY(data.Key, data.Value[0]);
                chartProcess.Series["NGColumnSeries"].Points.AddXY(data.Key, data.Value[1]);
                totalNum += data.Value[0] + data.Value[1];
                OKNum += data.Value[0];
                NGNum += data.Value[1];
                // A zero part of a stack gets no value label, so empty segments show no "0".
                if (data.Value[0] <= 0) chartProcess.Series["OKColumnSeries"].Points.Last().IsValueShownAsLabel = false;
                if (data.Value[1] <= 0) chartProcess.Series["NGColumnSeries"].Points.Last().IsValueShownAsLabel = false;
            });
            chartProcess.Titles[0].Text = $"制程总数：{totalNum}";
            chartProcess.Series["OKColumnSeries"].LegendText = $"【OK】{OKNum} pcs";
            chartProcess.Series["NGColumnSeries"].LegendText = $"【NG】{NGNum} pcs";
        }

        /// <summary>
        /// Written by the worker load and read by the key handler to redraw the timeline.
        /// </summary>
        internal Dictionary<string, Dictionary<string, int[]>> eachTimeProcessKeyPairs;
        /// <summary>
        /// The column selection: clicked series, partner series when both are highlighted (else
        /// null), point index, and click count; default means nothing is selected.
        /// </summary>
        internal (Series, Series, int, int) lastSeriesTuple;
        /// <summary>
        /// Plots one point per bucket, summing all units when legend is empty or only the unit
        /// named by legend otherwise; chartType then drops the series not wanted.
        /// </summary>
        private void SetAreaChart(Dictionary<string, Dictionary<string, int[]>> eachTimeProcessKeyPairs, string legend = "", ProcessChartType chartType = ProcessChartType.Both)
        {
            // Gives each bucket 20 pixels so the scrolling panel can show long ranges: one day of
            // 48 buckets makes the chart 960 pixels wide, wider than the 610-pixel panel.
            chartProcessFlow.Width = eachTimeProcessKeyPairs.Count * 20;
            chartProcessFlow.ChartAreas.Clear();
            chartProcessFlow.Series.Clear();
            chartProcessFlow.Legends.Clear();
            chartProcessFlow.Titles.Clear();

            // The fixed position lets the plot area fill the whole chart; with indexed points,
            // Interval 2 puts an axis label on every second bucket, that is once an hour.
            chartProcessFlow.ChartAreas.Add(new ChartArea()
            {
                Area3DStyle = new ChartArea3DStyle { Enable3D = true },
                AxisX = new Axis { Interval = 2, TitleAlignment = StringAlignment.Near },
                Position = new ElementPosition { Auto = false, X = 0, Y = 0, Width = 100, Height = 100 }
            });
            chartProcessFlow.ChartAreas[0].AxisX.LabelStyle.Angle = 60;
            chartProcessFlow.Series.Add(new Series("AreaSeries1")
            {
                ChartType = SeriesChartType.StackedArea,
                IsValueShownAsLabel = true,
                IsXValueIndexed = true,
                Color = Color.MediumSeaGreen,
                CustomProperties = "DrawingStyle = Cylinder,ColumnLabelStyle = Outside",
                LegendText = "OK"
            });
            chartProcessFlow.Series.Add(new Series("AreaSeries2")
            {
                ChartType = SeriesChartType.StackedArea,
                IsValueShownAsLabel = true,
                IsXValueIndexed = true,
                Color = Color.Tomato,
                CustomProperties = "DrawingStyle = Cylinder,ColumnLabelStyle = Outside",
                LegendText = "NG"
            });
            // A unit prefix is added only when the timeline is filtered to one unit.
            var title = string.IsNullOrWhiteSpace(legend) ? string.Empty : "平台：" + legend + "-";
            // The span runs from the first to the last bucket key; the bucket set always holds at
            // least the starting entry.
            txtChartProcessFlowTitle.Text = title + "制程时长跨度：" + eachTimeProcessKeyPairs.First().Key + "—" + eachTimeProcessKeyPairs.Last().Key;
            // Centres the autosized label over the 610-pixel chart: a label 200 pixels wide goes
            // to x = 205.
            txtChartProcessFlowTitle.Location = new Point((610 - txtChartProcessFlowTitle.Width) / 2, txtChartProcessFlowTitle.Location.Y);

            eachTimeProcessKeyPairs.ForEach(keyPair =>
            {
                var existKeyPairList = new List<KeyValuePair<string, int[]>>();
                // A bucket without the requested unit leaves the list empty and plots zeros, so
                // every series keeps one point per bucket and positions stay aligned.
                if (keyPair.Value.ContainsKey(legend))
                {
                    existKeyPairList.Add(new KeyValuePair<string, int[]>(legend, keyPair.Value[legend]));
                }
                else if (string.IsNullOrEmpty(legend))
                {
                    existKeyPairList.AddRange(keyPair.Value.ToList());
                }


                var OKNum = 0;
                var NGNum = 0;
                // Drops the four-digit year from the yyyyMMddHHmm key, leaving MMddHHmm as the
                // axis label.
                var keyMinute = keyPair.Key.Substring(4, keyPair.Key.Length - 4);
                existKeyPairList.ForEach(target =>
                {
                    OKNum += target.Value[0];
                    NGNum += target.Value[1];
                });

                chartProcessFlow.Series["AreaSeries1"].Points.AddXY(keyMinute, OKNum);
                chartProcessFlow.Series["AreaSeries2"].Points.AddXY(keyMinute, NGNum);
                // Zero labels are made transparent rather than removed, so the point stays in the
                // series.
                if (OKNum <= 0) chartProcessFlow.Series["AreaSeries1"].Points.Last().LabelForeColor = Color.Transparent;
                if (NGNum <= 0) chartProcessFlow.Series["AreaSeries2"].Points.Last().LabelForeColor = Color.Transparent;
            });

            // Series are removed only after both were filled, so a single-series view has the same
            // buckets as the full view.
            switch (chartType)
            {
                case ProcessChartType.OK:
                    chartProcessFlow.Series.Remove(chartProcessFlow.Series["AreaSeries2"]);
                    break;
                case ProcessChartType.NG:
                    chartProcessFlow.Series.Remove(chartProcessFlow.Series["AreaSeries1"]);
                    break;
                case ProcessChartType.Both:
                default:
                    break;
            }
        }

        private void FrmProcessDataChart_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancellation only requests a stop; the loop checks CancellationPending per record.
            bwProcess.CancelAsync();
            IsVisible = false;
            IsComplete = true;
        }

        private void chartProcess_Click(object sender, EventArgs e)
        {
            // The hit test takes the click position from the mouse arguments.
            var mouseEvent = (e as MouseEventArgs);
            var hitTest = (sender as Chart).HitTest(mouseEvent!.X, mouseEvent.Y);
            // A point index of -1 means the click hit no column; every column, the first included,
            // can be selected.
            if (hitTest.Series != null && hitTest.PointIndex >= 0)
            {
                // Starts from the count stored by the previous click.
                var clickTimes = lastSeriesTuple.Item4;
                if (lastSeriesTuple.Item1 != null)
                {
                    if (lastSeriesTuple.Item1.Name.Equals(hitTest.Series.Name) && lastSeriesTuple.Item3.Equals(hitTest.PointIndex))
                    {
                        // Repeated clicks on the same column alternate: the second highlights OK
                        // and NG of that unit together (count 2), the third goes back to the
                        // clicked part alone (count 1).
                        clickTimes = clickTimes < 2 ? 2 : 1;
                    }
                    else
                    {
                        clickTimes = 1;
                    }
                    // The previous highlight is cleared before the new one is drawn, so at most
                    // one unit is marked at a time.
                    if (lastSeriesTuple.Item1 != null) lastSeriesTuple.Item1.Points[lastSeriesTuple.Item3].BorderColor = Color.Transparent;
                    if (lastSeriesTuple.Item2 != null) lastSeriesTuple.Item2.Points[lastSeriesTuple.Item3].BorderColor = Color.Transparent;
                }
                else
                {
                    clickTimes = 1;
                }
                var target = hitTest.Series;
                if (clickTimes <= 1)
                {
                    target.Points[hitTest.PointIndex].BorderColor = Color.Yellow;
                    lastSeriesTuple = (hitTest.Series, null, hitTest.PointIndex, clickTimes);
                }
                else
                {
                    target.Points[hitTest.PointIndex].BorderColor = Color.Yellow;
                    // The partner series is chosen by whether the clicked series' name contains
                    // "OK".
                    var anotherSeries = target.Name.Contains("OK") ? chartProcess.Series["NGColumnSeries"] : chartProcess.Series["OKColumnSeries"];
                    anotherSeries.Points[hitTest.PointIndex].BorderColor = Color.Yellow;
                    lastSeriesTuple = (hitTest.Series, anotherSeries, hitTest.PointIndex, clickTimes);
                }
            }
            else
            {
                // A click on anything but a column clears the selection, so the next redraw shows
                // all units.
                if (lastSeriesTuple.Item1 != null) lastSeriesTuple.Item1.Points[lastSeriesTuple.Item3].BorderColor = Color.Transparent;
                if (lastSeriesTuple.Item2 != null) lastSeriesTuple.Item2.Points[lastSeriesTuple.Item3].BorderColor = Color.Transparent;
                lastSeriesTuple = default;
            }

        }

        /// <summary>
        /// Enter or Space redraws the timeline for the current column selection.
        /// </summary>
        private void chartProcess_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Space)
            {
                var chartType = ProcessChartType.OK;
                if (lastSeriesTuple.Item1 == null)
                {
                    // Without a selection the timeline is redrawn for all units with both series.
                    SetAreaChart(eachTimeProcessKeyPairs);
                }
                else
                {
                    if (lastSeriesTuple.Item2 != null)
                    {
                        chartType = ProcessChartType.Both;
                    }
                    else if (lastSeriesTuple.Item1.Name.Contains("OK"))
                    {
                        chartType = ProcessChartType.OK;
                    }
                    else
                    {
                        chartType = ProcessChartType.NG;
                    }
                    // The selected point's axis label is the unit id passed to AddXY in
                    // SetColumnChart, so it filters the timeline to that unit.
                    SetAreaChart(eachTimeProcessKeyPairs, lastSeriesTuple.Item1.Points[lastSeriesTuple.Item3].AxisLabel, chartType);
                }
            }
        }
        #endregion
    }
}
