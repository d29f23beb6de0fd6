namespace Fenrobex.Crpki.Remote.Sign.Management
{
    /// <summary>
    /// 定数の定義クラス
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// 本体アプリの起動時引数のイメージ
        /// </summary>
        public const string START_TYPE_APP = "app";
        /// <summary>
        /// ドライバの補助ツールの起動時引数のイメージ
        /// </summary>
        public const string START_TYPE_DRIVER = "driver";

        /// <summary>
        /// アプリの多重起動検知に使用するプロセス名
        /// </summary>
        public const string MUTEX_NAME_APP = "crpkiAppMutex";
        /// <summary>
        /// ドライバからの起動検知に使用するプロセス名
        /// </summary>
        public const string MUTEX_NAME_DRIVER = "crpkiDriverMutex";
        /// <summary>
        /// アプリで使用する通信先パイプ名
        /// </summary>
        public const string NAMED_PIPE_NAME_APP = "crpkiPipeApp";
        /// <summary>
        /// ドライバで使用する通信先パイプ名
        /// </summary>
        public const string NAMED_PIPE_NAME_DRIVER = "crpkiPipeDriver";

        /// <summary>ログの設定を記述しているファイル</summary>
        public const string LOG_SETTING_FILE = "CrpkiManagementTool-log4net.xml";


        /// <summary>
        /// PKCEで使用するcode_verifierの生成に使用するランダム値に利用する文字列
        /// </summary>
        /// <remarks>RFC-7636（https://datatracker.ietf.org/doc/html/rfc7636#section-4.1）より</remarks>
        public const string CODE_VERIFIER_ALLOWED_CHARS = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789-._~";

        /// <summary>プロキシ利用なし：使用するデータ - OS依存のプロキシを利用する</summary>
        public const int USE_DEFAULT_PROXY = 0;

        /// <summary>プロキシ利用：使用するデータ - IE等のプロキシ接続設定で直接プロキシを指定するのを利用する</summary>
        public const int USE_PROXY = 2;

        /// <summary>Credential登録時に使用するターゲットネーム（アクセストークン）</summary>
        public const string TARGETNAME_ACCESS_TOKEN = "crpki_accesstoken";

        /// <summary>Credential登録時に使用するターゲットネーム（リフレッシュトークン）</summary>
        public const string TARGETNAME_REFRESH_TOKEN = "crpki_refreshtoken";

        /// <summary>Credential登録時に使用するターゲットネーム（鍵ID）</summary>
        public const string TARGETNAME_KEYID = "crpki_keyid";

        /// <summary>URLスキーム</summary>
        public const string URL_SCHEME = "example.remotesign-stg.app://";

        /// <summary>リダイレクトURL - callback</summary>
        public const string REDIRECT_URL_GBIZ_LOGIN = "callback";

        /// <summary>リダイレクトURL - callback-logout</summary>
        public const string REDIRECT_URL_GBIZ_LOGOUT = "callback-logout";

        /// <summary>Credentialタイプ</summary>
        public const int CREDENTIAL_TYPE_TOKEN = 2;
    }
}
