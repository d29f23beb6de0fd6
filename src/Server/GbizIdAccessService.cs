/*
 * Runs the gBizID OpenID Connect sign-in for a desktop app. Login opens the authorize URL in a
 * browser, and AnalyzeAuthResponse checks the redirected URI's state and returns the authorization
 * code. GetToken trades that code and the PKCE verifier for tokens and has JwtUtil validate the
 * id_token, and GetUserInfo fetches the profile and checks the account type. The caller must
 * create state, nonce and code_verifier once and pass the same values to every step: the
 * verifier's hash goes out at login and the verifier itself at token exchange, and the nonce is
 * matched inside the id_token. Each endpoint is built from the registry's GbizIDDomainName, and
 * public methods report failures as CrpkiManagementException.
 */
using Fenrobex.Crpki.Remote.Sign.Management.Exceptions;
using Fenrobex.Crpki.Remote.Sign.Management.Model;
using Fenrobex.Crpki.Remote.Sign.Management.Properties;
using Fenrobex.Crpki.Remote.Sign.Management.Util;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Windows.Forms;
using log4net;
using Fenrobex.Crpki.Remote.Sign.Management.Environment;

namespace Fenrobex.Crpki.Remote.Sign.Management.Server
{
    /// <summary>
    /// GBizID Acceess Service
    /// </summary>
    public static class GbizIdAccessService
    {
        // ログ
        private static readonly ILog logger = LogManager.GetLogger(typeof(GbizIdAccessService));

        /// <summary>
        /// gBizIDからログイン
        /// </summary>
        public static void Login(string state, string nonce, string codeVerifier)
        {
            // ブラウザ起動
            try
            {
                // The URL is built before anything is launched, so a failure while building it
                // opens no window and is wrapped as GbizAppError. The method returns as soon as
                // the process starts. The success log therefore means only that the browser was
                // launched, not that the user has signed in.
                StartMsEdgeProcess(CreateLoginUrl(state, nonce, codeVerifier));
                logger.Info(LogMessage.INFO_LOGIN_GBIZ_SUCCESS);
            }
            catch (Exception ex)
            {
                logger.Error(LogMessage.ERROR_LOGIN_GBIZ_FAIL, ex);
                throw new CrpkiManagementException(ex.Message, ErrorCode.GbizAppError, ex);
            }
        }

        /// <summary>
        /// Starts msedge.exe with a fixed --user-data-dir under the temp folder, so every call
        /// reuses one dedicated profile kept apart from the user's normal browser profile. Login
        /// and Logout both go through here and so open that same profile. UseShellExecute is true
        /// so the shell can resolve the bare executable name. The process is not awaited.
        /// </summary>
        private static void StartMsEdgeProcess(string url)
        {
            // --user-data-dir で専用セッションの起動
            string tempDir = Path.Combine(Path.GetTempPath(), "CrpkiManagementToolEdgeProfile");
            ProcessStartInfo psi = new ProcessStartInfo();
            psi.FileName = "msedge.exe";
            psi.Arguments = $"--new-window --user-data-dir=\"{tempDir}\" --no-first-run --no-default-browser-check \"{url}\"";
            psi.UseShellExecute = true;
            Process.Start(psi);
        }


        /// <summary>
        /// gBizIDからログアウト
        /// </summary>
        public static void Logout()
        {
            // ブラウザ起動
            try
            {
                // リクエストボディの作成
                Dictionary<string, string> requestBody = CreateLogoutRequestBody();
                // formデータ生成（POST送信用）
                string logoutHtml = GenerateLogoutFormHtml($"https://{EnvManager.GetInstance().RegistryEnv.GbizIDDomainName}/oauth/logout", requestBody);
                // HTMLを一時保存
                string logoutHtmlFileName = Path.Combine(Path.GetTempPath(), "gbizid_logout.html");
                // The file name is fixed, so each logout overwrites the previous page. The browser
                // is given the local file path and runs the page's script, which posts the form to
                // gBizID.
                File.WriteAllText(logoutHtmlFileName, logoutHtml, Encoding.UTF8);
                StartMsEdgeProcess(logoutHtmlFileName);
                logger.Info(LogMessage.INFO_LOGOUT_GBIZ_SUCCESS);
            }
            catch (Exception ex)
            {
                logger.Error(LogMessage.ERROR_LOGOUT_GBIZ_FAIL, ex);
                // Unlike the other public methods, failures here are reported with
                // ErrorCode.AppError.
                throw new CrpkiManagementException(ex.Message, ErrorCode.AppError, ex);
            }
        }

