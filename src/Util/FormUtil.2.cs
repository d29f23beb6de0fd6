using Fenrobex.Crpki.Remote.Sign.Management.Environment;
using Fenrobex.Crpki.Remote.Sign.Management.Properties;
using System.Net.Http;
using System.Reflection;

namespace Fenrobex.Crpki.Remote.Sign.Management.Util
{
    /// <summary>
    /// 【クラス概要】
    /// フォームユーティリティクラス
    /// </summary>
    public class FormUtil
    {
        /// <summary>
        /// フォームに表示するタイトルを取得
        /// </summary>
        /// <returns>画面に登録されているバージョンを含んだタイトル</returns>
        public static string GetTitle()
        {
            System.Version version = Assembly.GetExecutingAssembly().GetName().Version;
            return string.Format("{0} Ver{1}.{2}",
                                 Resources.STR_UI_CRPKI_MANAGEMENT_TOOL,
                                 version.Major, version.Minor);
        }
    }
}
