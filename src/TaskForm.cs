/*
 * Modal editor for a finished task's order name, three categories and memo. The caller must set
 * DAO and TaskNo before showing it, because the Load handler fills each combo box from the DAO and
 * then selects that task's stored values. Update writes back the current text of each box, whether
 * typed or chosen, through UpdateTaskInfo. It then closes with DialogResult.OK, which the caller
 * uses to decide whether to reload the list.
 */
using System;
using System.Windows.Forms;

namespace TaskTimeTracker
{
    public partial class TaskForm : Form
    {
        private DataAccess _Dao;
        private int _TaskNo;

        public DataAccess DAO
        {
            get { return _Dao; }
            set { _Dao = value; }
        }
        public int TaskNo
        {
            get { return _TaskNo; }
            set { _TaskNo = value; }
        }

        public TaskForm()
        {
            InitializeComponent();
            // Label texts come from the same settings that name Form1's column headers, replacing
            // the designer's defaults.
            this.labTaskOrder.Text = Properties.Settings.Default.TaskOrder;
            this.labCategory1.Text = Properties.Settings.Default.Category1;
            this.labCategory2.Text = Properties.Settings.Default.Category2;
            this.labCategory3.Text = Properties.Settings.Default.Category3;
            this.labMemo.Text = Properties.Settings.Default.Memo;
        }

        /// <summary>
        /// 更新押下で、更新内容を確定させる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // 情報更新
            _Dao.UpdateTaskInfo(this._TaskNo, 
                this.cbOrder.Text, 
                this.cbCategory1.Text, 
                this.cbCategory2.Text, 
                this.cbCategory3.Text, 
                this.txMemo.Text);

            // OK終了
            this.DialogResult = DialogResult.OK;
            // Setting DialogResult before Close makes ShowDialog return OK to the caller.
            this.Close();
        }

        /// <summary>
        /// 作成時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TaskForm_Load(object sender, EventArgs e)
        {
            // ToArray(typeof(string)) gives AddRange a typed array. It throws if any returned
            // entry is not a string.
            this.cbOrder.Items.AddRange((string[])_Dao.GetTaskOrderName().ToArray(typeof(string)));
            this.cbCategory1.Items.AddRange((string[])_Dao.GetTaskCategory(1).ToArray(typeof(string)));
            this.cbCategory2.Items.AddRange((string[])_Dao.GetTaskCategory(2).ToArray(typeof(string)));
            this.cbCategory3.Items.AddRange((string[])_Dao.GetTaskCategory(3).ToArray(typeof(string)));

            // 指定番号のタスク情報を取得
            System.Collections.Hashtable hash = _Dao.GetTaskInfo(this._TaskNo);

            // 表示・選択
            this.cbOrder.SelectedItem = (string)hash["TaskOrder"];
            this.cbCategory1.SelectedItem = (string)hash["Category1"];
            this.cbCategory2.SelectedItem = (string)hash["Category2"];
            this.cbCategory3.SelectedItem = (string)hash["Category3"];
            this.txMemo.Text = (string)hash["Memo"];

        }
    }
}
