using log4net;
using Fenrobex.Crpki.Remote.Sign.Management.Environment;
using Fenrobex.Crpki.Remote.Sign.Management.Exceptions;
using Fenrobex.Crpki.Remote.Sign.Management.Forms;
using Fenrobex.Crpki.Remote.Sign.Management.Properties;
using System;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;

namespace Fenrobex.Crpki.Remote.Sign.Management
{
    /// <summary>リモート署名ツールのエントリポイントクラス</summary>
    public static class Program
    {
        /// <summary>Log4netクラス</summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>DriverのAppContextクラス</summary>
        private static DriverAppContext driverAppContext = null;

        /// <summary>アプリごとのメインクラス</summary>
        /// <param name="args">リモート署名ツールの起動時引数.</param>
        [STAThread]
        static void Main(string[] args)
        {
            bool isUiMode = args.Length == 0;
            bool isDriverMode = System.Linq.Enumerable.Contains(args, "driver");

            if (isUiMode)
            {
                ExecuteForUIMode();
            }
            else if (isDriverMode)
            {
                ExecuteForDriverMode();
            }
            else
            {
                if (args.Length > 0)
                {
                    SendArgsToExistingInstance(args[0]);
                }
            }
        }

        /// <summary>
        /// UI起動時の処理
        /// </summary>
        private static void ExecuteForUIMode()
        {
            Execute(false, Constants.MUTEX_NAME_APP, Constants.NAMED_PIPE_NAME_APP);
        }

        /// <summary>
        /// Driverから呼び出された時の処理
        /// </summary>
        private static void ExecuteForDriverMode()
        {
            Execute(true, Constants.MUTEX_NAME_DRIVER, Constants.NAMED_PIPE_NAME_DRIVER);
        }

        /// <summary>
        /// TopFormの初期設定
        /// </summary>
        /// <param name="isDriverMode">Driverから起動された時はtrue</param>
        /// <param name="mutexName">指定したMutex</param>
        /// <param name="pipeName">指定したPipe</param>
        private static void Execute(bool isDriverMode, string mutexName, string pipeName)
        {
            bool createNew;
            using (var mutex = new System.Threading.Mutex(true, mutexName, out createNew))
            {
                if (createNew)
                {
                    // Logの初期化処理
                    InitLogger();

                    // レジストリの復号化処理
                    if (!ReadRegistry()) return;

                    // SettingFileの読み込み処理
                    if (!ReadSettingFile()) return;

                    // バックグラウンドでパイプサーバを開始
                    Task.Run(() => StartPipeServer(pipeName));

                    // FormかApplicationContextかで処理を分岐
                    if (isDriverMode)
                    {
                        logger.Info(string.Format(LogMessage.INFO_TOOL_START, Constants.START_TYPE_DRIVER));

                        // ApplicationContextを使用する処理
                        driverAppContext = new DriverAppContext();
                        Application.Run(driverAppContext);
                    }
                    else
                    {
                        logger.Info(string.Format(LogMessage.INFO_TOOL_START, Constants.START_TYPE_APP));

                        // 通常のForm起動処理
                        Application.EnableVisualStyles();
                        Application.SetCompatibleTextRenderingDefault(false);
                        Application.Run(new TopForm());

                        logger.Info(string.Format(LogMessage.INFO_TOOL_END, Constants.START_TYPE_APP));
                    }
                }
            }
        }