        /// <summary>
        /// gBizにログインするためのURLを作成
        /// </summary>
        /// <param name="state">state</param>
        /// <param name="nonce">nonce</param>
        /// <param name="codeVerifier">code_verifier</param>
        /// <returns>gBizにログインするためのURL</returns>
        private static string CreateLoginUrl(string state, string nonce, string codeVerifier)
        {
            // This is PKCE S256: code_challenge is the Base64URL form of SHA-256 over the
            // verifier. The 32-byte hash gives 44 Base64 characters with one '=' pad, which is
            // trimmed, so the challenge is always 43 characters long.
            RegistryEnv registryEnv = EnvManager.GetInstance().RegistryEnv;

            // code_challengeの作成
            // code_verifierをSHA256でハッシュ化しBase64URLへ変換
            var codeChallengeBytes = ComputeSha256Hash(codeVerifier);
            var codeChallenge = Base64Encode(codeChallengeBytes);

            // gBizIDにリクエスト送信するURLの作成
            var url = $"https://{registryEnv.GbizIDDomainName}/oauth/authorize";
            // Only redirect_uri is percent-escaped here. client_id, state, nonce and
            // code_challenge are inserted as they are, so they must already be URL-safe. The
            // scope's spaces are written directly as %20.
            var parameters = $"client_id={registryEnv.GbizClientID}&"
                + $"redirect_uri={CreateRedirectUrlString(true)}&"
                + $"response_type=code&"
                + $"scope=openid%20profile%20mandate%20offline_access&"
                + $"state={state}&"
                + $"nonce={nonce}&"
                + $"code_challenge={codeChallenge}&"
                + $"code_challenge_method=S256";
            return $"{url}?{parameters}";
        }

        /// <summary>
        /// テキストデータのSHA256ハッシュ値を生成
        /// </summary>
        /// <param name="plainText">テキストデータ</param>
        /// <returns>SHA256ハッシュ値</returns>
        private static byte[] ComputeSha256Hash(string plainText)
        {
            // The SHA256 instance is disposed after a single hash.
            using (var sha256 = SHA256.Create())
            {
                return sha256.ComputeHash(Encoding.UTF8.GetBytes(plainText));
            }
        }

        /// <summary>
        /// Base64Urlエンコードを実施する
        /// </summary>
        /// <param name="data">バイト配列</param>
        /// <returns>Base64Url形式の文字列</returns>
        private static string Base64Encode(byte[] data)
        {
            // Turns standard Base64 into the unpadded URL-safe alphabet that code_challenge needs.
            // JwtUtil.Base64Decode performs the reverse mapping.
            return Convert.ToBase64String(data)
                .TrimEnd('=')
                .Replace('+', '-')
                .Replace('/', '_');
        }

        /// <summary>
        /// GBizIDから認可コードを受け取り、トークンを取得する
        /// </summary>
        /// <param name="code">認可コード</param>
        /// <param name="nonce">改ざん防止用ランダム値</param>
        /// <param name="codeVerifier">認可フローの改ざんを防ぐ用値</param>
        /// <returns>トークン情報</returns>
        public static TokenInfo GetToken(string code, string nonce, string codeVerifier)
        {
            try
            {
                // A non-200 reply from the token endpoint reaches this point as null and becomes
                // GbizGetToken. Any exception from the HTTP call or JSON parsing falls to the
                // generic catch below instead.
                TokenInfo tokenInfo = PostGetTokenRequest(CreateGetTokenRequestBody(code, codeVerifier));
                if (tokenInfo == null)
                {
                    throw new CrpkiManagementException("An error response was returned from GBizID.", ErrorCode.GbizGetToken);
                }

                // id_tokenの検証
                IsValidToken(tokenInfo.IdToken, nonce);

                // Reaching this return means validation did not throw. JwtUtil.ValidateJwt reports
                // every failed check (issuer, audience, signature, lifetime, nonce) by throwing
                // CrpkiManagementException, so the boolean result is not needed.
                return tokenInfo;
            }
            catch (CrpkiManagementException)
            {
                // Exceptions that are already CrpkiManagementException keep their specific
                // ErrorCode. Only other exceptions are logged and wrapped as GbizAppError.
                throw;
            }
            catch (Exception ex)
            {
                logger.Error(LogMessage.ERROR_LOGIN_GBIZ_FAIL, ex);
                throw new CrpkiManagementException(ex.Message, ErrorCode.GbizAppError, ex);
            }
        }

