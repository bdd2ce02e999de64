/*
 * Builds a product screen for WinForms entirely in code. The screen has a search box and button, a
 * read-only single-row-select grid, and a panel of read-only product fields with action buttons,
 * all in the left two columns of a three-column table (60%, auto, 40%). A two-tab control fills
 * the right column across every row. The grid columns bind to the properties ProductFullID,
 * ProductName, CreateUser and ProductChangeTime by name. Layout is suspended while controls are
 * placed and resumed once at the end.
 */
using Garretor.Windows;
using System.Drawing;
using System.Windows.Forms;

namespace Garretor.Product.UI.UserControls
{
    /// <summary>
    /// 界面显示及参数设定的用户控件
    /// </summary>
    public class UcProduct : ThemeUserControl
    {
        // 主面板
        private TableLayoutPanel tlpProductMain;
        // 按钮 搜索
        private Button btnSearch;
        // 输入框 搜索内容
        private TextBox txtInfo;
        // 文本网格 所有产品ID
        private DataGridView DgvMain;
        // 选项卡
        private TabControl tcProductShow;
        // 选项卡选项 图示
        private TabPage tabPage1;
        // 选项卡选项 记录
        private TabPage tabPage2;
        // 面板 单产品参数
        private TableLayoutPanel tlpProductParameters;
        // 文本 ID标题
        private Label label1;
        // 文本框 产品ID
        private TextBox txtProductID;
        // 文本 附加ID标题
        private Label label2;
        // 文本框 附加ID
        private TextBox txtProductExtraID;
        // 文本 产品名称标题
        private Label label3;
        // 文本框 产品名称
        private TextBox txtProductName;
        // 文本 创建时间标题
        private Label label4;
        // 文本 加载时间标题
        private Label label5;
        // 文本框 创建时间
        private TextBox txtCreationTime;
        // 文本框 加载时间
        private TextBox txtLoadTime;
        // 按钮 当前产品
        private Button btnLocal;
        // 面板 按钮组
        private TableLayoutPanel tlpButtons;
        // 按钮 新建
        private Button btnAppend;
        // 按钮 删除
        private Button btnDelete;
        // 按钮 加载
        private Button btnLoad;
        // 按钮 修改
        private Button btnUpdate;
        // 文本网格_完整产品ID
        private DataGridViewTextBoxColumn ColproductFullID;
        // 文本网格_产品名称
        private DataGridViewTextBoxColumn Colproductname;
        // 文本网格_创建用户
        private DataGridViewTextBoxColumn Colcreateuser;
        // 文本网格_修改时间
        private DataGridViewTextBoxColumn Colchangetime;
        // 组件容器
        private System.ComponentModel.IContainer components = null;

        // 初始化
        public UcProduct()
        {
            // All child controls are created here, so the control fields stay null until this call
            // returns.
            InitializeComponent();
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // disposing is false when Dispose runs from a finalizer, and then managed objects must
            // not be touched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call also disposes every child in Controls, which releases the grid, panels
            // and buttons.
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            tlpProductMain = new TableLayoutPanel();
            DgvMain = new DataGridView();
            ColproductFullID = new DataGridViewTextBoxColumn();
            Colproductname = new DataGridViewTextBoxColumn();
            Colcreateuser = new DataGridViewTextBoxColumn();
            Colchangetime = new DataGridViewTextBoxColumn();
            txtInfo = new TextBox();
            btnSearch = new Button();
            tcProductShow = new TabControl();
            tabPage1 = new TabPage();
            tabPage2 = new TabPage();
            tlpProductParameters = new TableLayoutPanel();
            txtLoadTime = new TextBox();
            txtCreationTime = new TextBox();
            label5 = new Label();
            label4 = new Label();
            txtProductName = new TextBox();
            label3 = new Label();
            txtProductExtraID = new TextBox();
            label2 = new Label();
            txtProductID = new TextBox();
            label1 = new Label();
            btnLocal = new Button();
            tlpButtons = new TableLayoutPanel();
            btnDelete = new Button();
            btnLoad = new Button();
            btnUpdate = new Button();
            btnAppend = new Button();

            tlpProductMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)DgvMain).BeginInit();
            tcProductShow.SuspendLayout();
            tlpProductParameters.SuspendLayout();
            tlpButtons.SuspendLayout();
            SuspendLayout();

