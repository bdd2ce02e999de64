namespace Garretor.User.UI.Forms.Login
{
    partial class FrmUserLogin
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
            tlpLogin = new System.Windows.Forms.TableLayoutPanel();
            tlpInputs = new System.Windows.Forms.TableLayoutPanel();
            label9 = new System.Windows.Forms.Label();
            btnCancel = new System.Windows.Forms.Button();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            btnLogin = new System.Windows.Forms.Button();
            txtUsername = new System.Windows.Forms.TextBox();
            txtPassword = new UI.UserControls.Components.EXTextBox();
            tlpLogin.SuspendLayout();
            tlpInputs.SuspendLayout();
            SuspendLayout();
            // 
            // tlpLogin
            // 
            tlpLogin.BackColor = System.Drawing.Color.Transparent;
            tlpLogin.BackgroundImage = Properties.Resources.MainLayoutPanel_BackgroundImage;
            tlpLogin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            tlpLogin.ColumnCount = 2;
            tlpLogin.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            tlpLogin.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            tlpLogin.Controls.Add(tlpInputs, 1, 0);
            tlpLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpLogin.Location = new System.Drawing.Point(0, 0);
            tlpLogin.Margin = new System.Windows.Forms.Padding(0);
            tlpLogin.Name = "tlpLogin";
            tlpLogin.RowCount = 1;
            tlpLogin.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpLogin.Size = new System.Drawing.Size(484, 261);
            tlpLogin.TabIndex = 2;
            // 
            // tlpInputs
            // 
            tlpInputs.ColumnCount = 2;
            tlpInputs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tlpInputs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tlpInputs.Controls.Add(txtPassword, 0, 4);
            tlpInputs.Controls.Add(label9, 0, 5);
            tlpInputs.Controls.Add(btnCancel, 1, 6);
            tlpInputs.Controls.Add(label2, 0, 3);
            tlpInputs.Controls.Add(label1, 0, 1);
            tlpInputs.Controls.Add(btnLogin, 0, 6);
            tlpInputs.Controls.Add(txtUsername, 0, 2);
            tlpInputs.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpInputs.Location = new System.Drawing.Point(198, 0);
            tlpInputs.Margin = new System.Windows.Forms.Padding(5, 0, 10, 0);
            tlpInputs.Name = "tlpInputs";
            tlpInputs.RowCount = 8;
            tlpInputs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            tlpInputs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            tlpInputs.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpInputs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            tlpInputs.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpInputs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19F));
            tlpInputs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tlpInputs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11F));
            tlpInputs.Size = new System.Drawing.Size(276, 261);
            tlpInputs.TabIndex = 1;
            // 
            // label9
            // 
            label9.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            label9.Location = new System.Drawing.Point(3, 153);
            label9.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(107, 31);
            label9.TabIndex = 17;
            label9.Text = "*初始密码为123456";
            // 
            // btnCancel
            // 
            btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            btnCancel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnCancel.Location = new System.Drawing.Point(153, 194);
            btnCancel.Margin = new System.Windows.Forms.Padding(15, 5, 15, 5);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(108, 38);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "取消";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // label2
            // 
            label2.AutoSize = true;
            tlpInputs.SetColumnSpan(label2, 2);
            label2.Dock = System.Windows.Forms.DockStyle.Fill;
            label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            label2.Location = new System.Drawing.Point(3, 90);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(270, 28);
            label2.TabIndex = 1;
            label2.Text = "密码(Password)";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            label1.AutoSize = true;
            tlpInputs.SetColumnSpan(label1, 2);
            label1.Dock = System.Windows.Forms.DockStyle.Fill;
            label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            label1.Location = new System.Drawing.Point(3, 28);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(270, 28);
            label1.TabIndex = 0;
            label1.Text = "用户名(Username)";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnLogin
            // 
            btnLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            btnLogin.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnLogin.Location = new System.Drawing.Point(15, 194);
            btnLogin.Margin = new System.Windows.Forms.Padding(15, 5, 15, 5);
            btnLogin.Name = "btnLogin";
            btnLogin.Size = new System.Drawing.Size(108, 38);
            btnLogin.TabIndex = 2;
            btnLogin.Text = "登录";
            btnLogin.UseVisualStyleBackColor = true;
            btnLogin.Click += btnLogin_Click;
            // 
            // txtUsername
            // 
            txtUsername.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            txtUsername.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            tlpInputs.SetColumnSpan(txtUsername, 2);
            txtUsername.Dock = System.Windows.Forms.DockStyle.Fill;
            txtUsername.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            txtUsername.ImeMode = System.Windows.Forms.ImeMode.Disable;
            txtUsername.Location = new System.Drawing.Point(4, 60);
            txtUsername.Margin = new System.Windows.Forms.Padding(4);
            txtUsername.Name = "txtUsername";
            txtUsername.ShortcutsEnabled = false;
            txtUsername.Size = new System.Drawing.Size(268, 26);
            txtUsername.TabIndex = 18;
            txtUsername.TextChanged += txtUsername_TextChanged;
            txtUsername.KeyPress += UserLogin_KeyPress;
            // 
            // txtPassword
            // 
            txtPassword.BackColor = System.Drawing.SystemColors.Window;
            txtPassword.BorderColor = System.Drawing.Color.Transparent;
            txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tlpInputs.SetColumnSpan(txtPassword, 2);
            txtPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            txtPassword.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            txtPassword.KeyboardIconVisible = false;
            txtPassword.Location = new System.Drawing.Point(4, 122);
            txtPassword.Margin = new System.Windows.Forms.Padding(4);
            txtPassword.Name = "txtPassword";
            txtPassword.Padding = new System.Windows.Forms.Padding(1);
            txtPassword.PasswordShowIconVisible = true;
            txtPassword.ShortcutsEnabled = false;
            txtPassword.Size = new System.Drawing.Size(268, 27);
            txtPassword.TabIndex = 19;
            txtPassword.Watermark = "";
            txtPassword.KeyPress += UserLogin_KeyPress;
            // 
            // FrmUserLogin
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(484, 261);
            Controls.Add(tlpLogin);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmUserLogin";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "FrmUserLogin";
            Activated += FrmUserLogin_Activated;
            Load += FrmUserLogin_Load;
            KeyPress += UserLogin_KeyPress;
            tlpLogin.ResumeLayout(false);
            tlpInputs.ResumeLayout(false);
            tlpInputs.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpLogin;
        private System.Windows.Forms.TableLayoutPanel tlpInputs;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Label label9;
        private UI.UserControls.Components.EXTextBox txtPassword;
        private System.Windows.Forms.TextBox txtUsername;
    }
}
