/*
 * Collects a username and password, checks them locally, and hands them to the global user
 * manager's login. The result becomes either a DialogResult or a message box. Callers get OK only
 * after a successful login, once a mouse hook has been set. They get Cancel for a lock login or
 * after a first-login password reset. Typing three or more characters into the username box
 * refreshes its autocomplete list from the manager.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Garretor.User.Enums;
using Garretor.User.Extensions;
using Garretor.Windows.Forms;

namespace Garretor.User.UI.Forms.Login
{
    /// <summary>
    /// 用户登录界面
    /// </summary>
    public partial class FrmUserLogin : Form
    {
        /// <summary>
        /// Both parameters override the designer values. The start position is also passed on to
        /// the first-login reset dialog.
        /// </summary>
        public FrmUserLogin(string frmTitle = "用户登录", FormStartPosition formStartPosition = FormStartPosition.CenterScreen)
        {
            InitializeComponent();
            this.Text = frmTitle;
            this.StartPosition = formStartPosition;
        }

        #region 窗体事件
        private void FrmUserLogin_Load(object sender, EventArgs e)
        {
        }
        private void FrmUserLogin_Activated(object sender, EventArgs e)
        {
            // Focus returns to the username box each time the form is activated, including after a
            // message box or the reset dialog closes.
            this.txtUsername.Focus();
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.txtUsername.Text = string.Empty;
            this.txtPassword.Text = string.Empty;
            this.Close();
        }

        /// <summary>
        /// 点击登录
        /// </summary>
        private async void btnLogin_Click(object sender, EventArgs e)
        {
            // The handler is async void, so any exception, including one from the awaited login,
            // is caught here and shown as a message rather than escaping the event handler.
            try
            {
                Entities.User.LoginResult loginResult;

                if (string.IsNullOrEmpty(this.txtUsername.Text))
                {
                    this.ShowMsg("用户名不能为空!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (string.IsNullOrEmpty(this.txtPassword.Text))
                {
                    this.ShowMsg("密码不能为空!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The length rule is enforced before the manager is called; a 16-character
                // password is rejected here.
                if (this.txtPassword.Text.Length > 15)
                {
                    this.ShowMsg("密码超出15位，不符合规则!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                loginResult = await ((IUserManagerInternal)GlobalUserManager.Instance).UserLogin(this.txtUsername.Text, this.txtPassword.Text);
                switch (loginResult.LoginResultType)
                {
                    // Setting DialogResult on a modal form closes it. Cancel is returned here with
                    // no message.
                    case LoginResultType.UserLockLogin:
                        //默认取消
                        this.DialogResult = DialogResult.Cancel;
                        return;
                    case LoginResultType.Sucess:
                        GlobalUserManager.Instance.UserControlManager.SettingMouseHook();
                        this.DialogResult = DialogResult.OK;
                        break;
                    // The reset dialog receives the returned user info through Tag and is shown
                    // modally. Only a Yes result counts as success, and this form then returns
                    // Cancel so the user logs in again. Any other result leaves this form open.
                    case LoginResultType.IsFristLogin:
                        var frmFristPasswordReset = new FrmFristPasswordReset(this.StartPosition)
                        {
                            Tag = loginResult.UserInfo
                        };
                        frmFristPasswordReset.ShowDialog(this);
                        if (frmFristPasswordReset.DialogResult == DialogResult.Yes)
                        {
                            frmFristPasswordReset.Dispose();
                            this.ShowMsg("密码初始设置完成！请重新登录!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            //默认取消
                            this.DialogResult = DialogResult.Cancel;
                        }
                        else
                        {
                            frmFristPasswordReset.Dispose();
                            this.ShowMsg("密码初始设置失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        break;
                    // These outcomes only show a message and leave DialogResult unset, so the form
                    // stays open for another attempt.
                    case LoginResultType.NotExistUser:
                        this.ShowMsg("登录用户不存在", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case LoginResultType.FailThe:
                        this.ShowMsg("密码错误!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case LoginResultType.UserNotAuthorized:
                        this.ShowMsg("设备未对登录用户授权，请联系管理员申请权限!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                this.ShowMsg("登录失败!原因：" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void UserLogin_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only ASCII letters, digits and Backspace reach the boxes. Every other key, Enter
            // included, is swallowed.
            if ((e.KeyChar >= 'a' && e.KeyChar <= 'z') ||
                (e.KeyChar >= 'A' && e.KeyChar <= 'Z') ||
                (e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }


            // Enter submits as if Login were clicked.
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Enter is already marked Handled above, so it inserts no character. Calling the
                // click handler runs the same validation and login. Because that handler is async
                // void, this call returns at its first await.
                this.btnLogin_Click(btnLogin, new EventArgs());
            }

        }

        #region 用户名选择后，填充密码
        private void txtUsername_TextChanged(object sender, EventArgs e)
        {
            this.txtUsername.SelectionStart = this.txtUsername.Text.Length;
            this.Cursor = Cursors.Default;
            // Lookups start at three characters: "ab" queries nothing, while "abc" asks the
            // manager for matching names.
            if (this.txtUsername.Text.Length >= 3)
            {
                List<string> nameList = ((IUserManagerInternal)GlobalUserManager.Instance).GetUserNameList(this.txtUsername.Text);
                if (nameList != null && nameList.Count > 0)
                {
                    var isAdd = false;
                    foreach (var item in nameList)
                    {
                        // The source is rebuilt only when at least one returned name is missing
                        // from it. The rebuild replaces the whole source with the new list,
                        // dropping names that are not in it.
                        if (!this.txtUsername.AutoCompleteCustomSource.Contains(item))
                        {
                            isAdd = true;
                        }
                    }
                    if (isAdd)
                    {
                        this.txtUsername.AutoCompleteCustomSource.Clear();
                        this.txtUsername.AutoCompleteCustomSource.AddRange(nameList.ToArray());
                    }
                }
            }
        }
        #endregion      
        #endregion
    }
}