            // tlpProductMain  
            tlpProductMain.ColumnCount = 3;
            tlpProductMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            tlpProductMain.ColumnStyles.Add(new ColumnStyle());
            tlpProductMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            tlpProductMain.Controls.Add(DgvMain, 0, 1);
            tlpProductMain.Controls.Add(txtInfo, 0, 0);
            tlpProductMain.Controls.Add(btnSearch, 1, 0);
            tlpProductMain.Controls.Add(tcProductShow, 2, 0);
            tlpProductMain.Controls.Add(tlpProductParameters, 0, 2);
            tlpProductMain.Dock = DockStyle.Fill;
            tlpProductMain.Location = new Point(0, 0);
            tlpProductMain.Margin = new Padding(0);
            tlpProductMain.Name = "tlpProductMain";
            tlpProductMain.RowCount = 3;
            tlpProductMain.RowStyles.Add(new RowStyle());
            tlpProductMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpProductMain.RowStyles.Add(new RowStyle());
            tlpProductMain.Size = new Size(800, 600);
            tlpProductMain.TabIndex = 0;

            // DgvMain  
            DgvMain.BackgroundColor = SystemColors.Control;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("宋体", 9F);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            DgvMain.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            DgvMain.ColumnHeadersHeight = 21;
            DgvMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            DgvMain.Columns.AddRange(new DataGridViewColumn[] { ColproductFullID, Colproductname, Colcreateuser, Colchangetime });
            tlpProductMain.SetColumnSpan(DgvMain, 2);
            DgvMain.Dock = DockStyle.Fill;
            DgvMain.Location = new Point(0, 38);
            DgvMain.Margin = new Padding(0);
            DgvMain.MultiSelect = false;
            DgvMain.Name = "DgvMain";
            DgvMain.ReadOnly = true;
            DgvMain.RowHeadersVisible = false;
            DgvMain.RowTemplate.Height = 26;
            DgvMain.RowTemplate.Resizable = DataGridViewTriState.False;
            DgvMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DgvMain.Size = new Size(507, 423);
            DgvMain.TabIndex = 12;

            // ColproductFullID  
            ColproductFullID.DataPropertyName = "ProductFullID";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            ColproductFullID.DefaultCellStyle = dataGridViewCellStyle2;
            ColproductFullID.HeaderText = "完整产品ID";
            ColproductFullID.Name = "ColproductFullID";
            ColproductFullID.ReadOnly = true;
            ColproductFullID.Resizable = DataGridViewTriState.False;
            ColproductFullID.SortMode = DataGridViewColumnSortMode.NotSortable;

            // Colproductname  
            Colproductname.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Colproductname.DataPropertyName = "ProductName";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Colproductname.DefaultCellStyle = dataGridViewCellStyle3;
            Colproductname.FillWeight = 170F;
            Colproductname.HeaderText = "产品名称";
            Colproductname.Name = "Colproductname";
            Colproductname.ReadOnly = true;
            Colproductname.Resizable = DataGridViewTriState.False;
            Colproductname.SortMode = DataGridViewColumnSortMode.NotSortable;

            // Colcreateuser  
            Colcreateuser.DataPropertyName = "CreateUser";
            Colcreateuser.HeaderText = "创建用户";
            Colcreateuser.Name = "Colcreateuser";
            Colcreateuser.ReadOnly = true;
            Colcreateuser.SortMode = DataGridViewColumnSortMode.NotSortable;

