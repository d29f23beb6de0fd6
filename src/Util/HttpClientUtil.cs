/*
 * Creates an HttpClient whose proxy handling follows the Proxy setting in EnvManager. It must be
 * called only after ReadSettingFile has stored those settings.
 */
using Fenrobex.Crpki.Remote.Sign.Management.Environment;
using System.Net.Http;

namespace Fenrobex.Crpki.Remote.Sign.Management.Util
{
    /// <summary>
    /// HTTP通信共通Util
    /// </summary>
    public static class HttpClientUtil
    {
        /// <summary>
        /// HttpClient作成
        /// </summary>
        /// <returns>HttpClientインスタンス</returns>
        public static HttpClient CreateHttpClient()
        {
            // 設定ファイル情報読み込み
            var settingFileEnv = EnvManager.GetInstance().SettingFileEnv;

            // プロキシ利用しない（OS依存）
            var httpClientHandler = new HttpClientHandler();
            // Proxy is compared as a string. "0" uses the system default proxy, "2" builds a proxy
            // from Address and Port, and any other value, including null, disables proxying. Both
            // proxy cases send the logged-on user's credentials. Example: Address "host" with Port
            // 8080 becomes "host:8080".
            if (settingFileEnv.Proxy == Constants.USE_DEFAULT_PROXY.ToString())
            {
                httpClientHandler.Proxy = System.Net.WebRequest.DefaultWebProxy;
                httpClientHandler.UseProxy = true;
                httpClientHandler.UseDefaultCredentials = true;

                return new HttpClient(httpClientHandler);
            }
            // プロキシ利用
            else if (settingFileEnv.Proxy == Constants.USE_PROXY.ToString())
            {
                string address = $"{settingFileEnv.Address}:{settingFileEnv.Port}";

                httpClientHandler.Proxy = new System.Net.WebProxy(address);
                httpClientHandler.UseProxy = true;
                httpClientHandler.UseDefaultCredentials = true;

                return new HttpClient(httpClientHandler);
            }
            // プロキシ利用しない
            else
            {
                httpClientHandler.UseProxy = false;

                return new HttpClient(httpClientHandler);
            }
        }
    }
}
