using log4net;
using Fenrobex.Crpki.Remote.Sign.Management.Exceptions;
using Fenrobex.Crpki.Remote.Sign.Management.Model;
using Fenrobex.Crpki.Remote.Sign.Management.Properties;
using Fenrobex.Crpki.Remote.Sign.Management.Server;
using Fenrobex.Crpki.Remote.Sign.Management.Util;
using Fenrobex.Crpki.Remote.Sign.Management.Wrapper;
using System;
using System.Net.Http;
using System.Reflection;
using System.Windows.Forms;
using Fenrobex.Crpki.Remote.Sign.Management.Environment;

namespace Fenrobex.Crpki.Remote.Sign.Management
{
    /// <summary>
    /// Driver APP用アプリケーションコンテキスト
    /// </summary>
    public class DriverAppContext : ApplicationContext
    {
        /// <summary>Log4netクラス</summary>
        private static readonly ILog logger = LogManager.GetLogger(
            MethodBase.GetCurrentMethod().DeclaringType);


        /// <summary>gBizIDアクセスのstate</summary>
        private string state = string.Empty;
        /// <summary>gBizIDアクセスのnonce</summary>
        private string nonce = string.Empty;
        /// <summary>gBizIDアクセスのcodeVerifier</summary>
        private string codeVerifier = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <returns>void.</returns>
        public DriverAppContext()
        {
            // gBizIDでのログイン処理
            if (!LoginGbizID())
            {
                System.Environment.Exit(1);
                return;
            }
        }