            // Colchangetime  
            Colchangetime.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Colchangetime.DataPropertyName = "ProductChangeTime";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Colchangetime.DefaultCellStyle = dataGridViewCellStyle4;
            Colchangetime.FillWeight = 60F;
            Colchangetime.HeaderText = "修改时间";
            Colchangetime.Name = "Colchangetime";
            Colchangetime.ReadOnly = true;
            Colchangetime.Resizable = DataGridViewTriState.False;
            Colchangetime.SortMode = DataGridViewColumnSortMode.NotSortable;

            // txtInfo
            txtInfo.Dock = DockStyle.Fill;
            txtInfo.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            txtInfo.Location = new Point(10, 6);
            txtInfo.Margin = new Padding(10, 6, 10, 6);
            txtInfo.Name = "txtInfo";
            txtInfo.Size = new Size(419, 26);
            txtInfo.TabIndex = 11;

            // btnSearch  
            btnSearch.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnSearch.Location = new Point(443, 4);
            btnSearch.Margin = new Padding(4);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new Size(60, 30);
            btnSearch.TabIndex = 10;
            btnSearch.Text = "搜索";
            btnSearch.UseVisualStyleBackColor = true;

            // tcProductShow  
            tcProductShow.Controls.Add(tabPage1);
            tcProductShow.Controls.Add(tabPage2);
            tcProductShow.Dock = DockStyle.Fill;
            tcProductShow.Location = new Point(510, 3);
            tcProductShow.Name = "tcProductShow";
            tlpProductMain.SetRowSpan(tcProductShow, 3);
            tcProductShow.SelectedIndex = 0;
            tcProductShow.Size = new Size(287, 594);
            tcProductShow.TabIndex = 13;

            // tabPage1  
            tabPage1.BackColor = SystemColors.Control;
            tabPage1.Location = new Point(4, 22);
            tabPage1.Margin = new Padding(0);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(5);
            tabPage1.Size = new Size(279, 568);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "图示";

            // tabPage2  
            tabPage2.BackColor = SystemColors.Control;
            tabPage2.Location = new Point(4, 22);
            tabPage2.Margin = new Padding(0);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(5);
            tabPage2.Size = new Size(279, 568);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "记录";

            // tlpProductParameters  
            tlpProductParameters.ColumnCount = 7;
            tlpProductMain.SetColumnSpan(tlpProductParameters, 2);
            tlpProductParameters.ColumnStyles.Add(new ColumnStyle());
            tlpProductParameters.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tlpProductParameters.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tlpProductParameters.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tlpProductParameters.ColumnStyles.Add(new ColumnStyle());
            tlpProductParameters.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tlpProductParameters.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tlpProductParameters.Controls.Add(txtLoadTime, 5, 3);
            tlpProductParameters.Controls.Add(txtCreationTime, 1, 3);
            tlpProductParameters.Controls.Add(label5, 4, 3);
            tlpProductParameters.Controls.Add(label4, 0, 3);
            tlpProductParameters.Controls.Add(txtProductName, 1, 2);
            tlpProductParameters.Controls.Add(label3, 0, 2);
            tlpProductParameters.Controls.Add(txtProductExtraID, 5, 1);
            tlpProductParameters.Controls.Add(label2, 4, 1);
            tlpProductParameters.Controls.Add(txtProductID, 1, 1);
            tlpProductParameters.Controls.Add(label1, 0, 1);
            tlpProductParameters.Controls.Add(btnLocal, 0, 0);
            tlpProductParameters.Controls.Add(tlpButtons, 3, 0);
            tlpProductParameters.Dock = DockStyle.Fill;
            tlpProductParameters.Location = new Point(0, 461);
            tlpProductParameters.Margin = new Padding(0);
            tlpProductParameters.Name = "tlpProductParameters";
            tlpProductParameters.RowCount = 4;
            tlpProductParameters.RowStyles.Add(new RowStyle());
            tlpProductParameters.RowStyles.Add(new RowStyle());
            tlpProductParameters.RowStyles.Add(new RowStyle());
            tlpProductParameters.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tlpProductParameters.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpProductParameters.Size = new Size(507, 139);
            tlpProductParameters.TabIndex = 14;

