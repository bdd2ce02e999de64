using System.Drawing;
using System.Windows.Forms;

namespace Garretor.User.UI.Forms.Login
{
    partial class FrmFristPasswordReset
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            groupBox1 = new GroupBox();
            tlpPasswordReset = new TableLayoutPanel();
            label3 = new Label();
            btnClear = new Button();
            btnSet = new Button();
            label2 = new Label();
            label1 = new Label();
            txtPassword1 = new UserControls.Components.EXTextBox();
            txtPassword2 = new UserControls.Components.EXTextBox();
            groupBox1.SuspendLayout();
            tlpPasswordReset.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(tlpPasswordReset);
            groupBox1.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            groupBox1.Location = new Point(0, 9);
            groupBox1.Margin = new Padding(0);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(300, 341);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "新用户初始密码设置";
            // 
            // tlpPasswordReset
            // 
            tlpPasswordReset.ColumnCount = 2;
            tlpPasswordReset.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpPasswordReset.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpPasswordReset.Controls.Add(txtPassword2, 0, 4);
            tlpPasswordReset.Controls.Add(label3, 0, 5);
            tlpPasswordReset.Controls.Add(btnClear, 1, 6);
            tlpPasswordReset.Controls.Add(btnSet, 0, 6);
            tlpPasswordReset.Controls.Add(label2, 0, 3);
            tlpPasswordReset.Controls.Add(label1, 0, 1);
            tlpPasswordReset.Controls.Add(txtPassword1, 0, 2);
            tlpPasswordReset.Location = new Point(10, 19);
            tlpPasswordReset.Margin = new Padding(0);
            tlpPasswordReset.Name = "tlpPasswordReset";
            tlpPasswordReset.RowCount = 8;
            tlpPasswordReset.RowStyles.Add(new RowStyle(SizeType.Percent, 15F));
            tlpPasswordReset.RowStyles.Add(new RowStyle(SizeType.Percent, 17.5F));
            tlpPasswordReset.RowStyles.Add(new RowStyle());
            tlpPasswordReset.RowStyles.Add(new RowStyle(SizeType.Percent, 17.5F));
            tlpPasswordReset.RowStyles.Add(new RowStyle());
            tlpPasswordReset.RowStyles.Add(new RowStyle(SizeType.Percent, 15F));
            tlpPasswordReset.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            tlpPasswordReset.RowStyles.Add(new RowStyle(SizeType.Percent, 15F));
            tlpPasswordReset.Size = new Size(274, 319);
            tlpPasswordReset.TabIndex = 0;
            // 
            // label3
            // 
            label3.AutoSize = true;
            tlpPasswordReset.SetColumnSpan(label3, 2);
            label3.Dock = DockStyle.Fill;
            label3.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label3.Location = new Point(3, 195);
            label3.Name = "label3";
            label3.Size = new Size(268, 37);
            label3.TabIndex = 8;
            label3.Text = "注意：密码需大于6位，小于或等于15位，由字母与数字组合";
            label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnClear
            // 
            btnClear.Dock = DockStyle.Fill;
            btnClear.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnClear.Location = new Point(152, 237);
            btnClear.Margin = new Padding(15, 5, 15, 5);
            btnClear.Name = "btnClear";
            btnClear.Size = new Size(107, 39);
            btnClear.TabIndex = 4;
            btnClear.Text = "清空输入";
            btnClear.UseVisualStyleBackColor = true;
            btnClear.Click += btnClear_Click;
            // 
            // btnSet
            // 
            btnSet.Dock = DockStyle.Fill;
            btnSet.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnSet.Location = new Point(15, 237);
            btnSet.Margin = new Padding(15, 5, 15, 5);
            btnSet.Name = "btnSet";
            btnSet.Size = new Size(107, 39);
            btnSet.TabIndex = 3;
            btnSet.Text = "提交设置";
            btnSet.UseVisualStyleBackColor = true;
            btnSet.Click += btnSet_Click;
            // 
            // label2
            // 
            label2.AutoSize = true;
            tlpPasswordReset.SetColumnSpan(label2, 2);
            label2.Dock = DockStyle.Fill;
            label2.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, 134);
            label2.Location = new Point(3, 116);
            label2.Name = "label2";
            label2.Size = new Size(268, 43);
            label2.TabIndex = 2;
            label2.Text = "再次输入(Input Again)";
            label2.TextAlign = ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            label1.AutoSize = true;
            tlpPasswordReset.SetColumnSpan(label1, 2);
            label1.Dock = DockStyle.Fill;
            label1.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, 134);
            label1.Location = new Point(3, 37);
            label1.Name = "label1";
            label1.Size = new Size(268, 43);
            label1.TabIndex = 1;
            label1.Text = "新密码(New Password)";
            label1.TextAlign = ContentAlignment.BottomLeft;
            // 
            // txtPassword1
            // 
            txtPassword1.BackColor = SystemColors.Window;
            txtPassword1.BorderColor = SystemColors.ControlText;
            txtPassword1.BorderStyle = BorderStyle.FixedSingle;
            tlpPasswordReset.SetColumnSpan(txtPassword1, 2);
            txtPassword1.Dock = DockStyle.Fill;
            txtPassword1.Font = new Font("宋体", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            txtPassword1.KeyboardIconVisible = false;
            txtPassword1.Location = new Point(3, 85);
            txtPassword1.Margin = new Padding(3, 5, 3, 5);
            txtPassword1.Name = "txtPassword1";
            txtPassword1.Padding = new Padding(2, 1, 2, 1);
            txtPassword1.PasswordShowIconVisible = true;
            txtPassword1.ShortcutsEnabled = true;
            txtPassword1.Size = new Size(268, 26);
            txtPassword1.TabIndex = 9;
            txtPassword1.Watermark = "";
            // 
            // txtPassword2
            // 
            txtPassword2.BackColor = SystemColors.Window;
            txtPassword2.BorderColor = SystemColors.ControlText;
            txtPassword2.BorderStyle = BorderStyle.FixedSingle;
            tlpPasswordReset.SetColumnSpan(txtPassword2, 2);
            txtPassword2.Dock = DockStyle.Fill;
            txtPassword2.Font = new Font("宋体", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            txtPassword2.KeyboardIconVisible = false;
            txtPassword2.Location = new Point(3, 164);
            txtPassword2.Margin = new Padding(3, 5, 3, 5);
            txtPassword2.Name = "txtPassword2";
            txtPassword2.Padding = new Padding(2, 1, 2, 1);
            txtPassword2.PasswordShowIconVisible = true;
            txtPassword2.ShortcutsEnabled = true;
            txtPassword2.Size = new Size(268, 26);
            txtPassword2.TabIndex = 10;
            txtPassword2.Watermark = "";
            // 
            // FrmFristPasswordReset
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(300, 350);
            Controls.Add(groupBox1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FrmFristPasswordReset";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "新用户重设密码";
            groupBox1.ResumeLayout(false);
            tlpPasswordReset.ResumeLayout(false);
            tlpPasswordReset.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private GroupBox groupBox1;
        private TableLayoutPanel tlpPasswordReset;
        private Label label1;
        private Label label2;
        private Button btnClear;
        private Button btnSet;
        private Label label3;
        private UserControls.Components.EXTextBox txtPassword1;
        private UserControls.Components.EXTextBox txtPassword2;
    }
}