        /// <summary>
        /// gBizIDの認可画面を開く処理
        /// </summary>
        /// <returns>ログイン実施できたらtrue.</returns>
        private bool LoginGbizID()
        {
            try
            {
                // カスタムURLスキーマが正しいものかチェック
                if (!IsValidCustomURLScheme())
                {
                    // エラーメッセージ
                    MessageBox.Show(Message.ERROR_APP_ENV, 
                        Resources.STR_WARN_GBIZ_LOGIN, 
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return false;
                }

                // stateを生成
                state = Oauth2Util.CreateState(Constants.START_TYPE_DRIVER);
                // nonceを生成
                nonce = Oauth2Util.CreateNonce();
                // codeVerifierを生成
                codeVerifier = Oauth2Util.CreateCodeVerifier();

                // gBizIDにログインする
                GbizIdAccessService.Login(state, nonce, codeVerifier);

                return true;
            }
            catch (CrpkiManagementException exception)
            {
                // エラーメッセージを表示する。
                MessageBox.Show(
                    exception.GetGbizIDDialogMessage(),
                    Resources.STR_WARN_GBIZ_LOGIN,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return false;
            }
        }

        /// <summary>
        /// カスタムURLスキーマのチェック
        /// </summary>
        /// <returns>正しいカスタムURLスキーマか判定</returns>
        private static bool IsValidCustomURLScheme()
        {
            EnvManager env = EnvManager.GetInstance();
            if (Constants.URL_SCHEME == env.RegistryEnv.CustomURL)
            {
                // カスタムURLスキーマが正しい場合
                return true;
            }
            else
            {
                // カスタムURLスキーマが正しくない場合
                return false;
            }
        }

        /// <summary>
        /// gBizIDの認可画面から戻ってきた時に呼ばれるメソッド
        /// </summary>
        /// <param name="uri">Uri.</param>
        /// <returns>gBizIDでのログインが成功したらtrue</returns>
        public bool OnAuthCallback(Uri uri)
        {
            try
            {
                NativeMessageBox.Show(Message.INFO_GBIZ_LOGIN, Resources.STR_LOGIN_END);

                // 認可画面からのレスポンスから、loginのHP認証にいくためのcodeを取得する。
                string code = AnalyzeGbizIDAuthResponse(uri);
                if (string.IsNullOrEmpty(code))
                {
                    return false;
                }

                // codeを使って、tokenを取得する。
                TokenInfo tokenInfo = GetToken(code);
                if (tokenInfo == null)
                {
                    return false;
                }

                // accessTokenを使って、HP認証をする。
                UserInfo userInfo = GetUserInfo(tokenInfo.AccessToken);
                if (userInfo == null)
                {
                    return false;
                }

                bool saveResult = SaveTokenInfo(tokenInfo.OriginalString);
                if (!saveResult)
                {
                    return false;
                }

                return true;
            }
            catch (Exception exception)
            {
                logger.Error(
                    string.Format(
                    LogMessage.ERROR_EXCEPTION, exception));

                // エラーメッセージ
                MessageBox.Show(
                    Message.ERROR_APP_END,
                    Resources.STR_APP_ERROR,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// gBizIDからレスポンスの解析を行う
        /// </summary>
        /// <param name="uri">Uri.</param>
        /// <returns>gBizIDから取得したcode.</returns>
        private string AnalyzeGbizIDAuthResponse(Uri uri)
        {
            try
            {
                return GbizIdAccessService.AnalyzeAuthResponse(uri, state, nonce, codeVerifier);
            }
            catch (CrpkiManagementException exception)
            {
                // エラーメッセージを表示する。
                MessageBox.Show(
                    exception.GetGbizIDDialogMessage(),
                    Resources.STR_WARN_GBIZ_LOGIN,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return null;
            }
        }

        /// <summary>
        /// gBizIDからレスポンスの解析を行う
        /// </summary>
        /// <param name="code">string.</param>
        /// <returns>getTokenで取得したレスポンスのModel.</returns>
        private TokenInfo GetToken(string code)
        {
            try
            {
                return GbizIdAccessService.GetToken(code, nonce, codeVerifier);
            }
            catch (CrpkiManagementException exception)
            {
                // エラーメッセージを表示する。
                MessageBox.Show(
                    exception.GetGbizIDDialogMessage(),
                    Resources.STR_WARN_GBIZ_LOGIN,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// gBizIDからレスポンスの解析を行う
        /// </summary>
        /// <param name="accessToken">accessToken.</param>
        /// <returns>getUserInfoで取得したレスポンスのModel.</returns>
        private UserInfo GetUserInfo(string accessToken)
        {
            try
            {
                return GbizIdAccessService.GetUserInfo(accessToken);
            }
            catch (CrpkiManagementException exception)
            {
                // エラーメッセージを表示する。
                MessageBox.Show(
                    exception.GetGbizIDDialogMessage(),
                    Resources.STR_WARN_GBIZ_LOGIN,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Tokenの登録
        /// </summary>
        /// <param name="tokenInfoStr">accessTokenとrefreshTokenのJSON文字列.</param>
        /// <returns>result boolean.</returns>
        private bool SaveTokenInfo(string tokenInfoStr)
        {
            bool credentialResult = CrpkiRemoteSignCommonDllWrapper.TryRegisterCredential(
                Constants.TARGETNAME_ACCESS_TOKEN, tokenInfoStr, Constants.CREDENTIAL_TYPE_TOKEN);
            if (!credentialResult)
            {
                MessageBox.Show(
                    Message.ERROR_TOKEN_SAVE,
                    Resources.STR_WARN_GBIZ_LOGIN,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                logger.Error(LogMessage.ERROR_ACCESS_TOKEN_SAVE_FAIL);
            }
            logger.Info(LogMessage.INFO_ACCESS_TOKEN_SAVE_SUCCESS);

            credentialResult = CrpkiRemoteSignCommonDllWrapper.TryRegisterCredential(
                Constants.TARGETNAME_REFRESH_TOKEN, tokenInfoStr, Constants.CREDENTIAL_TYPE_TOKEN);
            if (!credentialResult)
            {
                MessageBox.Show(
                    Message.ERROR_TOKEN_SAVE,
                    Resources.STR_WARN_GBIZ_LOGIN,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                logger.Error(LogMessage.ERROR_REFRESH_TOKEN_SAVE_FAIL);
            }
            logger.Info(LogMessage.INFO_REFRESH_TOKEN_SAVE_SUCCESS);
            return credentialResult;
        }
    }
}