            // txtLoadTime  
            tlpProductParameters.SetColumnSpan(txtLoadTime, 2);
            txtLoadTime.Dock = DockStyle.Fill;
            txtLoadTime.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            txtLoadTime.Location = new Point(376, 112);
            txtLoadTime.Margin = new Padding(10, 6, 10, 6);
            txtLoadTime.Name = "txtLoadTime";
            txtLoadTime.ReadOnly = true;
            txtLoadTime.Size = new Size(121, 21);
            txtLoadTime.TabIndex = 20;

            // txtCreationTime  
            tlpProductParameters.SetColumnSpan(txtCreationTime, 2);
            txtCreationTime.Dock = DockStyle.Fill;
            txtCreationTime.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            txtCreationTime.Location = new Point(95, 112);
            txtCreationTime.Margin = new Padding(10, 6, 10, 6);
            txtCreationTime.Name = "txtCreationTime";
            txtCreationTime.ReadOnly = true;
            txtCreationTime.Size = new Size(120, 21);
            txtCreationTime.TabIndex = 19;

            // label5  
            label5.AutoSize = true;
            label5.Dock = DockStyle.Fill;
            label5.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label5.Location = new Point(298, 106);
            label5.Name = "label5";
            label5.Size = new Size(65, 40);
            label5.TabIndex = 18;
            label5.Text = "加载时间";
            label5.TextAlign = ContentAlignment.MiddleRight;

            // label4  
            label4.AutoSize = true;
            label4.Dock = DockStyle.Fill;
            label4.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label4.Location = new Point(3, 106);
            label4.Name = "label4";
            label4.Size = new Size(79, 40);
            label4.TabIndex = 17;
            label4.Text = "创建时间";
            label4.TextAlign = ContentAlignment.MiddleRight;

            // txtProductName  
            tlpProductParameters.SetColumnSpan(txtProductName, 4);
            txtProductName.Dock = DockStyle.Fill;
            txtProductName.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            txtProductName.Location = new Point(95, 79);
            txtProductName.Margin = new Padding(10, 6, 10, 6);
            txtProductName.Name = "txtProductName";
            txtProductName.ReadOnly = true;
            txtProductName.Size = new Size(261, 21);
            txtProductName.TabIndex = 16;

            // label3  
            label3.AutoSize = true;
            label3.Dock = DockStyle.Fill;
            label3.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label3.Location = new Point(3, 73);
            label3.Name = "label3";
            label3.Size = new Size(79, 33);
            label3.TabIndex = 15;
            label3.Text = "产品名称";
            label3.TextAlign = ContentAlignment.MiddleRight;

            // txtProductExtraID  
            tlpProductParameters.SetColumnSpan(txtProductExtraID, 2);
            txtProductExtraID.Dock = DockStyle.Fill;
            txtProductExtraID.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            txtProductExtraID.Location = new Point(376, 46);
            txtProductExtraID.Margin = new Padding(10, 6, 10, 6);
            txtProductExtraID.Name = "txtProductExtraID";
            txtProductExtraID.ReadOnly = true;
            txtProductExtraID.Size = new Size(121, 21);
            txtProductExtraID.TabIndex = 14;

            // label2  
            label2.AutoSize = true;
            label2.Dock = DockStyle.Fill;
            label2.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label2.Location = new Point(298, 40);
            label2.Name = "label2";
            label2.Size = new Size(65, 33);
            label2.TabIndex = 13;
            label2.Text = "附加ID";
            label2.TextAlign = ContentAlignment.MiddleRight;

            // txtProductID  
            tlpProductParameters.SetColumnSpan(txtProductID, 3);
            txtProductID.Dock = DockStyle.Fill;
            txtProductID.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            txtProductID.Location = new Point(95, 46);
            txtProductID.Margin = new Padding(10, 6, 10, 6);
            txtProductID.Name = "txtProductID";
            txtProductID.ReadOnly = true;
            txtProductID.Size = new Size(190, 21);
            txtProductID.TabIndex = 12;

