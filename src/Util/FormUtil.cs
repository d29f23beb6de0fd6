/*
 * Builds the window title from the tool-name resource and the first three parts of the executing
 * assembly's version.
 */
using System;
using System.Reflection;
using Fenrobex.Crpki.Remote.Sign.Management.Properties;

namespace Fenrobex.Crpki.Remote.Sign.Management.Util
{
    /// <summary>
    /// フォーム共通Util
    /// </summary>
    public class FormUtil
    {
        /// <summary>
        /// フォームタイトルを取得する
        /// </summary>
        /// <returns>タイトル文字列</returns>
        public static string GetTitle()
        {
            Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version!;
            return string.Format("{0} Ver{1}.{2}.{3}", Resources.STR_UI_CRPKI_MANAGEMENT_TOOL, version.Major, version.Minor, version.Build);
        }
    }
}
