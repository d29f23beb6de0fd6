/*
 * Maps the proxy settings XML file, which has a Settings root with Proxy, Address and Port
 * elements, to string properties. It also checks a proxy mode number against an allowed range.
 */
using System.Xml.Serialization;

namespace Fenrobex.Crpki.Remote.Sign.Management.Environment
{
    /// <summary>
    /// プロキシ設定情報クラス
    /// </summary>
    [XmlRoot("Settings")]
    public class SettingFileEnv
    {
        #region フィールド

        private const int MIN_VALUE = 0;
        private const int MAX_VALUE = 2;

        #endregion

        #region プロパティ

        /// <summary>
        /// プロキシ設定
        /// </summary>
        [XmlElement("Proxy")]
        public string Proxy { get; set; } = "0";

        /// <summary>
        /// プロキシアドレス
        /// </summary>
        [XmlElement("Address")]
        public string Address { get; set; } = "";

        /// <summary>
        /// プロキシポート番号
        /// </summary>
        [XmlElement("Port")]
        public string Port { get; set; } = "";

        #endregion

        #region メソッド

        public bool isValidCheck(int proxy)
        {
            // Both bounds are inclusive, so 0, 1 and 2 pass, while -1 or 3 return false. The
            // caller must parse Proxy to an int before calling.
            if (proxy < MIN_VALUE || proxy > MAX_VALUE)
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
