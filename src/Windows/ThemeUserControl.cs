using System.Windows.Forms;

namespace Garretor.Windows
{
    /// <summary>
    /// 主题用户控件基类
    /// </summary>
    public class ThemeUserControl : UserControl
    {
    }
}
