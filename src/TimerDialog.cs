/*
 * Counts a task's elapsed seconds in a small always-on-top window, shows them as days, hours,
 * minutes and seconds, and records resume, pause and stop through the DataAccess object. The owner
 * must set Dao, TaskNo and FormOwner before the window is shown, because the Shown handler calls
 * both of them. _PassedTime is the running total: the timer adds one each Tick, and StartTime and
 * StartPassedTime are snapshotted at every resume so the wake handler can rebuild the total from
 * the wall clock. Closing with the window's close box only hides the dialog, while Task End stores
 * the total, stops the task and really closes it.
 */
using System;
using System.Windows.Forms;


namespace TaskTimeTracker
{
    public partial class TimerDialog : Form
    {
        // Witdow Setting

        private DataAccess _Dao = null;
        /// <summary>
        /// Key sent with every Dao call and with the owner's SubFormClosed notice.
        /// </summary>
        private int _TaskNo = 0;
        /// <summary>
        /// Total seconds shown in the label and handed to PauseTask as the task's stored time.
        /// </summary>
        private int _PassedTime = 0;
        /// <summary>
        /// Set together with StartPassedTime whenever counting starts, resumes or is re-based on
        /// wake; only the wake handler reads the pair.
        /// </summary>
        private DateTime StartTime;
        // StartTime時点の経過時刻
        private int StartPassedTime;

        /// <summary>
        /// When true, Shown resumes the task and starts the timer; when false the dialog opens
        /// paused, showing PassedTime.
        /// </summary>
        private bool _WindowLoadedTickStart = false;

        private Form1 _FormOwner = null;

        // 時刻の表示フォーマット
        private string TimerViewFormat = "{0}d {1:00}h {2:00}m {3:00}s";

        // コンストラクタ
        public TimerDialog()
        {
            this.InitializeComponent();

            _PassedTime = 0;
            // Replaces the designer's placeholder text with "0d 00h 00m 00s"; the PassedTime
            // setter does not refresh the label, so Shown redraws it.
            this.TimeViewUpdate();

            // SystemEvents is static, so this subscription keeps the dialog reachable even while
            // hidden, until Task End removes it.
            Microsoft.Win32.SystemEvents.PowerModeChanged += SystemEvents_PowerModeChanged;
        }

        private void SystemEvents_PowerModeChanged(object sender, Microsoft.Win32.PowerModeChangedEventArgs e)
        {
            // Only wake-up is handled, and only while counting; a paused total does not change
            // during sleep.
            if (e.Mode == Microsoft.Win32.PowerModes.Resume)
            {
                if (this.tTask.Enabled == true)
                {
                    // On wake, the total is the one at StartTime plus the wall-clock time since,
                    // because the one-second Tick does not fire during sleep and the seconds it
                    // counted before are in that time too; integer division by 10,000,000 ticks
                    // drops the sub-second part.
                    _PassedTime = this.StartPassedTime + Convert.ToInt32((DateTime.Now.Ticks - this.StartTime.Ticks) / 10000000);
                    // Example: resumed at 10:00:00 with 100 s, slept, woke at 10:30:05, so the
                    // total becomes 100 + 1805 = 1905 and the snapshot moves to now with 1905.
                    this.StartTime = DateTime.Now;
                    this.StartPassedTime = _PassedTime;
                    // The pause-then-resume pair writes the corrected total to storage and leaves
                    // the task running.
                    _Dao.PauseTask(_TaskNo, _PassedTime);
                    _Dao.ResumeTask(_TaskNo);
                }
            }
        }

        // オーナーのFormを設定
        public Form1 FormOwner
        {
            get { return _FormOwner; }
            set { _FormOwner = value; }
        }

        // データアクセスオブジェクト
        public DataAccess Dao
        {
            get { return this._Dao; }
            set { this._Dao = value; }
        }

        // タスクNoの設定
        public int TaskNo
        {
            get { return this._TaskNo; }
            set { this._TaskNo = value; }
        }

        // オープン時のタスク動作開始
        public bool WindowLoadedTickStart
        {
            get { return this._WindowLoadedTickStart; }
            set { this._WindowLoadedTickStart = value; }
        }

        // 経過時刻
        public int PassedTime
        {
            get { return this._PassedTime; }
            set { this._PassedTime = value; }
        }

        // 秒数を10進変換用
        public class TimeSepalate
        {
            /// <summary>
            /// Seconds in one minute, hour and day, used as divisors by TimeViewUpdate.
            /// </summary>
            public static int Minute = 60;
            public static int Hour = (60 * 60);
            public static int Day = (60 * 60 * 24);
        }


