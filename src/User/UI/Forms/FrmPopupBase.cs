/*
 * Shows one TUserControl in a popup: on load the form builds a new instance and docks it to fill
 * the panel, so the control takes the whole client area.
 */
using System;
using System.Windows.Forms;

namespace Garretor.User.UI.Forms
{
    /// <summary>
    /// 用于承载用户控件的窗体。用于Form+UserControl组件模式
    /// </summary>
    /// <typeparam name="TUserControl">用户控件类型，必须有无参构造函数</typeparam>
    public partial class FrmPopupBase<TUserControl> : Form
        where TUserControl: UserControl, new()
    {
        public FrmPopupBase(String title="",int width=800,int height=600)
        {
            InitializeComponent();
            this.Text= title;
            this.Size = new System.Drawing.Size(width, height);
        }


        private void FrmPopupBase_Load(object sender, EventArgs e)
        {
            this.panelMain.Controls.Add(new TUserControl { Dock = DockStyle.Fill });
        }
    }
}
