/*
 * Drives the user operation log screen end to end. Each test empties the database with Db.Clear,
 * inserts log rows directly, and opens the screen the way the program starts it with the "userlog"
 * argument. It then sets the two date pickers, presses search, and reads the grid and the pager's
 * button states through the Ui helpers inside Ui.Run. The tests pin down a page size of 20 and
 * newest-first order. They also show that paging re-reads the current date range, and that a
 * cancelled or failed query leaves the grid and page number unchanged.
 */
using Garretor.Dispenser.UI.UserControls.Pages;
using Garretor.User;
using Garretor.User.Entities.User;
using Garretor.User.Enums;
using Garretor.User.Extensions;
using Garretor.User.UI.Forms;
using Garretor.User.UI.UserControls.UserLog;
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Garretor.Tests
{
    /// <summary>
    /// 用户操作记录：按时间查询与分页
    /// </summary>
    public class UserLogTests
    {
        /// <summary>
        /// Fixed base time for the inserted rows. Searches are relative to it, so rows inserted a
        /// day earlier or later fall outside a same-day range.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2026, 12, 13, 8, 0, 0);

        /// <summary>
        /// 插入count条日志，第i条在Day之后i分钟，用户名为"u"+i
        /// </summary>
        private static void InsertLogs(int count, DateTime from)
        {
            // With count 25 from Day, this writes u0 at Day through u24 at Day+24 minutes, so
            // ascending index is ascending time and newest-first order reads as descending names.
            // Role is always 1 and the operation is always 用户登录.
            for (int i = 0; i < count; i++)
            {
                Db.Execute("INSERT INTO UserOperationLog (UserName, Role, OperateMachine, UserOperation, CreationTime) VALUES (@UserName, 1, 'M1', '用户登录', @CreationTime)",
                    new { UserName = "u" + i, CreationTime = from.AddMinutes(i) });
            }
        }

        /// <summary>
        /// 按启动方式打开画面
        /// </summary>
        private static UcUserOperationLog Open()
        {
            // The cast expects the "userlog" argument to yield a popup hosting UcUserOperationLog.
            // The 300 ms pump lets the shown form finish loading before the control is looked up.
            var form = (FrmPopupBase<UcUserOperationLog>)Program.CreateForm(new[] { "userlog" });
            form.Show();
            Ui.Pump(300);
            return form.Controls[0].Controls.OfType<UcUserOperationLog>().Single();
        }

        /// <summary>
        /// Only sets the pickers without searching. Because paging reads the pickers too, tests use
        /// this alone to change the range that the next pager click will use.
        /// </summary>
        private static void SetRange(UcUserOperationLog log, DateTime start, DateTime end)
        {
            Ui.Field<DateTimePicker>(log, "dtpStartTime").Value = start;
            Ui.Field<DateTimePicker>(log, "dtpEndTime").Value = end;
        }

        private static void Search(UcUserOperationLog log, DateTime start, DateTime end)
        {
            SetRange(log, start, end);
            Ui.Click(log, "BtnSearch");
        }

        /// <summary>
        /// Reads the user name column of every row on the current page, in display order.
        /// </summary>
        private static string[] Names(UcUserOperationLog log) =>
            Ui.Field<DataGridView>(log, "DgvMain").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["ColUsername"].Value).ToArray();

        private static UcPage Pager(UcUserOperationLog log) => Ui.Field<Panel>(log, "panelFooter").Controls.OfType<UcPage>().Single();

        /// <summary>
        /// 翻页按钮状态：首页、上一页、下一页、尾页，及页码文字
        /// </summary>
        private static string PagerState(UcPage page) =>
            string.Concat(new[] { "BtnFirst", "BtnPrevious", "BtnNext", "BtnLast" }.Select(b => Ui.Field<Button>(page, b).Enabled ? "1" : "0"))
            + " " + Ui.Field<Label>(page, "lblPage").Text;

        [Fact]
        public void SearchShowsRowsInRangeNewestFirstAndNextPageShowsTheRest()
        {
            Db.Clear();
            InsertLogs(25, Day);
            InsertLogs(2, Day.AddDays(-1));
            InsertLogs(2, Day.AddDays(1));
            Ui.Run(() =>
            {
                var log = Open();
                // 25 rows fall in Day..Day+24 min, both boundary rows included, and the four rows
                // from the days before and after are excluded. The first page holds 20 rows newest
                // first, u24 down to u5, and the next page the remaining five.
                Search(log, Day, Day.AddMinutes(24));
                Assert.Equal(Enumerable.Range(5, 20).Reverse().Select(i => "u" + i), Names(log));
                var grid = Ui.Field<DataGridView>(log, "DgvMain");
                // 表格不被底部的翻页栏遮住
                Assert.True(grid.Bottom <= Ui.Field<Panel>(log, "panelFooter").Top);
                // Row 0 is the newest, u24 at Day+24 minutes. The stored role 1 is shown as the
                // enum value RoleType.操作员, not as the raw number.
                Assert.Equal(Day.AddMinutes(24), grid.Rows[0].Cells["ColCreationTime"].Value);
                Assert.Equal(RoleType.操作员, grid.Rows[0].Cells["ColRole"].Value);
                Ui.Click(Pager(log), "BtnNext");
                Assert.Equal(new[] { "u4", "u3", "u2", "u1", "u0" }, Names(log));
            });
        }

        [Fact]
        public void PagerEnablesOnlyButtonsThatLeadSomewhereAndNewSearchReturnsToFirstPage()
        {
            Db.Clear();
            InsertLogs(45, Day);
            Ui.Run(() =>
            {
                var log = Open();
                var page = Pager(log);
                Search(log, Day, Day.AddDays(1));
                // 45 rows at 20 per page give 3 pages (20, 20, 5). Each digit is the Enabled state
                // of first, previous, next and last, so on page 1 only next and last are on.
                Assert.Equal("0011 第 1 / 3 页", PagerState(page));
                Ui.Click(page, "BtnNext");
                Assert.Equal("1111 第 2 / 3 页", PagerState(page));
                Ui.Click(page, "BtnLast");
                Assert.Equal("1100 第 3 / 3 页", PagerState(page));
                // Page 3 holds the oldest five rows. Stepping back to page 2 then shows u24 first,
                // and page 1 shows u44.
                Assert.Equal(new[] { "u4", "u3", "u2", "u1", "u0" }, Names(log));
                Ui.Click(page, "BtnPrevious");
                Assert.Equal("u24", Names(log)[0]);
                Ui.Click(page, "BtnFirst");
                Assert.Equal("0011 第 1 / 3 页", PagerState(page));
                Assert.Equal("u44", Names(log)[0]);

                // Searching while on the last page must start again at page 1. Ten rows fit on one
                // page, so every button is disabled.
                Ui.Click(page, "BtnLast");
                Search(log, Day, Day.AddMinutes(9));
                Assert.Equal("0000 第 1 / 1 页", PagerState(page));
                Assert.Equal(10, Names(log).Length);
                // A range with no rows still reports page 1 of 1 rather than page 0.
                Search(log, Day.AddDays(2), Day.AddDays(3));
                Assert.Equal("0000 第 1 / 1 页", PagerState(page));
                Assert.Empty(Names(log));
            });
        }

        [Fact]
        public void ReversedRangeWarnsAndLeavesGridAndPageAsTheyWere()
        {
            Db.Clear();
            InsertLogs(45, Day);
            Ui.Run(() =>
            {
                var log = Open();
                var page = Pager(log);
                Search(log, Day, Day.AddDays(1));
                Ui.Click(page, "BtnNext");
                var before = Names(log);
                // Start after end: the screen warns and cancels. Pump waits until the warning is
                // recorded before the grid, pager and search button are compared with their
                // earlier state.
                Search(log, Day.AddDays(1), Day);
                Ui.Pump(() => Ui.Messages.Count == 1);
                Assert.Equal("开始时间大于结束时间！查询取消！", Ui.Messages[0]);
                Assert.Equal(before, Names(log));
                Assert.Equal("1111 第 2 / 3 页", PagerState(page));
                Assert.True(Ui.Field<Button>(log, "BtnSearch").Enabled);
                // 取消的查询与翻页不改变页码：之后的翻页从显示中的页算起
                SetRange(log, Day, Day.AddDays(1));
                Ui.Click(page, "BtnNext");
                Assert.Equal(new[] { "u4", "u3", "u2", "u1", "u0" }, Names(log));
                // A reversed range also blocks paging: Previous from page 3 raises the second
                // warning and the page stays at 3.
                SetRange(log, Day.AddDays(1), Day);
                Ui.Click(page, "BtnPrevious");
                Ui.Pump(() => Ui.Messages.Count == 2);
                Assert.Equal("1100 第 3 / 3 页", PagerState(page));
                SetRange(log, Day, Day.AddDays(1));
                Ui.Click(page, "BtnPrevious");
                Assert.Equal("1111 第 2 / 3 页", PagerState(page));
                Assert.Equal("u24", Names(log)[0]);
                // 查询失败时提示，表格与页码不变
                Db.Execute("ALTER TABLE UserOperationLog RENAME TO UserOperationLogOld");
                try
                {
                    Ui.Click(page, "BtnNext");
                    Ui.Pump(() => Ui.Messages.Count == 3);
                }
                finally
                {
                    Db.Execute("ALTER TABLE UserOperationLogOld RENAME TO UserOperationLog");
                }
                // The failure message is the third one, after the two range warnings, and page 2
                // stays displayed despite the failed move to page 3.
                Assert.StartsWith("查询失败！", Ui.Messages[2]);
                Assert.Equal("u24", Names(log)[0]);
                Assert.Equal("1111 第 2 / 3 页", PagerState(page));
            });
        }

        [Fact]
        public void LoginAndLogoutWriteRowsThatTheLogScreenShows()
        {
            Db.Clear();
            // The password is stored encrypted as role#password#flag, the layout AddUser in
            // UserManagerTests builds, keyed by the PasswordChange time in yyyyMMddHHmmss. The
            // machine group contains this machine's name after another entry.
            var change = new DateTime(2026, 1, 2, 3, 4, 5);
            Db.Execute("INSERT INTO UserEntity (Username, Dicname, Password, PasswordChange, MachineGroup, UserCreateTime, LastLogin, LastLogout, UserLogViewer) VALUES ('zhang', '张', @Password, @Change, @Group, @Change, @Change, @Change, 0)",
                new { Password = EncryptExtension.DesEncrypt("1#pw12345#1", change.ToString("yyyyMMddHHmmss")), Change = change, Group = "OTHER|" + Environment.MachineName.ToUpper() });
            // Starting one second early, and ending the search one second late, keeps both the
            // login and the logout rows inside the searched range.
            var start = DateTime.Now.AddSeconds(-1);
            // Login goes through the internal interface and blocks on .Result. The search below
            // expects login and logout to write one log row each.
            var result = ((IUserManagerInternal)GlobalUserManager.Instance).UserLogin("zhang", "pw12345").Result;
            Assert.Equal(LoginResultType.Sucess, result.LoginResultType);
            // The short pause places the logout row after the login row, so newest-first order is
            // logout, then login.
            System.Threading.Thread.Sleep(20);
            GlobalUserManager.Instance.UserLogout(result.UserInfo);
            Ui.Run(() =>
            {
                var log = Open();
                Search(log, start, DateTime.Now.AddSeconds(1));
                var grid = Ui.Field<DataGridView>(log, "DgvMain");
                Assert.Equal(new[] { "用户登出", "用户登录" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ColUserOperation"].Value));
                Assert.Equal(new[] { "zhang", "zhang" }, Names(log));
                // Rows[1] is the login row. Its device column holds the machine name as returned,
                // not upper-cased.
                Assert.Equal(Environment.MachineName, grid.Rows[1].Cells["ColDeviceNo"].Value);
            });
        }
    }
}
