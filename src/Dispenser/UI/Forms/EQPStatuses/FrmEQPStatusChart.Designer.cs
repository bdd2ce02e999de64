namespace Garretor.Dispenser.UI.Forms.EQPStatuses
{
    partial class FrmEQPStatusChart<TEQPStatusType>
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
            this.chartStatus = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.pbStatus = new System.Windows.Forms.ProgressBar();
            this.bwStatus = new System.ComponentModel.BackgroundWorker();
            this.txtChartStatusFlowTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chartStatusFlow = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ((System.ComponentModel.ISupportInitialize)(this.chartStatus)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartStatusFlow)).BeginInit();
            this.SuspendLayout();
            // 
            // chartStatus
            // 
            this.chartStatus.Location = new System.Drawing.Point(9, 9);
            this.chartStatus.Margin = new System.Windows.Forms.Padding(0);
            this.chartStatus.Name = "chartStatus";
            this.chartStatus.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Pastel;
            this.chartStatus.Size = new System.Drawing.Size(616, 250);
            this.chartStatus.TabIndex = 1;
            this.chartStatus.Text = "chart1";
            this.chartStatus.Visible = false;
            // 
            // pbStatus
            // 
            this.pbStatus.BackColor = System.Drawing.Color.White;
            this.pbStatus.Location = new System.Drawing.Point(285, 462);
            this.pbStatus.Margin = new System.Windows.Forms.Padding(0);
            this.pbStatus.Name = "pbStatus";
            this.pbStatus.Size = new System.Drawing.Size(340, 20);
            this.pbStatus.TabIndex = 2;
            this.pbStatus.Value = 5;
            // 
            // bwStatus
            // 
            this.bwStatus.WorkerReportsProgress = true;
            this.bwStatus.WorkerSupportsCancellation = true;
            this.bwStatus.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwStatus_DoWork);
            this.bwStatus.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwStatus_ProgressChanged);
            this.bwStatus.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwStatus_RunWorkerCompleted);
            // 
            // txtChartStatusFlowTitle
            // 
            this.txtChartStatusFlowTitle.AutoSize = true;
            this.txtChartStatusFlowTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtChartStatusFlowTitle.Location = new System.Drawing.Point(12, 259);
            this.txtChartStatusFlowTitle.Name = "txtChartStatusFlowTitle";
            this.txtChartStatusFlowTitle.Size = new System.Drawing.Size(59, 22);
            this.txtChartStatusFlowTitle.TabIndex = 7;
            this.txtChartStatusFlowTitle.Text = "label1";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.chartStatusFlow);
            this.panel1.Location = new System.Drawing.Point(12, 284);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(613, 195);
            this.panel1.TabIndex = 8;
            // 
            // chartStatusFlow
            // 
            this.chartStatusFlow.Location = new System.Drawing.Point(0, 0);
            this.chartStatusFlow.Name = "chartStatusFlow";
            this.chartStatusFlow.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Pastel;
            this.chartStatusFlow.Size = new System.Drawing.Size(613, 178);
            this.chartStatusFlow.TabIndex = 0;
            this.chartStatusFlow.Text = "chart1";
            // 
            // FrmEQPStatusChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(634, 491);
            this.Controls.Add(this.txtChartStatusFlowTitle);
            this.Controls.Add(this.pbStatus);
            this.Controls.Add(this.chartStatus);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEQPStatusChart";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "EQPStatusChart";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEQPStatusChart_FormClosing);
            this.Load += new System.EventHandler(this.FrmEQPStatusChart_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chartStatus)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartStatusFlow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.DataVisualization.Charting.Chart chartStatus;
        private System.Windows.Forms.ProgressBar pbStatus;
        private System.ComponentModel.BackgroundWorker bwStatus;
        private System.Windows.Forms.Label txtChartStatusFlowTitle;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartStatusFlow;
    }
}
