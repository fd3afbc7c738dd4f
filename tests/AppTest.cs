/*
 * Base class for the UI tests, which drive the program through its own forms, menus and handlers
 * and check the results in its SQLite file. Each test gets a new temporary working directory and a
 * 20-second watchdog. Tests start the program in one of two ways. Start builds the main form on
 * the test thread and lends its connection to Sql. RunMain runs the real entry point with its
 * message loop, so any timer or WhenShown hook must be armed before the call. Hooks record a
 * failure, and After rethrows it; that failure and the pending timers are static, which is why
 * parallel test runs are turned off.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TaskTimeTracker.Tests
{
    /// <summary>
    /// Each test runs in a fresh working directory, where the program makes its database, and
    /// reaches the forms' handlers the way a user's click or key would.
    /// </summary>
    public abstract class AppTest : IDisposable
    {
        /// <summary>
        /// Lets Get, Set and InvokeOn reach private, protected and static members as well as public
        /// ones.
        /// </summary>
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        /// <summary>
        /// Kept so Dispose can return to the directory the runner started in.
        /// </summary>
        readonly string oldDir = Directory.GetCurrentDirectory();
        readonly ArrayList started = new ArrayList();
        /// <summary>
        /// A new GUID per test instance, so no test sees another test's database file.
        /// </summary>
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), "ttt-" + Guid.NewGuid().ToString("N"));

        protected AppTest()
        {
            Directory.CreateDirectory(Dir);
            // The program's database is made in the current directory, so every DataAccess built
            // during this test uses Dir.
            Directory.SetCurrentDirectory(Dir);
            // A loop or dialog that never ends is closed after a while, so its test fails rather
            // than hangs.
            System.Windows.Forms.Timer watchdog = new System.Windows.Forms.Timer { Interval = 20000 };
            // On a tick it disposes itself and then calls Application.Exit, which ends a RunMain
            // loop. The stored TimeoutException is what After then throws.
            watchdog.Tick += (s, e) =>
            {
                watchdog.Dispose();
                failure = new TimeoutException();
                Application.Exit();
            };
            watchdog.Start();
            // Registered so Dispose stops the watchdog when the test finishes in time.
            waiting.Add(watchdog);
        }

        public void Dispose()
        {
            foreach (Form1 f in started)
            {
                // Timer dialogs are disposed before their owner. The hashtable's values are copied
                // to a list first, so the loop does not enumerate the table while forms are being
                // torn down.
                foreach (Form t in Timers(f).Values.Cast<Form>().ToList()) t.Dispose();
                f.Dispose();
            }
            // The list and the failure are static, so clearing them here keeps hooks and errors
            // that never fired out of the next test.
            foreach (IDisposable timer in waiting) timer.Dispose();
            waiting.Clear();
            failure = null;
            Directory.SetCurrentDirectory(oldDir);
        }

        protected Form1 Start()
        {
            Form1 f = new Form1();
            started.Add(f);
            // Later Sql calls run on the program's own connection instead of opening a second one
            // on the file.
            appConn = Get<SQLiteConnection>(Dao(f), "conn");
            // No message loop runs, so this pump lets the form's startup messages and timers run
            // before the test acts.
            Pump(200);
            return f;
        }

        /// <summary>Opens the database as the program does; later SQL runs on its connection.</summary>
        protected void Open()
        {
            // Only the connection is kept; a second Open replaces it with a new one.
            appConn = Get<SQLiteConnection>(new DataAccess(), "conn");
        }

        protected static void RunMain()
        {
            // Main is static, so the target is null. The call blocks until the program's loop ends
            // or the start is refused.
            InvokeOn(typeof(Form1).Assembly.GetType("TaskTimeTracker.Program"), null, "Main");
        }

        protected static bool MutexFree()
        {
            bool free = false;
            // The probe runs on its own thread because a mutex can be re-entered by the thread
            // that owns it. A check on the test thread could succeed even while the program holds
            // the mutex there.
            Thread t = new Thread(() =>
            {
                using (Mutex m = new Mutex(false, "TaskTimeTracker"))
                {
                    // With a zero timeout the check never waits. When it does acquire the mutex,
                    // it releases it at once so the probe keeps nothing.
                    free = m.WaitOne(0);
                    if (free) m.ReleaseMutex();
                }
            });
            t.Start();
            t.Join();
            return free;
        }

        #region database
        protected string DbFile { get { return Path.Combine(Dir, Properties.Settings.Default.DBFileName); } }

        /// <summary>
        /// Runs SQL with @p0, @p1.. bound to the values, on the started program's connection,
        /// else on the file.
        /// </summary>
        protected object Sql(string sql, params object[] values)
        {
            // Once Start or Open has run, every statement uses that connection. Before then, each
            // call opens and closes its own connection on the file.
            if (appConn != null) return Execute(appConn, sql, values);
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + DbFile))
            {
                conn.Open();
                // ExecuteScalar returns the first column of the first row. For INSERT or UPDATE it
                // returns null, which callers ignore.
                return Execute(conn, sql, values);
            }
        }
        SQLiteConnection appConn;

        static object Execute(SQLiteConnection conn, string sql, object[] values)
        {
            SQLiteCommand cmd = new SQLiteCommand(sql, conn);
            // Values bind by position to @p0, @p1 and so on. A name may appear more than once in
            // the SQL, as in an insert whose start and end are both @p0.
            for (int i = 0; i < values.Length; i++) cmd.Parameters.Add(new SQLiteParameter("@p" + i, values[i]));
            return cmd.ExecuteScalar();
        }

        /// <summary>
        /// Local time in ticks, 10,000,000 per second. Ago(60) is the tick count of one minute ago,
        /// used for stored times and as a lower bound in range checks.
        /// </summary>
        protected static long Ago(int seconds) { return DateTime.Now.AddSeconds(-seconds).Ticks; }

        protected static DataAccess Dao(Form1 f) { return Get<DataAccess>(f, "dao"); }

        protected static Hashtable Row(Form1 f, int taskNo)
        {
            // Single throws if no row, or more than one row, has that TaskNo, so a missing task
            // fails the test at this point.
            return Dao(f).GetTaskList().Cast<Hashtable>().Single(h => (int)h["TaskNo"] == taskNo);
        }
        #endregion

        #region forms
        protected static Hashtable Timers(Form1 f) { return Get<Hashtable>(f, "TimerForms"); }

        /// <summary>
        /// Hashtable's indexer returns null for a missing key, so this gives null for a task with
        /// no dialog.
        /// </summary>
        protected static TimerDialog Timer(Form1 f, int taskNo) { return (TimerDialog)Timers(f)[taskNo]; }

        /// <summary>Opens the tray menu as a right-click does and returns its items.</summary>
        protected static ToolStripItem[] Menu(Form1 f)
        {
            ContextMenuStrip menu = Get<ContextMenuStrip>(f, "cmsTrayMenu");
            // The Opening event is raised because that is when the form rebuilds the items. The
            // tray test sees new task entries only after it.
            Invoke(menu, "OnOpening", new CancelEventArgs());
            return menu.Items.Cast<ToolStripItem>().ToArray();
        }

        protected static void ClickMenu(Form1 f, string text)
        {
            // First throws when no item has that text.
            Menu(f).First(i => i.Text == text).PerformClick();
            Pump(200);
        }

        /// <summary>Focuses the tray text box, types the text and presses the key.</summary>
        protected static void TypeInTray(Form1 f, string text, Keys key)
        {
            // The menu must hold exactly one text box.
            ToolStripTextBox box = Menu(f).OfType<ToolStripTextBox>().Single();
            // The steps follow a user's order. Focus comes first so that any placeholder handling
            // runs before the text is set, then the key is pressed.
            Invoke(box, "OnGotFocus", EventArgs.Empty);
            box.Text = text;
            Invoke(box, "OnKeyDown", new KeyEventArgs(key));
            Pump(200);
        }

        protected static void Click(Form form, string button)
        {
            Get<Button>(form, button).PerformClick();
            Pump(100);
        }

        /// <summary>Shows the list, selects the task's row and double-clicks it.</summary>
        protected static void DoubleClickRow(Form1 f, int taskNo)
        {
            // The list is shown first, so the double-click reaches a visible list view.
            ClickMenu(f, "ウィンドウ表示");
            ListView lv = Get<ListView>(f, "lvTaskList");
            // Matches on the first column, which holds the task number.
            lv.Items.Cast<ListViewItem>().Single(i => i.Text == taskNo.ToString()).Selected = true;
            Invoke(lv, "OnDoubleClick", EventArgs.Empty);
            Pump(200);
        }

        /// <summary>
        /// Acts once on the first visible open form that matches, from within the modal loop
        /// that shows it; exceptions are kept for After.
        /// </summary>
        protected static void WhenShown(Func<Form, bool> match, Action<Form> act)
        {
            // The timer runs on the UI thread, so it keeps ticking inside any modal loop that
            // ShowDialog or a message box runs. This is how the hook gets control while the dialog
            // blocks the caller.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Takes the last match in Application.OpenForms, ignoring hidden forms.
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && match(x));
                if (form == null) return;
                // Disposed before acting, so it acts at most once, even if the action opens
                // another modal loop.
                timer.Dispose();
                try { act(form); }
                catch (Exception ex) { failure = ex; form.Close(); }
            };
            timer.Start();
            waiting.Add(timer);
        }
        static Exception failure;
        static readonly ArrayList waiting = new ArrayList();

        /// <summary>
        /// Clears the failure before throwing, so it is reported once. Capture keeps the original
        /// stack trace.
        /// </summary>
        protected static void After()
        {
            Exception ex = failure;
            failure = null;
            if (ex != null) ExceptionDispatchInfo.Capture(ex).Throw();
        }

        /// <summary>Answers the save dialog with the path, as typing it and pressing Save does.</summary>
        protected static void WhenSaveAsked(ExportDialog dialog, string path)
        {
            SaveFileDialog save = Get<SaveFileDialog>(dialog, "saveFileDialog");
            // The save dialog is found by its form's type name, and its private text box and
            // button are reached by field name.
            WhenShown(x => x.GetType().Name == "DialogForm", x =>
            {
                Get<ComboBox>(save, "fileNameComboBox").Text = path;
                Get<Button>(save, "openSaveButton").PerformClick();
            });
        }

        /// <summary>Closes the next message box and returns its text through the callback.</summary>
        protected static void WhenMessage(Action<string> told)
        {
            WhenShown(x => x.GetType().Name == "MessageBoxForm", x =>
            {
                // The text is read before Close, while the form still holds it.
                told(Get<string>(x, "msgbox_text"));
                x.Close();
            });
        }

        /// <summary>Exports through the menu with the bounds the setup gives; returns the file's lines.</summary>
        protected string[] Export(Form1 f, Action<ExportDialog> setup, out string told)
        {
            // A new file name per call, so two exports in one test do not overwrite each other.
            string path = Path.Combine(Dir, Guid.NewGuid().ToString("N") + ".csv");
            string message = null;
            // Inside the export dialog's loop, the save and message hooks are armed before
            // btnExport is clicked, because the click blocks in those nested dialogs.
            WhenShown(x => x is ExportDialog, x =>
            {
                setup((ExportDialog)x);
                WhenSaveAsked((ExportDialog)x, path);
                WhenMessage(m => message = m);
                Click(x, "btnExport");
            });
            // This blocks until the export dialog closes; After then rethrows anything its hooks
            // caught.
            Get<ToolStripMenuItem>(f, "tsmiExport").PerformClick();
            After();
            told = message;
            using (StreamReader reader = new StreamReader(path, Encoding.GetEncoding("Shift_JIS"), false))
            {
                // TrimEnd drops the final line break so there is no empty last line. Splitting
                // only on Environment.NewLine leaves a lone \n inside a quoted field within its
                // line.
                return reader.ReadToEnd().TrimEnd().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            }
        }

        protected static void Pump(int ms)
        {
            // The loop always runs at least once, even for zero. The 10 ms sleep lets timers come
            // due without spinning.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (DateTime.Now < end);
        }
        #endregion

        #region reflection
        protected static T Get<T>(object o, string name)
        {
            // Base types are searched too, because GetField on a derived type does not return a
            // base class's private fields.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, All);
                if (field != null) return (T)field.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        protected static void Set(object o, string name, object value)
        {
            // Unlike Get, this looks only at the object's own runtime type.
            o.GetType().GetField(name, All).SetValue(o, value);
        }

        protected static object Invoke(object o, string name, params object[] args)
        {
            return InvokeOn(o.GetType(), o, name, args);
        }

        static object InvokeOn(Type type, object o, string name, params object[] args)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                // Takes the first method with that name and argument count whose parameters accept
                // the arguments. A null argument matches any parameter type, such as the null
                // sender passed to the power-mode handler.
                MethodInfo method = t.GetMethods(All).FirstOrDefault(m => m.Name == name &&
                    m.GetParameters().Length == args.Length &&
                    m.GetParameters().Zip(args, (p, a) => a == null || p.ParameterType.IsInstanceOfType(a)).All(ok => ok));
                if (method == null) continue;
                try { return method.Invoke(o, args); }
                catch (TargetInvocationException ex) { ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); }
            }
            throw new MissingMethodException(type.Name, name);
        }
        #endregion
    }
}
