namespace Fenrobex.Crpki.Remote.Sign.Management
{
    /// <summary>
    /// 定数クラス
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// APPのAppType
        /// </summary>
        public const string START_TYPE_APP = "app";

        /// <summary>
        /// DriverのAppType
        /// </summary>
        public const string START_TYPE_DRIVER = "driver";

        /// <summary>
        /// Crpki Management ToolのMutex識別name(app)
        /// </summary>
        public const string MUTEX_NAME_APP = "crpkiAppMutex";

        /// <summary>
        /// Crpki Management ToolのMutex識別name(driver)
        /// </summary>
        public const string MUTEX_NAME_DRIVER = "crpkiDriverMutex";

        /// <summary>
        /// NamedPipeクラスのServerNameとClientName(app)
        /// </summary>
        public const string NAMED_PIPE_NAME_APP = "crpkiPipeApp";

        /// <summary>
        /// NamedPipeクラスのServerNameとClientName(driver)
        /// </summary>
        public const string NAMED_PIPE_NAME_DRIVER = "crpkiPipeDriver";

        /// <summary>
        /// LOG設定ファイル名
        /// </summary>
        public const string LOG_SETTING_FILE = "CrpkiManagementTool-log4net.xml";
        
        /// <summary>
        /// PKCEのCodeVerifier作成に使用する文字列
        /// </summary>
        public const string CODE_VERIFIER_ALLOWED_CHARS =
                            "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789-._~";

        /// <summary>
        /// \t_SettingFile.xmlのProxy設定項目値
        ///   ・環境変数プロキシ
        /// </summary>
        public const int USE_DEFAULT_PROXY = 0;

        /// <summary>
        /// \t_SettingFile.xmlのProxy設定項目値
        ///   ・明示的プロキシ
        /// </summary>
        public const int USE_PROXY = 2;

        /// <summary>レジストリ書き込み</summary>
        public const string TARGETNAME_ACCESS_TOKEN = "crpki_accesstoken";
        /// <summary>レジストリ書き込み</summary>
        public const string TARGETNAME_REFRESH_TOKEN = "crpki_refreshtoken";
        /// <summary>レジストリ書き込み</summary>
        public const string TARGETNAME_KEYID = "crpki_keyid";

        /// <summary>リモート署名ツールのURL Scheme</summary>
        public const string URL_SCHEME = "jp.go.crpki.remotesign-stg.app://";
        /// <summary>ログイン時のリダイレクトURL</summary>
        public const string REDIRECT_URL_GBIZ_LOGIN = "callback";
        /// <summary>ログアウト時のリダイレクトURL</summary>
        public const string REDIRECT_URL_GBIZ_LOGOUT = "callback-logout";

        /// <summary>\tJWTをRSignDrvCommに送る時の引数(CRDENTIAL_TYPE)</summary>
        public const int CREDENTIAL_TYPE_TOKEN = 2;
    }
}
