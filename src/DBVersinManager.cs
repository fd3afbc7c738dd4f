/*
 * Brings the SQLite database schema up to the version this application expects. The constructor
 * makes sure the version record exists on the caller's open connection. UpdateDBVersion then
 * compares the stored version with the required one and runs each missing upgrade script in order,
 * recording every step. A database newer than the application is rejected with an exception.
 */
using System;
using System.Text;
using System.Data.SQLite;
using System.Windows.Forms;
using System.IO;
using TaskTimeTracker;

namespace TaskTimeTracker
{
    /// <summary>
    /// データベースバージョンの管理
    /// </summary>
    class DBVersinManager
    {
        /// <summary>
        /// Open connection owned by the caller; this class closes and reopens it only around the
        /// backup copy and never disposes it.
        /// </summary>
        private SQLiteConnection _conn;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="conn"></param>
        public DBVersinManager(SQLiteConnection conn)
        {
            _conn = conn;
            SQLiteCommand cmd = _conn.CreateCommand();

            cmd.CommandText = DBVersion.VersionTableCheck;
            SQLiteDataReader dr = cmd.ExecuteReader();
            if (!dr.Read())
            {
                // バージョン管理テーブルが存在しない場合は作成する。
                dr.Close();
                cmd.CommandText = DBVersion.VersionCreate;
                cmd.ExecuteNonQuery();
            }
            dr.Close();
            cmd.Dispose();

        }

        /// <summary>
        /// データベースバージョンの取得
        /// </summary>
        /// <returns></returns>
        public int GetDBVersion()
        {
            int version = 0;
            SQLiteCommand cmd = _conn.CreateCommand();
            cmd.CommandText = DBVersion.VersionGet;
            SQLiteDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                // The version comes from the second column of the first row; with no row it stays
                // 0, which UpdateDBVersion treats as an empty database.
                version = Convert.ToInt32(dr[1]);
            }
            dr.Close();
            cmd.Dispose();
            return version;
        }

        /// <summary>
        /// アプリケーションが対応しているデータベースバージョンの取得
        /// </summary>
        /// <returns></returns>
        public int GetRequiredVersion()
        {
            // The resource text must be a plain integer, or int.Parse throws FormatException.
            return int.Parse(DBVersion.RequiredDBVersion);
        }
        /// <summary>
        /// データベースのバージョン更新
        /// </summary>
        public void UpdateDBVersion(string dbfile)
        {
            // データベースバージョンを調べる
            int dbVersion = GetDBVersion();
            // たるべきデータベースバージョン
            int requiredVersion = GetRequiredVersion();

            if (dbVersion > requiredVersion)
            {
                // 新しいデータベースバージョンが適応されている
                throw new Exception(string.Format("アプリケーションが対応しているデータベースのバージョンより、使用中のデータベースのバージョンが新しくなっています。このデータベースを使用するには、新しいバージョンのアプリケーションを使用してください。(DB:{0},APP:{1})", dbVersion, requiredVersion));
            }
            else if (dbVersion != requiredVersion)
            {
                // 更新が必要
                // ファイルが存在しない場合はデータベースの構築のみ
                if (File.Exists(dbfile) && dbVersion != 0)
                {
                    // バックアップをとってバージョンを更新する
                    // バックアップをとる前に、接続解除
                    _conn.Close();

                    // The backup is the database file name plus .bk and a local timestamp down to
                    // the second; File.Copy is called without overwrite, so an existing file of
                    // that name makes it throw.
                    File.Copy(dbfile, string.Format("{0}.bk{1:yyyyMMdd-HHmmss}",
                        dbfile, DateTime.Now));
                    // The caller's connection is opened again, and the upgrade runs on it.
                    _conn.Open();
                }
                // DBの構築
                SQLiteCommand cmd = _conn.CreateCommand();
                cmd.CommandText = DBVersion.VersionGet;
                // Worked example: stored version 2 and required 4 run the Version3 script and
                // record 3, then run Version4 and record 4. A version-0 database runs every script
                // from Version1 up. If a script throws, the versions after it are not applied.
                for (int ver = dbVersion + 1; ver <= GetRequiredVersion(); ver++)
                {
                    // Each script is looked up by the resource name Version followed by its
                    // number.
                    cmd.CommandText = DBVersion.ResourceManager.GetString(string.Format("Version{0}", ver));
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = string.Format(DBVersion.VersionUpdateInfo, ver);
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