        // 経過時刻を表示する
        private void TimeViewUpdate()
        {
            // Each unit is the remainder of the next larger one divided by its size; example:
            // 90061 s gives 1d 01h 01m 01s, and days are not capped.
            String days = String.Format(this.TimerViewFormat,
                this._PassedTime / TimeSepalate.Day,                    // 日
                (this._PassedTime % TimeSepalate.Day) / TimeSepalate.Hour,      // 時間
                (this._PassedTime % TimeSepalate.Hour) / TimeSepalate.Minute,    // 分
                this._PassedTime % TimeSepalate.Minute);                // 秒
            this.labTimer.Text = days;

        }

        // カウントアップ
        private void tTask_Tick(object sender, EventArgs e)
        {
            // Counting Ticks rather than reading the clock means missed ticks are lost; only the
            // wake handler corrects the total.
            this._PassedTime++;
            this.TimeViewUpdate();
        }


        // 表示時に経過時刻とタスク情報を表示する
        private void TimerDialog_Shown(object sender, EventArgs e)
        {
            if (this._WindowLoadedTickStart == true)
            {
                // Marks the task running in storage before the timer starts, and snapshots the
                // total so a later wake can re-base from it.
                _Dao.ResumeTask(this._TaskNo);
                this.tTask.Enabled = true;
                this.StartTime = DateTime.Now;
                this.StartPassedTime = this._PassedTime;
            }
            this.TimeViewUpdate();
            this.TaskInfoUpdate();
        }


        // Resume/Pause
        private void btnResumePause_Click(object sender, EventArgs e)
        {
            // The toggle comes first, so the branch below reads the new state: enabled means the
            // user just resumed.
            this.tTask.Enabled = !tTask.Enabled;
            if (tTask.Enabled == true)
            {
                // Resume
                _Dao.ResumeTask(this._TaskNo);
                this.StartTime = DateTime.Now;
                this.StartPassedTime = this._PassedTime;
            }
            else
            {
                // Pause
                _Dao.PauseTask(this._TaskNo, this._PassedTime);
            }
        }
        // Task End
        private void btnTaskEnd_Click(object sender, EventArgs e)
        {
            // Saving the final total before StopTask keeps the seconds counted since the last
            // resume.
            _Dao.PauseTask(this._TaskNo, this._PassedTime);
            _Dao.StopTask(this._TaskNo);
            // The owner is told before Close. The ended task's window really closes, with its
            // timer: FormClosing no longer turns Close into a hide, and the wake handler is let go.
            _FormOwner.SubFormClosed(this._TaskNo);
            this.FormClosing -= TimerDialog_FormClosing;
            Microsoft.Win32.SystemEvents.PowerModeChanged -= SystemEvents_PowerModeChanged;
            this.Close();
        }


        // TaskForm表示
        private void ShowEditForm(object sender, EventArgs e)
        {
            // Opened modally; the labels are reloaded only when the edit returns OK, and the form
            // is disposed here because ShowDialog leaves that to the caller.
            TaskForm TaskForm = new TaskForm();
            TaskForm.TaskNo = this._TaskNo;
            TaskForm.DAO = this._Dao;

            if (TaskForm.ShowDialog() == DialogResult.OK)
            {
                this.TaskInfoUpdate();
            }
            TaskForm.Dispose();
        }

        // 現在のTaskNoからTaskデータを取得して表示とタイトルをセットしてFormに結果を返す
        private void TaskInfoUpdate()
        {
            System.Collections.Hashtable taskdata = _Dao.GetTaskInfo(this._TaskNo);
            // Fields are joined with commas in a fixed order; a missing or null entry formats as
            // empty text.
            this.labTaskData.Text = string.Format("{0},{1},{2},{3},{4}", 
                taskdata["TaskOrder"], taskdata["Category1"], taskdata["Category2"], taskdata["Category3"], taskdata["Memo"]);
            // Placeholder {1} comes first, so Category1 in parentheses prefixes the title;
            // example: TaskOrder "X" and Category1 "A" give "(A)X - TaskTimer", and an empty
            // Category1 gives "X - TaskTimer".
            this.Text = string.Format("{1}{0} - TaskTimer", 
                taskdata["TaskOrder"],
                string.IsNullOrEmpty((string)taskdata["Category1"]) ? string.Empty : string.Format("({0})",taskdata["Category1"]));

            // Asks the owner to reload its task data after every refresh here, including the first
            // one on Shown.
            _FormOwner.TaskDataLoad();

        }

        private void TimerDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close by the user is turned into a hide, and the timer keeps its state; other
            // reasons such as application exit close the window normally.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Visible = false;
            }
        }
    }
}
