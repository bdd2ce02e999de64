/*
 * Lock screen content: on load it logs the current user out and scales its big labels to the host
 * form's width; the exit button closes that form with OK only after a successful login.
 */
using Garretor.User;
using Garretor.User.UI.Forms.Login;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Garretor.User.UI.UserControls.Lock
{
    public partial class UcDefaultLockScreen : Garretor.Windows.ThemeUserControl
    {
        public UcDefaultLockScreen()
        {
            InitializeComponent();
        }

        private void btnLeave_Click(object sender, EventArgs e)
        {
            var frm = new FrmUserLogin("用户登录", FormStartPosition.CenterScreen);
            var result = frm.ShowDialog();
            // The result was read first; any result but OK leaves the lock screen open.
            frm.Dispose();
            if (result == DialogResult.OK)
            {
                ParentForm.DialogResult = DialogResult.OK;
                ParentForm.Close();
            }
        }

        private void UcDefaultLockScreen_Load(object sender, EventArgs e)
        {
            // Integer division needs ParentForm set by Load; a width of 800 gives 40 points, and
            // 32 for the English label.
            var fontsize= ParentForm.Width / 20;
            txtWarningCN.Font = new Font(new FontFamily("微软雅黑"), fontsize);
            txtWarningEN.Font = new Font(new FontFamily("微软雅黑"), (float)(fontsize*0.8));
            txtTip1.Font = new Font(new FontFamily("微软雅黑"), fontsize);
            txtTip2.Font = new Font(new FontFamily("微软雅黑"), fontsize);
            GlobalUserManager.Instance.UserLogout(GlobalUserManager.Instance.CurrentUserInfo); 
        }
    }
}
