namespace TaskTimeTracker {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直してください。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SQLQuery {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SQLQuery() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TaskTimeTracker.SQLQuery", typeof(SQLQuery).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   DB作成文字列を検索します。
        /// </summary>
        internal static string CreateTable {
            get {
                return ResourceManager.GetString("CreateTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   カテゴリ１テーブルの情報取得を検索します。
        /// </summary>
        internal static string GetCategory1List {
            get {
                return ResourceManager.GetString("GetCategory1List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   カテゴリ２テーブルの情報取得を検索します。
        /// </summary>
        internal static string GetCategory2List {
            get {
                return ResourceManager.GetString("GetCategory2List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   カテゴリ３テーブルの情報取得を検索します。
        /// </summary>
        internal static string GetCategory3List {
            get {
                return ResourceManager.GetString("GetCategory3List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   直前のSQLで使用されたPKを取得を検索します。
        /// </summary>
        internal static string GetInsertRowId {
            get {
                return ResourceManager.GetString("GetInsertRowId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   タスク順カウンタテーブルの情報取得を検索します。
        /// </summary>
        internal static string GetOrderList_OrderCount {
            get {
                return ResourceManager.GetString("GetOrderList_OrderCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   タスク順情報取得を検索します。
        /// </summary>
        internal static string GetOrderList_OrderName {
            get {
                return ResourceManager.GetString("GetOrderList_OrderName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   実行中のタスク取得を検索します。
        /// </summary>
        internal static string GetStartedTaskNo {
            get {
                return ResourceManager.GetString("GetStartedTaskNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   情報取得を検索します。
        /// </summary>
        internal static string GetTaskInfoByNo {
            get {
                return ResourceManager.GetString("GetTaskInfoByNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ログ情報取得を検索します。
        /// </summary>
        internal static string GetTaskList {
            get {
                return ResourceManager.GetString("GetTaskList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   複数タスク情報更新を検索します。
        /// </summary>
        internal static string InsertTask {
            get {
                return ResourceManager.GetString("InsertTask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   情報更新を検索します。
        /// </summary>
        internal static string UpdateTask_Info {
            get {
                return ResourceManager.GetString("UpdateTask_Info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   中断処理時の情報更新を検索します。
        /// </summary>
        internal static string UpdateTask_OnPause {
            get {
                return ResourceManager.GetString("UpdateTask_OnPause", resourceCulture);
            }
        }
        
        /// <summary>
        ///   再開処理時の情報更新を検索します。
        /// </summary>
        internal static string UpdateTask_OnResume {
            get {
                return ResourceManager.GetString("UpdateTask_OnResume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   停止処理時の情報更新を検索します。
        /// </summary>
        internal static string UpdateTask_OnStop {
            get {
                return ResourceManager.GetString("UpdateTask_OnStop", resourceCulture);
            }
        }
    }
}