        /// <summary>
        /// Get access_tokenのリクエストボディを作成
        /// </summary>
        /// <param name="code">認可コード</param>
        /// <param name="codeVerifier">認可フローの改ざんを防ぐ用値</param>
        /// <returns>リクエストボディ</returns>
        private static Dictionary<string, string> CreateGetTokenRequestBody(String code, String codeVerifier)
        {
            // redirect_uri is passed unescaped because FormUrlEncodedContent encodes every field.
            // It must name the same URI that CreateLoginUrl sent in escaped form. code_verifier is
            // what lets the server check this request against the code_challenge from the login
            // URL.
            var registryEnv = EnvManager.GetInstance().RegistryEnv;

            // リクエストボディの作成
            // client_secretはPublic Clientのため不要であった
            // Public Client：OAuth2.0において、秘密情報を安全に保管できない環境（例：モバイルアプリやJavaScript）で動作するクライアント
            return new Dictionary<string, string>
            {
                { "grant_type", "authorization_code" },
                { "code", code },
                { "redirect_uri", CreateRedirectUrlString(false) },
                { "scope", "openid profile mandate offline_access" },
                { "refresh_token", string.Empty },
                { "code_verifier", codeVerifier },
                { "client_id",  registryEnv.GbizClientID}
            };
        }

        /// <summary>
        /// トークン取得用エンドポイント POSTメソッド呼び出し
        /// Get access_tokenを送信
        /// </summary>
        /// <param name="requestBody">リクエストボディ</param>
        /// <returns>トークン</returns>
        private static TokenInfo PostGetTokenRequest(Dictionary<string, string> requestBody)
        {
            // 環境設定の取得
            RegistryEnv registryEnv = EnvManager.GetInstance().RegistryEnv;

            // Get access_tokenを送信
            var url = $"https://{registryEnv.GbizIDDomainName}/oauth/token";
            using (HttpClient httpClient = HttpClientUtil.CreateHttpClient())
            {
                FormUrlEncodedContent content = new FormUrlEncodedContent(requestBody);
                // .Result blocks the calling thread until the reply arrives. The body is read
                // before the status is checked so that an error reply's JSON can be logged.
                var response = httpClient.PostAsync(url, content).Result;
                string jsonData = response.Content.ReadAsStringAsync().Result;

                // 3.レスポンスボディの解析（認可コードからトークンへの交換） - gBizID接続仕様書
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    // 4.レスポンスボディの解析（失敗時） - gBizID接続仕様書
                    GbizIdErrorInfo gbizIdErrorInfo = JsonConvert.DeserializeObject<GbizIdErrorInfo>(jsonData);
                    // The null-conditional access lets the log still record the status code when
                    // the error body deserializes to null, as an empty body does. Invalid JSON
                    // throws instead, and the caller reports that as GbizAppError.
                    logger.Error(string.Format(LogMessage.ERROR_GBIZ_GET_TOKEN_FAIL,
                        response.StatusCode, gbizIdErrorInfo?.Error, gbizIdErrorInfo?.ErrorDescription));
                    return null;
                }

                // 4.レスポンスボディの解析ID(Id_token、Access_token、Refresh_token)  -gBizID接続仕様書
                TokenInfo tokenInfo = JsonConvert.DeserializeObject<TokenInfo>(jsonData);
                // Keeps the raw response JSON next to the parsed fields.
                tokenInfo.OriginalString = jsonData;  // デバッグ用

                return tokenInfo;
            }
        }

