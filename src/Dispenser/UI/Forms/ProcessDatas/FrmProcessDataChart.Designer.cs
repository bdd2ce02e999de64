namespace Garretor.Dispenser.UI.Forms.ProcessDatas
{
    partial class FrmProcessDataChart
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.chartProcess = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.pbProcess = new System.Windows.Forms.ProgressBar();
            this.bwProcess = new System.ComponentModel.BackgroundWorker();
            this.chartProcessFlow = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.panelChart = new System.Windows.Forms.Panel();
            this.txtChartProcessFlowTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.chartProcess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartProcessFlow)).BeginInit();
            this.panelChart.SuspendLayout();
            this.SuspendLayout();
            // 
            // chartProcess
            // 
            this.chartProcess.Location = new System.Drawing.Point(12, 12);
            this.chartProcess.Name = "chartProcess";
            this.chartProcess.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Pastel;
            this.chartProcess.Size = new System.Drawing.Size(610, 250);
            this.chartProcess.TabIndex = 0;
            this.chartProcess.Text = "chart1";
            this.chartProcess.Click += new System.EventHandler(this.chartProcess_Click);
            this.chartProcess.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chartProcess_KeyDown);
            // 
            // pbProcess
            // 
            this.pbProcess.BackColor = System.Drawing.Color.White;
            this.pbProcess.Location = new System.Drawing.Point(285, 449);
            this.pbProcess.Margin = new System.Windows.Forms.Padding(0);
            this.pbProcess.Name = "pbProcess";
            this.pbProcess.Size = new System.Drawing.Size(340, 20);
            this.pbProcess.TabIndex = 3;
            this.pbProcess.Value = 5;
            // 
            // bwProcess
            // 
            this.bwProcess.WorkerReportsProgress = true;
            this.bwProcess.WorkerSupportsCancellation = true;
            this.bwProcess.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwProcess_DoWork);
            this.bwProcess.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwProcess_ProgressChanged);
            this.bwProcess.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwProcess_RunWorkerCompleted);
            // 
            // chartProcessFlow
            // 
            this.chartProcessFlow.Location = new System.Drawing.Point(0, 0);
            this.chartProcessFlow.Name = "chartProcessFlow";
            this.chartProcessFlow.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Pastel;
            this.chartProcessFlow.Size = new System.Drawing.Size(1210, 176);
            this.chartProcessFlow.TabIndex = 4;
            this.chartProcessFlow.Text = "chart1";
            // 
            // panelChart
            // 
            this.panelChart.AutoScroll = true;
            this.panelChart.Controls.Add(this.chartProcessFlow);
            this.panelChart.Location = new System.Drawing.Point(12, 286);
            this.panelChart.Name = "panelChart";
            this.panelChart.Size = new System.Drawing.Size(610, 193);
            this.panelChart.TabIndex = 5;
            // 
            // txtChartProcessFlowTitle
            // 
            this.txtChartProcessFlowTitle.AutoSize = true;
            this.txtChartProcessFlowTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtChartProcessFlowTitle.Location = new System.Drawing.Point(279, 261);
            this.txtChartProcessFlowTitle.Name = "txtChartProcessFlowTitle";
            this.txtChartProcessFlowTitle.Size = new System.Drawing.Size(59, 22);
            this.txtChartProcessFlowTitle.TabIndex = 6;
            this.txtChartProcessFlowTitle.Text = "label1";
            // 
            // FrmProcessDataChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(634, 491);
            this.Controls.Add(this.txtChartProcessFlowTitle);
            this.Controls.Add(this.pbProcess);
            this.Controls.Add(this.chartProcess);
            this.Controls.Add(this.panelChart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FrmProcessDataChart";
            this.Text = "ProcessDataChart";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmProcessDataChart_FormClosing);
            this.Load += new System.EventHandler(this.FrmProcessDataChart_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chartProcess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartProcessFlow)).EndInit();
            this.panelChart.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataVisualization.Charting.Chart chartProcess;
        private System.Windows.Forms.ProgressBar pbProcess;
        private System.ComponentModel.BackgroundWorker bwProcess;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartProcessFlow;
        private System.Windows.Forms.Panel panelChart;
        private System.Windows.Forms.Label txtChartProcessFlowTitle;
    }
}
