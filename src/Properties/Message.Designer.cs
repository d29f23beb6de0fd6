namespace Fenrobex.Crpki.Remote.Sign.Management.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラス。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder というクラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、
    // /str オプションと共に ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Message {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Message() {
        }
        
        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenrobex.Crpki.Remote.Sign.Management.Properties.Message", typeof(Message).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての resource lookup
        ///   の現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        ///   「予期しないエラーが発生したため、処理を終了します。
        ///ログファイルを確認してください。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_APP_END {
            get {
                return ResourceManager.GetString("ERROR_APP_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「アプリケーションの環境設定が正しくありません。
        ///インストールをやり直してください。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_APP_ENV {
            get {
                return ResourceManager.GetString("ERROR_APP_ENV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「アプリケーションの初期化に失敗しました。
        ///インストールをやり直してください。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_APP_INIT {
            get {
                return ResourceManager.GetString("ERROR_APP_INIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「このGビズIDアカウントでは本サービスを利用できません。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_GBIZ_ACCOUNT_NOT_ALLOWED {
            get {
                return ResourceManager.GetString("ERROR_GBIZ_ACCOUNT_NOT_ALLOWED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「GビズIDでの認証確認処理に失敗しました。
        ///再度ログインしてください。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_GBIZ_CONFIRMATION_PROCESS_FAILED {
            get {
                return ResourceManager.GetString("ERROR_GBIZ_CONFIRMATION_PROCESS_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「GビズIDのログインに失敗しました。
        ///再度ログインしてください。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_GBIZ_LOGIN_FAILED {
            get {
                return ResourceManager.GetString("ERROR_GBIZ_LOGIN_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「GビズIDのログインが完了しませんでした。
        ///再度ログインしてください。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_GBIZ_LOGIN_INCOMPLETE {
            get {
                return ResourceManager.GetString("ERROR_GBIZ_LOGIN_INCOMPLETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「GビズIDのログイン情報の検証に失敗しました。
        ///再度ログインしてください。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_GBIZ_LOGIN_VERIFICATION_FAILED {
            get {
                return ResourceManager.GetString("ERROR_GBIZ_LOGIN_VERIFICATION_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「GビズIDから受け取ったトークンの受取対象が正しくありません。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_GBIZ_TOKEN_AUDIENCE_INVALID {
            get {
                return ResourceManager.GetString("ERROR_GBIZ_TOKEN_AUDIENCE_INVALID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「GビズIDから受け取ったトークンの有効期限が切れています。
        ///再度ログインしてください。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_GBIZ_TOKEN_EXPIRED {
            get {
                return ResourceManager.GetString("ERROR_GBIZ_TOKEN_EXPIRED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「GビズIDから受け取ったトークンの発行者が正しくありません。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_GBIZ_TOKEN_ISSUER_INVALID {
            get {
                return ResourceManager.GetString("ERROR_GBIZ_TOKEN_ISSUER_INVALID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「GビズIDから受け取ったトークンの署名検証に失敗しました。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_GBIZ_TOKEN_VERIFICATION_FAILED {
            get {
                return ResourceManager.GetString("ERROR_GBIZ_TOKEN_VERIFICATION_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「GビズIDの利用者情報の取得に失敗しました。
        ///再度ログインしてください。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_GBIZ_USERINFO_VERIFICATION_FAILED {
            get {
                return ResourceManager.GetString("ERROR_GBIZ_USERINFO_VERIFICATION_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「設定ファイルの値が正しくありません。
        ///設定ファイルを確認してください。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_INVALID_SETTING_VALUE {
            get {
                return ResourceManager.GetString("ERROR_INVALID_SETTING_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「認証情報の削除に失敗しました。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_TOKEN_DEL {
            get {
                return ResourceManager.GetString("ERROR_TOKEN_DEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「認証情報の保存に失敗しました。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_TOKEN_SAVE {
            get {
                return ResourceManager.GetString("ERROR_TOKEN_SAVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「証明書の登録をキャンセルしました。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string INFO_CANCEL_CERT_REG {
            get {
                return ResourceManager.GetString("INFO_CANCEL_CERT_REG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「証明書を削除しました。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string INFO_CERT_DELETE {
            get {
                return ResourceManager.GetString("INFO_CERT_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「登録されている証明書を削除します。
        ///よろしいですか。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string INFO_CERT_DELETE_CONF {
            get {
                return ResourceManager.GetString("INFO_CERT_DELETE_CONF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「証明書を登録しました。
        ///シリアル番号：{0}」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string INFO_CERT_REG {
            get {
                return ResourceManager.GetString("INFO_CERT_REG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「GビズIDのログインが完了しました。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string INFO_GBIZ_LOGIN {
            get {
                return ResourceManager.GetString("INFO_GBIZ_LOGIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「GビズIDからログアウトしました。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string INFO_GBIZ_LOGOUT {
            get {
                return ResourceManager.GetString("INFO_GBIZ_LOGOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「GビズIDからログアウトします。
        ///よろしいですか。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string INFO_GBIZ_LOGOUT_CONF {
            get {
                return ResourceManager.GetString("INFO_GBIZ_LOGOUT_CONF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「通信環境の設定を変更します。
        ///よろしいですか。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string INFO_PROXY_REG_CONF {
            get {
                return ResourceManager.GetString("INFO_PROXY_REG_CONF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「通信環境の設定を登録しました。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string INFO_PROXY_REG_END {
            get {
                return ResourceManager.GetString("INFO_PROXY_REG_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「証明書の削除に失敗しました。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string WARN_CERT_DELETE {
            get {
                return ResourceManager.GetString("WARN_CERT_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「登録できる証明書がありません。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string WARN_CERT_LIST_EMPTY {
            get {
                return ResourceManager.GetString("WARN_CERT_LIST_EMPTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「証明書一覧の取得に失敗しました。
        ///エラーコード：{0}」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string WARN_CERT_LIST_GET {
            get {
                return ResourceManager.GetString("WARN_CERT_LIST_GET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「証明書の登録に失敗しました。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string WARN_CERT_REG {
            get {
                return ResourceManager.GetString("WARN_CERT_REG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「この証明書は有効期間外です。
        ///登録を続行しますか。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string WARN_CERT_REG_CERT_EXPIRED {
            get {
                return ResourceManager.GetString("WARN_CERT_REG_CERT_EXPIRED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「証明書一覧から証明書を選択してください。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string WARN_CERT_SELECT {
            get {
                return ResourceManager.GetString("WARN_CERT_SELECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「GビズIDのログインがタイムアウトしました。
        ///再度「証明書登録」からやり直してください。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string WARN_GBIZ_LOGIN_TIMEOUT {
            get {
                return ResourceManager.GetString("WARN_GBIZ_LOGIN_TIMEOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「GビズIDのログアウトに失敗しました。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string WARN_GBIZ_LOGOUT {
            get {
                return ResourceManager.GetString("WARN_GBIZ_LOGOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「プロキシサーバのアドレスを入力してください。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string WARN_PROXY_REG_ADDRESS {
            get {
                return ResourceManager.GetString("WARN_PROXY_REG_ADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「プロキシサーバのポート番号は1～65535の数値で入力してください。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string WARN_PROXY_REG_PORT {
            get {
                return ResourceManager.GetString("WARN_PROXY_REG_PORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「通信環境の設定の保存に失敗しました。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string WARN_PROXY_SAVE {
            get {
                return ResourceManager.GetString("WARN_PROXY_SAVE", resourceCulture);
            }
        }
    }
}
