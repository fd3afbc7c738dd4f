/*
 * UI tests of the program's main jobs, each a separate fact on the shared base. Most call Start
 * and then act as a user would, through tray text, menu clicks, buttons and list double-clicks.
 * Afterwards they check the rows in TaskList, the labels and timers of the task dialogs, and the
 * main form's list. The start and quit tests use RunMain instead, arming timers or WhenShown hooks
 * beforehand because the call blocks in the program's loop. Timing checks pump messages for a set
 * time and accept a second or two of delay.
 */
using System;
using System.Collections;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace TaskTimeTracker.Tests
{
    /// <summary>One test for each job of shared/JOBS.md, in its order.</summary>
    public class JobTests : AppTest
    {
        [Fact]
        public void Start_TakesMutexBuildsSchemaAndRunsLoop()
        {
            // While another instance holds the mutex, a start ends at once and opens nothing.
            using (ManualResetEvent taken = new ManualResetEvent(false), done = new ManualResetEvent(false))
            {
                // The other thread takes the mutex, signals, and then holds it until told to stop.
                // The two events make sure RunMain runs only while the mutex is taken and returns
                // before it is released.
                Thread other = new Thread(() =>
                {
                    using (Mutex m = new Mutex(false, "TaskTimeTracker")) { m.WaitOne(); taken.Set(); done.WaitOne(); m.ReleaseMutex(); }
                });
                other.Start();
                taken.WaitOne();
                RunMain();
                done.Set();
                other.Join();
            }
            After();
            // No database file proves the refused start never reached the data layer.
            Assert.False(File.Exists(DbFile));

            bool held = false;
            string error = null;
            // Any message box during the normal start is captured; the test requires that none
            // appears.
            WhenMessage(m => error = m);
            System.Windows.Forms.Timer tick = new System.Windows.Forms.Timer { Interval = 300 };
            // Runs inside Main's loop after 300 ms. It checks from another thread that the mutex
            // is held, then ends the loop so RunMain returns.
            tick.Tick += (s, e) => { tick.Dispose(); held = !MutexFree(); Application.Exit(); };
            tick.Start();

            RunMain();

            After();
            Assert.Null(error);
            Assert.True(held);
            // No connection has been lent here, so Sql opens the file that the real start created.
            Assert.Equal(1L, Sql("SELECT Version FROM DBVersion"));
            Assert.Equal(0L, Sql("SELECT COUNT(*) FROM TaskList"));
        }

        [Fact]
        public void TrayMenu_StartsTasksAndListsOrdersMostUsedFirst()
        {
            Form1 f = Start();
            // A fresh database gives the menu only its fixed items.
            Assert.Equal(new[] { "", "入力...", "", "ウィンドウ表示", "アプリ終了" }, Menu(f).Select(i => i.Text));

            TypeInTray(f, "受託B", Keys.Enter);
            TypeInTray(f, "受託A", Keys.Enter);
            // Clicking an existing order in the menu starts a third task with that order, so 受託A
            // now has two rows and is listed before 受託B.
            ClickMenu(f, "受託A");

            Assert.Equal(new[] { "受託A", "受託B", "", "入力...", "", "ウィンドウ表示", "アプリ終了" },
                Menu(f).Select(i => i.Text));
            // The list itself stays in TaskNo order; only the menu is ordered by use.
            Assert.Equal(new[] { "受託B", "受託A", "受託A" }, Dao(f).GetTaskList().Cast<Hashtable>().Select(h => (string)h["TaskOrder"]));
            Assert.NotEmpty((string)Row(f, 3)["StartTime"]);
            Assert.True(Timer(f, 3).Visible);
            // Each started task gets its own dialog, keyed by task number.
            Assert.Equal(3, Timers(f).Count);
        }

        [Fact]
        public void TimerDialog_CountsPausesResumesAndHidesOnClose()
        {
            Form1 f = Start();
            TypeInTray(f, "受託A", Keys.Enter);
            TimerDialog t = Timer(f, 1);
            Assert.Equal("受託A - TaskTimer", t.Text);
            // The label joins the order, three categories and memo with commas, so a bare order
            // gives four trailing commas.
            Assert.Equal("受託A,,,,", Get<Label>(t, "labTaskData").Text);
            // Reading the task left no statement open, so another connection can write.
            using (SQLiteConnection other = new SQLiteConnection("Data Source=" + DbFile + ";Default Timeout=2"))
            {
                other.Open();
                new SQLiteCommand("UPDATE TaskList SET Memo = ''", other).ExecuteNonQuery();
            }

            Pump(1300);
            // After a 1.3 s pump the count may read 1 or 2, depending on when the first tick fell.
            Assert.InRange(t.PassedTime, 1, 2);
            Assert.Equal(string.Format("0d 00h 00m {0:00}s", t.PassedTime), Get<Label>(t, "labTimer").Text);

            Click(t, "btnResumePause");
            int paused = t.PassedTime;
            // The pause stores the count and clears InProgress, and further pumping must leave the
            // count unchanged.
            Assert.Equal(paused, Dao(f).GetTaskInfo(1)["PassedTime"]);
            Assert.Equal(DBNull.Value, Sql("SELECT InProgress FROM TaskList"));
            Pump(1200);
            Assert.Equal(paused, t.PassedTime);

            Click(t, "btnResumePause");
            // Resuming stamps InProgress with the current tick count, checked to within the last
            // two seconds.
            Assert.InRange((long)Sql("SELECT InProgress FROM TaskList"), Ago(2), DateTime.Now.Ticks);

            t.Close();
            Assert.False(t.Visible);
            Assert.False(t.IsDisposed);
            // Closing only hides the dialog, and the table keeps the same instance for the task.
            Assert.Same(t, Timer(f, 1));
        }

        [Fact]
        public void TaskEnd_StoresEndAndElapsedAndReloadsList()
        {
            Form1 f = Start();
            TypeInTray(f, "受託A", Keys.Enter);
            TimerDialog t = Timer(f, 1);
            // The 1.1 s pump makes at least one second of counting happen before the end.
            Pump(1100);

            Click(t, "btnTaskEnd");
            // A resume event after the end must not throw on the disposed dialog.
            Invoke(t, "SystemEvents_PowerModeChanged", null, new PowerModeChangedEventArgs(PowerModes.Resume));

            Assert.True(t.IsDisposed);
            Hashtable row = Row(f, 1);
            Assert.NotEmpty((string)row["EndTime"]);
            // The stored end matches the dialog's final count, and InProgress is cleared.
            Assert.Equal(t.PassedTime, row["PassedSecond"]);
            Assert.Equal(DBNull.Value, Sql("SELECT InProgress FROM TaskList"));
            Assert.False(Timers(f).ContainsKey(1));
            // The ended time appears in the list's third column, which shows the list was reloaded
            // after the end.
            Assert.Equal(row["EndTime"], Get<ListView>(f, "lvTaskList").Items[0].SubItems[2].Text);
        }

        [Fact]
        public void TaskForm_EditsFromTimerAndShowsEndedTaskFromList()
        {
            Form1 f = Start();
            TypeInTray(f, "受託A", Keys.Enter);
            TimerDialog t = Timer(f, 1);
            // Armed before btnEdit because the edit form is modal and the click blocks until it
            // closes.
            WhenShown(x => x is TaskForm, x =>
            {
                Get<ComboBox>(x, "cbOrder").Text = "受託C";
                Get<ComboBox>(x, "cbCategory1").Text = "開発";
                Get<ComboBox>(x, "cbCategory3").Text = "社内";
                Get<TextBox>(x, "txMemo").Text = "メモ";
                Click(x, "btnUpdate");
            });
            Click(t, "btnEdit");
            After();
            // With a first category, the title puts it in parentheses before the order.
            Assert.Equal("(開発)受託C - TaskTimer", t.Text);
            Assert.Equal("受託C,開発,,社内,メモ", Get<Label>(t, "labTaskData").Text);

            Click(t, "btnTaskEnd");
            object[] shown = null;
            WhenShown(x => x is TaskForm, x =>
            {
                // SelectedItem is read rather than Text, so the check confirms each stored value
                // was found in its list. An empty category gives null.
                shown = new[] { Get<ComboBox>(x, "cbOrder").SelectedItem, Get<ComboBox>(x, "cbCategory1").SelectedItem,
                    Get<ComboBox>(x, "cbCategory2").SelectedItem, Get<ComboBox>(x, "cbCategory3").SelectedItem, Get<TextBox>(x, "txMemo").Text };
                Get<ComboBox>(x, "cbCategory2").Text = "捨てる";
                // Cancel must drop the typed category: the stored Category2 stays empty.
                Click(x, "btnCancel");
            });
            DoubleClickRow(f, 1);
            After();

            Assert.Equal(new object[] { "受託C", "開発", null, "社内", "メモ" }, shown);
            Assert.Equal("", Row(f, 1)["Category2"]);
        }

        [Fact]
        public void TaskList_ShowsEveryTaskReloadsAndHidesOnClose()
        {
            Form1 f = Start();
            TypeInTray(f, "受託A", Keys.Enter);

            ClickMenu(f, "ウィンドウ表示");

            Assert.True(f.Visible);
            Properties.Settings s = Properties.Settings.Default;
            ListView lv = Get<ListView>(f, "lvTaskList");
            // Column headers come from the settings, in this order.
            Assert.Equal(new[] { s.TaskID, s.TimeStart, s.TimeEnd, s.TimePassed, s.TaskOrder, s.Category1, s.Category2, s.Category3, s.Memo },
                lv.Columns.Cast<ColumnHeader>().Select(c => c.Text));
            Hashtable row = Row(f, 1);
            // An unended task shows an empty end time and zero elapsed time.
            Assert.Equal(new[] { "1", (string)row["StartTime"], "", "0d 00h 00m 00s", "受託A", "", "", "", "" },
                lv.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(i => i.Text));

            // @p0 is bound once and used for both start and end. The stored 61 seconds is one
            // minute and one second, shown as 0d 00h 01m 01s after the reload.
            Sql("INSERT INTO TaskList (TaskOrder, StartTime, EndTime, PassedTime) VALUES ('受託B', @p0, @p0, 61)", Ago(60));
            Get<ToolStripMenuItem>(f, "tsmiReload").PerformClick();
            Assert.Equal("0d 00h 01m 01s", lv.Items[1].SubItems[3].Text);

            // Closing the main window hides it without disposing it, and a double-click on the
            // tray icon shows it again.
            f.Close();
            Assert.False(f.Visible);
            Assert.False(f.IsDisposed);
            Invoke(Get<NotifyIcon>(f, "niTray"), "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Assert.True(f.Visible);
        }

        [Fact]
        public void RunningTask_ReopensFromListWithTimeSinceStamp()
        {
            Form1 f = Start();
            // A running row started 100 s ago, with 10 s already counted and InProgress stamped at
            // the same moment.
            Sql("INSERT INTO TaskList (TaskOrder, StartTime, InProgress, PassedTime) VALUES ('受託A', @p0, @p0, 10)", Ago(100));
            Get<ToolStripMenuItem>(f, "tsmiReload").PerformClick();

            DoubleClickRow(f, 1);

            TimerDialog t = Timer(f, 1);
            Assert.True(t.Visible);
            // 10 stored plus 100 since the stamp gives 110. The range allows for the time the test
            // itself takes.
            Assert.InRange(t.PassedTime, 110, 112);
            Assert.True(Get<System.Windows.Forms.Timer>(t, "tTask").Enabled);
            Assert.InRange((int)Dao(f).GetTaskInfo(1)["PassedTime"], 110, 111);

            t.Close();
            // A closed dialog is shown again rather than replaced.
            DoubleClickRow(f, 1);
            Assert.Same(t, Timer(f, 1));
            Assert.True(t.Visible);
        }

        [Fact]
        public void Restart_ReopensUnendedTasksRunningOrPaused()
        {
            // The rows are written through a lent connection before the program starts, so the
            // start itself has to find them.
            Open();
            Sql("INSERT INTO TaskList (TaskOrder, StartTime, InProgress, PassedTime) VALUES ('走行', @p0, @p0, 50)", Ago(300));
            Sql("INSERT INTO TaskList (TaskOrder, StartTime, PassedTime) VALUES ('中断', @p0, 70)", Ago(300));
            Sql("INSERT INTO TaskList (TaskOrder, StartTime, EndTime, PassedTime) VALUES ('終了', @p0, @p0, 5)", Ago(300));

            Form1 f = Start();

            // Only the two unended rows get dialogs; the ended third row does not.
            Assert.Equal(new[] { 1, 2 }, Timers(f).Keys.Cast<int>().OrderBy(k => k));
            TimerDialog running = Timer(f, 1), paused = Timer(f, 2);
            // The running row resumes at 50 stored plus 300 since its stamp, so 350, with the
            // timer enabled and the new count stored.
            Assert.InRange(running.PassedTime, 350, 352);
            Assert.True(Get<System.Windows.Forms.Timer>(running, "tTask").Enabled);
            Assert.InRange((int)Dao(f).GetTaskInfo(1)["PassedTime"], 350, 351);
            // The paused row keeps its stored 70 s with the timer stopped, and the label shows 70
            // s as 01m 10s.
            Assert.Equal(70, paused.PassedTime);
            Assert.False(Get<System.Windows.Forms.Timer>(paused, "tTask").Enabled);
            Assert.Equal("0d 00h 01m 10s", Get<Label>(paused, "labTimer").Text);
        }

        [Fact]
        public void Export_WritesShiftJisCsvOfThePeriod()
        {
            Form1 f = Start();
            TypeInTray(f, "古い", Keys.Enter);
            TypeInTray(f, "受託A", Keys.Enter);
            // Task 1 is moved to 2020 so the lower bound leaves it out.
            Sql("UPDATE TaskList SET StartTime = @p0, PassedTime = 90061 WHERE TaskNo = 1", new DateTime(2020, 1, 1).Ticks);
            // A comma in the category and quotes plus a newline in the memo test the CSV quoting.
            Sql("UPDATE TaskList SET PassedTime = 75, Category1 = @p0, Memo = @p1 WHERE TaskNo = 2", "開発,保守", "言う\"はい\"\n次");
            string told;

            string[] lines = Export(f, d =>
            {
                // As the bounds test shows, unchecking the box enables its picker, which turns the
                // lower bound on.
                Get<CheckBox>(d, "cbMin").Checked = false;
                Get<DateTimePicker>(d, "dtpMin").Value = new DateTime(2025, 1, 1);
            }, out told);

            Assert.Equal("#,開始時刻,終了時刻,所要時間,依頼元,カテゴリ１,カテゴリ２,カテゴリ３,メモ", lines[0]);
            // The comma field is quoted, inner quotes are doubled, and the newline stays inside
            // quotes. Joining the split lines with \n puts back any break the embedded newline
            // caused, whatever newline the platform uses.
            Assert.Equal(string.Format("2,{0},,75,受託A,\"開発,保守\",,,\"言う\"\"はい\"\"\n次\"", Row(f, 2)["StartTime"]),
                string.Join("\n", lines.Skip(1)));
            Assert.Equal("エクスポート完了しました", told);
            // The export dialog has closed by the time the menu click returns.
            Assert.Empty(Application.OpenForms.OfType<ExportDialog>());
        }

        [Fact]
        public void Wake_AddsSleepToRunningTimerAndStoresIt()
        {
            Form1 f = Start();
            TypeInTray(f, "受託A", Keys.Enter);
            TimerDialog t = Timer(f, 1);
            int before = t.PassedTime;
            Pump(1100);
            Assert.True(t.PassedTime > before);
            // The private start time is moved 100 s back to stand for time spent asleep.
            Set(t, "StartTime", DateTime.Now.AddSeconds(-100));

            Invoke(t, "SystemEvents_PowerModeChanged", null, new PowerModeChangedEventArgs(PowerModes.Resume));

            // The resumed count is checked as exactly before plus 100, and it is stored along with
            // a fresh InProgress stamp.
            Assert.Equal(before + 100, t.PassedTime);
            Assert.Equal(t.PassedTime, Dao(f).GetTaskInfo(1)["PassedTime"]);
            Assert.InRange((long)Sql("SELECT InProgress FROM TaskList"), Ago(2), DateTime.Now.Ticks);
            // A second resume straight after must not add the 100 seconds again.
            Invoke(t, "SystemEvents_PowerModeChanged", null, new PowerModeChangedEventArgs(PowerModes.Resume));
            Assert.InRange(t.PassedTime, before + 100, before + 101);
        }

        [Fact]
        public void Quit_EndsTheLoopAndReleasesMutex()
        {
            Open();
            // A paused unended row makes the start open a timer dialog. That gives WhenShown a way
            // in while Main's loop runs.
            Sql("INSERT INTO TaskList (TaskOrder, StartTime, PassedTime) VALUES ('中断', @p0, 70)", Ago(300));
            bool held = false;
            Form1 owner = null;
            WhenShown(x => x is TimerDialog, x =>
            {
                held = !MutexFree();
                // The dialog's owner gives the main form, whose tray menu holds the quit item.
                owner = ((TimerDialog)x).FormOwner;
                Menu(owner).First(i => i.Text == "アプリ終了").PerformClick();
            });

            RunMain();

            After();
            Assert.True(held);
            // Once the loop ends, the mutex is free and the tray icon is hidden.
            Assert.True(MutexFree());
            Assert.False(Get<NotifyIcon>(owner, "niTray").Visible);
        }
    }
}
