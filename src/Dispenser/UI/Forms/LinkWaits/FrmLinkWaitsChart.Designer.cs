namespace Garretor.Dispenser.UI.Forms.LinkWaits
{
    partial class FrmLinkWaitsChart
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.chartLinkWait = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.pbLinkWait = new System.Windows.Forms.ProgressBar();
            this.bwLinkWait = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.chartLinkWait)).BeginInit();
            this.SuspendLayout();
            // 
            // chartLinkWait
            // 
            chartArea1.Area3DStyle.Enable3D = true;
            chartArea1.Name = "ChartArea1";
            this.chartLinkWait.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chartLinkWait.Legends.Add(legend1);
            this.chartLinkWait.Location = new System.Drawing.Point(12, 12);
            this.chartLinkWait.Name = "chartLinkWait";
            this.chartLinkWait.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Pastel;
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chartLinkWait.Series.Add(series1);
            this.chartLinkWait.Size = new System.Drawing.Size(610, 387);
            this.chartLinkWait.TabIndex = 4;
            this.chartLinkWait.Text = "chart1";
            // 
            // pbLinkWait
            // 
            this.pbLinkWait.BackColor = System.Drawing.Color.White;
            this.pbLinkWait.Location = new System.Drawing.Point(282, 379);
            this.pbLinkWait.Margin = new System.Windows.Forms.Padding(0);
            this.pbLinkWait.Name = "pbLinkWait";
            this.pbLinkWait.Size = new System.Drawing.Size(340, 20);
            this.pbLinkWait.TabIndex = 5;
            this.pbLinkWait.Value = 5;
            // 
            // bwLinkWait
            // 
            this.bwLinkWait.WorkerReportsProgress = true;
            this.bwLinkWait.WorkerSupportsCancellation = true;
            this.bwLinkWait.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwLinkWait_DoWork);
            this.bwLinkWait.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwLinkWait_ProgressChanged);
            this.bwLinkWait.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwLinkWait_RunWorkerCompleted);
            // 
            // FrmLinkWaitsChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(634, 411);
            this.Controls.Add(this.pbLinkWait);
            this.Controls.Add(this.chartLinkWait);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmLinkWaitsChart";
            this.Text = "LinkWaitsChart";
            ((System.ComponentModel.ISupportInitialize)(this.chartLinkWait)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataVisualization.Charting.Chart chartLinkWait;
        private System.Windows.Forms.ProgressBar pbLinkWait;
        private System.ComponentModel.BackgroundWorker bwLinkWait;
    }
}
