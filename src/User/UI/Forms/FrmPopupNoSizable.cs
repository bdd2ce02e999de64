using System.Windows.Forms;

namespace Garretor.User.UI.Forms
{
    /// <summary>
    /// 不可调整大小的用户控件承载窗体
    /// </summary>
    /// <typeparam name="TUserControl">用户控件类型，必须有无参构造函数</typeparam>
    public partial class FrmPopupNoSizable<TUserControl> : FrmPopupBase<TUserControl>
        where TUserControl : UserControl, new()
    {
        public FrmPopupNoSizable(string title = "", int width = 800, int height = 600) : base(title, width, height)
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            // 边框样式改变后重新设定外框尺寸
            this.Size = new System.Drawing.Size(width, height);
        }
    }
}
