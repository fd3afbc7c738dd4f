/*
 * Lets the user choose an optional start and end time and writes the matching tasks to a CSV file.
 * Each bound has a no-limit checkbox that disables its picker, and when the box is unchecked the
 * picker's value becomes the bound. The DAO property must be set before export, because the button
 * handler reads the tasks through it. The file gets a header row of column titles taken from the
 * settings, then one row per task.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using TaskTimeTracker.Properties;

namespace TaskTimeTracker
{
    /// <summary>
    /// タスク一覧のCSVエクスポートダイアログ
    /// </summary>
	public partial class ExportDialog : Form
	{
        /// <summary>
        /// データアクセスオブジェクト
        /// </summary>
        private DataAccess _DAO;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ExportDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// データアクセスオブジェクト
        /// </summary>
        public DataAccess DAO
        {
            get { return this._DAO; }
            set { this._DAO = value; }
        }
        

        /// <summary>
        /// 期間の上限・下限なし指定の変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RangeMaxChanged(object sender, EventArgs e)
        {
            // Both checkboxes are wired to this handler, so the sender decides which picker is
            // switched.
            if (sender == cbMax)
            {
                dtpMax.Enabled = !cbMax.Checked;
            }

            if (sender == cbMin)
            {
                dtpMin.Enabled = !cbMin.Checked;
            }
            
        }

        /// <summary>
        /// エクスポート実行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // A checked box means no limit, so the bounds start as the full DateTime range, the
            // same range GetTaskList() uses.
            DateTime min = DateTime.MinValue;
            DateTime max = DateTime.MaxValue;

            if (!cbMin.Checked)
            {
                min = dtpMin.Value;
            }
            if (!cbMax.Checked)
            {
                max = dtpMax.Value;
            }

            // If the save dialog is cancelled, nothing is written and this dialog stays open.
            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The file is written in Shift_JIS and replaces any existing file of the same
                // name.
                using (StreamWriter writer = new StreamWriter(
                    saveFileDialog.FileName,
                    false, // 上書き
                    System.Text.Encoding.GetEncoding("Shift_JIS")))
                {
                    writer.WriteLine("{0},{1},{2},{3},{4},{5},{6},{7},{8}",
                        Settings.Default.TaskID,
                        Settings.Default.TimeStart,
                        Settings.Default.TimeEnd,
                        Settings.Default.TimePassed,
                        Settings.Default.TaskOrder,
                        Settings.Default.Category1,
                        Settings.Default.Category2,
                        Settings.Default.Category3,
                        Settings.Default.Memo);

                    // Each row holds the task number, start and end times as display text, elapsed
                    // time as raw seconds, then the five text fields.
                    foreach (System.Collections.Hashtable htbl in this._DAO.GetTaskList(min, max))
                    {
                        // The texts the user types are quoted where they hold a comma, quote or
                        // line break, so the columns stay in line.
                        writer.WriteLine("{0},{1},{2},{3},{4},{5},{6},{7},{8}", 
                            htbl["TaskNo"], 
                            htbl["StartTime"],
                            htbl["EndTime"],
                            htbl["PassedSecond"],
                            CsvField(htbl["TaskOrder"]),
                            CsvField(htbl["Category1"]),
                            CsvField(htbl["Category2"]),
                            CsvField(htbl["Category3"]),
                            CsvField(htbl["Memo"])
                            );
                    }
                    writer.Flush();
                    writer.Close();
                }
                MessageBox.Show("エクスポート完了しました", this.Text);
                // The dialog closes only after the file has been written.
                this.Close();
            }

        }

        /// <summary>
        /// CSVの項目(カンマ・引用符・改行を含む場合は引用符で囲む)
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string CsvField(object value)
        {
            // Convert.ToString turns null into the empty string, so a missing field is written as
            // nothing.
            string text = Convert.ToString(value);
            if (text.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0)
            {
                return text;
            }
            // Worked example: a,b becomes "a,b", and say "hi" becomes "say ""hi""", because inner
            // quotes are doubled.
            return "\"" + text.Replace("\"", "\"\"") + "\"";
        }

    }
}
