/*
 * Entry point that picks one of three roles from the command line. With no arguments it runs the
 * management UI, and with the driver argument it runs the driver login helper. Otherwise it treats
 * the first argument as a redirect URL and forwards it over a named pipe to a waiting instance.
 * Both running modes share Execute: a named mutex lets only one instance per mode start, then
 * logging, registry and settings are loaded into EnvManager, a background thread serves the mode's
 * pipe, and a WinForms loop runs. Redirects read from the pipe are dispatched by host and by state
 * prefix to TopForm or to the DriverAppContext held in a static field.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using log4net;
using Fenrobex.Crpki.Remote.Sign.Management.Exceptions;
using Fenrobex.Crpki.Remote.Sign.Management.Forms;
using Fenrobex.Crpki.Remote.Sign.Management.Environment;

namespace Fenrobex.Crpki.Remote.Sign.Management
{
    /// <summary>
    /// プログラム
    /// </summary>
    public static class Program
    {
        /// <summary>ロガー</summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(Program));

        /// <summary>ドライバーアプリのContext</summary>
        private static DriverAppContext? driverAppContext = null;

        /// <summary>
        /// IDトークン登録ツールの実行エントリーポイント
        /// </summary>
        /// <param name="args">実行時引数</param>
        [STAThread]
        private static void Main(string[] args)
        {
            // appmode is tested first, so an empty argument list always opens the UI. The driver
            // argument is matched at any position in the list.
            bool appmode = args.Length == 0;
            bool driverMode = args.Contains(Constants.START_TYPE_DRIVER);

            if (appmode)
            {
                ExecuteForUIMode();
                return;
            }

            if (driverMode)
            {
                ExecuteForDriverMode();
                return;
            }

            // 無視する引数
            if (args.Length == 0)
            {
                return; // 起動のみは無視
            }

            // URLスキーム通知の場合は待機中のpipeに送信
            SendArgsToExistingInstance(args[0]);            
        }

        /// <summary>
        /// 管理ツールとして実行する
        /// </summary>
        private static void ExecuteForUIMode()
        {
            Execute(false, Constants.MUTEX_NAME_APP, Constants.NAMED_PIPE_NAME_APP);
        }

        /// <summary>
        /// ドライバの補助ツールとして実行する
        /// </summary>
        private static void ExecuteForDriverMode()
        {
            // Each mode has its own mutex and pipe, so the UI and the driver helper can run at the
            // same time and each can receive redirects.
            Execute(true, Constants.MUTEX_NAME_DRIVER, Constants.NAMED_PIPE_NAME_DRIVER);
        }

        /// <summary>
        /// 共通実行処理
        /// </summary>
        private static void Execute(bool isDriverMode, string mutexName, string pipeName)
        {
            // プロセス多重起動防止
            bool createdNew;
            using Mutex mutex = new(initiallyOwned: true, name: mutexName, out createdNew);

            // The mutex stays owned until Execute returns and the using statement disposes it. A
            // second start of the same mode returns at once, before logging or any UI is set up.
            if (!createdNew)
            {
                // 多重起動しない
                return;
            }

            // ログ初期化
            InitLogger();

            // レジストリ読み込み
            if (!ReadRegistry())
            {
                // The failed read has already shown a dialog. Returning here ends the process
                // before the pipe server starts.
                return;
            }

            // 設定ファイル読み込み
            if (!ReadSettingFile())
            {
                return;
            }

            // ドライバからのプロセス間通信処理をスレッドを分けて行っておく(通信待機時にメインスレッドがブロックされないように)
            Task.Run(() => StartPipeServer(pipeName));

            // UIを動かす前に表示スタイルを設定しておく
            System.Windows.Forms.Application.EnableVisualStyles();
            // This must run before any window is created, including the WaitForm built by the
            // DriverAppContext constructor below.
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

            // 起動モードの場合
            if (isDriverMode)
            {
                logger.Info(string.Format(Properties.LogMessage.INFO_TOOL_START, Constants.START_TYPE_DRIVER));

                // The context is stored in the static field so that the pipe thread can hand the
                // driver's redirect to it. Its constructor already shows the wait form and opens
                // the login.
                driverAppContext = new DriverAppContext();
                System.Windows.Forms.Application.Run(driverAppContext);

                // In the driver flow the process ends through Environment.Exit, either in
                // HandleAuthCallback or in the wait form's close handler.
                return;
            }

            // 管理ツールとして起動する場合
            logger.Info(string.Format(Properties.LogMessage.INFO_TOOL_START, Constants.START_TYPE_APP));

            // Blocks until the TopForm closes. Redirects meant for it arrive on the pipe thread
            // and are marshalled back with BeginInvoke.
            System.Windows.Forms.Application.Run(new TopForm());

            logger.Info(string.Format(Properties.LogMessage.INFO_TOOL_END, Constants.START_TYPE_APP));
        }

        /// <summary>
        /// プロセス間通信サーバーとして動かす場合のエントリーポイント
        /// </summary>
        /// <param name="pipeName">通信に使用するパイプ名</param>
        private static void StartPipeServer(string pipeName)
        {
            // Serves one connection at a time: each pass creates a fresh inbound server instance,
            // reads one line as the redirect URL, and disposes the pipe before waiting again. A
            // failed dispatch ends the whole process with exit code 1.
            while (true)
            {
                using var pipe = new NamedPipeServerStream(pipeName, PipeDirection.In);
                pipe.WaitForConnection();
                using var reader = new StreamReader(pipe);
                // ReadLine returns null if the client disconnects without sending a line. The Uri
                // constructor then throws inside HandleAuthCallback, and the call counts as a
                // failure.
                var url = reader.ReadLine();
                if (!HandleAuthCallback(url))
                {
                    // 処理失敗した場合
                    pipe.Dispose();
                    System.Environment.Exit(1);
                    break;
                }
            }
        }

        /// <summary>
        /// 認可レスポンスを受け取った時に呼ばれるハンドラ
        /// </summary>
        /// <param name="url">URL文字列</param>
        /// <returns>処理成功ならtrue、失敗はfalse</returns>
        private static bool HandleAuthCallback(string url)
        {
            // Dispatch goes by host first: "callback" is a login redirect and "callback-logout" is
            // a logout redirect. Other cases are logged, shown as a fatal error and reported as
            // failure: any other host, a state with neither prefix, or a driver state with no
            // driver context.
            try
            {
                var uri = new Uri(url);

                if (uri.Host == Constants.REDIRECT_URL_GBIZ_LOGIN)
                {
                    // OAuth認証処理でやりとりしているstateフィールドの値の文頭を見て、
                    // その認証をどちらが始めている/始めていないのかを判定する。

                    // キー-バリュー値となっているURLクエリーストリングを分解する
                    var query = HttpUtility.ParseQueryString(uri.Query);
                    // stateフィールドの値を抜き出す
                    var state = query["state"];

                    // Example: a state beginning "app-" goes to TopForm and one beginning
                    // "driver-" goes to the driver context. The form handler is queued with
                    // BeginInvoke and true is returned at once, so the pipe loop keeps listening.
                    if (state.StartsWith($"{Constants.START_TYPE_APP}-"))
                    {
                        // OAuth認証を開始したのは管理ツール
                        if (System.Windows.Forms.Application.OpenForms.Count > 0)
                        {
                            var form = System.Windows.Forms.Application.OpenForms.OfType<TopForm>().FirstOrDefault();
                            form.BeginInvoke(new Action(() => form.OnAuthCallback(uri))); // メインスレッドで処理するように投げる
                        }
                        return true;
                    }
                    
                    // The driver handling runs synchronously on this pipe thread and then exits
                    // the process with 0 or 1 according to OnAuthCallback's result. If no driver
                    // context exists, control falls through to the unknown-error exception below.
                    if (state.StartsWith($"{Constants.START_TYPE_DRIVER}-"))
                    {
                        // OAuth認証を開始したのはドライバ
                        if (driverAppContext != null)
                        {
                            var result = driverAppContext.OnAuthCallback(uri);

                            logger.Info(string.Format(Properties.LogMessage.INFO_TOOL_END, Constants.START_TYPE_DRIVER));

                            if (result)
                            {
                                // 処理成功で正常終了
                                System.Environment.Exit(0);
                            }
                            else
                            {
                                // 処理失敗してた場合はエラーコードを1にして終了
                                System.Environment.Exit(1);
                            }
                            return false;
                        }
                    }
                    else
                    {
                        throw new CrpkiManagementException("GbizId auth response data is invalid.");
                    }
                }
                else if (uri.Host == Constants.REDIRECT_URL_GBIZ_LOGOUT)
                {
                    // ログアウト処理の場合は管理ツール側でしか処理しない
                    if (System.Windows.Forms.Application.OpenForms.Count > 0)
                    {
                        var form = System.Windows.Forms.Application.OpenForms.OfType<TopForm>().FirstOrDefault();
                        form.BeginInvoke(new Action(() => form.OnLogoutCallback(uri))); // メインスレッドで処理するように投げる
                        return true;
                    }
                    // A logout redirect with no open form counts as failure, which makes
                    // StartPipeServer end the process.
                    throw new CrpkiManagementException("Form is nothing.");
                }

                throw new CrpkiManagementException("Unknown error ocurred.");
            }
            catch (Exception e)
            {
                logger.Error(string.Format(Properties.LogMessage.ERROR_EXCEPTION, e));
                // This dialog is shown from the pipe thread, not from the UI thread.
                MessageBox.Show(Properties.Message.ERROR_APP_END, Properties.Resources.STR_APP_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// 実行中インスタンスへ引数を送信
        /// </summary>
        /// <param name="arg">引数文字列</param>
        private static void SendArgsToExistingInstance(string arg)
        {
            // ドライバが始めた認証の応答（stateの文頭がドライバ）だけ、ドライバ待ち受け先とのプロセス間通信を試みる
            var isDriverCallback = Uri.TryCreate(arg, UriKind.Absolute, out var uri)
                && (HttpUtility.ParseQueryString(uri.Query)["state"]?.StartsWith($"{Constants.START_TYPE_DRIVER}-") ?? false);
            // Only a redirect whose state begins with "driver-" is tried on the driver pipe. An
            // unparsable argument, any other state, or a failed driver send goes to the app pipe.
            // That result is discarded, so this launch exits silently if no instance is listening.
            if (isDriverCallback && TrySend(Constants.NAMED_PIPE_NAME_DRIVER, arg))
            {
                // Each attempt waits up to 2000 ms, so with no driver running a driver's URL
                // reaches the app pipe after about two seconds.
                return;
            }

            // ドライバがいないなら管理ツール側へ送る
            _ = TrySend(Constants.NAMED_PIPE_NAME_APP, arg);
        }

        /// <summary>
        /// ログ初期化
        /// </summary>
        private static void InitLogger()
        {
            // The log4net XML file is looked up next to the executing assembly. If that directory
            // cannot be determined, the bare file name is used, relative to the current directory.
            log4net.Config.XmlConfigurator.Configure(new FileInfo( 
                Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? string.Empty, Constants.LOG_SETTING_FILE) 
                ));
        }

        /// <summary>
        /// レジストリ読み込み
        /// </summary>
        /// <returns>true:成功、false:失敗</returns>
        private static bool ReadRegistry()
        {
            // Five registry values are decrypted with the install ID as key and written back into
            // the same object before it is published in EnvManager. Later readers such as
            // IsValidCustomURLScheme then see plain text. An empty value, a key that is not 32
            // bytes, or a read or decrypt error all end up in the catch.
            try
            {
                // 環境情報読み込み
                var regEnv = RegistryUtil.Read();
                // 暗号キー情報
                var key = regEnv.InstallID;

                // GBIZ_CLIENT_ID復号化
                var gbizClientId = DecryptAES256(regEnv.GbizClientID, key);
                regEnv.GbizClientID = gbizClientId;

                // カスタムURL復号化
                var customUrl = DecryptAES256(regEnv.CustomURL, key);
                regEnv.CustomURL = customUrl;

                // RSSPクライアントIDを復号化
                var rsspClientId = DecryptAES256(regEnv.RsspClientID, key);
                regEnv.RsspClientID = rsspClientId;

                // RSSPURLを復号化
                var rsspUrl = DecryptAES256(regEnv.RsspURL, key);
                regEnv.RsspURL = rsspUrl;

                // RSSPクライアントシークレットを復号化
                var rsspClientSecret = DecryptAES256(regEnv.RsspClientSecret, key);
                regEnv.RsspClientSecret = rsspClientSecret;

                // 共有できるように静的クラスに保持しておく
                EnvManager.GetInstance().RegistryEnv = regEnv;

                return true;
            }
            catch (Exception ex)
            {
                logger.Error(Properties.LogMessage.ERROR_READ_REGISTRY_FAIL, ex);
                MessageBox.Show(Properties.Message.ERROR_APP_INIT, Properties.Resources.STR_ERROR_INIT_APP, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        /// <summary>
        /// 設定ファイル読み込み
        /// </summary>
        /// <returns>true:正常終了、false:異常終了</returns>
        private static bool ReadSettingFile()
        {
            try
            {
                // 設定ファイル取得
                var settingFile = SettingFileUtil.ReadFile();
                // 妥当性確認
                if (!settingFile.isValidCheck(int.Parse(settingFile.Proxy!)))
                {
                    logger.Error(Properties.LogMessage.ERROR_INVALID_SETTING_VALUE);
                    MessageBox.Show(Properties.Message.ERROR_INVALID_SETTING_VALUE, Properties.Resources.STR_ERROR_INIT_APP, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                // プロパティに保持
                EnvManager.GetInstance().SettingFileEnv = settingFile;
                
                return true;
            }
            catch (Exception ex)
            {
                logger.Error(Properties.LogMessage.ERROR_READ_SETTINGFILE_FAIL, ex);
                MessageBox.Show(Properties.Message.ERROR_APP_INIT, Properties.Resources.STR_ERROR_INIT_APP, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        /// <summary>
        /// AES256での暗号化データを復号化する
        /// </summary>
        /// <param name="encryptedData">暗号化された文字列</param>
        /// <param name="key">複合に使用する秘密鍵</param>
        /// <returns>復号化されたデータ</returns>
        private static string DecryptAES256(string encryptedData, byte[] key)
        {
            if (string.IsNullOrEmpty(encryptedData))
            {
                throw new CrpkiManagementException("Encrypt data is empty.");
            }
            // Only a 32-byte key is accepted, which selects AES-256.
            if (key.Length != 32)
            {
                throw new CrpkiManagementException("Key length is invalid.");
            }

            using Aes aesAlg = Aes.Create();
            aesAlg.Key = key;
            aesAlg.Mode = CipherMode.ECB;
            aesAlg.Padding = PaddingMode.PKCS7;

            // ECB mode takes no IV, so null is passed. The PKCS7 padding is removed during the
            // read, and the StreamReader decodes the plaintext with its default UTF-8 encoding.
            using var decryptor = aesAlg.CreateDecryptor(aesAlg.Key, null);
            // Invalid Base64 throws FormatException, and a wrong key usually surfaces as
            // CryptographicException during the read. Both propagate to ReadRegistry's catch.
            using var msDecrypt = new MemoryStream(Convert.FromBase64String(encryptedData));
            using var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);
            using var srDecrypt = new StreamReader(csDecrypt);
            return srDecrypt.ReadToEnd();
        }

        /// <summary>
        /// 指定パイプへ文字列を送信する
        /// </summary>
        /// <param name="pipeName">プロセス間通信に使用するパイプ名</param>
        /// <param name="message">送信する文字列</param>
        /// <returns>送信に成功したらtrue、失敗ならfalse</returns>
        private static bool TrySend(string pipeName, string message)
        {
            try
            {
                using var pipe = new NamedPipeClientStream(".", pipeName, PipeDirection.Out);
                // Connect waits up to 2000 ms for a listener. A timeout or any other error becomes
                // false instead of an exception.
                pipe.Connect(timeout: 2000);
                using var writer = new StreamWriter(pipe);
                writer.WriteLine(message);
                // One line is sent, matching the single ReadLine in StartPipeServer. Flush pushes
                // it out before the pipe is disposed.
                writer.Flush();
                return true;
            }
            catch
            {
                return false; // リスナーがいない場合など
            }
        }
    }
}
