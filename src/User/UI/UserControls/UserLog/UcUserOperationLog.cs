/*
 * Shows a paged list of user operation log entries whose creation time falls within a range picked
 * in two date pickers. The constructor places a pager control in the footer and gives it
 * LoadDataListAsync as its load callback. The pager's page model then carries the page index and
 * size into each query and holds the total count that comes back. The Load event sets a default
 * range and runs the first query. The search button reloads from page 1 through the pager, and
 * each result replaces the rows of a binding list shown in DgvMain.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Garretor.User.Entities.User;

namespace Garretor.User.UI.UserControls.UserLog
{
    public class UcUserOperationLog : Dispenser.UI.UserControls.UserControlBase
    {
        private readonly Dispenser.Entities.Pages.PageModel _pageModel;
        private readonly Dispenser.UI.UserControls.Pages.UcPage _ucPage;
        private readonly BindingList<UserOperationLog> _dataList;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private Panel panelFooter;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridView DgvMain;
        private Label label1;
        private Label label2;
        private DateTimePicker dtpStartTime;
        private Button BtnSearch;
        private DateTimePicker dtpEndTime;
        private TableLayoutPanel tlpHeader;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn ColUsername;
        private DataGridViewTextBoxColumn ColRole;
        private DataGridViewTextBoxColumn ColDeviceNo;
        private DataGridViewTextBoxColumn ColUserOperation;
        private DataGridViewTextBoxColumn ColCreationTime;
        private IContainer components = null;

        public UcUserOperationLog()
        {
            // Created before the pager exists; Load later binds it as DgvMain's source, so
            // clearing and refilling it redraws the grid.
            _dataList = new BindingList<UserOperationLog>();
            InitializeComponent();
            // tlpheader设置双缓冲，优化
            tlpHeader.SetDoubleBuffered(true);
            Load += UcUserOperationLog_LoadAsync;
            // This must run after InitializeComponent, because panelFooter has to exist. The page
            // model is the pager's own instance, so paging and querying share one index and size.
            _ucPage = new Dispenser.UI.UserControls.Pages.UcPage(LoadDataListAsync) { Dock = DockStyle.Fill };
            _pageModel = _ucPage.PageModel;
            panelFooter.Controls.Add(_ucPage);
        }

        private async void UcUserOperationLog_LoadAsync(object sender, EventArgs e)
        {
            // In the designer no query runs and no data is bound.
            if (!DesignMode)
            {
                DgvMain.AllowUserToAddRows = false;
                // Only the designer columns are shown, each matched to a log property by its
                // DataPropertyName.
                DgvMain.AutoGenerateColumns = false;
                DgvMain.DataSource = _dataList;
                // This is the default window of the last 24 hours, e.g. at 10:00 it runs from
                // yesterday 10:00 to today 10:00.
                dtpStartTime.Value = DateTime.Now.AddDays(-1);
                dtpEndTime.Value = DateTime.Now;
                await LoadDataListAsync();
            }
        }

        public async Task LoadDataListAsync()
        {
            try
            {
                var startTime = dtpStartTime.Value;
                var endTime = dtpEndTime.Value;
                // Equal times pass, and both bounds are inclusive in the filter below.
                if (startTime > endTime)
                {
                    // Returns before touching the page model or the list, so the grid keeps its
                    // previous rows.
                    MessageBoxWarning("开始时间大于结束时间！查询取消！");
                    return;
                }
                // 时间查询
                var (dataList, dataTotalCount) =
                    await GlobalUserManager.Instance.GetUserOperationLogs(w =>
                            w.CreationTime >= startTime && w.CreationTime <= endTime, _pageModel.PageIndex,
                        _pageModel.PageSize);
                // The total goes into the shared page model before the pager's buttons are
                // refreshed at the end.
                _pageModel.DataTotalCount = dataTotalCount;
                _dataList.Clear();
                _dataList.InsertRange(0, dataList);
                DgvMain.Refresh(); 
                await _ucPage.SetButtonEnable();
            }
            catch (Exception ex)
            {
                // Any failure is only logged and shown. If it comes before the list is cleared,
                // the old rows stay.
                Debug.WriteLine(ex.Message);
                MessageBoxWarning("查询失败！" + ex.Message);
            }
        }

        private async void BtnSearch_ClickAsync(object sender, EventArgs e)
        {
            // The button is disabled while the load runs, so repeated clicks cannot start
            // overlapping queries.
            BtnSearch.Enabled = false;
            // A new search always restarts at page 1; without this, a narrower range could request
            // a page past its end. Through the pager, so a cancelled search keeps the shown page.
            await _ucPage.LoadPageAsync(1);
            BtnSearch.Enabled = true;
        }

        /// <summary>
        /// 清除资料
        /// </summary>
        /// <param name="disposing">正在清除托管资源</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not from a finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// 此为设计工具支持所需的方法 - 请勿使用代码编辑器修改
        /// 这个方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            panelFooter = new Panel();
            dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            DgvMain = new DataGridView();
            label1 = new Label();
            label2 = new Label();
            dtpStartTime = new DateTimePicker();
            BtnSearch = new Button();
            dtpEndTime = new DateTimePicker();
            tlpHeader = new TableLayoutPanel();
            dataGridView1 = new DataGridView();
            ColUsername = new DataGridViewTextBoxColumn();
            ColRole = new DataGridViewTextBoxColumn();
            ColDeviceNo = new DataGridViewTextBoxColumn();
            ColUserOperation = new DataGridViewTextBoxColumn();
            ColCreationTime = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)DgvMain).BeginInit();
            tlpHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            // 
            // dataGridViewTextBoxColumn5
            // 
            dataGridViewTextBoxColumn5.DataPropertyName = "DurationTime";
            dataGridViewTextBoxColumn5.HeaderText = "持续时间";
            dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            dataGridViewTextBoxColumn5.ReadOnly = true;
            dataGridViewTextBoxColumn5.Resizable = DataGridViewTriState.False;
            dataGridViewTextBoxColumn5.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewTextBoxColumn3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewTextBoxColumn3.DataPropertyName = "StartTime";
            dataGridViewCellStyle1.Format = "G";
            dataGridViewCellStyle1.NullValue = null;
            dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewTextBoxColumn3.HeaderText = "开始时间";
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            dataGridViewTextBoxColumn3.ReadOnly = true;
            dataGridViewTextBoxColumn3.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewTextBoxColumn2.DataPropertyName = "Status";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle2;
            dataGridViewTextBoxColumn2.HeaderText = "状态";
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            dataGridViewTextBoxColumn2.ReadOnly = true;
            dataGridViewTextBoxColumn2.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn2.Width = 80;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewTextBoxColumn1.DataPropertyName = "RowNum";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle3;
            dataGridViewTextBoxColumn1.HeaderText = "序号";
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            dataGridViewTextBoxColumn1.ReadOnly = true;
            dataGridViewTextBoxColumn1.Resizable = DataGridViewTriState.False;
            dataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn1.Width = 40;
            // 
            // panelFooter
            // 
            panelFooter.Dock = DockStyle.Bottom;
            panelFooter.Location = new Point(0, 454);
            panelFooter.Name = "panelFooter";
            panelFooter.Size = new Size(720, 26);
            panelFooter.TabIndex = 21;
            // 
            // dataGridViewTextBoxColumn4
            // 
            dataGridViewTextBoxColumn4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewTextBoxColumn4.DataPropertyName = "EndTime";
            dataGridViewCellStyle4.Format = "G";
            dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewTextBoxColumn4.HeaderText = "结束时间";
            dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            dataGridViewTextBoxColumn4.ReadOnly = true;
            dataGridViewTextBoxColumn4.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // DgvMain
            // 
            DgvMain.BackgroundColor = SystemColors.Control;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = SystemColors.Control;
            dataGridViewCellStyle5.Font = new Font("宋体", 9F);
            dataGridViewCellStyle5.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
            DgvMain.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            DgvMain.ColumnHeadersHeight = 21;
            DgvMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            DgvMain.Columns.AddRange(new DataGridViewColumn[] { ColUsername, ColRole, ColDeviceNo, ColUserOperation, ColCreationTime });
            DgvMain.Dock = DockStyle.Fill;
            DgvMain.Location = new Point(0, 52);
            DgvMain.Name = "DgvMain";
            DgvMain.RowHeadersVisible = false;
            DgvMain.RowTemplate.Height = 26;
            DgvMain.RowTemplate.Resizable = DataGridViewTriState.False;
            DgvMain.Size = new Size(720, 428);
            DgvMain.TabIndex = 20;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Dock = DockStyle.Fill;
            label1.Font = new Font("宋体", 9F);
            label1.Location = new Point(3, 29);
            label1.Margin = new Padding(3);
            label1.Name = "label1";
            label1.Size = new Size(44, 20);
            label1.TabIndex = 0;
            label1.Text = "结束:";
            label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Dock = DockStyle.Fill;
            label2.Font = new Font("宋体", 9F);
            label2.Location = new Point(3, 3);
            label2.Margin = new Padding(3);
            label2.Name = "label2";
            label2.Size = new Size(44, 20);
            label2.TabIndex = 1;
            label2.Text = "开始:";
            label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // dtpStartTime
            // 
            dtpStartTime.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            dtpStartTime.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            dtpStartTime.Font = new Font("宋体", 9F);
            dtpStartTime.Format = DateTimePickerFormat.Custom;
            dtpStartTime.Location = new Point(53, 3);
            dtpStartTime.Name = "dtpStartTime";
            dtpStartTime.Size = new Size(174, 21);
            dtpStartTime.TabIndex = 3;
            // 
            // BtnSearch
            // 
            BtnSearch.Anchor = AnchorStyles.Left;
            BtnSearch.Font = new Font("宋体", 9F);
            BtnSearch.Location = new Point(233, 27);
            BtnSearch.Margin = new Padding(3, 1, 3, 1);
            BtnSearch.Name = "BtnSearch";
            BtnSearch.Size = new Size(60, 24);
            BtnSearch.TabIndex = 6;
            BtnSearch.Text = "查询";
            BtnSearch.UseVisualStyleBackColor = true;
            BtnSearch.Click += BtnSearch_ClickAsync;
            // 
            // dtpEndTime
            // 
            dtpEndTime.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            dtpEndTime.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            dtpEndTime.Font = new Font("宋体", 9F);
            dtpEndTime.Format = DateTimePickerFormat.Custom;
            dtpEndTime.Location = new Point(53, 29);
            dtpEndTime.Name = "dtpEndTime";
            dtpEndTime.Size = new Size(174, 21);
            dtpEndTime.TabIndex = 4;
            // 
            // tlpHeader
            // 
            tlpHeader.ColumnCount = 6;
            tlpHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            tlpHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
            tlpHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            tlpHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
            tlpHeader.ColumnStyles.Add(new ColumnStyle());
            tlpHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 80F));
            tlpHeader.Controls.Add(label1, 0, 1);
            tlpHeader.Controls.Add(label2, 0, 0);
            tlpHeader.Controls.Add(dtpStartTime, 1, 0);
            tlpHeader.Controls.Add(BtnSearch, 2, 1);
            tlpHeader.Controls.Add(dtpEndTime, 1, 1);
            tlpHeader.Dock = DockStyle.Top;
            tlpHeader.Location = new Point(0, 0);
            tlpHeader.Name = "tlpHeader";
            tlpHeader.RowCount = 2;
            tlpHeader.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tlpHeader.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tlpHeader.Size = new Size(720, 52);
            tlpHeader.TabIndex = 19;
            // 
            // dataGridView1
            // 
            dataGridView1.BackgroundColor = SystemColors.Control;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = SystemColors.Control;
            dataGridViewCellStyle7.Font = new Font("宋体", 9F);
            dataGridViewCellStyle7.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.False;
            dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            dataGridView1.ColumnHeadersHeight = 21;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn1, dataGridViewTextBoxColumn2, dataGridViewTextBoxColumn3, dataGridViewTextBoxColumn4, dataGridViewTextBoxColumn5 });
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.Location = new Point(0, 0);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.RowTemplate.Height = 26;
            dataGridView1.RowTemplate.Resizable = DataGridViewTriState.False;
            dataGridView1.Size = new Size(720, 480);
            dataGridView1.TabIndex = 22;
            // 
            // ColUsername
            // 
            ColUsername.DataPropertyName = "UserName";
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
            ColUsername.DefaultCellStyle = dataGridViewCellStyle8;
            ColUsername.HeaderText = "用户名";
            ColUsername.Name = "ColUsername";
            ColUsername.ReadOnly = true;
            ColUsername.Resizable = DataGridViewTriState.False;
            ColUsername.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColRole
            // 
            ColRole.DataPropertyName = "Role";
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleCenter;
            ColRole.DefaultCellStyle = dataGridViewCellStyle9;
            ColRole.HeaderText = "权限";
            ColRole.Name = "ColRole";
            ColRole.ReadOnly = true;
            ColRole.SortMode = DataGridViewColumnSortMode.NotSortable;
            ColRole.Width = 60;
            // 
            // ColDeviceNo
            // 
            ColDeviceNo.DataPropertyName = "OperateMachine";
            dataGridViewCellStyle10.Format = "G";
            dataGridViewCellStyle10.NullValue = null;
            ColDeviceNo.DefaultCellStyle = dataGridViewCellStyle10;
            ColDeviceNo.HeaderText = "设备名";
            ColDeviceNo.Name = "ColDeviceNo";
            ColDeviceNo.ReadOnly = true;
            ColDeviceNo.SortMode = DataGridViewColumnSortMode.NotSortable;
            ColDeviceNo.Width = 80;
            // 
            // ColUserOperation
            // 
            ColUserOperation.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColUserOperation.DataPropertyName = "UserOperation";
            dataGridViewCellStyle11.Format = "G";
            ColUserOperation.DefaultCellStyle = dataGridViewCellStyle11;
            ColUserOperation.HeaderText = "用户动作";
            ColUserOperation.Name = "ColUserOperation";
            ColUserOperation.ReadOnly = true;
            ColUserOperation.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColCreationTime
            // 
            ColCreationTime.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColCreationTime.DataPropertyName = "CreationTime";
            ColCreationTime.HeaderText = "发生时间";
            ColCreationTime.Name = "ColCreationTime";
            ColCreationTime.ReadOnly = true;
            ColCreationTime.Resizable = DataGridViewTriState.False;
            ColCreationTime.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // UcUserOperationLog
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(DgvMain);
            Controls.Add(panelFooter);
            Controls.Add(tlpHeader);
            Controls.Add(dataGridView1);
            Name = "UcUserOperationLog";
            Size = new Size(720, 480);
            ((System.ComponentModel.ISupportInitialize)DgvMain).EndInit();
            tlpHeader.ResumeLayout(false);
            tlpHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
        }
    }
}
