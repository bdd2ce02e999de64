using System.Drawing;
using System.Windows.Forms;

namespace Garretor.User.UI.Forms
{
    partial class FrmPopupBase<TUserControl> where TUserControl : UserControl, new()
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
            panelMain = new Panel();
            SuspendLayout();
            // 
            // panelMain
            // 
            panelMain.Dock = DockStyle.Fill;
            panelMain.Location = new System.Drawing.Point(0, 0);
            panelMain.Margin = new Padding(0);
            panelMain.Name = "panelMain";
            panelMain.Size = new System.Drawing.Size(784, 561);
            panelMain.TabIndex = 0;
            // 
            // FrmPopupBase
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(784, 561);
            Controls.Add(panelMain);
            Name = "FrmPopupBase";
            Text = "FrmPopupBase";
            Load += FrmPopupBase_Load;
            ResumeLayout(false);
        }

        #endregion
        private Panel panelMain;
    }
}
