/*
 * Fetches, from the remote signing server, the certificates registered for a gBizID user.
 * GetCertList reads the server URL and client credentials from the registry settings held by
 * EnvManager. It posts them form-encoded to the credentials/list endpoint, with the access token
 * as a Bearer header, and turns the JSON array in the response into CertInfo objects. Every
 * failure reaches the caller as a CrpkiManagementException with ErrorCode.RsspError and is logged
 * once here.
 */
using Fenrobex.Crpki.Remote.Sign.Management.Environment;
using Fenrobex.Crpki.Remote.Sign.Management.Exceptions;
using Fenrobex.Crpki.Remote.Sign.Management.Model;
using Fenrobex.Crpki.Remote.Sign.Management.Properties;
using Fenrobex.Crpki.Remote.Sign.Management.Util;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using log4net;

namespace Fenrobex.Crpki.Remote.Sign.Management.Server
{
    /// <summary>
    /// リモート署名サーバー（RSSP） Access Service
    /// </summary>
    public static class RsspAccessService
    {
        // ログ
        private static readonly ILog logger = LogManager.GetLogger(typeof(RsspAccessService));

        /// <summary>
        /// 証明書情報一覧取得
        /// </summary>
        /// <param name="accessToken">gBizIDのアクセストークン</param>
        /// <returns>証明書情報一覧</returns>
        public static List<CertInfo> GetCertList(string accessToken)
        {
            // If EnvManager has no RegistryEnv loaded, reading its properties throws a
            // NullReferenceException, which the general catch below logs and wraps.
            try
            {
                // 環境設定の取得
                RegistryEnv registryEnv = EnvManager.GetInstance().RegistryEnv;

                // リクエストボディの作成
                var requestBody = new Dictionary<string, string>
                {
                    { "client_id", registryEnv.RsspClientID },
                    { "client_secret", registryEnv.RsspClientSecret }
                };

                // 証明書一覧取得を送信
                var url = $"{registryEnv.RsspURL}/credentials/list";
                using (HttpClient httpClient = HttpClientUtil.CreateHttpClient())
                {
                    // アクセストークンをヘッダーに追加
                    httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
                    // .Result blocks until the response arrives, and a failed request surfaces as
                    // an AggregateException that the general catch wraps.
                    var response = httpClient.PostAsync(url, new FormUrlEncodedContent(requestBody)).Result;
                    string jsonData = response.Content.ReadAsStringAsync().Result;

                    // Only 200 counts as success, so any other status, including another 2xx code,
                    // is treated as a server error. The body read above is then discarded.
                    if (response.StatusCode != System.Net.HttpStatusCode.OK)
                    {
                        logger.Error(string.Format(LogMessage.ERROR_CERT_LIST_GET_FAIL, response.StatusCode));
                        throw new CrpkiManagementException("An error response was returned from RSSP.", ErrorCode.RsspError);
                    }

                    // 証明書情報一覧（JSON配列）を変換
                    return JsonConvert.DeserializeObject<List<CertInfo>>(jsonData);
                }
            }
            catch (CrpkiManagementException)
            {
                // The exception is rethrown unchanged so that the error raised above is not logged
                // a second time or wrapped again by the catch below.
                throw;
            }
            catch (Exception ex)
            {
                logger.Error(string.Format(LogMessage.ERROR_EXCEPTION, ex));
                // The original exception is kept as the inner exception.
                throw new CrpkiManagementException(ex.Message, ErrorCode.RsspError, ex);
            }
        }
    }
}
