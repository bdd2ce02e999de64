namespace Garretor.User.UI.UserControls.UserManager
{
	partial class UcUserInfomation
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

		private void InitializeComponent()
		{
			this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
			this.lblUsername = new System.Windows.Forms.Label();
			this.lblDicname = new System.Windows.Forms.Label();
			this.lblUserCard = new System.Windows.Forms.Label();
			this.lblRole = new System.Windows.Forms.Label();
			this.lblMachineGroup = new System.Windows.Forms.Label();
			this.lblRemark = new System.Windows.Forms.Label();
			this.txtUsername = new System.Windows.Forms.TextBox();
			this.txtDicname = new System.Windows.Forms.TextBox();
			this.txtUserCard = new System.Windows.Forms.TextBox();
			this.cmbRole = new System.Windows.Forms.ComboBox();
			this.txtMachineGroup = new System.Windows.Forms.TextBox();
			this.txtRemark = new System.Windows.Forms.TextBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.tlpMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// tlpMain
			// 
			this.tlpMain.ColumnCount = 3;
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpMain.Controls.Add(this.lblUsername, 0, 0);
			this.tlpMain.Controls.Add(this.lblDicname, 0, 1);
			this.tlpMain.Controls.Add(this.lblUserCard, 0, 2);
			this.tlpMain.Controls.Add(this.lblRole, 0, 3);
			this.tlpMain.Controls.Add(this.lblMachineGroup, 0, 4);
			this.tlpMain.Controls.Add(this.lblRemark, 0, 5);
			this.tlpMain.Controls.Add(this.txtUsername, 1, 0);
			this.tlpMain.Controls.Add(this.txtDicname, 1, 1);
			this.tlpMain.Controls.Add(this.txtUserCard, 1, 2);
			this.tlpMain.Controls.Add(this.cmbRole, 1, 3);
			this.tlpMain.Controls.Add(this.txtMachineGroup, 1, 4);
			this.tlpMain.Controls.Add(this.txtRemark, 1, 5);
			this.tlpMain.Controls.Add(this.btnSave, 1, 6);
			this.tlpMain.Controls.Add(this.btnCancel, 2, 6);
			this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpMain.Location = new System.Drawing.Point(0, 0);
			this.tlpMain.Name = "tlpMain";
			this.tlpMain.Padding = new System.Windows.Forms.Padding(5);
			this.tlpMain.RowCount = 7;
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tlpMain.Size = new System.Drawing.Size(334, 411);
			this.tlpMain.TabIndex = 0;
			// 
			// lblUsername
			// 
			this.lblUsername.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblUsername.AutoSize = true;
			this.lblUsername.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblUsername.Name = "lblUsername";
			this.lblUsername.TabIndex = 0;
			this.lblUsername.Text = "用户名";
			this.lblUsername.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblDicname
			// 
			this.lblDicname.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblDicname.AutoSize = true;
			this.lblDicname.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblDicname.Name = "lblDicname";
			this.lblDicname.TabIndex = 1;
			this.lblDicname.Text = "备注名";
			this.lblDicname.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblUserCard
			// 
			this.lblUserCard.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblUserCard.AutoSize = true;
			this.lblUserCard.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblUserCard.Name = "lblUserCard";
			this.lblUserCard.TabIndex = 2;
			this.lblUserCard.Text = "卡号";
			this.lblUserCard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblRole
			// 
			this.lblRole.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblRole.AutoSize = true;
			this.lblRole.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblRole.Name = "lblRole";
			this.lblRole.TabIndex = 3;
			this.lblRole.Text = "权限";
			this.lblRole.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblMachineGroup
			// 
			this.lblMachineGroup.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.lblMachineGroup.AutoSize = true;
			this.lblMachineGroup.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblMachineGroup.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
			this.lblMachineGroup.Name = "lblMachineGroup";
			this.lblMachineGroup.TabIndex = 4;
			this.lblMachineGroup.Text = "设备组";
			this.lblMachineGroup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblRemark
			// 
			this.lblRemark.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.lblRemark.AutoSize = true;
			this.lblRemark.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblRemark.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
			this.lblRemark.Name = "lblRemark";
			this.lblRemark.TabIndex = 5;
			this.lblRemark.Text = "备注";
			this.lblRemark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtUsername
			// 
			this.txtUsername.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtUsername.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
			this.tlpMain.SetColumnSpan(this.txtUsername, 2);
			this.txtUsername.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.txtUsername.Name = "txtUsername";
			this.txtUsername.TabIndex = 10;
			// 
			// txtDicname
			// 
			this.txtDicname.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtDicname.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
			this.tlpMain.SetColumnSpan(this.txtDicname, 2);
			this.txtDicname.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.txtDicname.Name = "txtDicname";
			this.txtDicname.TabIndex = 11;
			// 
			// txtUserCard
			// 
			this.txtUserCard.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtUserCard.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
			this.tlpMain.SetColumnSpan(this.txtUserCard, 2);
			this.txtUserCard.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.txtUserCard.Name = "txtUserCard";
			this.txtUserCard.TabIndex = 12;
			// 
			// cmbRole
			// 
			this.cmbRole.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.cmbRole.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
			this.cmbRole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tlpMain.SetColumnSpan(this.cmbRole, 2);
			this.cmbRole.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.cmbRole.Name = "cmbRole";
			this.cmbRole.TabIndex = 13;
			// 
			// txtMachineGroup
			// 
			this.txtMachineGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtMachineGroup.Multiline = true;
			this.txtMachineGroup.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtMachineGroup.Margin = new System.Windows.Forms.Padding(3, 5, 10, 5);
			this.tlpMain.SetColumnSpan(this.txtMachineGroup, 2);
			this.txtMachineGroup.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.txtMachineGroup.Name = "txtMachineGroup";
			this.txtMachineGroup.TabIndex = 14;
			// 
			// txtRemark
			// 
			this.txtRemark.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtRemark.Multiline = true;
			this.txtRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtRemark.Margin = new System.Windows.Forms.Padding(3, 5, 10, 5);
			this.tlpMain.SetColumnSpan(this.txtRemark, 2);
			this.txtRemark.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.txtRemark.Name = "txtRemark";
			this.txtRemark.TabIndex = 15;
			// 
			// btnSave
			// 
			this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnSave.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 20;
			this.btnSave.Text = "保存";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnCancel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 21;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// UcUserInfomation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tlpMain);
			this.Name = "UcUserInfomation";
			this.Size = new System.Drawing.Size(334, 411);
			this.Load += new System.EventHandler(this.UcUserInfomation_Load);
			this.tlpMain.ResumeLayout(false);
			this.tlpMain.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.TableLayoutPanel tlpMain;
		private System.Windows.Forms.Label lblUsername;
		private System.Windows.Forms.Label lblDicname;
		private System.Windows.Forms.Label lblUserCard;
		private System.Windows.Forms.Label lblRole;
		private System.Windows.Forms.Label lblMachineGroup;
		private System.Windows.Forms.Label lblRemark;
		private System.Windows.Forms.TextBox txtUsername;
		private System.Windows.Forms.TextBox txtDicname;
		private System.Windows.Forms.TextBox txtUserCard;
		private System.Windows.Forms.ComboBox cmbRole;
		private System.Windows.Forms.TextBox txtMachineGroup;
		private System.Windows.Forms.TextBox txtRemark;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;
	}
}
