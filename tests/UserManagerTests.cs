/*
 * Drives the user management screen end to end. Tests seed users straight into UserEntity with
 * AddUser and open the screen through the program's "users" start argument. The modal
 * user-information panel, confirmation boxes and Mono file dialogs are scripted by registering
 * handlers with Ui.When and Ui.Answer before clicking the button that opens them. Results are
 * checked through the messages the screen raises, the grid rows, and direct SQL counts or logins
 * through GlobalUserManager. Export writes to a fresh temp file that import or the Excel check
 * then reads back.
 */
using Garretor.User;
using Garretor.User.Enums;
using Garretor.User.Extensions;
using Garretor.User.UI.Forms;
using Garretor.User.UI.UserControls.UserManager;
using NPOI.XSSF.UserModel;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Garretor.Tests
{
    /// <summary>
    /// 用户管理：列表、搜索、新增、修改、删除、重置密码、导出导入
    /// </summary>
    public class UserManagerTests
    {
        /// <summary>
        /// Upper-case machine name, written as the machine group of seeded users and used in one
        /// imported Excel row.
        /// </summary>
        private static readonly string Machine = Environment.MachineName.ToUpper();

        /// <summary>
        /// The password column holds role#password#flag encrypted with the PasswordChange time
        /// formatted as yyyyMMddHHmmss, so both use the same change value. With role value 1 and
        /// the default password and flag, the plain text is "1#abc#1". PasswordChange is a day old,
        /// and LastLogin/LastLogout default to DateTime.MinValue.
        /// </summary>
        private static void AddUser(string username, string dicname, RoleType role, string password = "abc", int flag = 1, DateTime? lastLogin = null, DateTime? lastLogout = null)
        {
            DateTime change = DateTime.Now.AddDays(-1);
            Db.Execute("INSERT INTO UserEntity (Username, Dicname, Password, PasswordChange, MachineGroup, UserCard, Remark, UserCreateTime, LastLogin, LastLogout, UserLogViewer) " +
                "VALUES (@Username, @Dicname, @Password, @Change, @Machine, '', '', @Change, @LastLogin, @LastLogout, 0)",
                new
                {
                    Username = username,
                    Dicname = dicname,
                    Password = EncryptExtension.DesEncrypt($"{(short)role}#{password}#{flag}", change.ToString("yyyyMMddHHmmss")),
                    Change = change,
                    Machine,
                    LastLogin = lastLogin ?? DateTime.MinValue,
                    LastLogout = lastLogout ?? DateTime.MinValue
                });
        }

        /// <summary>
        /// Counts rows by SQL through FreeSql, bypassing the screen, so tests can check the
        /// database itself.
        /// </summary>
        private static int UserCount(string username) => Convert.ToInt32(Dispenser.GlobalManager.Instance.FreeSql.Ado.ExecuteScalar("SELECT COUNT(*) FROM UserEntity WHERE Username = @Username", new { Username = username }));

        /// <summary>
        /// 按启动方式打开用户管理，等到列表加载
        /// </summary>
        private static UcUserManager Open()
        {
            var form = Program.CreateForm(new[] { "users" });
            form.Show();
            var manager = Ui.Field<Panel>(form, "panelMain").Controls.OfType<UcUserManager>().Single();
            // The grid's DataSource stays null until the user list is bound. Waiting for it makes
            // the returned control ready for Row and Select.
            Ui.Pump(() => Grid(manager).DataSource != null);
            return manager;
        }

        private static DataGridView Grid(UcUserManager manager) => Ui.Field<DataGridView>(manager, "DgvMain");

        /// <summary>
        /// Returns null when no row has that user name; the tests use this to wait for a row to
        /// appear or disappear.
        /// </summary>
        private static DataGridViewRow Row(UcUserManager manager, string username) => Grid(manager).Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (string)r.Cells["Colusername"].Value == username);

        private static void Select(UcUserManager manager, string username)
        {
            // Clearing first leaves exactly the named row selected, since the buttons act on the
            // selection. Passing a user that is not listed makes Row return null and this line
            // throw.
            Grid(manager).ClearSelection();
            Row(manager, username).Selected = true;
        }

        private static void ClickAndWait(UcUserManager manager, string button, Func<string, bool> message)
        {
            Ui.Click(manager, button);
            // The wait ends on the first recorded message the predicate accepts; other messages do
            // not end it.
            Ui.Pump(() => Ui.Messages.Any(message));
        }

        /// <summary>
        /// 下一个用户信息窗体交给action处理，在应答定时器之外执行，以便其中的消息框得到应答
        /// </summary>
        private static void WhenPanel(Action<UcUserInfomation> action) => Ui.When<FrmPopupNoSizable<UcUserInfomation>>(f => f.BeginInvoke((Action)(() => action(Ui.Field<Panel>(f, "panelMain").Controls.OfType<UcUserInfomation>().Single()))));

        /// <summary>
        /// 下一个文件对话框(Mono的CommonDialog+DialogForm)填入文件名并确定
        /// </summary>
        private static void WhenFileDialog(string path)
        {
            // Declared before assignment so the lambda can re-register itself. Forms other than
            // the file dialog's DialogForm are skipped, and the handler waits for the next form.
            Action<Form> action = null;
            action = f =>
            {
                if (f.GetType().Name != "DialogForm")
                {
                    Ui.When(action);
                    return;
                }
                // The DialogForm's owner field is the FileDialog. Typing into its file name box
                // and pressing its open/save button accepts the path as a user would.
                var dialog = Ui.Field<FileDialog>(f, "owner");
                Ui.Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
                Ui.Field<Button>(dialog, "openSaveButton").PerformClick();
            };
            Ui.When(action);
        }

        /// <summary>
        /// 导入文件，等到结果消息；其间在后台线程操作控件即报错
        /// </summary>
        private static void Import(UcUserManager manager, string path, Func<string, bool> message)
        {
            // With the check on, any control touched from a worker thread during import throws.
            // The flag is set back to false in finally, even if the wait fails.
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                WhenFileDialog(path);
                ClickAndWait(manager, "btnImport", message);
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = false;
            }
        }

        private static string TempFile(string extension)
        {
            // A random name in the temp folder. The delete leaves the path absent, so the export
            // creates the file itself.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
            File.Delete(path);
            return path;
        }

        [Fact]
        public void AddedUserIsListedWithItsRoleAndLogsInFirstTime()
        {
            Db.Clear();
            Ui.Run(() =>
            {
                var manager = Open();
                // The handler is registered before btnAdd is clicked, because the click opens the
                // panel.
                WhenPanel(info =>
                {
                    Ui.Field<TextBox>(info, "txtUsername").Text = "eng001";
                    Ui.Field<TextBox>(info, "txtDicname").Text = "张三";
                    Ui.Field<ComboBox>(info, "cmbRole").SelectedItem = "工程师";
                    // Two machine groups entered on separate lines, the second in lower case.
                    Ui.Field<TextBox>(info, "txtMachineGroup").Text = "other" + Environment.NewLine + Machine.ToLower();
                    Ui.Click(info, "btnSave");
                });
                ClickAndWait(manager, "btnAdd", m => m == "添加成功!");
                Ui.Pump(() => Row(manager, "eng001") != null);
                Assert.Equal(RoleType.工程师, Row(manager, "eng001").Cells["Colrole"].Value);
                // A new user gets the initial password 123456 and is flagged for first login.
                var login = ((IUserManagerInternal)GlobalUserManager.Instance).UserLogin("eng001", "123456").Result;
                Assert.Equal(LoginResultType.IsFristLogin, login.LoginResultType);
            });
        }

        [Fact]
        public void EditChangesRoleAndKeepsPassword()
        {
            Db.Clear();
            // 权限为0的用户不在列表中，也不打乱其后用户的位置
            AddUser("hidden", "隐藏", 0);
            AddUser("op001", "张三", RoleType.操作员);
            Ui.Run(() =>
            {
                var manager = Open();
                Select(manager, "op001");
                WhenPanel(info =>
                {
                    // The panel opens filled from the selected row, so the role box shows the
                    // current role.
                    Assert.Equal("操作员", Ui.Field<ComboBox>(info, "cmbRole").SelectedItem);
                    Ui.Field<TextBox>(info, "txtDicname").Text = "李四";
                    Ui.Field<ComboBox>(info, "cmbRole").SelectedItem = "管理员";
                    Ui.Click(info, "btnSave");
                });
                ClickAndWait(manager, "btnInfo", m => m == "修改成功!");
                Ui.Pump(() => (string)Row(manager, "op001").Cells["Coldicname"].Value == "李四");
                Assert.Equal(RoleType.管理员, Row(manager, "op001").Cells["Colrole"].Value);
                // Login with the seeded password still succeeds and reports the new role.
                var login = ((IUserManagerInternal)GlobalUserManager.Instance).UserLogin("op001", "abc").Result;
                Assert.Equal(LoginResultType.Sucess, login.LoginResultType);
                Assert.Equal(RoleType.管理员, login.UserInfo.Role);
            });
        }

        [Fact]
        public void DeleteIsRefusedForUserLoggedInTodayAndDoneOtherwise()
        {
            Db.Clear();
            // online1 logged in now and last logged out yesterday, so it counts as logged in
            // today. offline1 logged out after its last login.
            AddUser("online1", "在线", RoleType.操作员, lastLogin: DateTime.Now, lastLogout: DateTime.Today.AddDays(-1));
            AddUser("offline1", "离线", RoleType.操作员, lastLogin: DateTime.Now.AddHours(-1), lastLogout: DateTime.Now);
            Ui.Run(() =>
            {
                var manager = Open();
                Select(manager, "online1");
                // Ui.Answer supplies Yes for the delete confirmation before the click shows it.
                Ui.Answer(DialogResult.Yes);
                ClickAndWait(manager, "btnDel", m => m == "不允许删除正在登录的用户");
                Assert.Equal(1, UserCount("online1"));
                Select(manager, "offline1");
                Ui.Answer(DialogResult.Yes);
                ClickAndWait(manager, "btnDel", m => m == "删除成功!");
                Assert.Equal(0, UserCount("offline1"));
                // The row leaves the grid only once the list is refreshed, hence the pump.
                Ui.Pump(() => Row(manager, "offline1") == null);
            });
        }

        [Fact]
        public void ResetGivesInitialPasswordAndFirstLogin()
        {
            Db.Clear();
            AddUser("op001", "张三", RoleType.工程师);
            Ui.Run(() =>
            {
                var manager = Open();
                Select(manager, "op001");
                Ui.Answer(DialogResult.Yes);
                // Reset keeps the role but restores the initial password and first-login state.
                ClickAndWait(manager, "BtnReset", m => m == "重置成功!");
                var login = ((IUserManagerInternal)GlobalUserManager.Instance).UserLogin("op001", "123456").Result;
                Assert.Equal(LoginResultType.IsFristLogin, login.LoginResultType);
                Assert.Equal(RoleType.工程师, login.UserInfo.Role);
            });
        }

        [Fact]
        public void ExportedDatImportsIntoAnotherDatabaseWithoutDuplicatingItsUsers()
        {
            Db.Clear();
            AddUser("op001", "张三", RoleType.操作员);
            AddUser("eng001", "李四", RoleType.工程师);
            string path = TempFile(".dat");
            Ui.Run(() =>
            {
                var manager = Open();
                WhenFileDialog(path);
                // Waiting for any message starting with 导出 lets a failure message end the wait
                // too. The next line then requires the success one.
                ClickAndWait(manager, "btnExport", m => m.StartsWith("导出"));
                Assert.Contains("导出成功!", Ui.Messages);
            });
            Db.Clear();
            // The second database already holds a different user, which the import must keep.
            AddUser("keeper", "已有", RoleType.管理员);
            Ui.Run(() =>
            {
                var manager = Open();
                // 名录文件被其他程序只读打开时也能导入
                using (File.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // The file stays open read-only with read sharing for the whole import, so
                    // import succeeds only if it opens the file for reading alone.
                    Import(manager, path, m => m == "导入成功");
                }
                Ui.Pump(() => Row(manager, "eng001") != null);
                Assert.Equal(RoleType.工程师, Row(manager, "eng001").Cells["Colrole"].Value);
                // Keeper plus the two imported users. The counts below show each appears once, and
                // op001 still logs in with password abc.
                Assert.Equal(3, Grid(manager).Rows.Count);
            });
            Assert.Equal(1, UserCount("keeper"));
            Assert.Equal(1, UserCount("op001"));
            Assert.Equal(LoginResultType.Sucess, ((IUserManagerInternal)GlobalUserManager.Instance).UserLogin("op001", "abc").Result.LoginResultType);
            File.Delete(path);
        }

        [Fact]
        public void ExcelTemplateImportsGoodRowsAndReportsBadRowNumber()
        {
            Db.Clear();
            string path = TempFile(".xlsx");
            Ui.Run(() =>
            {
                var manager = Open();
                WhenFileDialog(path);
                ClickAndWait(manager, "btnExcelTemplate", m => m == "导出模板成功!");
                XSSFWorkbook workbook;
                using (var stream = File.OpenRead(path))
                    workbook = new XSSFWorkbook(stream);
                var sheet = workbook.GetSheetAt(0);
                // Row 0 of the first sheet holds the headers, starting with 用户名.
                Assert.Equal("用户名", sheet.GetRow(0).GetCell(0).StringCellValue);
                // Three data rows are written from sheet row 1: an operator on this machine, a_b
                // with an underscore in its user name, and eng001 whose machine group is another
                // machine.
                string[][] rows = { new[] { "op001", "张三", "1001", "操作员", Machine, "" }, new[] { "a_b", "坏", "", "操作员", "", "" }, new[] { "eng001", "李四", "", "工程师", "PC1", "" } };
                // GetRow returns null for rows the template lacks, so those rows are created.
                for (int r = 0; r < rows.Length; r++)
                    for (int c = 0; c < rows[r].Length; c++)
                        (sheet.GetRow(r + 1) ?? sheet.CreateRow(r + 1)).CreateCell(c).SetCellValue(rows[r][c]);
                // File.Create overwrites the template with the filled workbook.
                using (var stream = File.Create(path))
                    workbook.Write(stream);
                Import(manager, path, m => m.StartsWith("失败行号："));
                // Only the second data row fails and is reported as row 2. The other rows are
                // still imported, including eng001 with its foreign machine group.
                Assert.StartsWith("失败行号：2\n", Ui.Messages.Last());
                Ui.Pump(() => Row(manager, "eng001") != null);
                Assert.Equal(RoleType.操作员, Row(manager, "op001").Cells["Colrole"].Value);
                Assert.Equal(2, Grid(manager).Rows.Count);
            });
            // Users imported from Excel get the initial password and first-login state.
            Assert.Equal(LoginResultType.IsFristLogin, ((IUserManagerInternal)GlobalUserManager.Instance).UserLogin("op001", "123456").Result.LoginResultType);
            File.Delete(path);
        }

        [Fact]
        public void AddPanelWarnsOnEmptyOrInvalidUsername()
        {
            Db.Clear();
            Ui.Run(() =>
            {
                var manager = Open();
                WhenPanel(info =>
                {
                    Ui.Field<ComboBox>(info, "cmbRole").SelectedItem = "操作员";
                    // The first save has no user name. Three names the panel must reject follow,
                    // and Cancel then closes it with nothing saved.
                    Ui.Click(info, "btnSave");
                    foreach (var name in new[] { "ab", "a_b1", new string('a', 31) })
                    {
                        Ui.Field<TextBox>(info, "txtUsername").Text = name;
                        Ui.Click(info, "btnSave");
                    }
                    Ui.Click(info, "btnCancel");
                });
                Ui.Click(manager, "btnAdd");
                Assert.Equal("用户名不能为空!", Ui.Messages[0]);
                Assert.Equal(3, Ui.Messages.Count(m => m.StartsWith("用户名不符合规则!")));
                Assert.Equal(0, Grid(manager).Rows.Count);
            });
            // Checks by SQL that no user reached the database.
            Assert.Equal(0, Convert.ToInt32(Dispenser.GlobalManager.Instance.FreeSql.Ado.ExecuteScalar("SELECT COUNT(*) FROM UserEntity")));
        }

        [Fact]
        public void SearchFindsUserByDicname()
        {
            Db.Clear();
            AddUser("op001", "张三", RoleType.操作员);
            AddUser("op002", "李四", RoleType.操作员);
            Ui.Run(() =>
            {
                var manager = Open();
                // Searching by the display name 李四 must leave only op002 listed.
                Ui.Field<TextBox>(manager, "txtInfo").Text = "李四";
                Ui.Click(manager, "btnSearch");
                Ui.Pump(() => Grid(manager).Rows.Count == 1);
                Assert.Equal("op002", Grid(manager).Rows[0].Cells["Colusername"].Value);
            });
        }
    }
}
