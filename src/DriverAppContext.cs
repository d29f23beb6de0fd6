/*
 * Runs the driver-mode login as a WinForms application context. The constructor shows a wait form
 * and starts an OAuth login, and the process then idles in the message loop until the redirect
 * arrives. The state, nonce and code verifier made in LoginGbizID are kept in fields, because
 * OnAuthCallback, which Program calls later from its pipe thread, needs the same values.
 * OnAuthCallback uses them to check the response, redeem the code for tokens, fetch user info and
 * store the token JSON as credentials. loginResultFlag decides whether closing the wait form ends
 * the process with exit code 1. Each service step that throws CrpkiManagementException becomes an
 * error dialog and a null or false result.
 */
using System;
using System.Windows.Forms;
using log4net;
using Fenrobex.Crpki.Remote.Sign.Management.Exceptions;
using Fenrobex.Crpki.Remote.Sign.Management.Forms;
using Fenrobex.Crpki.Remote.Sign.Management.Server;
using Fenrobex.Crpki.Remote.Sign.Management.Util;
using Fenrobex.Crpki.Remote.Sign.Management.Properties;
using Fenrobex.Crpki.Remote.Sign.Management.Wrapper;

namespace Fenrobex.Crpki.Remote.Sign.Management
{
    /// <summary>
    /// ドライバーアプリ.
    /// </summary>
    public class DriverAppContext : ApplicationContext
    {
        /// <summary>ログインフラグ</summary>
        private bool loginResultFlag;

        /// <summary>待機画面</summary>
        private WaitForm? waitForm;

        /// <summary>認証処理で生成したState</summary>
        private string state = string.Empty;

        /// <summary>認証処理で生成したNonce</summary>
        private string nonce = string.Empty;

        /// <summary>認証処理で生成したCodeVerifier</summary>
        private string codeVerifier = string.Empty;

        /// <summary>ロガー</summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(DriverAppContext));

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DriverAppContext()
        {
            // ログインフラグ初期化
            loginResultFlag = false;

            // 待機画面　初期化
            waitForm = new WaitForm();
            // Both handlers are attached before Show. A close by the user or by the Cancel button
            // therefore reaches WaitForm_FormClosed, which exits the process unless a callback has
            // already arrived.
            waitForm.CancelClicked += WaitForm_CancelClicked;
            waitForm.FormClosed += WaitForm_FormClosed;

            // 待機画面　表示
            waitForm.ShowInTaskbar = true;
            // Show is non-modal, so the constructor goes on to start the login while the form
            // stays visible.
            waitForm.Show();
            waitForm.TopMost = true;
            // ReSharper disable once RedundantAssignment
            waitForm.TopMost = false; // 前面表示を一時的に有効化するために呼ぶ必要があります

            // gBizIDログイン＆IDトークン登録
            if (!LoginGbizID())
            {
                // gBizIDログイン失敗
                if (waitForm != null)
                {
                    // Closing the form here while loginResultFlag is still false fires
                    // WaitForm_FormClosed, which calls Environment.Exit(1). A login that fails to
                    // start therefore ends the process before Application.Run begins its loop.
                    waitForm.Close();
                    waitForm = null;
                }
            }
        }

        /// <summary>
        /// 待機画面FormCloseイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void WaitForm_FormClosed(object? sender, EventArgs e)
        {
            // Only a close that happens before OnAuthCallback sets the flag counts as
            // cancellation. After a callback, the same event is ignored so the callback can finish
            // and choose the exit code.
            if (!loginResultFlag)
            {
                // 画面を閉じたとき、または閉じたボタン押下時
                System.Environment.Exit(1);
            }
        }

        /// <summary>
        /// 待機画面CancelClickedイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void WaitForm_CancelClicked(object? sender, EventArgs e)
        {
            if (waitForm != null)
            {
                // Cancel only closes the form; the exit itself happens in WaitForm_FormClosed.
                // Nulling the field keeps the later Close calls in the constructor or in
                // OnAuthCallback from touching a closed form.
                waitForm.Close();
                waitForm = null;
            }
        }

