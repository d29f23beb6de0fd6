/*
 * Runs the tool's top menu and carries GビズID login from the button press to certificate
 * registration in Windows. A login click stores a fresh state, nonce and code verifier in fields,
 * asks GbizIdAccessService to start the login, locks this form behind a wait form and starts a
 * ten-minute timer. OnAuthCallback acts only while that timer runs. It then passes the stored
 * values on to turn the returned URI into a code, a token and user info, saves the token, fetches
 * the certificate list and registers the chosen certificate. Cancel, timeout and the callback each
 * stop the timer, close the wait form and unlock the form. Logout, certificate deletion and proxy
 * settings are separate one-shot flows.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using log4net;

using Fenrobex.Crpki.Remote.Sign.Management.Exceptions;
using Fenrobex.Crpki.Remote.Sign.Management.Properties;
using Fenrobex.Crpki.Remote.Sign.Management.Server;
using Fenrobex.Crpki.Remote.Sign.Management.Util;
using Fenrobex.Crpki.Remote.Sign.Management.Wrapper;
using Fenrobex.Crpki.Remote.Sign.Management.Environment;

using Message = Fenrobex.Crpki.Remote.Sign.Management.Properties.Message;

namespace Fenrobex.Crpki.Remote.Sign.Management.Forms
{
    /// <summary>
    /// トップ画面
    /// </summary>
    public partial class TopForm : Form
    {
        /// <summary>ロガー</summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(TopForm));

        /// <summary>待機画面</summary>
        private WaitForm waitForm;

        /// <summary>ログイン待機タイマー</summary>
        private Timer loginButtonTimer;

        /// <summary>ログイン待機タイムアウト（ミリ秒）</summary>
        private const int LoginButtonTimeoutMs = 600000;

        /// <summary>状態</summary>
        private string state = string.Empty;

        /// <summary>リプレイ防止検査用状態</summary>
        private string nonce = string.Empty;

        /// <summary>
        /// Created in LoginGbizID together with state and nonce, and passed with them to Login,
        /// AnalyzeAuthResponse and GetToken; a second login click overwrites all three, so a
        /// callback from an earlier attempt is handled with the newer values.
        /// </summary>
        private string codeVerifier = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TopForm()
        {
            // Must run first: InitializeText writes to the controls that InitializeComponent
            // creates, replacing the designer texts with resource strings.
            InitializeComponent();
            InitializeText();
        }

        /// <summary>
        /// テキスト初期化
        /// </summary>
        private void InitializeText()
        {
            this.Text = FormUtil.GetTitle();

            Lbl_Title.Text = Resources.STR_UI_CRPKI_MANAGEMENT_TOOL;
            Btn_ProxyInfo.Text = Resources.STR_UI_PROXY_SETTING;
            Lbl_NavigationProxyInfo.Text = Resources.STR_UI_PROXY_SETTING_NAVIGATION;
            Btn_CertDelete.Text = Resources.STR_UI_CERT_DELETE;
            Lbl_NavigationCertDelete.Text = Resources.STR_UI_CERT_DELETE_NAVIGATION;
            Btn_GbizIDLogin.Text = Resources.STR_CERT_REG;
            Lbl_NavigationGbizIdLogin.Text = Resources.STR_CERT_REG_NAVIGATION;
            Btn_GbizIDLogout.Text = Resources.STR_UI_GBIZ_LOGOUT;
            Lbl_NavigationGbizIdLogout.Text = Resources.STR_UI_GBIZ_LOGOUT_NAVIGATION;
            Btn_Terminate.Text = Resources.STR_UI_END;
            // If there is no entry assembly or no informational-version attribute, the
            // null-conditional chain yields null, and the label's designer value "1.0.0" is still
            // replaced because the assignment below always runs.
            string version = System.Reflection.Assembly.GetEntryAssembly()?.GetCustomAttribute<System.Reflection.AssemblyInformationalVersionAttribute>()?.InformationalVersion;
            Lbl_Version.Text = version;
        }

        /// <summary>
        /// 「通信環境設定」ボタン押下時処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントデータ</param>
        private void Btn_ProxyInfo_Click(object sender, System.EventArgs e)
        {
            logger.Debug("トップ画面で通信環境設定ボタンが押下されました。");
            // Modal: the top form is blocked until the proxy dialog closes, and its result is not
            // read.
            ProxyInfoForm form = new ProxyInfoForm();
            form.ShowDialog();
        }

        /// <summary>
        /// 「証明書登録」ボタン押下時処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントデータ</param>
        private void Btn_GbizIDLogin_Click(object sender, System.EventArgs e)
        {
            // Locks the top form while the login is pending; each exit path (login failure,
            // cancel, timeout, callback) sets Enabled back to true.
            this.Enabled = false;
            waitForm = new WaitForm();
            waitForm.CancelClicked += WaitForm_CancelClicked; // キャンセルボタンイベントを登録
            // Show(this) makes the top form the owner, so the wait form stays above it.
            waitForm.Show(this);
            logger.Debug("トップ画面でGビズIDログインボタンが押下されました。");
            // On failure LoginGbizID has already shown its own error, so only the wait form and
            // the lock are undone here and no timer is started.
            if (!LoginGbizID())
            {
                if (waitForm != null)
                {
                    waitForm.Close();
                    waitForm = null;
                }
                this.Enabled = true;
                return;
            }
            // The timer is created once and reused, so the Tick handler is attached only once
            // however often login is clicked.
            if (loginButtonTimer == null)
            {
                loginButtonTimer = new Timer();
                loginButtonTimer.Interval = LoginButtonTimeoutMs;
                loginButtonTimer.Tick += LoginButtonTimer_Tick;
            }
            // Start begins a new 600000 ms (10 minute) wait; while the timer is running,
            // OnAuthCallback treats a login as pending.
            loginButtonTimer.Start();
        }

        /// <summary>
        /// Invoked when the wait form's cancel button is pressed; stopping the timer makes
        /// OnAuthCallback ignore any later callback for this attempt.
        /// </summary>
        private void WaitForm_CancelClicked(object sender, EventArgs e)
        {
            loginButtonTimer.Stop();
            if (waitForm != null) {
                waitForm.Close();
                waitForm = null;
            }
            this.Enabled = true;
        }

        /// <summary>
        /// Runs on the UI thread once the ten minutes pass with no callback; stopping first keeps
        /// it from firing every ten minutes and marks the login as no longer pending.
        /// </summary>
        private void LoginButtonTimer_Tick(object sender, EventArgs e)
        {
            loginButtonTimer.Stop();

            if (waitForm != null)
            {
                waitForm.Close();
                waitForm = null;
            }

            this.Enabled = true;
            // The timeout warning is shown only after the form is unlocked, so the user can act
            // right after closing it.
            MessageBox.Show(
                Message.WARN_GBIZ_LOGIN_TIMEOUT,
                Resources.STR_WARN_GBIZ_LOGIN_TIMEOUT,
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 「終了」ボタン押下時処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントデータ</param>
        private void Btn_Terminate_Click(object sender, System.EventArgs e)
        {
            logger.Debug("トップ画面で終了ボタンが押下されました。");
            Close();
        }

        /// <summary>
        /// 「証明書削除」ボタン押下時処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントデータ</param>
        private void Btn_CertDelete_Click(object sender, System.EventArgs e)
        {
            logger.Debug("トップ画面で証明書削除ボタンが押下されました。");
            // Only the Yes answer leads to deletion; No closes the prompt with nothing changed.
            DialogResult result = MessageBox.Show(
                Message.INFO_CERT_DELETE_CONF,
                Resources.STR_CERT_DELETE_CONF,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Information);

            // 「はい」ボタン押下時
            if (result == DialogResult.Yes)
            {
                DeleteCertInfo();
            }
        }

        /// <summary>
        /// 証明書情報削除処理
        /// </summary>
        private void DeleteCertInfo()
        {
            // The certificate is removed first and the key-ID credential second; if the first
            // fails, the credential is left untouched, and if the second fails the certificate has
            // already been removed.
            if (!CrpkiRemoteSignCommonDllWrapper.TryDeleteCertificate())
            {
                logger.Error(LogMessage.ERROR_CERT_DELETE_FAIL);
                MessageBox.Show(
                    Message.WARN_CERT_DELETE,
                    Resources.STR_WARN_CERT_DELETE,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            if (!CrpkiRemoteSignCommonDllWrapper.TryDeleteCredential(Constants.TARGETNAME_KEYID))
            {
                logger.Error(LogMessage.ERROR_CERT_DELETE_FAIL);
                MessageBox.Show(
                    Message.WARN_CERT_DELETE,
                    Resources.STR_WARN_CERT_DELETE,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            // Reached only when both delete calls returned true.
            logger.Info(LogMessage.INFO_CERT_DELETE_SUCCESS);
            MessageBox.Show(
                Message.INFO_CERT_DELETE,
                Resources.STR_CERT_DELETE_END,
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        /// <summary>
        /// 「GビズIDログアウト」ボタン押下時処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントデータ</param>
        private void Btn_GbizIDLogout_Click(object sender, System.EventArgs e)
        {
            // The confirmation is the only guard; answering No leaves the login state as it is.
            DialogResult result = MessageBox.Show(
                Message.INFO_GBIZ_LOGOUT_CONF,
                Resources.STR_LOGOUT_CONF,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Information);

            // 「はい」ボタン押下時
            if (result == DialogResult.Yes)
            {
                LogoutGbizID();
            }
        }

        /// <summary>
        /// GビズIDログアウト処理
        /// </summary>
        private static void LogoutGbizID()
        {
            // Only sends the logout request; stored tokens are removed later, in OnLogoutCallback,
            // when the URL-scheme callback arrives.
            try
            {
                // Gビズログアウトリクエスト
                GbizIdAccessService.Logout();
            }
            catch (CrpkiManagementException)
            {
                // Only CrpkiManagementException is caught here; any other exception leaves this
                // method.
                MessageBox.Show(Message.WARN_GBIZ_LOGOUT, Resources.STR_WARN_GBIZ_LOGOUT, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        // URLスキームのコールバック処理（ログイン）
        public void OnAuthCallback(Uri uri)
        {
            // Everything in the flow, including exceptions from the helper calls, is caught by the
            // catch at the end, which logs and shows a generic error.
            try
            {
                // 画面を前面に表示する
                TopMost = true;
                // Setting TopMost true then false brings the form to the front without leaving it
                // always on top.
                TopMost = false;
                // 外部ブラウザ表示中にロック解除を許可
                // 外部ブラウザが立ち上がっていなければフォームロックモードでここは何も処理しない
                if (loginButtonTimer == null || loginButtonTimer.Enabled == false)
                {
                    // With no timer or a stopped one (cancelled, timed out or already handled),
                    // the callback is dropped silently and the form state is left as it is.
                    return;
                }
                // Stopping here consumes the attempt, so a repeated callback for the same login
                // hits the check above and is ignored.
                loginButtonTimer?.Stop();

                if (waitForm != null)
                {
                    waitForm.Close();
                    waitForm = null;
                }

                this.Enabled = true;
                // The login-done message is shown before the response is checked, so it appears
                // even when one of the steps below then fails with its own error.
                MessageBox.Show(Message.INFO_GBIZ_LOGIN, Resources.STR_LOGIN_END, MessageBoxButtons.OK, MessageBoxIcon.Information);

                // GビズIDログインレスポンスの解析
                string code = AnalyzeGbizIDAuthResponse(uri);
                // Each helper below shows its own error and returns null or false, so this method
                // only has to stop; a null code from AnalyzeGbizIDAuthResponse and an empty one
                // are treated alike.
                if (string.IsNullOrEmpty(code))
                {
                    return;
                }

                // GビズIDトークン取得
                Model.TokenInfo tokenInfo = GetToken(code);
                if (tokenInfo == null)
                {
                    // User info is requested only to confirm the token works; its fields are not
                    // read further, but a null result still stops the flow before anything is
                    // saved.
                    return;
                }

                // GビズIDユーザー情報取得
                Model.UserInfo userInfo = GetUserInfo(tokenInfo.AccessToken);
                if (userInfo == null)
                {
                    return;
                }

                // トークン情報保存
                if (!SaveTokenInfo(tokenInfo.OriginalString))
                {
                    // Tokens are stored before the certificate list is fetched, so they stay saved
                    // even if the list step or the registration fails afterwards.
                    return;
                }

                // 証明書情報一覧を取得
                var certInfoList = GetCertInfoList(tokenInfo.AccessToken);

                // 証明書が取得できなかった場合
                if (certInfoList == null)
                {
                    // Null means the fetch failed and a warning was already shown; an empty list
                    // is a separate case handled below with its own warning.
                    return;
                }

                // 証明書情報一覧をシリアルの大きさ降順で取得
                var orderByCertInfoList = certInfoList
                                            .OrderByDescending(x => x.SerialNumber)
                                            .ToList();
                // Sorting puts the largest SerialNumber first, using the default comparison for
                // that property's type; with one entry the order does not matter.
                logger.Info(string.Format(LogMessage.INFO_CERT_LIST_GET_SUCCESS, orderByCertInfoList.Count));

                // 証明書情報が取得できなかった場合
                if (orderByCertInfoList.Count <= 0 )
                {
                    MessageBox.Show(Message.WARN_CERT_LIST_EMPTY, Resources.STR_WARN_CERT_LIST_GET, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // 取得した証明書情報が複数件の場合
                    Model.CertInfo certInfo;
                    // Two or more certificates go to CertListForm, where cancelling ends the flow
                    // with no message; exactly one is used directly.
                    if (orderByCertInfoList.Count > 1)
                    {
                        // 証明書一覧画面を表示
                        CertListForm certListForm = new CertListForm(orderByCertInfoList);
                        if (certListForm.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }

                        certInfo = certListForm.SelectedCertInfo;
                    }
                    else
                    {
                        // 取得した証明書の有効期限切れた場合は、警告画面を表示して、「いいえ」が押下されたら処理を終了する
                        certInfo = orderByCertInfoList[0];
                        // The && short-circuits, so the expiry prompt appears only for an expired
                        // certificate, and anything other than Yes ends the flow; this check runs
                        // only on the single-certificate path.
                        if (certInfo.IsExpired() && MessageBox.Show(
                                Message.WARN_CERT_REG_CERT_EXPIRED,
                                Resources.STR_CERT_REG_CONF_EXPIRED,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Warning) != DialogResult.Yes)
                        {
                            return;
                        }
                    }

                    // 選択した証明書登録先選択画面を表示
                    ProviderSelectForm providerSelectForm = new ProviderSelectForm();
                    // Unlike cancelling the certificate list, cancelling the registration-target
                    // choice shows a cancel notice before returning.
                    if (providerSelectForm.ShowDialog() != DialogResult.OK)
                    {
                        MessageBox.Show(Message.INFO_CANCEL_CERT_REG, Resources.STR_CERT_REG_CANCEL, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // 取得した証明書情報をWindowsに登録（上書き登録）
                    RegCert(certInfo, (int)providerSelectForm.SelectedProvider);
                }
            }
            catch (Exception e)
            {
                // The exception text goes only to the log; the user sees a generic
                // application-error message.
                logger.Error(string.Format(LogMessage.ERROR_EXCEPTION, e));
                MessageBox.Show(Message.ERROR_APP_END, Resources.STR_APP_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // URLスキームのコールバック処理（ログアウト）
        public void OnLogoutCallback(Uri uri)
        {
            try
            {
                // 画面を前面に表示する
                TopMost = true;
                // Same bring-to-front trick as in OnAuthCallback.
                TopMost = false;

                logger.Debug("GビズIDログアウト後のコールバックを処理します");

                // トークン情報を削除する
                if (!DeleteTokenInfo())
                {
                    // DeleteTokenInfo has already shown its warning and logged the failure, so the
                    // logout-done message is skipped.
                    return;
                }

                MessageBox.Show(Message.INFO_GBIZ_LOGOUT, Resources.STR_LOGOUT_END, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception e)
            {
                logger.Error(string.Format(LogMessage.ERROR_EXCEPTION, e));
                MessageBox.Show(Message.ERROR_APP_END, Resources.STR_APP_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// GビズIDログイン
        /// </summary>
        /// <returns>処理の正否</returns>
        private bool LoginGbizID()
        {
            try
            {
                // カスタムURLスキームが有効か判定
                if(!IsValidCustomURLScheme())
                {
                    // Without the expected custom URL scheme registered, no state is created and
                    // no login request is sent.
                    MessageBox.Show(Message.ERROR_APP_ENV, Resources.STR_WARN_GBIZ_LOGIN, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // OAuth2認可コード取得時に送るstateを作成
                state = Oauth2Util.CreateState(Constants.START_TYPE_APP);
                // A new nonce and code verifier are made for every attempt, replacing the previous
                // ones that OnAuthCallback would otherwise use.
                nonce = Oauth2Util.CreateNonce();
                codeVerifier = Oauth2Util.CreateCodeVerifier();

                // リモート署名連携アプリケーションにGビズIDログインを要求する
                GbizIdAccessService.Login(state, nonce, codeVerifier);

                // True only means the login request was issued; the result arrives later through
                // OnAuthCallback.
                return true;
            }
            catch (CrpkiManagementException exception)
            {
                MessageBox.Show(exception.GetGbizIDDialogMessage(), Resources.STR_WARN_GBIZ_LOGIN, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// カスタムURLスキームが有効かどうか判定
        /// </summary>
        /// <returns>判定結果</returns>
        private bool IsValidCustomURLScheme()
        {
            EnvManager env = EnvManager.GetInstance();
            // Exact, case-sensitive string comparison against the registry value; a differing or
            // null CustomURL gives false.
            if(Constants.URL_SCHEME == env.RegistryEnv.CustomURL)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// GビズIDログインレスポンスの解析
        /// </summary>
        /// <param name="uri">リモート署名連携アプリケーションから呼び出されたURL文字列</param>
        /// <returns>GビズIDから返ってきたcode</returns>
        private string AnalyzeGbizIDAuthResponse(Uri uri)
        {
            try
            {
                // 処理結果を解析
                return GbizIdAccessService.AnalyzeAuthResponse(uri, state, nonce, codeVerifier);
            }
            catch (CrpkiManagementException exception)
            {
                MessageBox.Show(exception.GetGbizIDDialogMessage(), Resources.STR_WARN_GBIZ_LOGIN, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Null is the failure signal; OnAuthCallback stops on it without a further
                // message.
                return null;
            }
        }

        /// <summary>
        /// GビズIDトークンを取得
        /// </summary>
        /// <param name="code">認可コード</param>
        /// <returns>アクセストークン/リフレッシュトークン</returns>
        private Model.TokenInfo GetToken(string code)
        {
            try
            {
                // The same nonce and code verifier as the authorization request are passed with
                // the code.
                return GbizIdAccessService.GetToken(code, nonce, codeVerifier);
            }
            catch (CrpkiManagementException exception)
            {
                MessageBox.Show(exception.GetGbizIDDialogMessage(), Resources.STR_WARN_GBIZ_LOGIN, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// GビズIDユーザー情報取得
        /// </summary>
        /// <param name="accessToken">アクセストークン</param>
        /// <returns>GビズIDユーザー情報</returns>
        private Model.UserInfo GetUserInfo(string accessToken)
        {
            try
            {
                return GbizIdAccessService.GetUserInfo(accessToken);
            }
            catch (CrpkiManagementException exception)
            {
                MessageBox.Show(exception.GetGbizIDDialogMessage(), Resources.STR_WARN_GBIZ_LOGIN, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// トークン情報保存
        /// </summary>
        /// <param name="tokenInfoStr">トークン情報</param>
        /// <returns>処理の正否</returns>
        private bool SaveTokenInfo(string tokenInfoStr)
        {
            // アクセストークン保存
            bool ret = CrpkiRemoteSignCommonDllWrapper.TryRegisterCredential(Constants.TARGETNAME_ACCESS_TOKEN, tokenInfoStr, Constants.CREDENTIAL_TYPE_TOKEN);
            // Both credential entries receive the same full token string under different target
            // names.
            if(!ret)
            {
                MessageBox.Show(Message.ERROR_TOKEN_SAVE, Resources.STR_WARN_GBIZ_LOGIN, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                logger.Error(LogMessage.ERROR_ACCESS_TOKEN_SAVE_FAIL);
                return false;
            }
            logger.Info(LogMessage.INFO_ACCESS_TOKEN_SAVE_SUCCESS);

            // リフレッシュトークン保存
            ret = CrpkiRemoteSignCommonDllWrapper.TryRegisterCredential(Constants.TARGETNAME_REFRESH_TOKEN, tokenInfoStr, Constants.CREDENTIAL_TYPE_TOKEN);
            // If this second save fails, the access-token entry written above stays stored.
            if(!ret)
            {
                MessageBox.Show(Message.ERROR_TOKEN_SAVE, Resources.STR_WARN_GBIZ_LOGIN, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                logger.Error(LogMessage.ERROR_REFRESH_TOKEN_SAVE_FAIL);
                return false;
            }
            logger.Info(LogMessage.INFO_REFRESH_TOKEN_SAVE_SUCCESS);

            // Always true here, since every failure returned earlier.
            return ret;
        }

        /// <summary>
        /// 証明書情報一覧取得
        /// </summary>
        /// <param name="accessToken">アクセストークン</param>
        /// <returns>証明書情報一覧</returns>
        private System.Collections.Generic.List<Model.CertInfo> GetCertInfoList(string accessToken)
        {
            try
            {
                return RsspAccessService.GetCertList(accessToken);
            }
            catch (CrpkiManagementException exception)
            {
                MessageBox.Show(
                    string.Format(Message.WARN_CERT_LIST_GET, exception.Code),
                    Resources.STR_WARN_CERT_LIST_GET,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return null;
            }
        }

        /// <summary>
        /// 証明書をWindowsに登録（上書き登録）
        /// </summary>
        /// <param name="certInfo">証明書情報</param>
        /// <param name="provider">証明書登録先</param>
        /// <returns>処理の正否</returns>
        private bool RegCert(Model.CertInfo certInfo, int provider)
        {
            // クライアント証明書を登録
            if (!CrpkiRemoteSignCommonDllWrapper.TryRegisterCertificate(certInfo.Certificate, provider))
            {
                // Registration runs in three steps: client certificate with the chosen provider,
                // CA certificate, then the key-ID credential; a failing step stops the rest, and
                // steps already done are not undone.
                MessageBox.Show(Message.WARN_CERT_REG, Resources.STR_WARN_CERT_REG, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // CA証明書を登録
            if (!CrpkiRemoteSignCommonDllWrapper.TryRegisterCACertificate(certInfo.CACertificate))
            {
                MessageBox.Show(Message.WARN_CERT_REG, Resources.STR_WARN_CERT_REG, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // 選択した証明書を登録
            if (!CrpkiRemoteSignCommonDllWrapper.TryRegisterCredential(Constants.TARGETNAME_KEYID, certInfo.CredentialID, provider))
            {
                // The provider number is passed as the third argument here, where SaveTokenInfo
                // passes Constants.CREDENTIAL_TYPE_TOKEN.
                MessageBox.Show(Message.WARN_CERT_REG, Resources.STR_WARN_CERT_REG, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // 証明書登録画面を表示
            MessageBox.Show(string.Format(Message.INFO_CERT_REG, certInfo.SerialNumber),
                Resources.STR_CERT_REG_END, MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Every outcome already has its message by this point, so callers need not report
            // anything.
            return true;
        }

        /// <summary>
        /// トークン情報削除処理
        /// </summary>
        /// <returns>処理の正否</returns>
        private bool DeleteTokenInfo()
        {
            // アクセストークン削除
            if (!CrpkiRemoteSignCommonDllWrapper.TryDeleteCredential(Constants.TARGETNAME_ACCESS_TOKEN))
            {
                // Access token is deleted before the refresh token; if the refresh deletion fails,
                // the access token is already gone.
                MessageBox.Show(Message.ERROR_TOKEN_DEL, Resources.STR_WARN_GBIZ_LOGOUT, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                logger.Error(LogMessage.ERROR_ACCESS_TOKEN_DELETE_FAIL);
                return false;
            }
            logger.Info(LogMessage.INFO_ACCESS_TOKEN_DELETE_SUCCESS);

            // リフレッシュトークン削除
            if (!CrpkiRemoteSignCommonDllWrapper.TryDeleteCredential(Constants.TARGETNAME_REFRESH_TOKEN))
            {
                MessageBox.Show(Message.ERROR_TOKEN_DEL, Resources.STR_WARN_GBIZ_LOGOUT, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                logger.Error(LogMessage.ERROR_REFRESH_TOKEN_DELETE_FAIL);
                return false;
            }
            logger.Info(LogMessage.INFO_REFRESH_TOKEN_DELETE_SUCCESS);
            
            // Reached only when both deletions succeed, which lets OnLogoutCallback show the
            // logout-done message.
            return true;
        }
    }
}
