/*
 * Holds the one SQLite connection the application uses for its task records. The constructor opens
 * the file named in the settings and runs the schema upgrade before any query runs. Each method
 * then builds a command on that shared connection, reads rows into Hashtable or ArrayList results,
 * and closes its reader. A task is created with a start time, then paused, resumed and stopped by
 * task number, and its text fields are edited separately. Times are stored as DateTime ticks and
 * turned into display text on read, and elapsed time is read as seconds.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.SQLite;

namespace TaskTimeTracker
{
    /// <summary>
    /// データアクセスオブジェクト
    /// </summary>
    public class DataAccess
    {
        /// <summary>
        /// コネクション
        /// </summary>
        private SQLiteConnection conn;
        /// <summary>
        /// DBファイルのパス
        /// </summary>
        private string DBFilePath = "./TaskTimeTracker.db";
        /// <summary>
        /// 経過時間の表示書式
        /// </summary>
        private string TimerViewFormat = "{0}d {1:00}h {2:00}m {3:00}s";
		/// <summary>
		/// 時間単位の秒数
		/// </summary>
		public class TimeSepalate
        {
            /// <summary>
            /// Seconds per minute, hour and day, used to split a second count into display units.
            /// </summary>
            public static int Minute = 60;
            public static int Hour = 3600;
            public static int Day = 86400;
        }

        /// <summary>
        /// COnstructor
        /// </summary>
        public DataAccess()
        {
            // This replaces the initializer value with the DBFileName setting, which becomes the
            // connection's Data Source.
            DBFilePath = Properties.Settings.Default.DBFileName;
            // ファイルDBに接続
            conn = new SQLiteConnection("Data Source=" + DBFilePath);
            // The connection stays open for the life of this object and is shared by every method
            // below.
            conn.Open();
            try
            {
                // データベースの構築チェック
                TaskTimeTracker.DBVersinManager dba = new DBVersinManager(conn);
                //　データベースの更新
                dba.UpdateDBVersion(DBFilePath);
            }
            catch
            {
                // The object is never made, so its connection is closed here.
                conn.Close();
                throw;
            }

        }

        /// <summary>
        /// 全てのタスク情報を取得
        /// </summary>
        /// <returns>全タスク情報オブジェクトの配列</returns>
        public ArrayList GetTaskList()
        {
            // MinValue and MaxValue ticks cover the whole DateTime range, so no task is left out
            // because of its time.
            return GetTaskList(DateTime.MinValue, DateTime.MaxValue);
        }

        /// <summary>
        /// 指定期間のタスク情報を取得
        /// </summary>
        /// <param name="startTime">期間開始</param>
        /// <param name="endTime">期間終了</param>
        /// <returns>タスク情報オブジェクトの配列</returns>
        public ArrayList GetTaskList(DateTime startTime, DateTime endTime)
        {
            ArrayList alst = new ArrayList();
            Hashtable htbl = null;

            SQLiteCommand cmd = conn.CreateCommand();

            // The bounds are written into the query text as tick counts, the same form the stored
            // times use.
            cmd.CommandText = string.Format(SQLQuery.GetTaskList, startTime.Ticks, endTime.Ticks);

            SQLiteDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                htbl = new Hashtable();
                htbl["TaskNo"] = Convert.ToInt32(dr["TaskNo"]);
                htbl["TaskOrder"] = ConvertNullToString(dr["TaskOrder"]);
                htbl["Category1"] = ConvertNullToString(dr["Category1"]);
                htbl["Category2"] = ConvertNullToString(dr["Category2"]);
                htbl["Category3"] = ConvertNullToString(dr["Category3"]);
                htbl["Memo"] = ConvertNullToString(dr["Memo"]);
                htbl["StartTime"] = ConvertTicksTime(dr["StartTime"]);
                htbl["EndTime"] = ConvertTicksTime(dr["EndTime"]);
                // A missing elapsed time counts as zero seconds.
                int sec = Convert.ToInt32(dr["PassedTime"].GetType() == typeof(DBNull) ? 
                    0 : dr["PassedTime"]);
                // Worked example: 90061 seconds is 1 day with 3661 left, which gives 1 hour with
                // 61 left, which gives 1 minute and 1 second, shown as 1d 01h 01m 01s.
                htbl["PassedTime"] = string.Format(TimerViewFormat, 
                    sec / TimeSepalate.Day,
                    sec % TimeSepalate.Day / TimeSepalate.Hour,
                    sec % TimeSepalate.Hour / TimeSepalate.Minute,
                    sec % TimeSepalate.Minute);
                // The raw second count is kept beside the formatted text for callers that need a
                // number, such as the CSV export.
                htbl["PassedSecond"] = sec;
                alst.Add(htbl);
            }
            dr.Close();

            return alst;
        }

        /// <summary>
        /// タスク情報を取得
        /// </summary>
        /// <param name="taskNo">タスクNo</param>
        /// <returns>タスク情報</returns>
        public Hashtable GetTaskInfo(int taskNo)
        {
            // This stays null when no task has that number, so callers must check for null.
            Hashtable htblTaskInfo = null;

            SQLiteCommand cmd = new SQLiteCommand(SQLQuery.GetTaskInfoByNo, conn);
            // The number is bound as a named parameter instead of being formatted into the query
            // text.
            cmd.Parameters.Add(new SQLiteParameter("@TaskNo", taskNo));

            SQLiteDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                htblTaskInfo = new Hashtable();
                htblTaskInfo["TaskOrder"] = ConvertNullToString(dr["TaskOrder"]);
                htblTaskInfo["Category1"] = ConvertNullToString(dr["Category1"]);
                htblTaskInfo["Category2"] =ConvertNullToString(dr["Category2"]);
                htblTaskInfo["Category3"] = ConvertNullToString(dr["Category3"]);
                htblTaskInfo["Memo"] = ConvertNullToString(dr["Memo"]);
                htblTaskInfo["InProgress"] =ConvertTicksTime(dr["InProgress"]);
                // Unlike GetTaskList, the elapsed time here stays a raw second count, and no
                // TaskNo entry is added.
                htblTaskInfo["PassedTime"] = Convert.ToInt32(dr["PassedTime"].GetType() == typeof(DBNull) ?
                    0 : dr["PassedTime"]);

            }
            dr.Close();

            return htblTaskInfo;
        }
        /// <summary>
        /// タスクオーダー一覧を取得
        /// </summary>
        /// <returns>タスクオーダー一覧</returns>
        public ArrayList GetTaskOrderName()
        {
            ArrayList alstTaskOrder = new ArrayList();

            SQLiteCommand cmd = conn.CreateCommand();

            cmd.CommandText = SQLQuery.GetOrderList_OrderCount;

            SQLiteDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                // Only the first column of each row is taken, in the order the query returns them.
                alstTaskOrder.Add(dr[0].ToString());

            }
            dr.Close();

            return alstTaskOrder;
        }

        /// <summary>
        /// タスクを新規追加(開始時間を記録して
        /// タスクNoを返します)
        /// </summary>
        /// <returns>セット登録されたTaskNo</returns>
        public int InsertOrderPreInfo(string taskOrder)
        {
            int taskNo = 0;
            SQLiteCommand cmd = conn.CreateCommand();
            // The order name is formatted into SQL text, so each single quote is doubled to keep
            // it a literal, and a null name is formatted as empty text. The start time is the
            // current local time in ticks.
            cmd.CommandText = string.Format(SQLQuery.InsertTask,
                taskOrder == null ? null : taskOrder.Replace("'", "''"),
                DateTime.Now.Ticks);
            cmd.ExecuteNonQuery();

            // The new row's number is read on the same connection right after the insert. If
            // several rows come back the last one wins, and with none the method returns 0.
            cmd.CommandText = SQLQuery.GetInsertRowId;
            SQLiteDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                taskNo = Convert.ToInt32(dr[0]);
            }
            dr.Close();

            return taskNo;

        }
        /// <summary>
        /// Passes the task number and the elapsed seconds given by the caller to the pause update;
        /// no current time is passed.
        /// </summary>
        public void PauseTask(int taskNo, int passedTime)
        {
            SQLiteCommand cmd = (SQLiteCommand)conn.CreateCommand();

            cmd.CommandText = string.Format(SQLQuery.UpdateTask_OnPause,
                taskNo, passedTime);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Passes the task number and the current time in ticks to the resume update.
        /// </summary>
        public void ResumeTask(int taskNo)
        {
            SQLiteCommand cmd = (SQLiteCommand)conn.CreateCommand();

            cmd.CommandText = string.Format(SQLQuery.UpdateTask_OnResume,
                taskNo, DateTime.Now.Ticks);
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Passes the task number and the current time in ticks to the stop update.
        /// </summary>
        public void StopTask(int taskNo)
        {
            SQLiteCommand cmd = (SQLiteCommand)conn.CreateCommand();

            cmd.CommandText = string.Format(SQLQuery.UpdateTask_OnStop,
                taskNo, DateTime.Now.Ticks);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// タスクを更新します
        /// </summary>
        /// <param name="taskNo">タスクNo</param>
        public void UpdateTaskInfo(int taskNo, string order, 
            string cate1, string cate2, string cate3, string memo)
        {
            // All six values are bound as named parameters, so quotes in them need no escaping.
            SQLiteCommand cmd = new SQLiteCommand(SQLQuery.UpdateTask_Info, conn);

            cmd.Parameters.Add(new SQLiteParameter("@TaskNo", taskNo));
            cmd.Parameters.Add(new SQLiteParameter("@TaskOrder", order));
            cmd.Parameters.Add(new SQLiteParameter("@Category1", cate1));
            cmd.Parameters.Add(new SQLiteParameter("@Category2", cate2));
            cmd.Parameters.Add(new SQLiteParameter("@Category3", cate3));
            cmd.Parameters.Add(new SQLiteParameter("@Memo", memo));
            cmd.ExecuteNonQuery();

        }
        /// <summary>
        /// カテゴリ一覧を取得
        /// </summary>
        /// <param name="categoryNo">カテゴリ番号(1～3)</param>
        /// <returns>カテゴリ一覧</returns>
        public ArrayList GetTaskCategory(int categoryNo)
        {
            ArrayList alstCategory = new ArrayList();

            SQLiteCommand cmd = conn.CreateCommand();

            // Only 1, 2 and 3 pick a query; there is no default case.
            switch (categoryNo)
            {
                case 1:
                    cmd.CommandText =  SQLQuery.GetCategory1List;
                    break;
                case 2:
                    cmd.CommandText = SQLQuery.GetCategory2List;
                    break;
                case 3:
                    cmd.CommandText = SQLQuery.GetCategory3List;
                    break;
            }

            SQLiteDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                alstCategory.Add(dr[0].ToString());
            }
            dr.Close();

            return alstCategory;

        }
        /// <summary>
        /// 活動中のタスクTableの配列を取得する
        /// </summary>
        /// <returns>Hashtable{"TaskNo":Int32taskNo, "PassedTime": unixTimeSecond, "InProgress":DateTime}</returns>
        public ArrayList GetStartedTaskNo()
        {
            ArrayList alst = new ArrayList();
            Hashtable htbl = null;

            SQLiteCommand cmd = conn.CreateCommand();

            cmd.CommandText = string.Format(SQLQuery.GetStartedTaskNo);

            SQLiteDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                // Each entry holds the task number, the stored elapsed seconds (zero when missing)
                // and the in-progress time as display text.
                htbl = new Hashtable();
                htbl["TaskNo"] = Convert.ToInt32(dr["TaskNo"]);
                htbl["PassedTime"] = Convert.ToInt32(dr["PassedTime"].GetType() == typeof(DBNull) ? 0 : dr["PassedTime"]);
                htbl["InProgress"] = ConvertTicksTime(dr["InProgress"]);
                alst.Add(htbl);
            }
            dr.Close();
            return alst;
        }

        #region 内部使用関数

        /// <summary>
        /// DBの値を文字列で取得する(DBNullは空文字)
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        private string ConvertNullToString(Object val)
        {
            string retVal = string.Empty;
            // DBNull becomes the empty string, and any other value is cast to string, so the
            // column must already hold text.
            if (val.GetType() != typeof(DBNull))
            {
                retVal = (string)val;
            }

            return retVal;
        }
        private string ConvertTicksTime(object val)
        {
            // A null time gives the empty string; otherwise the tick count becomes a DateTime,
            // shown with ToString in the current culture's format.
            if (val.GetType() == typeof(DBNull)) return string.Empty;
            DateTime? time = new DateTime(Convert.ToInt64(val));
            return time.ToString();
        }


        #endregion
    }
}