        /// <summary>
        /// gBizIDログイン
        /// </summary>
        /// <returns>true:成功、false:失敗</returns>
        private bool LoginGbizID()
        {
            try
            {
                // カスタムURLスキーム妥当性確認
                if (!IsValidCustomURLScheme())
                {
                    // URL不正のため処理中断
                    var message = Properties.Message.ERROR_APP_ENV;
                    var caption = Resources.STR_WARN_GBIZ_LOGIN;
                    // WinForms MessageBox is used here, while the completion notice in
                    // OnAuthCallback uses NativeMessageBox so that it shows as topmost.
                    MessageBox.Show(text: message, caption: caption, buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Error);
                    // Returning false makes the constructor close the wait form, which ends the
                    // process.
                    return false;
                }

                // 認証処理に必要な情報を作成
                state = Oauth2Util.CreateState(appName: Constants.START_TYPE_DRIVER);
                nonce = Oauth2Util.CreateNonce();
                // All three values are stored in fields because OnAuthCallback must pass the same
                // ones when it checks the response and redeems the code. A second call would
                // overwrite them.
                codeVerifier = Oauth2Util.CreateCodeVerifier();

                // gBizIDログイン
                GbizIdAccessService.Login(state: state, nonce: nonce, codeVerifier: codeVerifier);

                // ここでは処理を終了する
                // OAuth認証が完了するとOnAuthCallback()で次の処理を行う
                return true;
            }
            catch (CrpkiManagementException ex)
            {
                // gBizIDログイン処理に失敗
                var message = ex.GetGbizIDDialogMessage();
                var caption = Resources.STR_WARN_GBIZ_LOGIN;
                MessageBox.Show(text: message, caption: caption, buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// カスタムURLスキーム妥当性確認
        /// </summary>
        /// <returns>true:妥当、false:不正</returns>
        private static bool IsValidCustomURLScheme()
        {
            var env = Environment.EnvManager.GetInstance();
            // This is an exact string match against the custom URL that ReadRegistry decrypted at
            // startup. Any difference, such as case or a trailing character, aborts the login.
            if (Constants.URL_SCHEME == env.RegistryEnv.CustomURL)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// OAuth認証完了時のコールバックメソッド
        /// </summary>
        /// <param name="uri">認証レスポンスデータを含むURI情報</param>
        /// <returns>true:正常終了、false:異常終了</returns>
        public bool OnAuthCallback(Uri uri)
        {
            // Steps run in order and stop at the first null or false: close the wait form, tell
            // the user login finished, check the redirect and take the code, redeem it for tokens,
            // fetch user info, then store the raw token JSON. Program turns a false result into
            // exit code 1.
            try
            {
                // 待機画面　終了
                loginResultFlag = true; // ログインフラグをtrueにしておくことで、waitForm_FormClosedの後続処理で意図せずアプリ終了することを防ぐ
                if (waitForm != null)
                {
                    waitForm.Close();
                    waitForm = null;
                }

                // ログイン処理完了のお知らせ
                NativeMessageBox.Show(Properties.Message.INFO_GBIZ_LOGIN, Resources.STR_LOGIN_END);

                // 認証レスポンスデータに含まれるcodeを抜き出す
                var code = AnalyzeGbizIDAuthResponse(uri);
                // A null or empty code means the response was rejected; AnalyzeGbizIDAuthResponse
                // has already shown the error dialog.
                if (string.IsNullOrEmpty(code))
                {
                    return false;
                }

                // トークン取得
                var tokenInfo = GetToken(code);
                // GetToken returns null only after showing its own dialog, so no further message
                // is needed here.
                if (tokenInfo == null)
                {
                    return false;
                }

                // 利用者情報取得
                var userInfo = GetUserInfo(tokenInfo.AccessToken);
                // The user info is not used further; a successful call is only the condition for
                // storing the tokens.
                if (userInfo == null)
                {
                    return false;
                }

                // クレデンシャル登録
                return SaveTokenInfo(tokenInfo.OriginalString);        

            }
            catch (Exception ex)
            {
                // This catch also covers exceptions from SaveTokenInfo and NativeMessageBox, which
                // have no handler of their own.
                logger.Error(string.Format(Properties.LogMessage.ERROR_EXCEPTION, ex));
                MessageBox.Show(text: Properties.Message.ERROR_APP_END, caption: Resources.STR_APP_ERROR, buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// 認証レスポンスの解析
        /// </summary>
        /// <param name="uri">URI</param>
        /// <returns>認可コード</returns>
        private string? AnalyzeGbizIDAuthResponse(Uri uri)
        {
            try
            {
                // Passes the values stored by LoginGbizID. Any CrpkiManagementException from the
                // service becomes a dialog and a null code.
                return GbizIdAccessService.AnalyzeAuthResponse(uri: uri, state: state, nonce: nonce, codeVerifier: codeVerifier);
            }
            catch (CrpkiManagementException ex)
            {
                // 処理失敗
                var message = ex.GetGbizIDDialogMessage();
                var caption = Resources.STR_WARN_GBIZ_LOGIN;
                MessageBox.Show(text: message, caption: caption, buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// トークン取得
        /// </summary>
        /// <param name="code">認可コード</param>
        /// <returns>トークン情報</returns>
        private Model.TokenInfo? GetToken(string code)
        {
            try
            {
                // The nonce and code verifier from the same LoginGbizID call go with the code, so
                // a redirect can only be redeemed with the values of the login that started it.
                return GbizIdAccessService.GetToken(code: code, nonce: nonce, codeVerifier: codeVerifier);
            }
            catch (CrpkiManagementException ex)
            {
                // ログイン処理失敗
                var message = ex.GetGbizIDDialogMessage();
                var caption = Resources.STR_WARN_GBIZ_LOGIN;
                MessageBox.Show(text: message, caption: caption, buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Fetches the user profile with the access token. On CrpkiManagementException it shows the
        /// login warning and returns null, which stops OnAuthCallback before any credential is
        /// stored.
        /// </summary>
        private Model.UserInfo? GetUserInfo(string accessToken)
        {
            try
            {
                return GbizIdAccessService.GetUserInfo(accessToken);
            }
            catch (CrpkiManagementException ex)
            {
                // ログイン処理失敗
                var message = ex.GetGbizIDDialogMessage();
                var caption = Resources.STR_WARN_GBIZ_LOGIN;
                MessageBox.Show(text: message, caption: caption, buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// トークン保存
        /// </summary>
        /// <param name="tokenInfoStr">トークン情報(JSON)</param>
        /// <returns>true:正常終了、false:異常終了</returns>
        private bool SaveTokenInfo(string tokenInfoStr)
        {
            // アクセストークンをCredential登録
            if (!CrpkiRemoteSignCommonDllWrapper.TryRegisterCredential(Constants.TARGETNAME_ACCESS_TOKEN,
                tokenInfoStr, Constants.CREDENTIAL_TYPE_TOKEN))
            {
                // アクセストークン保存失敗
                var message = Properties.Message.ERROR_TOKEN_SAVE;
                var caption = Resources.STR_WARN_GBIZ_LOGIN;
                // A warning icon is used here, unlike the login failures above. Returning here
                // skips the refresh-token registration.
                MessageBox.Show(text: message, caption: caption, buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Warning);
                logger.Error(Properties.LogMessage.ERROR_ACCESS_TOKEN_SAVE_FAIL);
                return false;
            }
            logger.Info(Properties.LogMessage.INFO_ACCESS_TOKEN_SAVE_SUCCESS);

            // リフレッシュトークンをCredential登録
            var result = CrpkiRemoteSignCommonDllWrapper.TryRegisterCredential(Constants.TARGETNAME_REFRESH_TOKEN,
                tokenInfoStr, Constants.CREDENTIAL_TYPE_TOKEN);
            // Both targets receive the same full token JSON; only the target name differs. Either
            // failure returns false.
            if (!result)
            {
                // リフレッシュトークン保存失敗
                var message = Properties.Message.ERROR_TOKEN_SAVE;
                var caption = Resources.STR_WARN_GBIZ_LOGIN;
                MessageBox.Show(text: message, caption: caption, buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Warning);
                logger.Error(Properties.LogMessage.ERROR_REFRESH_TOKEN_SAVE_FAIL);
                return false;
            }

            logger.Info(Properties.LogMessage.INFO_REFRESH_TOKEN_SAVE_SUCCESS);

            // Credential登録成功でtrueを返す
            return result;
        }
    }
}
