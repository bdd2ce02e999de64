/*
 * Builds a borderless form that fills the primary screen and hosts one new instance of the
 * TUserControl type. Keyboard interception is switched on when the form is constructed and off
 * when it starts closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Garretor.User.Extensions;

namespace Garretor.User.UI.Forms.Lock
{
    public partial class FrmPopupLockBase<TUserControl> : Form where TUserControl : UserControl, new()
    {
        public FrmPopupLockBase()
        {
            GlobalUserManager.Instance.UserControlManager.SettingKeyboardHook();
            WindowsHookExtension.IsKeyboardIntercept = true;

            InitializeComponent();
        }

        private void FrmPopupLockBase_Load(object sender, EventArgs e)
        {
            var width = Screen.PrimaryScreen.Bounds.Width;
            var height = Screen.PrimaryScreen.Bounds.Height;

            // Equal minimum and maximum sizes pin the form to the primary screen's bounds, for
            // example 1920x1080, so it cannot be resized.
            MaximumSize = new Size(width, height);
            MinimumSize = new Size(width, height);
            Location = new Point(0, 0);

            Width = width;
            Height = height;

            panelMain.Controls.Add(new TUserControl { Dock = DockStyle.Fill });
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The flag is cleared before base.OnFormClosing runs, so it stays false even if a
            // FormClosing handler then cancels the close.
            WindowsHookExtension.IsKeyboardIntercept = false;

            base.OnFormClosing(e);
        }
    }
}
