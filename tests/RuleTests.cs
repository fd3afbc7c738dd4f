/*
 * Tests of the edge cases under the main jobs: schema versions, start errors, elapsed-time
 * formatting, tray text input, export bounds, reopening ended tasks, power events and the edit
 * form's lists. Most tests seed rows through Open and Sql before Start or RunMain, then check
 * rows, labels or the text of a message.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace TaskTimeTracker.Tests
{
    /// <summary>The rules, branches and error paths that the jobs rest on.</summary>
    public class RuleTests : AppTest
    {
        [Fact]
        public void Schema_NewFileGetsVersion1_CurrentIsKept_NewerIsRefused()
        {
            // The first Open creates the schema with a single version-1 row.
            Open();
            Assert.Equal(1L, Sql("SELECT COUNT(*) FROM DBVersion WHERE Version = 1"));
            Sql("INSERT INTO TaskList (TaskOrder, StartTime) VALUES ('受託A', 1)");

            // A second Open on the same file adds no version row and keeps the data.
            Open();
            Assert.Equal(1L, Sql("SELECT COUNT(*) FROM DBVersion"));
            Assert.Equal("受託A", Sql("SELECT TaskOrder FROM TaskList"));

            Sql("INSERT INTO DBVersion (UpdateTime, Version) VALUES ('', 2)");
            // A version newer than the program makes the DataAccess constructor throw, with both
            // versions at the end of the message.
            Exception ex = Assert.Throws<Exception>(() => new DataAccess());
            Assert.EndsWith("(DB:2,APP:1)", ex.Message);
        }

        [Fact]
        public void StartError_IsLoggedInProgramFolderAndShownWithLogName()
        {
            Open();
            Sql("INSERT INTO DBVersion (UpdateTime, Version) VALUES ('', 2)");
            string told = null;
            // The failed start shows a message box whose text names the log file; the hook
            // captures and closes it.
            WhenMessage(m => told = m);

            RunMain();
            Pump(100);

            After();
            // A missing message gives an empty name. The path is then the folder itself, so the
            // File.Exists assertion fails and reports the message.
            string name = Regex.Match(told ?? "", @"Exception_\d{14}\.log").Value;
            string log = Path.Combine(Application.StartupPath, name);
            Assert.True(File.Exists(log), told);
            string text = File.ReadAllText(log);
            // Deleted so logs do not build up in the program's folder.
            File.Delete(log);
            Assert.Contains("(DB:2,APP:1)", told);
            Assert.Contains("Exception: System.Exception", text);
            Assert.Contains("(DB:2,APP:1)", text);
            // The mutex is free again after the failed start.
            Assert.True(MutexFree());
        }

        [Fact]
        public void ElapsedTime_ShownAsDaysHoursMinutesSecondsWithNullAsZero()
        {
            Open();
            // 90061 = 86400 + 3600 + 60 + 1 seconds, so the expected text is 1d 01h 01m 01s.
            Sql("INSERT INTO TaskList (TaskOrder, StartTime, EndTime, PassedTime) VALUES ('長い', @p0, @p0, 90061)", Ago(10));
            // No PassedTime, so the NULL must show as zero in both the text and the seconds.
            Sql("INSERT INTO TaskList (TaskOrder, StartTime, EndTime) VALUES ('空', @p0, @p0)", Ago(10));
            // An unended row without InProgress opens as a paused dialog, whose label uses the
            // same format.
            Sql("INSERT INTO TaskList (TaskOrder, StartTime, PassedTime) VALUES ('中断', @p0, 90061)", Ago(10));

            Form1 f = Start();

            Assert.Equal("1d 01h 01m 01s", Row(f, 1)["PassedTime"]);
            Assert.Equal(90061, Row(f, 1)["PassedSecond"]);
            Assert.Equal("0d 00h 00m 00s", Row(f, 2)["PassedTime"]);
            Assert.Equal(0, Row(f, 2)["PassedSecond"]);
            Assert.Equal("1d 01h 01m 01s", Get<Label>(Timer(f, 3), "labTimer").Text);
        }

        [Fact]
        public void TrayTextBox_PlaceholderClearsTypedTextStaysOnlyEnterStoresItAsTyped()
        {
            Form1 f = Start();
            ToolStripTextBox box = Menu(f).OfType<ToolStripTextBox>().Single();

            // The first focus clears the placeholder. Focusing again keeps text that was typed.
            Invoke(box, "OnGotFocus", EventArgs.Empty);
            Assert.Equal("", box.Text);
            box.Text = "受託'A";
            Invoke(box, "OnGotFocus", EventArgs.Empty);
            Assert.Equal("受託'A", box.Text);

            // A key other than Enter stores no task and opens no dialog.
            Invoke(box, "OnKeyDown", new KeyEventArgs(Keys.A));
            Assert.Empty(Dao(f).GetTaskList());
            Assert.Empty(Timers(f));

            Invoke(box, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            // The apostrophe is stored exactly as typed.
            Assert.Equal("受託'A", Row(f, 1)["TaskOrder"]);
            Assert.NotNull(Timer(f, 1));
        }

        [Fact]
        public void Export_BoundsOffWriteAllAndUpperBoundLeavesOutLaterTasks()
        {
            Form1 f = Start();
            TypeInTray(f, "古い", Keys.Enter);
            TypeInTray(f, "新しい", Keys.Enter);
            Sql("UPDATE TaskList SET StartTime = @p0, PassedTime = 90061 WHERE TaskNo = 1", new DateTime(2020, 1, 1).Ticks);
            string told;

            // With the default checkboxes, neither bound applies and both tasks are written.
            string[] all = Export(f, d => { }, out told);
            bool[] pickers = null;
            string[] early = Export(f, d =>
            {
                Get<CheckBox>(d, "cbMax").Checked = false;
                Get<DateTimePicker>(d, "dtpMax").Value = new DateTime(2021, 1, 1);
                // Read while the dialog is open: unchecking cbMax enabled its picker, and dtpMin
                // stayed disabled.
                pickers = new[] { Get<DateTimePicker>(d, "dtpMin").Enabled, Get<DateTimePicker>(d, "dtpMax").Enabled };
            }, out told);

            Assert.Equal(new[] { "1", "2" }, all.Skip(1).Select(l => l.Split(',')[0]));
            Assert.Equal(new[] { false, true }, pickers);
            // The 2021 upper bound keeps only the 2020 task, giving the header plus one line.
            Assert.Equal(2, early.Length);
            Assert.StartsWith(string.Format("1,{0},,90061,古い,", Row(f, 1)["StartTime"]), early[1]);
        }

        [Fact]
        public void TimerForms_EndForgetsTheDialogSoTheTaskOpensAFreshOne()
        {
            Form1 f = Start();
            TypeInTray(f, "受託A", Keys.Enter);
            TimerDialog first = Timer(f, 1);
            Click(first, "btnTaskEnd");
            // Clearing EndTime makes the task unended again, so double-clicking it opens a timer
            // dialog.
            Sql("UPDATE TaskList SET EndTime = NULL");

            DoubleClickRow(f, 1);

            TimerDialog again = Timer(f, 1);
            // The ended dialog was dropped from the table, so a new one is built instead of
            // reusing the disposed one.
            Assert.NotSame(first, again);
            Assert.True(again.Visible);
        }

        [Fact]
        public void Wake_LeavesPausedTimerAndOtherPowerModesAlone()
        {
            Form1 f = Start();
            TypeInTray(f, "受託A", Keys.Enter);
            TimerDialog t = Timer(f, 1);
            Click(t, "btnResumePause");
            int paused = t.PassedTime;
            // The start time is moved back while the task is paused.
            Set(t, "StartTime", DateTime.Now.AddSeconds(-100));

            // A resume does not change a paused task's count or its NULL InProgress.
            Invoke(t, "SystemEvents_PowerModeChanged", null, new PowerModeChangedEventArgs(PowerModes.Resume));
            Assert.Equal(paused, t.PassedTime);
            Assert.Equal(DBNull.Value, Sql("SELECT InProgress FROM TaskList"));

            Click(t, "btnResumePause");
            Set(t, "StartTime", DateTime.Now.AddSeconds(-100));
            // After resuming, a Suspend event is ignored even with the start time 100 s back, so
            // the count grows by at most a second.
            Invoke(t, "SystemEvents_PowerModeChanged", null, new PowerModeChangedEventArgs(PowerModes.Suspend));
            Assert.InRange(t.PassedTime, paused, paused + 1);
        }

        [Fact]
        public void TaskForm_ListsPastOrdersMostUsedFirstAndDistinctCategories()
        {
            Open();
            Sql("INSERT INTO TaskList (TaskOrder, Category1, StartTime, EndTime) VALUES ('受託B', '開発', 1, 1)");
            Sql("INSERT INTO TaskList (TaskOrder, Category1, StartTime, EndTime) VALUES ('受託A', '開発', 1, 1)");
            Sql("INSERT INTO TaskList (TaskOrder, Category1, StartTime, EndTime) VALUES ('受託A', '保守', 1, 1)");
            // Task 4 has no categories and is the one opened below.
            Sql("INSERT INTO TaskList (TaskOrder, StartTime, EndTime) VALUES ('受託A', 1, 1)");
            Form1 f = Start();
            object[][] lists = null;
            WhenShown(x => x is TaskForm, x =>
            {
                lists = new[] { "cbOrder", "cbCategory1", "cbCategory2" }
                    .Select(n => Get<ComboBox>(x, n).Items.Cast<object>().ToArray()).ToArray();
                x.Close();
            });

            DoubleClickRow(f, 4);

            After();
            // 受託A, used three times, comes before 受託B, used once.
            Assert.Equal(new object[] { "受託A", "受託B" }, lists[0]);
            // Each category is listed once. The order expected differs from the order the rows
            // were inserted.
            Assert.Equal(new object[] { "保守", "開発" }, lists[1]);
            // No row has a second category, so that list is empty.
            Assert.Empty(lists[2]);
        }
    }
}
