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
    internal class DBVersion {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DBVersion() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TaskTimeTracker.DBVersion", typeof(DBVersion).Assembly);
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
        ///   DBのバージョンが最新であるかのテーブルの存在確認の文字列を検索します。
        /// </summary>
        internal static string RequiredDBVersion {
            get {
                return ResourceManager.GetString("RequiredDBVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DBバージョンの取得の文字列を検索します。
        /// </summary>
        internal static string Version1 {
            get {
                return ResourceManager.GetString("Version1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DB：バージョン管理テーブル作成の文字列を検索します。
        /// </summary>
        internal static string VersionCreate {
            get {
                return ResourceManager.GetString("VersionCreate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DBバージョンの取得の文字列を検索します。
        /// </summary>
        internal static string VersionGet {
            get {
                return ResourceManager.GetString("VersionGet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DB: バージョン番号管理を実施しているか確認の文字列を検索します。
        /// </summary>
        internal static string VersionTableCheck {
            get {
                return ResourceManager.GetString("VersionTableCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DB：バージョン管理テーブルの新規レコード作成の文字列を検索します。
        /// </summary>
        internal static string VersionUpdateInfo {
            get {
                return ResourceManager.GetString("VersionUpdateInfo", resourceCulture);
            }
        }
    }
}
