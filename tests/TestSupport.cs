/*
 * Ui owns one background STA thread with a WinForms synchronization context, and runs each test
 * body on it in turn. While a body runs, a 50 ms timer answers message boxes (recording their
 * text) and passes newly shown forms to handlers registered with When. All of Ui's state is static
 * and reset at the start of every Run. That state, the open forms and the database are shared,
 * which is why the assembly attribute disables parallel tests. Db clears and writes tables through
 * the global FreeSql instance.
 */
using Garretor.Dispenser;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// 窗体测试共用一个X显示与数据库，依次运行
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Garretor.Tests
{
    /// <summary>
    /// 在带WinForms同步上下文的STA线程上运行测试体，自动应答消息框并记下其文字
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// Texts of answered message boxes in the order they appeared. Only Run clears the list.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Consumed first-in, first-out by HandleForms.
        /// </summary>
        private static readonly Queue<DialogResult> _answers = new Queue<DialogResult>();
        /// <summary>
        /// The first matching entry wins and is then removed, so two handlers for the same form
        /// type serve two successive forms in order.
        /// </summary>
        private static readonly List<(Type, Action<Form>)> _formActions = new List<(Type, Action<Form>)>();
        /// <summary>
        /// Forms already answered or dispatched, so later ticks do not handle them again.
        /// </summary>
        private static readonly HashSet<Form> _handled = new HashSet<Form>();

        /// <summary>
        /// 后续消息框依次以这些结果作答，用完后一律OK
        /// </summary>
        public static void Answer(params DialogResult[] results) => results.ToList().ForEach(_answers.Enqueue);

        /// <summary>
        /// 下一个显示的TForm窗体交给action处理一次
        /// </summary>
        public static void When<TForm>(Action<TForm> action) where TForm : Form => _formActions.Add((typeof(TForm), f => action((TForm)f)));

        /// <summary>
        /// 所有测试体都在同一条UI线程上运行：Mono的同步上下文把回调送往首次使用它的线程
        /// </summary>
        private static readonly BlockingCollection<Action> _work = new BlockingCollection<Action>();

        /// <summary>
        /// Runs once, on the first use of Ui. The thread is a background thread, so it does not
        /// keep the test process alive.
        /// </summary>
        static Ui()
        {
            var thread = new Thread(() =>
            {
                // Set before any control is created on this thread, so forms and timers bind to
                // it.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                // Blocks until work arrives. Adding is never completed, so the loop lasts as long
                // as the process.
                foreach (var work in _work.GetConsumingEnumerable())
                {
                    work();
                }
            })
            { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            // Clears what the previous test left in the shared state.
            Messages.Clear();
            _answers.Clear();
            _formActions.Clear();
            _handled.Clear();
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                _work.Add(() =>
                {
                    // Created inside the work item on the UI thread. Modal loops pump messages, so
                    // it keeps ticking while the body waits inside a ShowDialog or
                    // MessageBox.Show.
                    var timer = new System.Windows.Forms.Timer { Interval = 50 };
                    timer.Tick += (s, e) => HandleForms();
                    timer.Start();
                    try
                    {
                        body();
                    }
                    catch (Exception ex)
                    {
                        // Kept and rethrown on the calling thread below, with the original stack
                        // preserved by ExceptionDispatchInfo.
                        error = ex;
                    }
                    finally
                    {
                        timer.Stop();
                        timer.Dispose();
                        // Copied first because disposing a form changes OpenForms. The next test
                        // then starts with no forms open.
                        Application.OpenForms.Cast<Form>().ToArray().ForEach(f => f.Dispose());
                        done.Set();
                    }
                });
                // 测试体卡住(如无人应答的模态窗体)时失败，而不是让整个测试运行挂起
                if (!done.Wait(TimeSpan.FromMinutes(2)))
                    throw new TimeoutException("界面测试未结束，打开的窗体：" + string.Join(",", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name)));
            }
            // Reached only after the work item has finished, so error is no longer being written.
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// 处理消息直到条件成立
        /// </summary>
        public static void Pump(Func<bool> until, int timeoutMs = 20000)
        {
            // Each pass runs DoEvents, so timer ticks and queued BeginInvoke calls run; the 10 ms
            // sleep keeps the loop from spinning.
            var end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!until())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("等待界面超时");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// 处理消息一段时间
        /// </summary>
        public static void Pump(int milliseconds)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            Pump(() => DateTime.Now > end);
        }

        /// <summary>
        /// 调用私有方法，如按钮的事件处理
        /// </summary>
        public static object Call(object target, string method, params object[] args)
        {
            // Searches public and non-public instance methods, so inherited protected handlers
            // such as OnKeyPress can be called.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        /// <summary>
        /// 取私有字段，如设计器生成的控件
        /// </summary>
        public static T Field<T>(object target, string name)
        {
            // Walks up the base types because GetField does not return private fields declared in
            // a base class.
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        /// <summary>
        /// 点击按钮，并处理消息直到空闲
        /// </summary>
        public static void Click(object target, string button, int settleMs = 300)
        {
            Field<Button>(target, button).PerformClick();
            Pump(settleMs);
        }

        private static void HandleForms()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                // Hidden forms are left alone until shown, and handled ones until they close.
                if (!form.Visible || _handled.Contains(form))
                    continue;
                // The message box is recognised by its type name, and its text is read from a
                // private field of that form.
                if (form.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm")
                {
                    _handled.Add(form);
                    Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                    // Setting DialogResult on the modal box closes it, and MessageBox.Show returns
                    // that result to its caller.
                    form.DialogResult = _answers.Count > 0 ? _answers.Dequeue() : DialogResult.OK;
                    continue;
                }
                // IsInstanceOfType lets a handler for a base form type also match derived forms.
                var index = _formActions.FindIndex(a => a.Item1.IsInstanceOfType(form));
                if (index >= 0)
                {
                    _handled.Add(form);
                    var action = _formActions[index].Item2;
                    // Removed before dispatch, so a later tick cannot run it a second time.
                    _formActions.RemoveAt(index);
                    // 在计时器事件之外处理，使其中弹出的模态窗体与消息框仍能被应答
                    form.BeginInvoke(action, form);
                }
            }
        }
    }

    /// <summary>
    /// 测试数据库：清空各表与插入数据
    /// </summary>
    internal static class Db
    {
        public static void Clear()
        {
            // Every table the tests seed or assert on, emptied one by one.
            foreach (var table in new[] { "UserEntity", "UserModifyLog", "UserOperationLog", "ProcessDataEntity", "EQPCurrentStatusEntity", "LinkWaitEntity" })
            {
                GlobalManager.Instance.FreeSql.Ado.ExecuteNonQuery($"DELETE FROM {table}");
            }
        }

        /// <summary>
        /// The properties of parms supply the SQL's @ parameters.
        /// </summary>
        public static void Execute(string sql, object parms = null) => GlobalManager.Instance.FreeSql.Ado.ExecuteNonQuery(sql, parms);
    }
}