            // label1  
            label1.AutoSize = true;
            label1.Dock = DockStyle.Fill;
            label1.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label1.Location = new Point(3, 40);
            label1.Name = "label1";
            label1.Size = new Size(79, 33);
            label1.TabIndex = 0;
            label1.Text = "产品ID";
            label1.TextAlign = ContentAlignment.MiddleRight;

            // btnLocal  
            btnLocal.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            btnLocal.Location = new Point(10, 5);
            btnLocal.Margin = new Padding(10, 5, 10, 5);
            btnLocal.Name = "btnLocal";
            btnLocal.Size = new Size(65, 30);
            btnLocal.TabIndex = 21;
            btnLocal.Text = "当前";
            btnLocal.UseVisualStyleBackColor = true;

            // tlpButtons  
            tlpButtons.ColumnCount = 5;
            tlpProductParameters.SetColumnSpan(tlpButtons, 4);
            tlpButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpButtons.ColumnStyles.Add(new ColumnStyle());
            tlpButtons.ColumnStyles.Add(new ColumnStyle());
            tlpButtons.ColumnStyles.Add(new ColumnStyle());
            tlpButtons.ColumnStyles.Add(new ColumnStyle());
            tlpButtons.Controls.Add(btnDelete, 4, 0);
            tlpButtons.Controls.Add(btnLoad, 3, 0);
            tlpButtons.Controls.Add(btnUpdate, 2, 0);
            tlpButtons.Controls.Add(btnAppend, 1, 0);
            tlpButtons.Dock = DockStyle.Fill;
            tlpButtons.Location = new Point(225, 0);
            tlpButtons.Margin = new Padding(0);
            tlpButtons.Name = "tlpButtons";
            tlpButtons.RowCount = 1;
            tlpButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpButtons.Size = new Size(282, 40);
            tlpButtons.TabIndex = 22;

            // btnDelete  
            btnDelete.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            btnDelete.Location = new Point(207, 5);
            btnDelete.Margin = new Padding(10, 5, 10, 5);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(65, 30);
            btnDelete.TabIndex = 25;
            btnDelete.Text = "删除";
            btnDelete.UseVisualStyleBackColor = true;

            // btnLoad  
            btnLoad.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            btnLoad.Location = new Point(122, 5);
            btnLoad.Margin = new Padding(10, 5, 10, 5);
            btnLoad.Name = "btnLoad";
            btnLoad.Size = new Size(65, 30);
            btnLoad.TabIndex = 24;
            btnLoad.Text = "加载";
            btnLoad.UseVisualStyleBackColor = true;

            // btnUpdate  
            btnUpdate.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            btnUpdate.Location = new Point(37, 5);
            btnUpdate.Margin = new Padding(10, 5, 10, 5);
            btnUpdate.Name = "btnUpdate";
            btnUpdate.Size = new Size(65, 30);
            btnUpdate.TabIndex = 23;
            btnUpdate.Text = "修改";
            btnUpdate.UseVisualStyleBackColor = true;

            // btnAppend  
            btnAppend.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            btnAppend.Location = new Point(-48, 5);
            btnAppend.Margin = new Padding(10, 5, 10, 5);
            btnAppend.Name = "btnAppend";
            btnAppend.Size = new Size(65, 30);
            btnAppend.TabIndex = 22;
            btnAppend.Text = "新建";
            btnAppend.UseVisualStyleBackColor = true;
            // UcProduct  
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tlpProductMain);
            Name = "UcProduct";
            Size = new Size(800, 600);
            tlpProductMain.ResumeLayout(false);
            tlpProductMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)DgvMain).EndInit();
            tcProductShow.ResumeLayout(false);
            tlpProductParameters.ResumeLayout(false);
            tlpProductParameters.PerformLayout();
            tlpButtons.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