        /// <summary>
        /// id_tokenを検証
        /// </summary>
        /// <param name="idToken">JWTのid_token</param>
        /// <param name="nonce">nonce</param>
        /// <returns>検証結果</returns>
        private static bool IsValidToken(string idToken, string nonce)
        {
            // The issuer must equal the token's iss exactly, trailing slash included. The audience
            // is this app's client ID.
            var registryEnv = EnvManager.GetInstance().RegistryEnv;

            // OpenID Connect設定情報となるOPメタデータのURL
            var openIdMetaDataUrl = $"https://{registryEnv.GbizIDDomainName}/oauth/.well-known/openid-configuration";

            // iss（issuer：トークン発行の際に使用されたOpenIDプロバイダーからURL）
            var expectedIssuer = $"https://{registryEnv.GbizIDDomainName}/oauth/";

            // aud（audience：トークンを受け取るクライアント（例：Webサーバー、APIサーバー、モバイルアプリ））
            var expectedAudience = registryEnv.GbizClientID;

            return JwtUtil.ValidateJwt(idToken, openIdMetaDataUrl, expectedIssuer, expectedAudience, nonce);
        }

        /// <summary>
        /// ユーザ情報取得
        /// </summary>
        /// <param name="accessToken">アクセストークン</param>
        /// <returns>ユーザ情報</returns>
        public static UserInfo GetUserInfo(string accessToken)
        {
            try
            {
                // A non-200 reply arrives as null and becomes GbizGetUserInfo. A successful reply
                // still has to pass the account-type check before it is returned.
                var userInfo = GetUserInfoRequest(accessToken);
                if (userInfo == null)
                {
                    throw new CrpkiManagementException("An error response was returned from GBizID.", ErrorCode.GbizGetUserInfo);
                }

                // アカウント種別チェック
                if (!IsServiceAvailableForAccountType(userInfo))
                {
                    throw new CrpkiManagementException("The account cannot use service.", ErrorCode.GbizUserUnsupported);
                }

                return userInfo;
            }
            catch (CrpkiManagementException)
            {
                throw;
            }
            catch (Exception ex)
            {
                logger.Error(LogMessage.ERROR_LOGIN_GBIZ_FAIL, ex);
                throw new CrpkiManagementException(ex.Message, ErrorCode.GbizAppError, ex);
            }
        }

