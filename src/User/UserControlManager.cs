using Garretor.User.Extensions;

namespace Garretor.User
{
    /// <summary>
    /// 用户界面的键盘与鼠标控制
    /// </summary>
    public class UserControlManager
    {
        private bool _isKeyboardHook;
        private bool _isMouseHook;

        /// <summary>
        /// 安装键盘钩子(仅一次)
        /// </summary>
        public void SettingKeyboardHook()
        {
            if (_isKeyboardHook) return;
            WindowsHookExtension.SetKeyboardHook();
            _isKeyboardHook = true;
        }

        /// <summary>
        /// 安装鼠标钩子(仅一次)
        /// </summary>
        public void SettingMouseHook()
        {
            if (_isMouseHook) return;
            WindowsHookExtension.SetMouseHook();
            _isMouseHook = true;
        }
    }
}
