using FreeSql;
using Garretor.Dispenser.Entities.LinkWaits;
using Garretor.Extensions.Windows.Forms;
using Garretor.Windows.Forms;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Garretor.Dispenser.UI.Forms.LinkWaits
{
    public partial class FrmLinkWaitsChart : Garretor.Windows.ThemeForm
    {
        /// <summary>
        /// Static, so one value is shared by every instance of this form; only code inside this
        /// class can change it.
        /// </summary>
        public static bool IsVisible { get; private set; } = false;
        public static bool IsComplete { get; private set; } = true;

        public FrmLinkWaitsChart()
        {
            InitializeComponent();
            this.Load += FrmLinkWaitsChart_Load;
            this.FormClosing += FrmLinkWaitsChart_FormClosing;

            IsVisible = true;
        }

        private void FrmLinkWaitsChart_Load(object sender, EventArgs e)
        {
            // The shared flag makes a second form wait until the first load finishes or its form
            // closes.
            if (IsComplete)
            {
                IsComplete = false;
                bwLinkWait.RunWorkerAsync();
            }
            else
            {
                FormExtensions.ShowMsg(this, "Background Work Is Going Now,Do Not Repeat The Job,Please Wait!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// The worker reports progress and accepts cancellation, as set in the designer.
        /// </summary>
        private void bwLinkWait_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            var backWorker = sender as BackgroundWorker;
            // DoWork runs off the UI thread, so control changes go through BeginInvoke.
            this.BeginInvoke(() =>
            {
                pbLinkWait.Visible = true;
                chartLinkWait.Visible = false;
            });

            try
            {
                // Every wait ever recorded is read; only these three columns are mapped.
                var dataList = GlobalManager.Instance.FreeSql.Select<LinkWaitEntity>().ToList("LinkType,WaitStartTime,WaitEndTime");

                backWorker.ReportProgress(10);

                // Spreads the 10 to 90 percent band over the records: 400 records give a step of
                // 0.2 per record, and 40 records give 2.
                double gap = 80d / dataList.Count;
                int doneCount = 0;
                // Only the link types that have a record get a slice.
                Dictionary<string, TimeSpan> linkWaitKeyPairs = new Dictionary<string, TimeSpan>();
                dataList.ForEach(data =>
                {
                    // A load whose form is closing skips the rest, and draws no chart.
                    if (backWorker.CancellationPending) return;
                    string strLinkType = data.LinkType.ToString();
                    if (linkWaitKeyPairs.ContainsKey(strLinkType))
                    {
                        linkWaitKeyPairs[strLinkType] = linkWaitKeyPairs[strLinkType].Add(data.WaitEndTime - data.WaitStartTime);
                    }
                    else
                    {
                        linkWaitKeyPairs.Add(strLinkType, data.WaitEndTime - data.WaitStartTime);
                    }

                    // The cap keeps it at 90 or below until the chart is queued.
                    backWorker.ReportProgress(Math.Min(10 + (int)(++doneCount * gap), 90));
                });

                if (backWorker.CancellationPending) return;
                backWorker.ReportProgress(90);

                // The chart must be filled on the UI thread. Progress 100 can be reported before
                // this delegate runs.
                this.BeginInvoke(() =>
                {
                    chartLinkWait.Series["Series1"].ChartType = SeriesChartType.Doughnut;
                    // AxisLabel holds the link type name, which is used to look the time back up.
                    chartLinkWait.Series["Series1"].Points.DataBindXY(linkWaitKeyPairs.Select(k => k.Key).ToArray(), linkWaitKeyPairs.Select(v => v.Value.TotalSeconds).ToArray());
                    chartLinkWait.Series["Series1"].Points.ForEach(point =>
                    {
                        if (linkWaitKeyPairs.ContainsKey(point.AxisLabel))
                        {
                            var time = linkWaitKeyPairs[point.AxisLabel];
                            point.LegendText = $"{time.Days:00}天{time.Hours:00}:{time.Minutes:00}:{time.Seconds:00}【{point.AxisLabel}】";
                        }
                    });
                });

                backWorker.ReportProgress(100);
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user on the UI thread unless the form is closing.
                // RunWorkerCompleted still shows the chart and resets the flag.
                System.Diagnostics.Debug.WriteLine(ex.Message);
                if (!backWorker.CancellationPending) this.BeginInvoke(() => FormExtensions.ShowMsg(this, "上下游等待图表加载失败！" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning));
            }
            finally
            {
                // A load whose form is closing ends as cancelled.
                e.Cancel = backWorker.CancellationPending;
            }
        }

        private void bwLinkWait_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // The value is clamped because the per-record steps can push it past Maximum.
            pbLinkWait.Value = Math.Min(e.ProgressPercentage, pbLinkWait.Maximum);
        }

        private void bwLinkWait_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // FormClosing has already released the shared flag, and a new form may hold it by now.
            if (e.Cancelled) return;
            pbLinkWait.Visible = false;
            chartLinkWait.Visible = true;

            IsComplete = true;
        }

        private void FrmLinkWaitsChart_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Resetting IsComplete lets another form start a load even if this worker has not
            // finished; that worker then stops and leaves the flag alone.
            bwLinkWait.CancelAsync();
            IsVisible = false;
            IsComplete = true;
        }
    }
}
