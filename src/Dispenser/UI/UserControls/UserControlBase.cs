/*
 * Base user control for the dispenser screens, adding a warning message helper to the themed
 * control.
 */
using Garretor.Windows.Forms;
using System.Windows.Forms;

namespace Garretor.Dispenser.UI.UserControls
{
    /// <summary>
    /// 点胶机用户控件基类
    /// </summary>
    public class UserControlBase : Garretor.Windows.ThemeUserControl
    {
        /// <summary>
        /// 警告提示
        /// </summary>
        public void MessageBoxWarning(string text)
        {
            // Uses the fixed caption "提示", a single OK button and the warning icon.
            this.ShowMsg(text, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
