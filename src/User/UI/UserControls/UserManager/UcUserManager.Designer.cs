namespace Garretor.User.UI.UserControls.UserManager
{
	partial class UcUserManager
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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.btnImport = new System.Windows.Forms.Button();
			this.btnExport = new System.Windows.Forms.Button();
			this.btnSearch = new System.Windows.Forms.Button();
			this.DgvMain = new System.Windows.Forms.DataGridView();
			this.Colusername = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Coldicname = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Colusercard = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Colcreatetime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Collastlogin = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColLastLogout = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Colrole = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnInfo = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnDel = new System.Windows.Forms.Button();
			this.BtnReset = new System.Windows.Forms.Button();
			this.txtInfo = new System.Windows.Forms.TextBox();
			this.btnExcelTemplate = new System.Windows.Forms.Button();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DgvMain)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 8;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.btnExcelTemplate, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.btnImport, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.btnSearch, 7, 0);
			this.tableLayoutPanel1.Controls.Add(this.DgvMain, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.btnInfo, 4, 2);
			this.tableLayoutPanel1.Controls.Add(this.btnAdd, 5, 2);
			this.tableLayoutPanel1.Controls.Add(this.btnDel, 6, 2);
			this.tableLayoutPanel1.Controls.Add(this.BtnReset, 7, 2);
			this.tableLayoutPanel1.Controls.Add(this.txtInfo, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.btnExport, 2, 2);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(750, 400);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// btnImport
			// 
			this.btnImport.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnImport.Location = new System.Drawing.Point(115, 365);
			this.btnImport.Margin = new System.Windows.Forms.Padding(5);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(70, 30);
			this.btnImport.TabIndex = 12;
			this.btnImport.Text = "导入用户";
			this.btnImport.UseVisualStyleBackColor = true;
			this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
			// 
			// btnExport
			// 
			this.btnExport.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnExport.Location = new System.Drawing.Point(195, 365);
			this.btnExport.Margin = new System.Windows.Forms.Padding(5);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(70, 30);
			this.btnExport.TabIndex = 11;
			this.btnExport.Text = "导出用户";
			this.btnExport.UseVisualStyleBackColor = true;
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// btnSearch
			// 
			this.btnSearch.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnSearch.Location = new System.Drawing.Point(674, 4);
			this.btnSearch.Margin = new System.Windows.Forms.Padding(4);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(60, 30);
			this.btnSearch.TabIndex = 9;
			this.btnSearch.Text = "搜索";
			this.btnSearch.UseVisualStyleBackColor = true;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// DgvMain
			// 
			this.DgvMain.BackgroundColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F);
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.DgvMain.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.DgvMain.ColumnHeadersHeight = 21;
			this.DgvMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.DgvMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Colusername,
			this.Coldicname,
			this.Colusercard,
			this.Colcreatetime,
			this.Collastlogin,
			this.ColLastLogout,
			this.Colrole});
			this.tableLayoutPanel1.SetColumnSpan(this.DgvMain, 8);
			this.DgvMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DgvMain.Location = new System.Drawing.Point(3, 41);
			this.DgvMain.Name = "DgvMain";
			this.DgvMain.RowHeadersVisible = false;
			this.DgvMain.RowTemplate.Height = 26;
			this.DgvMain.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.DgvMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.DgvMain.Size = new System.Drawing.Size(744, 316);
			this.DgvMain.TabIndex = 7;
			// 
			// Colusername
			// 
			this.Colusername.DataPropertyName = "Username";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.Colusername.DefaultCellStyle = dataGridViewCellStyle2;
			this.Colusername.HeaderText = "用户名";
			this.Colusername.Name = "Colusername";
			this.Colusername.ReadOnly = true;
			this.Colusername.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Colusername.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Colusername.Width = 80;
			// 
			// Coldicname
			// 
			this.Coldicname.DataPropertyName = "Dicname";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.Coldicname.DefaultCellStyle = dataGridViewCellStyle3;
			this.Coldicname.HeaderText = "备注名";
			this.Coldicname.Name = "Coldicname";
			this.Coldicname.ReadOnly = true;
			this.Coldicname.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Coldicname.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Coldicname.Width = 80;
			// 
			// Colusercard
			// 
			this.Colusercard.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Colusercard.DataPropertyName = "UserCard";
			this.Colusercard.HeaderText = "卡号";
			this.Colusercard.Name = "Colusercard";
			this.Colusercard.ReadOnly = true;
			this.Colusercard.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Colcreatetime
			// 
			this.Colcreatetime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Colcreatetime.DataPropertyName = "UserCreateTime";
			dataGridViewCellStyle4.Format = "G";
			dataGridViewCellStyle4.NullValue = null;
			this.Colcreatetime.DefaultCellStyle = dataGridViewCellStyle4;
			this.Colcreatetime.HeaderText = "用户创建时间";
			this.Colcreatetime.MinimumWidth = 120;
			this.Colcreatetime.Name = "Colcreatetime";
			this.Colcreatetime.ReadOnly = true;
			this.Colcreatetime.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Colcreatetime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Collastlogin
			// 
			this.Collastlogin.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Collastlogin.DataPropertyName = "LastLogin";
			dataGridViewCellStyle5.Format = "G";
			this.Collastlogin.DefaultCellStyle = dataGridViewCellStyle5;
			this.Collastlogin.HeaderText = "最后登录时间";
			this.Collastlogin.MinimumWidth = 120;
			this.Collastlogin.Name = "Collastlogin";
			this.Collastlogin.ReadOnly = true;
			this.Collastlogin.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Collastlogin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// ColLastLogout
			// 
			this.ColLastLogout.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ColLastLogout.DataPropertyName = "LastLogout";
			this.ColLastLogout.HeaderText = "最后登出时间";
			this.ColLastLogout.MinimumWidth = 120;
			this.ColLastLogout.Name = "ColLastLogout";
			this.ColLastLogout.ReadOnly = true;
			this.ColLastLogout.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.ColLastLogout.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Colrole
			// 
			this.Colrole.DataPropertyName = "Role";
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.Colrole.DefaultCellStyle = dataGridViewCellStyle6;
			this.Colrole.HeaderText = "权限";
			this.Colrole.Name = "Colrole";
			this.Colrole.ReadOnly = true;
			this.Colrole.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Colrole.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Colrole.Width = 80;
			// 
			// btnInfo
			// 
			this.btnInfo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnInfo.Location = new System.Drawing.Point(405, 365);
			this.btnInfo.Margin = new System.Windows.Forms.Padding(5);
			this.btnInfo.Name = "btnInfo";
			this.btnInfo.Size = new System.Drawing.Size(100, 30);
			this.btnInfo.TabIndex = 6;
			this.btnInfo.Text = "详细信息/修改";
			this.btnInfo.UseVisualStyleBackColor = true;
			this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnAdd.Location = new System.Drawing.Point(515, 365);
			this.btnAdd.Margin = new System.Windows.Forms.Padding(5);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(70, 30);
			this.btnAdd.TabIndex = 3;
			this.btnAdd.Text = "新增用户";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnDel
			// 
			this.btnDel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnDel.Location = new System.Drawing.Point(595, 365);
			this.btnDel.Margin = new System.Windows.Forms.Padding(5);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new System.Drawing.Size(70, 30);
			this.btnDel.TabIndex = 4;
			this.btnDel.Text = "删除用户";
			this.btnDel.UseVisualStyleBackColor = true;
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// BtnReset
			// 
			this.BtnReset.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.BtnReset.Location = new System.Drawing.Point(675, 365);
			this.BtnReset.Margin = new System.Windows.Forms.Padding(5);
			this.BtnReset.Name = "BtnReset";
			this.BtnReset.Size = new System.Drawing.Size(70, 30);
			this.BtnReset.TabIndex = 5;
			this.BtnReset.Text = "重置密码";
			this.BtnReset.UseVisualStyleBackColor = true;
			this.BtnReset.Click += new System.EventHandler(this.BtnReset_Click);
			// 
			// txtInfo
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.txtInfo, 7);
			this.txtInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtInfo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.txtInfo.Location = new System.Drawing.Point(10, 6);
			this.txtInfo.Margin = new System.Windows.Forms.Padding(10, 6, 10, 6);
			this.txtInfo.Name = "txtInfo";
			this.txtInfo.Size = new System.Drawing.Size(650, 26);
			this.txtInfo.TabIndex = 10;
			this.txtInfo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInfo_KeyPress);
			// 
			// btnExcelTemplate
			// 
			this.btnExcelTemplate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnExcelTemplate.Location = new System.Drawing.Point(5, 365);
			this.btnExcelTemplate.Margin = new System.Windows.Forms.Padding(5);
			this.btnExcelTemplate.Name = "btnExcelTemplate";
			this.btnExcelTemplate.Size = new System.Drawing.Size(100, 30);
			this.btnExcelTemplate.TabIndex = 13;
			this.btnExcelTemplate.Text = "用户Excel模板";
			this.btnExcelTemplate.UseVisualStyleBackColor = true;
			this.btnExcelTemplate.Click += new System.EventHandler(this.btnExcelTemplate_Click);
			// 
			// UcUserManager
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "UcUserManager";
			this.Size = new System.Drawing.Size(750, 400);
			this.Load += new System.EventHandler(this.UcUserManager_Load);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.DgvMain)).EndInit();
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnInfo;
		private System.Windows.Forms.Button BtnReset;
		private System.Windows.Forms.Button btnDel;
		private System.Windows.Forms.DataGridView DgvMain;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.TextBox txtInfo;
		private System.Windows.Forms.Button btnImport;
		private System.Windows.Forms.Button btnExport;
		private System.Windows.Forms.DataGridViewTextBoxColumn Colusername;
		private System.Windows.Forms.DataGridViewTextBoxColumn Coldicname;
		private System.Windows.Forms.DataGridViewTextBoxColumn Colusercard;
		private System.Windows.Forms.DataGridViewTextBoxColumn Colcreatetime;
		private System.Windows.Forms.DataGridViewTextBoxColumn Collastlogin;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColLastLogout;
		private System.Windows.Forms.DataGridViewTextBoxColumn Colrole;
		private System.Windows.Forms.Button btnExcelTemplate;
	}
}