        /// <summary>
        /// Driverから取得したgBizIDの認証情報があるかチェック
        /// </summary>
        /// <param name="pipeName">指定したPipe</param>
        private static void StartPipeServer(string pipeName)
        {
            while (true)
            {
                using (var pipeServer = new NamedPipeServerStream(pipeName, PipeDirection.In))
                {
                    pipeServer.WaitForConnection();

                    using (var sr = new StreamReader(pipeServer))
                    {
                        if (!HandleAuthCallback(sr.ReadLine()))
                        {
                            pipeServer.Dispose();
                            System.Environment.Exit(1);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 認可用のURLを受け取って、中身をパースした上で、正しければログイン処理に移る
        /// </summary>
        /// <param name="url">認証情報を含んだURL</param>
        /// <returns>正しく認証ができたかの結果</returns>
        private static bool HandleAuthCallback(string url)
        {
            try
            {
                Uri uri = new Uri(url);
                // gBizIDでの認可が終わった時
                if (uri.Host == Constants.REDIRECT_URL_GBIZ_LOGIN)
                {
                    // 認可情報からstateを抜き取り
                    string state = HttpUtility.ParseQueryString(uri.Query)["state"];
                    // 起動された時と同じ画面に戻る
                    if (state.StartsWith($"{Constants.START_TYPE_APP}-"))
                    {
                        // 認可が成功した時のリダイレクト
                        if (Application.OpenForms.Count > 0)
                        {
                            TopForm topForm = Application.OpenForms.OfType<TopForm>().FirstOrDefault();
                            topForm.BeginInvoke(new Action(() => topForm.OnAuthCallback(uri)));
                        }
                        return true;
                    }
                    else if (state.StartsWith($"{Constants.START_TYPE_DRIVER}-"))
                    {
                        if (driverAppContext != null)
                        {
                            bool result = driverAppContext.OnAuthCallback(uri);
                            logger.Info(string.Format(LogMessage.INFO_TOOL_END, Constants.START_TYPE_DRIVER));
                            if (result)
                            {
                                System.Environment.Exit(0);
                            }
                            else
                            {
                                System.Environment.Exit(1);
                            }
                            return false;
                        }
                    }
                    else
                    {
                        // その他のstateになっているとき
                        CrpkiManagementException exception = new CrpkiManagementException("GbizId auth response data is invalid.");
                        throw exception;
                    }
                }
                else if (uri.Host == Constants.REDIRECT_URL_GBIZ_LOGOUT)
                {
                    // ログアウト時
                    if (Application.OpenForms.Count > 0)
                    {
                        TopForm topForm = Application.OpenForms.OfType<TopForm>().FirstOrDefault();
                        topForm.BeginInvoke(new Action(() => topForm.OnLogoutCallback(uri)));
                        return true;
                    }
                    else
                    {
                        // Formはnullになっているとき
                        CrpkiManagementException exception =
                            new CrpkiManagementException("Form is nothing.");
                        throw exception;
                    }
                }

                // 予想できないURLの場合
                throw new CrpkiManagementException("Unknown error ocurred.");
            }
            catch (Exception exception)
            {
                logger.Error(string.Format(LogMessage.ERROR_EXCEPTION, exception));

                // エラーメッセージ
                MessageBox.Show(Message.ERROR_APP_END,
                                Resources.STR_APP_ERROR,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// 起動されているapp.exeに、urlのデータを送る処理
        /// </summary>
        /// <param name="arg">gBizIDの認可画面からのレスポンスを含んだurl</param>
        private static void SendArgsToExistingInstance(string arg)
        {
            // ドライバのパスでもトークンを送ることができるように、先に送った時のことを考慮
            if (TrySend(Constants.NAMED_PIPE_NAME_DRIVER, arg))
            {
                return;
            }
            // ドライバから送れないとき、アプリ本体に送る
            TrySend(Constants.NAMED_PIPE_NAME_APP, arg);
        }

        /// <summary>
        /// log4netの初期化
        /// </summary>
        private static void InitLogger()
        {
            var configFile = new FileInfo(Path.Combine(
                Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), Constants.LOG_SETTING_FILE));
            log4net.Config.XmlConfigurator.Configure(configFile);
        }

        /// <summary>
        /// レジストリ情報の読み込み
        /// </summary>
        /// <returns>読み込みが成功ならtrue</returns>
        private static bool ReadRegistry()
        {
            try
            {
                // レジストリの読み込み
                RegistryEnv registryEnv = RegistryUtil.Read();

                string gbizClientID
                    = DecryptAES256(registryEnv.GbizClientID, registryEnv.InstallID);
                registryEnv.GbizClientID = gbizClientID;

                string customURL
                    = DecryptAES256(registryEnv.CustomURL, registryEnv.InstallID);
                registryEnv.CustomURL = customURL;

                string rsspClientID
                    = DecryptAES256(registryEnv.RsspClientID, registryEnv.InstallID);
                registryEnv.RsspClientID = rsspClientID;

                string rsspURL = DecryptAES256(registryEnv.RsspURL, registryEnv.InstallID);
                registryEnv.RsspURL = rsspURL;

                string rsspClientSecret
                    = DecryptAES256(registryEnv.RsspClientSecret, registryEnv.InstallID);
                registryEnv.RsspClientSecret = rsspClientSecret;

                EnvManager.GetInstance().RegistryEnv = registryEnv;
                return true;
            }
            catch (Exception e)
            {
                logger.Error(LogMessage.ERROR_READ_REGISTRY_FAIL, e);
                MessageBox.Show(Message.ERROR_APP_INIT,
                                Resources.STR_ERROR_INIT_APP,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                return false;
            }
        }

        /// <summary>
        /// \t_リモート署名ツール="C://Program Files//FenroBex/CrpkiManagementTool/SettingFile.xml" のファイル読み込み
        /// </summary>
        /// <returns>読み込みが成功ならtrue</returns>
        private static bool ReadSettingFile()
        {
            try
            {
                // SettingFileの読み込み
                SettingFileEnv settingFileEnv = SettingFileUtil.ReadFile();

                // SettingFileの値のチェック
                if (!settingFileEnv.isValidCheck(int.Parse(settingFileEnv.Proxy)))
                {
                    // SettingFile期待値外エラー
                    logger.Error(LogMessage.ERROR_INVALID_SETTING_VALUE);
                    MessageBox.Show(Message.ERROR_INVALID_SETTING_VALUE,
                                    Resources.STR_ERROR_INIT_APP,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                    return false;
                }
                EnvManager.GetInstance().SettingFileEnv = settingFileEnv;
                return true;
            }
            catch (Exception e)
            {
                logger.Error(LogMessage.ERROR_READ_SETTINGFILE_FAIL, e);
                MessageBox.Show(Message.ERROR_APP_INIT,
                                Resources.STR_ERROR_INIT_APP,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                return false;
            }
        }

        /// <summary>
        /// レジストリ値の復号化処理
        /// </summary>
        /// <param name="encryptedData">暗号化された文字列.</param>
        /// <param name="key">利用するkey.</param>
        /// <returns>復号化された文字列.</returns>
        private static string DecryptAES256(string encryptedData, byte[] key)
        {
            if (string.IsNullOrEmpty(encryptedData))
            {
                CrpkiManagementException ex
                    = new CrpkiManagementException("Encrypt data is empty.");
                throw ex;
            }

            if (key.Length != 32)
            {
                CrpkiManagementException ex
                    = new CrpkiManagementException("Key length is invalid.");
                throw ex;
            }

            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.PKCS7;

                using (ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, null))
                using (MemoryStream encryptedStream = new MemoryStream(Convert.FromBase64String(encryptedData)))
                using (CryptoStream cryptoStream = new CryptoStream(encryptedStream, decryptor, CryptoStreamMode.Read))
                using (StreamReader reader = new StreamReader(cryptoStream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// 引数で与えられたURL(=gBizIDログイン後のリダイレクトURL)をドライバにパイプ経由で送信
        /// </summary>
        /// <param name="pipeName">NamedPipe名</param>
        /// <param name="message">送るメッセージ</param>
        /// <returns>
        /// 宛先のプロセスが未起動だったり、2秒待っても受け取ってもらえなかったりしてtrueを返さなければ、false
        /// </returns>
        /// <remarks>
        /// driver.exe未起動の場合、pipeの宛先がいないためConnectで例外が発生
        /// pipe受信側がサーバーモードでないとき、Connectで例外が発生
        /// </remarks>
        private static bool TrySend(string pipeName, string message)
        {
            try
            {
                using (var pipeClient = new NamedPipeClientStream(".", pipeName, PipeDirection.Out))
                {
                    pipeClient.Connect(2000);
                    using (var sw = new StreamWriter(pipeClient))
                    {
                        sw.WriteLine(message);
                        sw.Flush();
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
