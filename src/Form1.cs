/*
 * Main window and tray icon of the tracker. It lists recorded tasks from one DataAccess object,
 * rebuilds the tray menu from stored order names, and opens a TimerDialog for each task number.
 * Picking or typing an order name in the tray inserts a task through the DAO and opens a timer for
 * the returned number. Double-clicking a row reopens a running task's timer, or opens TaskForm for
 * a finished one. TimerForms maps task numbers to open timers so that CreateTimerForm reuses a
 * dialog rather than making a second one, and SubFormClosed drops the entry and refreshes the
 * list. Every dialog is handed the same dao.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace TaskTimeTracker
{
    public partial class Form1 : Form
    {
        #region メンバー変数
        /// <summary>
        /// アプリ用DBアクセスオブジェクト
        /// </summary>
        DataAccess dao;
        /// <summary>
        /// 表示中のタスク計測画面
        /// </summary>
        Hashtable TimerForms;
        #endregion

        public Form1()
        {
            InitializeComponent();

            this.dao = new DataAccess();
            // Maps each task number to its open TimerDialog. Entries are added only in
            // CreateTimerForm and removed in SubFormClosed.
            this.TimerForms = new Hashtable();

            tsmiReload.Click += TsmiReload_Click;
            tsmiExport.Click += TsmiExport_Click;

            // ヘッダー名更新
            this.colCategory1.Text = Properties.Settings.Default.Category1;
            this.colCategory2.Text = Properties.Settings.Default.Category2;
            this.colCategory3.Text = Properties.Settings.Default.Category3;
            this.colTrackNo.Text   = Properties.Settings.Default.TaskID;
            this.colStartTime.Text = Properties.Settings.Default.TimeStart;
            this.colEndTime.Text   = Properties.Settings.Default.TimeEnd;
            this.colPassedTime.Text= Properties.Settings.Default.TimePassed;
            this.colMemo.Text      = Properties.Settings.Default.Memo;
            this.colOrder.Text     = Properties.Settings.Default.TaskOrder;

            // タスクトレイメニュー生成
            TrayUpdate();

            // タスク一覧
            TaskDataLoad();

            // 中断中のタスクの起動
            ArrayList runnings = dao.GetStartedTaskNo();
            // Each row gives TaskNo, the stored PassedTime in seconds and an InProgress time
            // string. A non-empty InProgress is treated as a run still under way, so the time
            // since then is added before the timer opens.
            foreach(Hashtable running in runnings){
                int taskpassed = (int)running["PassedTime"];
                bool interupt = false;
                if(!string.IsNullOrEmpty((string)running["InProgress"])) {
                    DateTime prev = DateTime.Parse((string)running["InProgress"]);
                    // Ticks are 100 ns, so dividing the difference by 10,000,000 gives whole
                    // seconds, truncated. For example, InProgress 09:00:00 with now at 09:02:05.7
                    // adds 125 to the stored total.
                    taskpassed = taskpassed + Convert.ToInt32((DateTime.Now.Ticks - prev.Ticks) / 10000000);
                    interupt = true;

                    // PauseTask is given the new total before ResumeTask is called for the same
                    // task. interupt then makes the dialog start counting as soon as it is shown.
                    dao.PauseTask((int)running["TaskNo"], taskpassed);
                    dao.ResumeTask((int)running["TaskNo"]);
                }

                // テスクタイムフォーム生成
                CreateTimerForm((int)running["TaskNo"], interupt, taskpassed);
            }
        }

        /// <summary>
        /// エクスポート画面表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TsmiExport_Click(object sender, EventArgs e)
        {
            // Export works on the same dao as the main window. The dialog is modal and is disposed
            // here, because a form shown with ShowDialog is not disposed when it closes.
            ExportDialog frm = new ExportDialog();
            frm.DAO = this.dao;
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// 再読込み
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TsmiReload_Click(object sender, EventArgs e)
        {
            // タスク一覧
            TaskDataLoad();
        }

        #region タスクトレイ メニュー初期化
        /// <summary>
        /// トレイメニュ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TrayUpdate(object sender, CancelEventArgs e)
        {
            // Adapts the Opening event's signature to the parameterless rebuild. The event is
            // never cancelled.
            TrayUpdate();
        }

        /// <summary>
        /// トレイメニューの再作成
        /// </summary>
        private void TrayUpdate()
        {
            // The menu is rebuilt on every Opening, so order names added since the last open
            // appear. Disposing the old items first, which takes each out of the menu, keeps items
            // from doubling and leaves no removed text box to be painted or finalized under Mono.
            while (cmsTrayMenu.Items.Count > 0) { cmsTrayMenu.Items[0].Dispose(); }

            // 順番の取得
            foreach (string order in dao.GetTaskOrderName())
            {
                cmsTrayMenu.Items.Add( order );
                // The entry just added is always the last item, so Count - 1 reaches it to attach
                // the Click handler.
                cmsTrayMenu.Items[cmsTrayMenu.Items.Count - 1].Click +=
                    new EventHandler(Form_OrderName_Select);
            }

            cmsTrayMenu.Items.Add(new ToolStripSeparator());
            // The text box lets a new order name be typed. It starts with the placeholder, which
            // GotFocus clears, and KeyDown commits on Enter.
            cmsTrayMenu.Items.Add(new ToolStripTextBox());
            ((ToolStripTextBox)cmsTrayMenu.Items[cmsTrayMenu.Items.Count - 1]).Text = "入力...";
            ((ToolStripTextBox)cmsTrayMenu.Items[cmsTrayMenu.Items.Count - 1]).GotFocus 
                += new EventHandler(this.Form_OrderName_EnterForcus);
            ((ToolStripTextBox)cmsTrayMenu.Items[cmsTrayMenu.Items.Count - 1]).KeyDown 
                += new KeyEventHandler(this.Form_OrderName_Select);

            cmsTrayMenu.Items.Add(new ToolStripSeparator());
            // The fixed entries follow the order names, so the clearing loop at the top removes
            // them too and each rebuild puts them back in the same place.
            cmsTrayMenu.Items.Add("ウィンドウ表示");
            cmsTrayMenu.Items[cmsTrayMenu.Items.Count - 1].Click += new EventHandler(App_Show);
            cmsTrayMenu.Items.Add("アプリ終了");
            cmsTrayMenu.Items[cmsTrayMenu.Items.Count - 1].Click += new EventHandler(App_End);

        }
        
        /// <summary>
        /// タスク記録名の入力受付け開始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_OrderName_EnterForcus(object sender, EventArgs e)
        {
            // Clears only the placeholder, so text already typed survives a second focus.
            if(((ToolStripTextBox)sender).Text == "入力...")
            {
                ((ToolStripTextBox)sender).Text = string.Empty;
            }
        }

        /// <summary>
        /// タスク選択画面表示
        /// </summary>
        private void App_Show( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            // タスク一覧
            TaskDataLoad();

            // The list is reloaded before showing, so tasks changed while the window was hidden
            // appear. This overload matches the tray icon's MouseDoubleClick, which passes
            // MouseEventArgs.
            this.Show();
        }
        /// <summary>
        /// タスク選択画面表示
        /// </summary>
        private void App_Show(object sender, EventArgs e)
        {
            // タスク一覧
            TaskDataLoad();
            
            // Same steps for the tray menu's Click, which passes plain EventArgs.
            this.Show();
        }
        /// <summary>
        /// アプリ終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void App_End(object sender, EventArgs e)
        {
            // Closing the window only hides it, so this call is what ends the message loop.
            // The tray icon is taken down first; left to its finalizer, it keeps Mono from exiting.
            niTray.Visible = false;
            Application.Exit();
        }
        /// <summary>
        /// タスク記録名の選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_OrderName_Select(object sender, EventArgs e)
        {
            // タスク記録名
            string ordername = string.Empty;
            // Exact type tests. Order entries arrive by Click from menu items, while the text box
            // calls in from KeyDown with KeyEventArgs.
            if (typeof(System.Windows.Forms.ToolStripMenuItem) == sender.GetType())
            {
                ordername = ((ToolStripItem)sender).Text;
            }else if (typeof(System.Windows.Forms.ToolStripTextBox) == sender.GetType())
            {
                // Every key press in the text box reaches this handler; only Enter goes on to
                // create a task.
                if(((System.Windows.Forms.KeyEventArgs)e).KeyCode != System.Windows.Forms.Keys.Enter) { return; }
                // The typed name is passed as it stands. The number returned by InsertOrderPreInfo
                // identifies the new record, and its timer opens already running.
                ordername = ((ToolStripTextBox)sender).Text;
            }

            // 選択タスクのＤＢ情報作成
            int TasklistNo = dao.InsertOrderPreInfo( ordername );

            // 選択タスクの計測起動
            CreateTimerForm(TasklistNo, true);
            
        }
        #endregion


        /// <summary>
        /// Opens a timer starting from zero elapsed seconds, as for a newly inserted task.
        /// </summary>
        private void CreateTimerForm(int taskNo, bool startAtShown)
        {
            CreateTimerForm(taskNo, startAtShown, 0);
        }
        private void CreateTimerForm(int taskNo, bool startAtShown, int passedTime)
        {
            // An open dialog for this task is made visible and focused instead of being
            // duplicated. In that case startAtShown and passedTime are ignored.
            if (TimerForms.ContainsKey(taskNo))
            {
                ((TimerDialog)TimerForms[taskNo]).Visible = true;
                ((TimerDialog)TimerForms[taskNo]).Focus();
                return;
            }

            TimerDialog tfrm = new TimerDialog();
            // All properties are set before Show, so the dialog has its task, DAO, owner and
            // elapsed time in place when it appears.
            tfrm.WindowLoadedTickStart = startAtShown;
            tfrm.Dao = this.dao;
            tfrm.TaskNo = taskNo;
            tfrm.FormOwner = this;
            tfrm.PassedTime = passedTime;

            // Registered before Show, so a request for the same task made while the dialog opens
            // finds and reuses it.
            TimerForms[taskNo] = tfrm;

            tfrm.Show();
        }
        /// <summary>
        /// タスク計測画面の終了通知
        /// </summary>
        /// <param name="taskNo"></param>
        public void SubFormClosed(int taskNo)
        {
            // Removing the key lets the next CreateTimerForm for this task build a fresh dialog;
            // Hashtable.Remove on an absent key does nothing. The reload then shows the task's
            // updated row.
            this.TimerForms.Remove(taskNo);
            TaskDataLoad();
        }

        #region データ読み込み
        /// <summary>
        /// タスク情報の取得
        /// </summary>
        public void TaskDataLoad()
        {
            // MinValue to MaxValue passes the widest possible range, so the list is not narrowed
            // by time here.
            TaskDataLoad(DateTime.MinValue,DateTime.MaxValue);
        }
        private void TaskDataLoad(DateTime starttime, DateTime endtime)
        {
            // Each entry is a Hashtable read by the keys below. All values except TaskNo are cast
            // to string, so they must be strings or null.
            ArrayList tasklist = dao.GetTaskList(starttime, endtime);


            // データ設定
            lvTaskList.Items.Clear();
            foreach (Hashtable item in tasklist)
            {
                System.Windows.Forms.ListViewItem lvitem = 
                    new System.Windows.Forms.ListViewItem();
                // Sub-items follow the designer's column order: number, start, end, passed, order,
                // three categories, memo. The double-click handler relies on EndTime being
                // sub-item 2.
                lvitem.Text = item["TaskNo"].ToString();
                lvitem.SubItems.Add((string)item["StartTime"]);
                lvitem.SubItems.Add((string)item["EndTime"]);
                lvitem.SubItems.Add((string)item["PassedTime"]);
                lvitem.SubItems.Add((string)item["TaskOrder"]);
                lvitem.SubItems.Add((string)item["Category1"]);
                lvitem.SubItems.Add((string)item["Category2"]);
                lvitem.SubItems.Add((string)item["Category3"]);
                lvitem.SubItems.Add((string)item["Memo"]);

                lvTaskList.Items.Add( lvitem );
            }
        }
        #endregion

        /// <summary>
        /// 個別タスク記録画面表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvTaskList_DoubleClick(object sender, EventArgs e)
        {
            // 表示タスクの内容を編集できるかどうか
            if (String.IsNullOrEmpty(lvTaskList.SelectedItems[0].SubItems[2].Text))
            {
                // タスク計測中 => 個別タスク計測画面が開く
                int taskno = int.Parse(lvTaskList.SelectedItems[0].Text);

                
                // まだ作業中のタスクがあるかどうか
                Hashtable running = dao.GetTaskInfo(taskno);

                // Same resume step as at startup: the stored seconds plus the time since
                // InProgress are saved through PauseTask and ResumeTask before the timer opens.
                int taskpassed = (int)running["PassedTime"];
                bool interupt = false;
                if (!string.IsNullOrEmpty((string)running["InProgress"]))
                {
                    DateTime prev = DateTime.Parse((string)running["InProgress"]);
                    taskpassed = taskpassed + Convert.ToInt32((DateTime.Now.Ticks - prev.Ticks) / 10000000);
                    interupt = true;

                    dao.PauseTask(taskno,taskpassed);
                    dao.ResumeTask(taskno);
                }
                // テスクタイムフォーム生成
                CreateTimerForm(taskno, interupt, taskpassed);

            }
            else
            {
                // タスク計測完了  => 個別タスク編集画面が開く
                TaskForm frmTask = new TaskForm();
                // TaskNo and DAO are set before ShowDialog because the form's Load handler reads
                // both.
                frmTask.TaskNo = int.Parse(lvTaskList.SelectedItems[0].Text);
                frmTask.DAO = dao;

                // データ更新完了
                if (frmTask.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // データ再取得
                    TaskDataLoad();
                }
                // Disposed whatever the result, since a modal form is not disposed on close.
                frmTask.Dispose();
            }
        }
        /// <summary>
        /// メインフォームの終了制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close is cancelled and turned into hiding. Closes from Application.Exit
            // or Windows shutdown pass through, so the app can end.
            if (e.CloseReason == CloseReason.UserClosing){
                e.Cancel = true;
                this.Visible = false;
            }

        }
    }
}
