namespace Garretor.Dispenser.UI.UserControls.Pages
{
    partial class UcPage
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
            this.BtnFirst = new System.Windows.Forms.Button();
            this.BtnPrevious = new System.Windows.Forms.Button();
            this.lblPage = new System.Windows.Forms.Label();
            this.BtnNext = new System.Windows.Forms.Button();
            this.BtnLast = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // BtnFirst
            // 
            this.BtnFirst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnFirst.Enabled = false;
            this.BtnFirst.Font = new System.Drawing.Font("宋体", 9F);
            this.BtnFirst.Location = new System.Drawing.Point(352, 1);
            this.BtnFirst.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.BtnFirst.Name = "BtnFirst";
            this.BtnFirst.Size = new System.Drawing.Size(60, 24);
            this.BtnFirst.TabIndex = 0;
            this.BtnFirst.Text = "首页";
            this.BtnFirst.UseVisualStyleBackColor = true;
            // 
            // BtnPrevious
            // 
            this.BtnPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnPrevious.Enabled = false;
            this.BtnPrevious.Font = new System.Drawing.Font("宋体", 9F);
            this.BtnPrevious.Location = new System.Drawing.Point(415, 1);
            this.BtnPrevious.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.BtnPrevious.Name = "BtnPrevious";
            this.BtnPrevious.Size = new System.Drawing.Size(60, 24);
            this.BtnPrevious.TabIndex = 1;
            this.BtnPrevious.Text = "上一页";
            this.BtnPrevious.UseVisualStyleBackColor = true;
            // 
            // lblPage
            // 
            this.lblPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPage.Font = new System.Drawing.Font("宋体", 9F);
            this.lblPage.Location = new System.Drawing.Point(478, 1);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(110, 24);
            this.lblPage.TabIndex = 2;
            this.lblPage.Text = "第 1 / 1 页";
            this.lblPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BtnNext
            // 
            this.BtnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnNext.Enabled = false;
            this.BtnNext.Font = new System.Drawing.Font("宋体", 9F);
            this.BtnNext.Location = new System.Drawing.Point(591, 1);
            this.BtnNext.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.BtnNext.Name = "BtnNext";
            this.BtnNext.Size = new System.Drawing.Size(60, 24);
            this.BtnNext.TabIndex = 3;
            this.BtnNext.Text = "下一页";
            this.BtnNext.UseVisualStyleBackColor = true;
            // 
            // BtnLast
            // 
            this.BtnLast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnLast.Enabled = false;
            this.BtnLast.Font = new System.Drawing.Font("宋体", 9F);
            this.BtnLast.Location = new System.Drawing.Point(654, 1);
            this.BtnLast.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.BtnLast.Name = "BtnLast";
            this.BtnLast.Size = new System.Drawing.Size(60, 24);
            this.BtnLast.TabIndex = 4;
            this.BtnLast.Text = "尾页";
            this.BtnLast.UseVisualStyleBackColor = true;
            // 
            // UcPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.BtnLast);
            this.Controls.Add(this.BtnNext);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.BtnPrevious);
            this.Controls.Add(this.BtnFirst);
            this.Name = "UcPage";
            this.Size = new System.Drawing.Size(720, 26);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button BtnFirst;
        private System.Windows.Forms.Button BtnPrevious;
        private System.Windows.Forms.Label lblPage;
        private System.Windows.Forms.Button BtnNext;
        private System.Windows.Forms.Button BtnLast;
    }
}
