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
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenrobex.Crpki.Remote.Sign.Management.Properties.Resources", typeof(Resources).Assembly);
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
        ///   エラーが発生した際に、エラー、ユーザーのリソースを検索するような{0}エラーが発生しました。
        ///ログファイルを確認してください。のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_APP_ERROR {
            get {
                return ResourceManager.GetString("STR_APP_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「選択中の証明書を削除します。
        ///よろしいですか」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_CERT_DELETE_CONF {
            get {
                return ResourceManager.GetString("STR_CERT_DELETE_CONF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「證明書の削除に成功しました。
        ///」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_CERT_DELETE_END {
            get {
                return ResourceManager.GetString("STR_CERT_DELETE_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///   表示名：{0}
        ///発行者：{1}
        ///シリアル番号：{2}
        ///有効期限：{3}
        ///
        ///のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_CERT_DETAIL_INFO {
            get {
                return ResourceManager.GetString("STR_CERT_DETAIL_INFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「証明書登録をします。
        ///よろしいですか」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_CERT_REG {
            get {
                return ResourceManager.GetString("STR_CERT_REG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「証明書登録をキャンセルしました。
        ///」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_CERT_REG_CANCEL {
            get {
                return ResourceManager.GetString("STR_CERT_REG_CANCEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「証明書の登録をしますか。
        ///よろしいですか」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_CERT_REG_CONF {
            get {
                return ResourceManager.GetString("STR_CERT_REG_CONF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「この電子証明書は有効期限切れです。続行しますか。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_CERT_REG_CONF_EXPIRED {
            get {
                return ResourceManager.GetString("STR_CERT_REG_CONF_EXPIRED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「電子証明書の登録に成功しました。
        ///」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_CERT_REG_END {
            get {
                return ResourceManager.GetString("STR_CERT_REG_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「電子証明書の登録に成功しました。
        ///」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_CERT_REG_NAVIGATION {
            get {
                return ResourceManager.GetString("STR_CERT_REG_NAVIGATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「アプリケーションの設定に失敗しました。INIファイルの設定を確認してください。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_ERROR_INIT_APP {
            get {
                return ResourceManager.GetString("STR_ERROR_INIT_APP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「gBizIDのログインに成功しました。
        ///」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_LOGIN_END {
            get {
                return ResourceManager.GetString("STR_LOGIN_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「gBizIDからログアウトします。
        ///よろしいですか」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_LOGOUT_CONF {
            get {
                return ResourceManager.GetString("STR_LOGOUT_CONF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「gBizIDのログアウトに成功しました。
        ///」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_LOGOUT_END {
            get {
                return ResourceManager.GetString("STR_LOGOUT_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「プロキシ設定を変更します。
        ///よろしいですか」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_PROXY_REG_CONF {
            get {
                return ResourceManager.GetString("STR_PROXY_REG_CONF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「プロキシ設定を登録しました。
        ///」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_PROXY_REG_END {
            get {
                return ResourceManager.GetString("STR_PROXY_REG_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「アドレス」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_ADDRESS {
            get {
                return ResourceManager.GetString("STR_UI_ADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「証明書一覧」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_AUTHROIZE_TYPE {
            get {
                return ResourceManager.GetString("STR_UI_AUTHROIZE_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「X509PrivateKeyContainer 」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_AUTHROIZE_TYPE_CAPI {
            get {
                return ResourceManager.GetString("STR_UI_AUTHROIZE_TYPE_CAPI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「PCP KSP （推奨）」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_AUTHROIZE_TYPE_CNG {
            get {
                return ResourceManager.GetString("STR_UI_AUTHROIZE_TYPE_CNG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「認証方法選択」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_AUTHROIZE_TYPE_NAVIGATION {
            get {
                return ResourceManager.GetString("STR_UI_AUTHROIZE_TYPE_NAVIGATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「戻る」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_BACK {
            get {
                return ResourceManager.GetString("STR_UI_BACK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「キャンセル」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_CANCEL {
            get {
                return ResourceManager.GetString("STR_UI_CANCEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「証明書削除」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_CERT_DELETE {
            get {
                return ResourceManager.GetString("STR_UI_CERT_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「証明書削除」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_CERT_DELETE_NAVIGATION {
            get {
                return ResourceManager.GetString("STR_UI_CERT_DELETE_NAVIGATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「証明書情報を確認する場合は、[事前に準備した証明書を選択する]ボタンをクリックすると、証明書の詳細情報が表示されます。
        ///」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_CERT_DETAIL_INFO {
            get {
                return ResourceManager.GetString("STR_UI_CERT_DETAIL_INFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「証明書のリスト(一覧)」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_CERT_LIST {
            get {
                return ResourceManager.GetString("STR_UI_CERT_LIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「証明書一覧」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_CERT_LIST_NAVIGATION {
            get {
                return ResourceManager.GetString("STR_UI_CERT_LIST_NAVIGATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「認定特定事業者名」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_CERTIFIER_NAME {
            get {
                return ResourceManager.GetString("STR_UI_CERTIFIER_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「閉じる」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_CLOSE {
            get {
                return ResourceManager.GetString("STR_UI_CLOSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「法人住所」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_CORPORATE_ADDRESS {
            get {
                return ResourceManager.GetString("STR_UI_CORPORATE_ADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「法人名」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_CORPORATE_NAME {
            get {
                return ResourceManager.GetString("STR_UI_CORPORATE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Crpki管理ツール」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_CRPKI_MANAGEMENT_TOOL {
            get {
                return ResourceManager.GetString("STR_UI_CRPKI_MANAGEMENT_TOOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「証明書情報」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_DETAIL_INFO {
            get {
                return ResourceManager.GetString("STR_UI_DETAIL_INFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「終了」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_END {
            get {
                return ResourceManager.GetString("STR_UI_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「有効期限」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_EXPIRATION_DATETIME {
            get {
                return ResourceManager.GetString("STR_UI_EXPIRATION_DATETIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ブラウザでGビズIDにログインしてください。
        ///ログインが完了するまでお待ちください。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_GBIZ_LOGIN_WAIT {
            get {
                return ResourceManager.GetString("STR_UI_GBIZ_LOGIN_WAIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「gBizIDログアウト」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_GBIZ_LOGOUT {
            get {
                return ResourceManager.GetString("STR_UI_GBIZ_LOGOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「gBizIDログアウト」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_GBIZ_LOGOUT_NAVIGATION {
            get {
                return ResourceManager.GetString("STR_UI_GBIZ_LOGOUT_NAVIGATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「証明書情報」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_ISSUER {
            get {
                return ResourceManager.GetString("STR_UI_ISSUER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Microsoft Edgeの「設定」→「詳細設定」→「開発者向けツール」の「TLSフォールバックスタートを無効化」にチェックがあることを確認してください。
        ///」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_MICROSOFT_EDGE_SETTING_CONF {
            get {
                return ResourceManager.GetString("STR_UI_MICROSOFT_EDGE_SETTING_CONF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「OK」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_OK {
            get {
                return ResourceManager.GetString("STR_UI_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ポート」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_PORT {
            get {
                return ResourceManager.GetString("STR_UI_PORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「すでに認証された状態でも、プロキシ設定を変更すると、設定登録時に再度認証の操作をしていただく必要があります。
        ///」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_PROXY_INFO_CHANGE_EXPLAIN1 {
            get {
                return ResourceManager.GetString("STR_UI_PROXY_INFO_CHANGE_EXPLAIN1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「前画面の「戻る」押下後、該当のプロキシサーバ情報を入力し、&quot;事前に準備した証明書を選択する&quot;ボタンを押下して下さい。
        ///プロキシ設定の情報は、gBizIDログアウト後に登録して下さい。」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_PROXY_INFO_CHANGE_EXPLAIN2 {
            get {
                return ResourceManager.GetString("STR_UI_PROXY_INFO_CHANGE_EXPLAIN2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「使用しない」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_PROXY_NOT_USE {
            get {
                return ResourceManager.GetString("STR_UI_PROXY_NOT_USE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「プロキシサーバ」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_PROXY_SERVER {
            get {
                return ResourceManager.GetString("STR_UI_PROXY_SERVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「プロキシ設定」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_PROXY_SETTING {
            get {
                return ResourceManager.GetString("STR_UI_PROXY_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「プロキシ設定」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_PROXY_SETTING_NAVIGATION {
            get {
                return ResourceManager.GetString("STR_UI_PROXY_SETTING_NAVIGATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「使用する」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_PROXY_USE {
            get {
                return ResourceManager.GetString("STR_UI_PROXY_USE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「特定認証業務」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_QUALIFICATIONS {
            get {
                return ResourceManager.GetString("STR_UI_QUALIFICATIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「法人登記番号」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_REGISTERED_NUMBER {
            get {
                return ResourceManager.GetString("STR_UI_REGISTERED_NUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「法人登記名」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_REGISTERED_OFFICE {
            get {
                return ResourceManager.GetString("STR_UI_REGISTERED_OFFICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「選択」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_SELECTED {
            get {
                return ResourceManager.GetString("STR_UI_SELECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「シリアル番号」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_SERIAL_NUMBER {
            get {
                return ResourceManager.GetString("STR_UI_SERIAL_NUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「プロキシ設定一覧」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_SETTING {
            get {
                return ResourceManager.GetString("STR_UI_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「証明書情報」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UI_SUBJECT {
            get {
                return ResourceManager.GetString("STR_UI_SUBJECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「証明書の削除処理に失敗しました。
        ///設定内容やln.jsonファイルのパスが正しく設定されていない可能性があります。
        ///」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_WARN_CERT_DELETE {
            get {
                return ResourceManager.GetString("STR_WARN_CERT_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「gBizIDに対して証明書の登録がしていないようです。
        ///「gBizIDのログイン」から再度やり直して下さい。
        ///」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_WARN_CERT_EMPTY {
            get {
                return ResourceManager.GetString("STR_WARN_CERT_EMPTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「証明書の取得に失敗しました。
        ///」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_WARN_CERT_GET {
            get {
                return ResourceManager.GetString("STR_WARN_CERT_GET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「認証情報が無いので、「gBizIDのログイン」から再度やり直してください。
        ///」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_WARN_CERT_LIST_GET {
            get {
                return ResourceManager.GetString("STR_WARN_CERT_LIST_GET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「証明書一覧から、電子証明書を選択して、もう一度、「証明書の登録」を押して下さい。
        ///」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_WARN_CERT_REG {
            get {
                return ResourceManager.GetString("STR_WARN_CERT_REG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「証明書を選択してください。
        ///」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_WARN_CERT_SELECT {
            get {
                return ResourceManager.GetString("STR_WARN_CERT_SELECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ログインに失敗しました。認証の設定が正しく行われているか、証明書の登録がされているか確認してください。
        ///」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_WARN_GBIZ_LOGIN {
            get {
                return ResourceManager.GetString("STR_WARN_GBIZ_LOGIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「タイムアウトしました。再度「gBizIDのログイン」から再度やり直して下さい。
        ///」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_WARN_GBIZ_LOGIN_TIMEOUT {
            get {
                return ResourceManager.GetString("STR_WARN_GBIZ_LOGIN_TIMEOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ログアウトに失敗しました。
        ///証明書の削除が正しくできていない可能性があります。
        ///」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_WARN_GBIZ_LOGOUT {
            get {
                return ResourceManager.GetString("STR_WARN_GBIZ_LOGOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「プロキシ設定に失敗しました。
        ///」 のようにローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_WARN_PROXY {
            get {
                return ResourceManager.GetString("STR_WARN_PROXY", resourceCulture);
            }
        }
    }
}
