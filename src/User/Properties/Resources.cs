using System.Drawing;

namespace Garretor.User.Properties
{
    /// <summary>
    /// 界面图片资源
    /// 原图缺失，每项均为空白占位图
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// 警告图标
        /// </summary>
        internal static Image Warning => Blank();

        /// <summary>
        /// 维修图标
        /// </summary>
        internal static Image Repair => Blank();

        /// <summary>
        /// 电源图标
        /// </summary>
        internal static Image Power => Blank();

        /// <summary>
        /// 登录界面背景
        /// </summary>
        internal static Image MainLayoutPanel_BackgroundImage => Blank();

        /// <summary>
        /// 空白(透明)占位图
        /// </summary>
        private static Image Blank()
        {
            return new Bitmap(16, 16);
        }
    }
}
