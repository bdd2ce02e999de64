/*
 * Drives the login screens through real forms on the shared UI thread. Users are written straight
 * into the database with an encrypted "2#password#flag" value, and forms are created the same way
 * startup creates them. Handlers registered with Ui.When fill in and submit each form when it
 * appears. Every test calls Reset first, so the previous test's logged-in user and database rows
 * cannot leak in. Results are checked through the captured message-box texts, the global manager's
 * current user, the stored user row and the operation log table.
 */
using Garretor.Dispenser;
using Garretor.User;
using Garretor.User.Entities.User;
using Garretor.User.Extensions;
using Garretor.User.UI.Forms.Lock;
using Garretor.User.UI.Forms.Login;
using Garretor.User.UI.UserControls.Components;
using Garretor.User.UI.UserControls.Lock;
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Garretor.Tests
{
    /// <summary>
    /// 用户登录、首次登录设置密码与维护锁定画面
    /// </summary>
    public class LoginTests
    {
        /// <summary>
        /// Default machine group for seeded users. The failed-login test expects a user in this
        /// group to be accepted and one in "LINE2|OTHERPC" to be refused as not authorised on this
        /// device.
        /// </summary>
        private static readonly string ThisMachine = "LINE2|" + Environment.MachineName.ToUpper();

        /// <summary>
        /// The global manager seen through its internal interface, so tests can insert, log in and
        /// list users without any form.
        /// </summary>
        private static IUserManagerInternal Users => GlobalUserManager.Instance;

        /// <summary>
        /// 以"权限#密码#标志"加密存入用户，密钥为PasswordChange
        /// </summary>
        private static void AddUser(string name, string password, int flag, string machineGroup = null)
        {
            // PasswordChange also supplies the DES key, formatted to whole seconds
            // ("20260304050607"). The 890 ms are left out of the key, so decrypting with the
            // stored timestamp still gives the same key. The flag ends the plain text: accounts
            // seeded with 0 are sent to the first-password form, and accounts seeded with 1 log in
            // normally.
            var change = new DateTime(2026, 3, 4, 5, 6, 7, 890);
            // Wait blocks until the row is written, so a form opened right afterwards can find the
            // user.
            Users.InsertUser(new UserEntity
            {
                Username = name,
                Password = EncryptExtension.DesEncrypt($"2#{password}#{flag}", change.ToString("yyyyMMddHHmmss")),
                PasswordChange = change,
                MachineGroup = machineGroup ?? ThisMachine,
                UserCreateTime = change
            }).Wait();
        }

        /// <summary>
        /// 登出上一个测试留下的用户并清空数据库
        /// </summary>
        private static void Reset()
        {
            // Logout comes before Clear, so any operation-log row it writes is wiped and does not
            // show up in the next test's Operations().
            GlobalUserManager.Instance.UserLogout(GlobalUserManager.Instance.CurrentUserInfo);
            Db.Clear();
        }

        /// <summary>
        /// Reads the row directly through FreeSql rather than through the manager. Single throws if
        /// the name is missing or stored twice.
        /// </summary>
        private static UserEntity StoredUser(string name) => GlobalManager.Instance.FreeSql.Select<UserEntity>().ToList().Single(u => u.Username == name);

        /// <summary>
        /// Flattens the operation log into "user operation" strings in query order, so one
        /// assertion can compare the whole log.
        /// </summary>
        private static string[] Operations() => GlobalManager.Instance.FreeSql.Select<UserOperationLog>().ToList().Select(l => $"{l.UserName} {l.UserOperation}").ToArray();

        private static void Login(FrmUserLogin form, string name, string password)
        {
            // Ui.Click pumps for 300 ms after the button, so any message box the login raises has
            // been answered and recorded before this helper returns.
            Ui.Field<TextBox>(form, "txtUsername").Text = name;
            Ui.Field<EXTextBox>(form, "txtPassword").Text = password;
            Ui.Click(form, "btnLogin");
        }

        private static FrmUserLogin ShowLogin()
        {
            // Same path as launching the program with the "login" argument; the cast fails if that
            // argument yields another form type.
            var form = (FrmUserLogin)Program.CreateForm(new[] { "login" });
            form.Show();
            // Lets the form finish loading before the test types into it.
            Ui.Pump(200);
            return form;
        }

        private static void SetPassword(FrmFristPasswordReset form, string password1, string password2)
        {
            Ui.Field<EXTextBox>(form, "txtPassword1").Text = password1;
            Ui.Field<EXTextBox>(form, "txtPassword2").Text = password2;
            // Clicks without pumping, so the caller decides when pending messages are processed.
            Ui.Field<Button>(form, "btnSet").PerformClick();
        }

        [Fact]
        public void NewAccountSetsItsPasswordAtFirstLoginThenLogsInWithIt()
        {
            Reset();
            AddUser("newbie", "83920174", 0);
            // The handlers are registered before Program.Run because Run shows the form and only
            // returns after it closes. The timer hands each new form to the first matching
            // handler, once. The first login uses "123456" rather than the seeded 83920174, which
            // the failed-login test expects to be rejected.
            Ui.Run(() =>
            {
                // 以启动方式显示登录画面，返回即画面已关闭
                Ui.When<FrmUserLogin>(f => Login(f, "newbie", "123456"));
                Ui.When<FrmFristPasswordReset>(f => SetPassword(f, "abc12345", "abc12345"));
                Program.Run(Program.CreateForm(new[] { "login" }));
                // The only message expected is the "password set, log in again" notice. Nobody is
                // logged in afterwards, so the password step ends the session instead of
                // completing the login.
                Assert.Equal(new[] { "密码初始设置完成！请重新登录!" }, Ui.Messages);
                Assert.Null(GlobalUserManager.Instance.CurrentUserInfo);

                var form = Program.CreateForm(new[] { "login" });
                Ui.When<FrmUserLogin>(f => Login(f, "newbie", "abc12345"));
                Program.Run(form);
                Assert.Equal(DialogResult.OK, form.DialogResult);
                // Messages is not cleared between the two runs inside this body, so a count of one
                // means the successful login raised no box.
                Assert.Single(Ui.Messages);
            });
            // Checked after Ui.Run has disposed every form: the logged-in user and the database
            // row outlive the forms.
            Assert.Equal("newbie", GlobalUserManager.Instance.CurrentUserInfo.Username);
            Assert.Equal(DateTime.Today, StoredUser("newbie").LastLogin.Date);
            // A single login entry: setting the first password does not write one.
            Assert.Equal(new[] { "newbie 用户登录" }, Operations());
        }

        [Fact]
        public void LockScreenLogsTheUserOutAndInterceptsKeysUntilClosed()
        {
            Reset();
            AddUser("worker1", "pass1234", 1);
            // Logs in through the manager directly, so the lock screen starts with a user to log
            // out.
            Users.UserLogin("worker1", "pass1234").Wait();
            Ui.Run(() =>
            {
                var form = (FrmPopupLockBase<UcDefaultLockScreen>)Program.CreateForm(new[] { "lock" });
                form.Show();
                Ui.Pump(300);
                // The lock form is expected to cover the primary screen, turn on the global
                // keyboard hook, and log the current user out while it is shown.
                Assert.Equal(Screen.PrimaryScreen.Bounds.Size, form.Size);
                Assert.True(WindowsHookExtension.IsKeyboardIntercept);
                Assert.Null(GlobalUserManager.Instance.CurrentUserInfo);
                // 第二行提示在电源图片右侧，与第一行提示对齐
                var screen = Ui.Field<Panel>(form, "panelMain").Controls[0];
                Assert.Equal(Ui.Field<Label>(screen, "txtTip1").Left, Ui.Field<Label>(screen, "txtTip2").Left);
                form.Close();
                // Closing the form is expected to release the hook again, so keys are intercepted
                // only while it is open.
                Assert.False(WindowsHookExtension.IsKeyboardIntercept);
            });
            Assert.Equal(new[] { "worker1 用户登录", "worker1 用户登出" }, Operations());
            Assert.Equal(DateTime.Today, StoredUser("worker1").LastLogout.Date);
        }

        [Fact]
        public void LeavingMaintenanceWithASuccessfulLoginClosesTheLockScreenWithOk()
        {
            Reset();
            AddUser("worker1", "pass1234", 1);
            Ui.Run(() =>
            {
                var form = (FrmPopupLockBase<UcDefaultLockScreen>)Program.CreateForm(new[] { "lock" });
                form.Show();
                Ui.Pump(300);
                // 取消登录时锁定画面保持
                Ui.When<FrmUserLogin>(f => Ui.Field<Button>(f, "btnCancel").PerformClick());
                // Leave opens a login form. Here the handler cancels it, and the lock form must
                // stay visible.
                Ui.Click(Ui.Field<Panel>(form, "panelMain").Controls[0], "btnLeave");
                Assert.True(form.Visible);
                Ui.When<FrmUserLogin>(f => Login(f, "worker1", "pass1234"));
                // The second Leave gets a successful login, which is expected to close the lock
                // form with OK and turn off the key hook.
                Ui.Click(Ui.Field<Panel>(form, "panelMain").Controls[0], "btnLeave");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.False(form.Visible);
                Assert.False(WindowsHookExtension.IsKeyboardIntercept);
            });
            // 无人登录时显示锁定画面不写登出记录
            Assert.Equal(new[] { "worker1 用户登录" }, Operations());
        }

        [Fact]
        public void FailedLoginsShowTheirReasonAndLogNobodyIn()
        {
            Reset();
            AddUser("worker1", "pass1234", 1);
            // Same credentials as worker1 but a different machine group, so only the device check
            // can reject it.
            AddUser("stranger", "pass1234", 1, "LINE2|OTHERPC");
            AddUser("newbie", "83920174", 0);
            AddUser("broken", "pass1234", 1);
            // Replaces the ciphertext with a value that cannot be decrypted, so the login fails
            // inside decryption instead of on a password comparison.
            Db.Execute("UPDATE UserEntity SET Password = 'broken' WHERE Username = 'broken'");
            Ui.Run(() =>
            {
                var form = ShowLogin();
                // Failure cases in order: unknown name, wrong password, a flag-0 account given its
                // stored password, a foreign machine group, and a corrupt stored password. All go
                // through one form instance.
                Login(form, "nobody", "pass1234");
                Login(form, "worker1", "pass12345");
                Login(form, "newbie", "83920174");
                Login(form, "stranger", "pass1234");
                Login(form, "broken", "pass1234");
                // Take(4) is used because the fifth message appends a reason that varies, so only
                // its prefix is checked below.
                Assert.Equal(new[] { "登录用户不存在", "密码错误!", "密码错误!", "设备未对登录用户授权，请联系管理员申请权限!" }, Ui.Messages.Take(4));
                Assert.StartsWith("登录失败!原因：", Ui.Messages[4]);
                // The form stays open after every failure, and no login or log entry results.
                Assert.True(form.Visible);
            });
            Assert.Null(GlobalUserManager.Instance.CurrentUserInfo);
            Assert.Empty(Operations());
        }

        [Fact]
        public void FirstPasswordMustBeLettersAndDigitsOfSevenToFifteenEnteredTwice()
        {
            Reset();
            AddUser("newbie", "83920174", 0);
            string stored = StoredUser("newbie").Password;
            Ui.Run(() =>
            {
                // Created directly rather than through a login. Tag carries the UserInfo that
                // names the account whose password is set.
                var form = new FrmFristPasswordReset(FormStartPosition.CenterScreen) { Tag = new UserInfo { Username = "newbie" } };
                form.Show();
                Ui.Pump(200);
                // Each of these five attempts breaks exactly one rule: letters only, digits only,
                // 6 characters, 16 characters, then two different entries.
                SetPassword(form, "abcdefgh", "abcdefgh");
                SetPassword(form, "12345678", "12345678");
                SetPassword(form, "abc123", "abc123");
                SetPassword(form, "abcdefgh1234567x", "abcdefgh1234567x");
                SetPassword(form, "abc12345", "abc12346");
                Ui.Pump(300);
                Assert.Equal(new[] { "设置密码需是字母与数字组合!", "设置密码需是字母与数字组合!", "设置密码需要大于6位!", "设置密码不能超出15位!", "前后密码输入不一致!" }, Ui.Messages);
                // 键入经EXTextBox转发：只收字母、数字与退格，第16个字符被挡下
                var typed = Ui.Field<TextBox>(Ui.Field<EXTextBox>(form, "txtPassword1"), "txtContent");
                // Calls the protected OnKeyPress of the inner TextBox by reflection. Handled set
                // to true means the key is rejected.
                bool Blocked(char c) { var e = new KeyPressEventArgs(c); Ui.Call(typed, "OnKeyPress", e); return e.Handled; }
                Assert.Equal(new[] { true, false, false }, new[] { Blocked('#'), Blocked('x'), Blocked('7') });
                // At 15 characters a further letter is blocked, but backspace still passes so the
                // text can be edited.
                typed.Text = "abcdefgh1234567";
                Assert.Equal(new[] { true, false }, new[] { Blocked('x'), Blocked('\b') });
                SetPassword(form, "abcdefgh1234567", "abcdefgh1234567");
                // A valid pair closes the form with Yes, and the stored ciphertext is rewritten.
                Assert.Equal(DialogResult.Yes, form.DialogResult);
            });
            Assert.NotEqual(stored, StoredUser("newbie").Password);
        }

        [Fact]
        public void ThreeTypedLettersOfferTheNamesStartingWithThem()
        {
            Reset();
            AddUser("zhangsan", "pass1234", 1);
            AddUser("zhaoliu", "pass1234", 1);
            AddUser("lizhang", "pass1234", 1);
            Ui.Run(() =>
            {
                var name = Ui.Field<TextBox>(ShowLogin(), "txtUsername");
                // Suggestions start at three characters and match by prefix only: "lizhang"
                // contains "zha" but is not offered.
                name.Text = "zh";
                Assert.Empty(name.AutoCompleteCustomSource);
                name.Text = "zha";
                Assert.Equal(new[] { "zhangsan", "zhaoliu" }, name.AutoCompleteCustomSource.Cast<string>().OrderBy(n => n));
                name.Text = "zhan";
                // The manager's name list uses the same prefix filter, so "zhan" leaves only
                // "zhangsan".
                Assert.Equal(new[] { "zhangsan" }, Users.GetUserNameList("zhan"));
            });
        }

        [Fact]
        public void StoredPasswordDecryptsWithItsPasswordChangeKey()
        {
            Reset();
            AddUser("worker1", "Pass1234", 1);
            var user = Users.GetUserList().Result.Single();
            // Round trip: decrypting with the stored PasswordChange formatted to seconds gives
            // back the exact "rights#password#flag" text that AddUser encrypted.
            Assert.Equal("2#Pass1234#1", EncryptExtension.DesDecrypt(user.Password, user.PasswordChange.ToString("yyyyMMddHHmmss")));
        }
    }
}
