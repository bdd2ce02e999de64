using System.Windows.Forms;

namespace Garretor.Windows.Forms
{
    /// <summary>
    /// 窗体扩展方法
    /// </summary>
    public static class FormExtensions
    {
        /// <summary>
        /// 以指定控件为所有者弹出消息框
        /// </summary>
        public static DialogResult ShowMsg(this Control owner, string text, string caption = "提示", MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.None)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }
}