        /// <summary>
        /// ユーザ情報取得リクエスト
        /// </summary>
        /// <param name="accessToken">アクセストークン</param>
        /// <returns>ユーザ情報</returns>
        private static UserInfo GetUserInfoRequest(string accessToken)
        {
            // 環境設定の取得
            RegistryEnv registryEnv = EnvManager.GetInstance().RegistryEnv;

            // ユーザ情報取得を送信
            var url = $"https://{registryEnv.GbizIDDomainName}/oauth/userinfo";
            // A new HttpClient per call means the Bearer header set on DefaultRequestHeaders
            // applies only to this one request.
            using (HttpClient httpClient = HttpClientUtil.CreateHttpClient())
            {
                // アクセストークンをヘッダーに追加
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
                var response = httpClient.GetAsync(url).Result;
                string jsonData = response.Content.ReadAsStringAsync().Result;

                // 5.レスポンスボディの解析（失敗時） - gBizID接続仕様書
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    GbizIdErrorInfo gbizIdErrorInfo = JsonConvert.DeserializeObject<GbizIdErrorInfo>(jsonData);
                    logger.Error(string.Format(LogMessage.ERROR_GBIZ_GET_USER_INFO_FAIL,
                        response.StatusCode, gbizIdErrorInfo?.Error, gbizIdErrorInfo?.ErrorDescription));
                    return null;
                }

                // 5.ユーザ情報ID（ユーザ情報）
                UserInfo userInfo = JsonConvert.DeserializeObject<UserInfo>(jsonData);

                userInfo.OriginalString = jsonData;  // デバッグ用

                return userInfo;
            }
        }

        /// <summary>
        /// ユーザー情報の利用可否確認
        /// </summary>
        /// <param name="userInfo">ユーザー情報</param>
        /// <returns>利用可アカウントの場合 true、利用不可アカウントの場合 false。</returns>
        private static bool IsServiceAvailableForAccountType(UserInfo userInfo)
        {
            // For type "3", a null or empty MandateInfo, or a null ClientId, makes this check
            // throw. GetUserInfo then reports GbizAppError rather than GbizUserUnsupported. The
            // comparison is ordinal and case-sensitive.
            EnvManager envManager = EnvManager.GetInstance();
            var accountType = userInfo.AccountType;
            // アカウントタイプが"3"の場合、クライアントIDを確認する必要がある
            // それ以外は無条件でアプリを使用可能とする
            // 詳しくはgBizID接続仕様書の一覧 1. 共通認証サービスアカウント種別およびアプリケーション利用可否参照
            // Only for type "3" is the first mandate entry read; it is allowed only when that
            // client ID equals this application's.
            if (accountType == "3" && !userInfo.MandateInfo[0].ClientId.Equals(envManager.RegistryEnv.GbizClientID))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// ブラウザからのアクセス応答内容を解析し、認可コードを返却
        /// </summary>
        /// <param name="uri">アクセスURL</param>
        /// <param name="state">state</param>
        /// <param name="nonce">nonce</param>
        /// <param name="codeVerifier">code_verifier</param>
        /// <returns>認可コード</returns>
        public static string AnalyzeAuthResponse(Uri uri, string state, string nonce, string codeVerifier)
        {
            try
            {
                // 認可コードを取得

                // クエリから取得
                NameValueCollection query = HttpUtility.ParseQueryString(uri.Query);
                // state is compared before the error parameter, so a missing or different state
                // gives GbizAppError even when gBizID returned an error. ParseQueryString decodes
                // values, so ?code=abc&state=app-1 with state "app-1" returns "abc".
                if (state != query["state"])
                {
                    // This plain Exception is caught below and wrapped as GbizAppError.
                    throw new Exception("The request and response do not match.", null);
                }
                if (!string.IsNullOrEmpty(query["error"]))
                {
                    string errorCode = query["error"];
                    string errorDiscription = query["error_description"];
                    logger.Error(String.Format(LogMessage.INFO_GBIZ_AUTH_ERROR_RES, errorCode, errorDiscription));
                    throw new CrpkiManagementException("An error response was returned from GBizID.", ErrorCode.GbizAuthorizeError);
                }
                else
                {
                    // If the query has neither error nor code, null is returned rather than an
                    // exception.
                    return query["code"];
                }
            }
            catch (CrpkiManagementException)
            {
                throw;
            }
            catch (Exception ex)
            {
                logger.Error(LogMessage.ERROR_LOGIN_GBIZ_FAIL, ex);
                throw new CrpkiManagementException(ex.Message, ErrorCode.GbizAppError, ex);
            }
        }

        /// <summary>
        /// アプリURLを作成
        /// </summary>
        /// <param name="isNeedUrlEncode">URLエンコードが必要か</param>
        /// <returns>アプリURL</returns>
        private static string CreateRedirectUrlString(bool isNeedUrlEncode)
        {
            var registryEnv = EnvManager.GetInstance().RegistryEnv;
            // CustomURL plus the login redirect path. The escaped form goes into the authorize
            // query and the raw form into the token request body, so the server sees the same
            // value in both.
            var redirectUrlString = registryEnv.CustomURL + Constants.REDIRECT_URL_GBIZ_LOGIN;
            if (isNeedUrlEncode)
            {
                return Uri.EscapeDataString(redirectUrlString);
            }
            else
            {
                return redirectUrlString;
            }
        }

        /// <summary>
        /// Get logoutのリクエストボディを作成
        /// </summary>
        /// <returns>リクエストボディ</returns>
        private static Dictionary<string, string> CreateLogoutRequestBody()
        {
            var registryEnv = EnvManager.GetInstance().RegistryEnv;

            return new Dictionary<string, string>
            {
                { "client_id",  registryEnv.GbizClientID }
            };
        }

        /// <summary>
        /// Builds a page whose script submits a hidden-field POST form as it loads, because an
        /// opened URL alone would only make a GET. Keys and values are HTML-encoded before they are
        /// placed in the attributes. The action URL is inserted as given.
        /// </summary>
        private static string GenerateLogoutFormHtml(string url, Dictionary<string, string> requestBody)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<html><body>");
            sb.AppendLine("<form id='logoutForm' method='POST' action='" + url + "'>");
            foreach (var kvp in requestBody)
            {
                string encodedKey = HttpUtility.HtmlEncode(kvp.Key);
                string encodedValue = HttpUtility.HtmlEncode(kvp.Value);
                sb.AppendLine("<input type='hidden' name='" + encodedKey + "' value='" + encodedValue + "' />");
            }
            sb.AppendLine("</form>");
            sb.AppendLine("<script>document.getElementById('logoutForm').submit();</script>");
            sb.AppendLine("</body></html>");

            return sb.ToString();
        }
    }
}
