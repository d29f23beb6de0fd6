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
    internal class LogMessage {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LogMessage() {
        }
        
        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenrobex.Crpki.Remote.Sign.Management.Properties.LogMessage", typeof(LogMessage).Assembly);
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
        ///   「アクセストークンの削除に失敗しました。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_ACCESS_TOKEN_DELETE_FAIL {
            get {
                return ResourceManager.GetString("ERROR_ACCESS_TOKEN_DELETE_FAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「アクセストークンの保存に失敗しました。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_ACCESS_TOKEN_SAVE_FAIL {
            get {
                return ResourceManager.GetString("ERROR_ACCESS_TOKEN_SAVE_FAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「証明書の削除に失敗しました。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_CERT_DELETE_FAIL {
            get {
                return ResourceManager.GetString("ERROR_CERT_DELETE_FAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「証明書一覧の取得に失敗しました。ステータスコード：{0}」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_CERT_LIST_GET_FAIL {
            get {
                return ResourceManager.GetString("ERROR_CERT_LIST_GET_FAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「例外が発生しました。{0}」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_EXCEPTION {
            get {
                return ResourceManager.GetString("ERROR_EXCEPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「GビズIDのトークン取得に失敗しました。ステータスコード：{0} error：{1} error_description：{2}」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_GBIZ_GET_TOKEN_FAIL {
            get {
                return ResourceManager.GetString("ERROR_GBIZ_GET_TOKEN_FAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「GビズIDの利用者情報取得に失敗しました。ステータスコード：{0} error：{1} error_description：{2}」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_GBIZ_GET_USER_INFO_FAIL {
            get {
                return ResourceManager.GetString("ERROR_GBIZ_GET_USER_INFO_FAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「設定ファイルの値が不正です。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_INVALID_SETTING_VALUE {
            get {
                return ResourceManager.GetString("ERROR_INVALID_SETTING_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「GビズIDのログイン処理に失敗しました。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_LOGIN_GBIZ_FAIL {
            get {
                return ResourceManager.GetString("ERROR_LOGIN_GBIZ_FAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「GビズIDのログアウト処理に失敗しました。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_LOGOUT_GBIZ_FAIL {
            get {
                return ResourceManager.GetString("ERROR_LOGOUT_GBIZ_FAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「通信環境設定の保存に失敗しました。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_PROXY_SETTING_FAIL {
            get {
                return ResourceManager.GetString("ERROR_PROXY_SETTING_FAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「レジストリの読み込みに失敗しました。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_READ_REGISTRY_FAIL {
            get {
                return ResourceManager.GetString("ERROR_READ_REGISTRY_FAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「設定ファイルの読み込みに失敗しました。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_READ_SETTINGFILE_FAIL {
            get {
                return ResourceManager.GetString("ERROR_READ_SETTINGFILE_FAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「リフレッシュトークンの削除に失敗しました。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_REFRESH_TOKEN_DELETE_FAIL {
            get {
                return ResourceManager.GetString("ERROR_REFRESH_TOKEN_DELETE_FAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「リフレッシュトークンの保存に失敗しました。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_REFRESH_TOKEN_SAVE_FAIL {
            get {
                return ResourceManager.GetString("ERROR_REFRESH_TOKEN_SAVE_FAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「アクセストークンを削除しました。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string INFO_ACCESS_TOKEN_DELETE_SUCCESS {
            get {
                return ResourceManager.GetString("INFO_ACCESS_TOKEN_DELETE_SUCCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「アクセストークンを保存しました。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string INFO_ACCESS_TOKEN_SAVE_SUCCESS {
            get {
                return ResourceManager.GetString("INFO_ACCESS_TOKEN_SAVE_SUCCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「CA証明書登録APIを実行しました。戻り値：{0}」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string INFO_CA_CERT_REG_DLL_EXEC {
            get {
                return ResourceManager.GetString("INFO_CA_CERT_REG_DLL_EXEC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「証明書を削除しました。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string INFO_CERT_DELETE_SUCCESS {
            get {
                return ResourceManager.GetString("INFO_CERT_DELETE_SUCCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「証明書削除APIを実行しました。戻り値：{0}」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string INFO_CERT_DEL_DLL_EXEC {
            get {
                return ResourceManager.GetString("INFO_CERT_DEL_DLL_EXEC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「証明書一覧を取得しました。件数：{0}」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string INFO_CERT_LIST_GET_SUCCESS {
            get {
                return ResourceManager.GetString("INFO_CERT_LIST_GET_SUCCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「証明書登録APIを実行しました。戻り値：{0}」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string INFO_CERT_REG_DLL_EXEC {
            get {
                return ResourceManager.GetString("INFO_CERT_REG_DLL_EXEC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「クレデンシャル削除APIを実行しました。戻り値：{0}」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string INFO_CREDENTIAL_DEL_DLL_EXEC {
            get {
                return ResourceManager.GetString("INFO_CREDENTIAL_DEL_DLL_EXEC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「クレデンシャル登録APIを実行しました。戻り値：{0}」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string INFO_CREDENTIAL_REG_DLL_EXEC {
            get {
                return ResourceManager.GetString("INFO_CREDENTIAL_REG_DLL_EXEC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「GビズIDから認可エラーが返されました。error：{0} error_description：{1}」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string INFO_GBIZ_AUTH_ERROR_RES {
            get {
                return ResourceManager.GetString("INFO_GBIZ_AUTH_ERROR_RES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「GビズIDのログイン画面を表示しました。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string INFO_LOGIN_GBIZ_SUCCESS {
            get {
                return ResourceManager.GetString("INFO_LOGIN_GBIZ_SUCCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「GビズIDのログアウトを要求しました。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string INFO_LOGOUT_GBIZ_SUCCESS {
            get {
                return ResourceManager.GetString("INFO_LOGOUT_GBIZ_SUCCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「通信環境設定を保存しました。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string INFO_PROXY_SETTING_SUCCESS {
            get {
                return ResourceManager.GetString("INFO_PROXY_SETTING_SUCCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「リフレッシュトークンを削除しました。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string INFO_REFRESH_TOKEN_DELETE_SUCCESS {
            get {
                return ResourceManager.GetString("INFO_REFRESH_TOKEN_DELETE_SUCCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「リフレッシュトークンを保存しました。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string INFO_REFRESH_TOKEN_SAVE_SUCCESS {
            get {
                return ResourceManager.GetString("INFO_REFRESH_TOKEN_SAVE_SUCCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「管理ツールを終了しました。起動モード：{0}」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string INFO_TOOL_END {
            get {
                return ResourceManager.GetString("INFO_TOOL_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「管理ツールを起動しました。起動モード：{0}」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string INFO_TOOL_START {
            get {
                return ResourceManager.GetString("INFO_TOOL_START", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「IDトークンの検証中にエラーが発生しました。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string WARN_TOKEN_VERIFY {
            get {
                return ResourceManager.GetString("WARN_TOKEN_VERIFY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「IDトークンのaudが一致しません。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string WARN_TOKEN_VERIFY_AUD_INVALID {
            get {
                return ResourceManager.GetString("WARN_TOKEN_VERIFY_AUD_INVALID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「IDトークンの有効期間外です。現在：{0} iat：{1} exp：{2}」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string WARN_TOKEN_VERIFY_EXP_INVALID {
            get {
                return ResourceManager.GetString("WARN_TOKEN_VERIFY_EXP_INVALID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「IDトークンの署名検証に失敗しました。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string WARN_TOKEN_VERIFY_ID_TOKEN_INVALID {
            get {
                return ResourceManager.GetString("WARN_TOKEN_VERIFY_ID_TOKEN_INVALID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「IDトークンのissが一致しません。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string WARN_TOKEN_VERIFY_ISS_INVALID {
            get {
                return ResourceManager.GetString("WARN_TOKEN_VERIFY_ISS_INVALID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「IDトークンにnonceがありません。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string WARN_TOKEN_VERIFY_NONCE_INVALID {
            get {
                return ResourceManager.GetString("WARN_TOKEN_VERIFY_NONCE_INVALID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「IDトークンのnonceが一致しません。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string WARN_TOKEN_VERIFY_NONCE_INVALID_MISMATCH {
            get {
                return ResourceManager.GetString("WARN_TOKEN_VERIFY_NONCE_INVALID_MISMATCH", resourceCulture);
            }
        }
    }
}
