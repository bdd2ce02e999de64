/*
 * Collects a new password twice and submits it through the global user manager. Keystrokes are
 * filtered to ASCII letters, digits and backspace, with typing stopped at 15 characters. Each
 * box's border turns red while it holds 6 or fewer characters. Submitting checks the
 * letter-and-digit mix, the length range and that both entries match, then sets DialogResult to
 * Yes or No from the reset result and closes. The caller must put a UserInfo in Tag before
 * submitting.
 */
using Garretor.Windows.Forms;
using Garretor.User.Entities.User;
using Garretor.User.Enums;
using Garretor.User.UI.UserControls.Components;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Garretor.User.UI.Forms.Login
{
    /// <summary>
    /// 用户密码重设
    /// </summary>
    public partial class FrmFristPasswordReset : Form
    {
        /// <summary>
        /// 用户密码重设
        /// </summary>
        public FrmFristPasswordReset(FormStartPosition formStartPosition)
        {
            // The caller's start position replaces the designer's CenterScreen value, so it must
            // be set after InitializeComponent.
            InitializeComponent();
            StartPosition = formStartPosition;
            // Both boxes share one filter and one border check, so the rules stay the same for
            // each entry.
            txtPassword1.KeyPress += TxtPassword_KeyPress;
            txtPassword2.KeyPress += TxtPassword_KeyPress;
            txtPassword1.KeyUp += TxtPassword_KeyUp;
            txtPassword2.KeyUp += TxtPassword_KeyUp;
        }

        /// <summary>
        /// 禁止输入非数字与英文字母
        /// </summary>
        private void TxtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar >= 'a' && e.KeyChar <= 'z' || e.KeyChar >= 'A' && e.KeyChar <= 'Z' || e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                // The count is taken before the character is added: with 15 characters already
                // typed, 15 + 1 > 15 blocks the 16th.
                if ((sender as EXTextBox).Text.Length + 1 > 15)
                {
                    // 设置密码,超出15个字符
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            // 退格
            else if (e.KeyChar == (char)Keys.Back)
            {
                // Backspace is let through so a full box can still be edited.
                e.Handled = false;
            }
            // 禁止输入
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The border stays red up to 6 characters; the 7th character restores the normal border,
        /// matching the "more than 6" rule.
        /// </summary>
        private void TxtPassword_KeyUp(object sender, KeyEventArgs e)
        {
            if ((sender as EXTextBox).Text.Length <= 6)
            {
                (sender as EXTextBox).BorderColor = Color.Red;
            }
            else
            {
                (sender as EXTextBox).BorderColor = SystemColors.ControlText;
            }
        }

        private async void btnSet_Click(object sender, EventArgs e)
        {
            try
            {
                // Both a letter and a digit must be present, so "abcdefg" or "1234567" fails here.
                bool vaildate = txtPassword1.Text.Any(c => char.IsLetter(c)) && txtPassword1.Text.Any(c => char.IsNumber(c));

                if (!vaildate)
                {
                    // 设置密码,需是字母与数字组合
                    this.ShowMsg("设置密码需是字母与数字组合!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The minimum is exclusive: "abc123" (6) is rejected, "abc1234" (7) passes.
                if (txtPassword1.Text.Length <= 6)
                {
                    // 设置密码,低于6字符
                    this.ShowMsg("设置密码需要大于6位!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // This check covers text that reaches the box without going through the KeyPress
                // filter.
                if (txtPassword1.Text.Length > 15)
                {
                    // 设置密码,超出15个字符
                    this.ShowMsg("设置密码不能超出15位!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (txtPassword1.Text != txtPassword2.Text)
                {
                    // 两次设置密码不一致
                    this.ShowMsg("前后密码输入不一致!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                UserInfo userInfo = Tag as UserInfo;

                // If the call throws, the form stays open with DialogResult unset and the catch
                // below reports the error.
                ResetResultType result = await (GlobalUserManager.Instance as IUserManagerInternal).CurrentUserPasswordReset(userInfo, txtPassword1.Text, "123456");

                if (result == ResetResultType.Success)
                    DialogResult = DialogResult.Yes;
                else
                    DialogResult = DialogResult.No;

                // The dialog closes on both results, and the caller tells them apart by Yes or No.
                Close();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                this.ShowMsg("密码初始设置失败!原因：" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only the two boxes are emptied; their border colours keep their last state until the
        /// next key is released.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            txtPassword1.Text = string.Empty;
            txtPassword2.Text = string.Empty;
        }
    }
}
