using System.Drawing;
using System.Windows.Forms;

namespace Garretor.User.UI.UserControls.Lock
{
    public partial class UcDefaultLockScreen
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            tlpMain = new TableLayoutPanel();
            panel4 = new Panel();
            panel2 = new Panel();
            txtWarningEN = new Label();
            pictureBox1 = new PictureBox();
            txtWarningCN = new Label();
            panel1 = new Panel();
            panel3 = new Panel();
            picRepair = new PictureBox();
            pictureBox2 = new PictureBox();
            txtTip1 = new Label();
            txtTip2 = new Label();
            btnLeave = new Button();
            tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picRepair).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
            SuspendLayout();
            // 
            // tlpMain
            // 
            tlpMain.BackColor = SystemColors.Window;
            tlpMain.ColumnCount = 5;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 55F));
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            tlpMain.Controls.Add(txtTip2, 3, 5);
            tlpMain.Controls.Add(pictureBox2, 1, 5);
            tlpMain.Controls.Add(panel4, 4, 1);
            tlpMain.Controls.Add(panel2, 0, 3);
            tlpMain.Controls.Add(txtWarningEN, 2, 2);
            tlpMain.Controls.Add(pictureBox1, 1, 1);
            tlpMain.Controls.Add(txtWarningCN, 2, 1);
            tlpMain.Controls.Add(panel1, 0, 0);
            tlpMain.Controls.Add(panel3, 0, 1);
            tlpMain.Controls.Add(picRepair, 1, 4);
            tlpMain.Controls.Add(txtTip1, 3, 4);
            tlpMain.Controls.Add(btnLeave, 3, 6);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Location = new Point(0, 0);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 7;
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 3F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 15F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 2F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            tlpMain.Size = new Size(800, 600);
            tlpMain.TabIndex = 0;
            // 
            // panel4
            // 
            panel4.BackColor = Color.Red;
            panel4.Dock = DockStyle.Fill;
            panel4.Location = new Point(760, 18);
            panel4.Margin = new Padding(0);
            panel4.Name = "panel4";
            tlpMain.SetRowSpan(panel4, 2);
            panel4.Size = new Size(40, 150);
            panel4.TabIndex = 10;
            // 
            // panel2
            // 
            panel2.BackColor = Color.Red;
            tlpMain.SetColumnSpan(panel2, 5);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(0, 168);
            panel2.Margin = new Padding(0);
            panel2.Name = "panel2";
            panel2.Size = new Size(800, 12);
            panel2.TabIndex = 8;
            // 
            // txtWarningEN
            // 
            txtWarningEN.AutoSize = true;
            txtWarningEN.BackColor = Color.Red;
            tlpMain.SetColumnSpan(txtWarningEN, 2);
            txtWarningEN.Dock = DockStyle.Fill;
            txtWarningEN.Font = new Font("微软雅黑", 30F, FontStyle.Bold, GraphicsUnit.Point, 134);
            txtWarningEN.ForeColor = SystemColors.Window;
            txtWarningEN.Location = new Point(240, 108);
            txtWarningEN.Margin = new Padding(0);
            txtWarningEN.Name = "txtWarningEN";
            txtWarningEN.Size = new Size(520, 60);
            txtWarningEN.TabIndex = 6;
            txtWarningEN.Text = "WARNING";
            txtWarningEN.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            pictureBox1.BackColor = Color.Red;
            pictureBox1.Dock = DockStyle.Fill;
            pictureBox1.Image = Properties.Resources.Warning;
            pictureBox1.Location = new Point(40, 18);
            pictureBox1.Margin = new Padding(0);
            pictureBox1.Name = "pictureBox1";
            tlpMain.SetRowSpan(pictureBox1, 2);
            pictureBox1.Size = new Size(200, 150);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // txtWarningCN
            // 
            txtWarningCN.AutoSize = true;
            txtWarningCN.BackColor = Color.Red;
            tlpMain.SetColumnSpan(txtWarningCN, 2);
            txtWarningCN.Dock = DockStyle.Fill;
            txtWarningCN.Font = new Font("微软雅黑", 51.75F, FontStyle.Bold, GraphicsUnit.Point, 134);
            txtWarningCN.ForeColor = SystemColors.Window;
            txtWarningCN.Location = new Point(240, 18);
            txtWarningCN.Margin = new Padding(0);
            txtWarningCN.Name = "txtWarningCN";
            txtWarningCN.Size = new Size(520, 90);
            txtWarningCN.TabIndex = 5;
            txtWarningCN.Text = "警告";
            txtWarningCN.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            panel1.BackColor = Color.Red;
            tlpMain.SetColumnSpan(panel1, 5);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Margin = new Padding(0);
            panel1.Name = "panel1";
            panel1.Size = new Size(800, 18);
            panel1.TabIndex = 7;
            // 
            // panel3
            // 
            panel3.BackColor = Color.Red;
            panel3.Dock = DockStyle.Fill;
            panel3.Location = new Point(0, 18);
            panel3.Margin = new Padding(0);
            panel3.Name = "panel3";
            tlpMain.SetRowSpan(panel3, 2);
            panel3.Size = new Size(40, 150);
            panel3.TabIndex = 9;
            // 
            // picRepair
            // 
            tlpMain.SetColumnSpan(picRepair, 2);
            picRepair.Dock = DockStyle.Fill;
            picRepair.Image = Properties.Resources.Repair;
            picRepair.Location = new Point(40, 200);
            picRepair.Margin = new Padding(0, 20, 0, 20);
            picRepair.Name = "picRepair";
            picRepair.Size = new Size(280, 140);
            picRepair.SizeMode = PictureBoxSizeMode.Zoom;
            picRepair.TabIndex = 11;
            picRepair.TabStop = false;
            // 
            // pictureBox2
            // 
            tlpMain.SetColumnSpan(pictureBox2, 2);
            pictureBox2.Dock = DockStyle.Fill;
            pictureBox2.Image = Properties.Resources.Power;
            pictureBox2.Location = new Point(40, 380);
            pictureBox2.Margin = new Padding(0, 20, 0, 20);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(280, 140);
            pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox2.TabIndex = 12;
            pictureBox2.TabStop = false;
            // 
            // txtTip1
            // 
            txtTip1.AutoSize = true;
            txtTip1.Dock = DockStyle.Fill;
            txtTip1.Font = new Font("微软雅黑", 42F, FontStyle.Bold, GraphicsUnit.Point, 134);
            txtTip1.Location = new Point(320, 180);
            txtTip1.Margin = new Padding(0, 0, 0, 20);
            txtTip1.Name = "txtTip1";
            txtTip1.Size = new Size(440, 160);
            txtTip1.TabIndex = 13;
            txtTip1.Text = "设备正在维修中";
            txtTip1.TextAlign = ContentAlignment.BottomCenter;
            // 
            // txtTip2
            // 
            txtTip2.AutoSize = true;
            txtTip2.Dock = DockStyle.Fill;
            txtTip2.Font = new Font("微软雅黑", 42F, FontStyle.Bold, GraphicsUnit.Point, 134);
            txtTip2.Location = new Point(320, 380);
            txtTip2.Margin = new Padding(0, 20, 0, 0);
            txtTip2.Name = "txtTip2";
            txtTip2.Size = new Size(440, 160);
            txtTip2.TabIndex = 14;
            txtTip2.Text = "切勿动电源";
            txtTip2.TextAlign = ContentAlignment.TopCenter;
            // 
            // btnLeave
            // 
            btnLeave.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            btnLeave.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnLeave.Location = new Point(550, 550);
            btnLeave.Margin = new Padding(10, 10, 10, 20);
            btnLeave.Name = "btnLeave";
            btnLeave.Size = new Size(200, 30);
            btnLeave.TabIndex = 15;
            btnLeave.Text = "退出维护";
            btnLeave.UseVisualStyleBackColor = true;
            btnLeave.Click += btnLeave_Click;
            // 
            // UcDefaultLockScreen
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tlpMain);
            Name = "UcDefaultLockScreen";
            Size = new Size(800, 600);
            Load += UcDefaultLockScreen_Load;
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)picRepair).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private TableLayoutPanel tlpMain;
        private PictureBox pictureBox1;
        private Label txtWarningCN;
        private Label txtWarningEN;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private PictureBox picRepair;
        private PictureBox pictureBox2;
        private Label txtTip1;
        private Label txtTip2;
        private Button btnLeave;
    }
}
