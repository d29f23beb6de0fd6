using Fenrobex.Crpki.Remote.Sign.Management.Environment;
using System.Net;
using System.Net.Http;

namespace Fenrobex.Crpki.Remote.Sign.Management.Util
{
    /// <summary>
    /// \tHTTPクライアントユーティリティクラス
    /// </summary>
    public static class HttpClientUtil
    {
        /// <summary>
        /// 【処理概要】
        ///   \t①  プロキシ情報の初期設定値を取得
        ///   \t②  初期設定値をもとに、HTTPクライアントを実装
        /// </summary>
        /// <returns>初期設定値を使用したHTTPクライアント</returns>
        public static HttpClient CreateHttpClient()
        {
            // プロキシ情報の初期設定値を、リモート署名ツールのSettingFileから取得
            SettingFileEnv settingFileEnv = EnvManager.GetInstance().SettingFileEnv;

            HttpClientHandler handler = new HttpClientHandler();
            // プロキシ設定を行う場合
            if (settingFileEnv.Proxy == Constants.USE_DEFAULT_PROXY.ToString())
            {
                // 環境変数を取得
                handler.Proxy = WebRequest.DefaultWebProxy;
                // プロキシ利用を有効にする
                handler.UseProxy = true;
                // 環境変数のプロキシ情報で認証する
                handler.UseDefaultCredentials = true;
                return new HttpClient(handler);
            }
            else if (settingFileEnv.Proxy == Constants.USE_PROXY.ToString())
            {
                // 環境変数ではなく、明示的にプロキシを設定した場合
                string address = settingFileEnv.Address + ":" + settingFileEnv.Port;
                handler.Proxy = new WebProxy(address);
                // プロキシ利用を有効にする
                handler.UseProxy = true;
                // 環境変数のプロキシ情報で認証する
                handler.UseDefaultCredentials = true;
                return new HttpClient(handler);
            }
            else
            {
                // 上記以外の場合、Proxyを設定しない
                handler.UseProxy = false;
                return new HttpClient(handler);
            }
        }
    }
}
