/*
 * Entry point that opens one screen, chosen by the first command-line argument. CreateForm maps
 * the name to a form, parsing start and end times for the chart screens, and Run shows it. An
 * unknown or missing name prints usage to standard error and exits with code 1. The login form is
 * shown modally; the others run as the application's main form.
 */
using Garretor.Dispenser.Entities.EQPStatuses;
using Garretor.Dispenser.Enums;
using Garretor.Dispenser.UI.Forms.EQPStatuses;
using Garretor.Dispenser.UI.Forms.LinkWaits;
using Garretor.Dispenser.UI.Forms.ProcessDatas;
using Garretor.Dispenser.UI.UserControls.Reports;
using Garretor.Product.UI.UserControls;
using Garretor.User.UI.Forms;
using Garretor.User.UI.Forms.Lock;
using Garretor.User.UI.Forms.Login;
using Garretor.User.UI.UserControls.Lock;
using Garretor.User.UI.UserControls.UserLog;
using Garretor.User.UI.UserControls.UserManager;
using System;
using System.Windows.Forms;

namespace Garretor
{
    internal static class Program
    {
        /// <summary>
        /// 启动：第一个参数为画面名称，图表另需开始与结束时间
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // SetCompatibleTextRenderingDefault throws if called after the first window exists, so
            // both calls come before CreateForm.
            Application.SetCompatibleTextRenderingDefault(false);
            var form = CreateForm(args);
            if (form == null)
            {
                Console.Error.WriteLine("用法: Garretor.exe login|lock|users|userlog|product|report|linkwaitchart|eqpchart 开始 结束|processchart 开始 结束");
                // Exit ends the process, so Run never receives null.
                Environment.Exit(1);
            }
            Run(form);
        }

        /// <summary>
        /// 显示画面：登录画面与维护锁定画面中一样以对话框显示，登录成功或取消即关闭
        /// </summary>
        internal static void Run(Form form)
        {
            // ShowDialog runs its own message loop, so Main returns once the login dialog closes.
            if (form is FrmUserLogin)
                form.ShowDialog();
            else
                Application.Run(form);
        }

        /// <summary>
        /// 按名称创建画面
        /// </summary>
        internal static Form CreateForm(string[] args)
        {
            // With no arguments, the empty string falls to default and yields null.
            switch (args.Length > 0 ? args[0] : string.Empty)
            {
                case "login":
                    return new FrmUserLogin();
                case "lock":
                    return new FrmPopupLockBase<UcDefaultLockScreen>();
                case "users":
                    return new FrmPopupBase<UcUserManager>("用户管理", 900, 600);
                case "userlog":
                    return new FrmPopupBase<UcUserOperationLog>("用户操作记录", 800, 600);
                case "product":
                    return new FrmPopupBase<UcProduct>("产品", 1000, 700);
                case "report":
                    return new FrmPopupBase<UcProductionReport>("生产统计", 1000, 650);
                case "eqpchart":
                    {
                        // Times use DateTime.Parse with the current culture. A missing argument
                        // throws IndexOutOfRangeException and a bad format throws FormatException;
                        // neither is caught here.
                        DateTime startTime = DateTime.Parse(args[1]);
                        DateTime endTime = DateTime.Parse(args[2]);
                        // The first use of GlobalManager.Instance loads the config and opens the
                        // database. ToSql only builds SQL text for the inclusive range, which the
                        // chart receives together with the range.
                        var sql = Dispenser.GlobalManager.Instance.FreeSql.Select<EQPCurrentStatusEntity>()
                            .Where(w => w.CurrentTime >= startTime && w.CurrentTime <= endTime)
                            .ToSql();
                        return new FrmEQPStatusChart<EQPStatusType>(Tuple.Create(sql, startTime, endTime));
                    }
                case "processchart":
                    // This chart gets only the time range.
                    return new FrmProcessDataChart(Tuple.Create(DateTime.Parse(args[1]), DateTime.Parse(args[2])));
                case "linkwaitchart":
                    return new FrmLinkWaitsChart();
                default:
                    return null;
            }
        }
    }
}
