using System.Windows.Forms;

namespace Garretor.Windows
{
    /// <summary>
    /// 主题窗体基类
    /// </summary>
    public class ThemeForm : Form
    {
    }
}
