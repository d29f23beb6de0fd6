/*
 * Reads and writes the per-user proxy settings file under the roaming ApplicationData folder with
 * XmlSerializer, so the XML layout follows the attributes on SettingFileEnv. ReadFile and
 * WriteFile share only settingsPath, and a file written by WriteFile reads back with the same
 * three strings.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Fenrobex.Crpki.Remote.Sign.Management.Environment
{
    /// <summary>
    /// プロキシ設定ファイル管理クラス
    /// </summary>
    public class SettingFileUtil
    {
        /// <summary>
        /// プロキシ設定ファイルパス取得
        /// </summary>
        public static readonly string settingsPath = Path.Combine(System.Environment.GetFolderPath(
          System.Environment.SpecialFolder.ApplicationData), "CrpkiRemoteSignApp", "CrpkiManagementTool-Settings.xml");

        /// <summary>
        /// プロキシ設定ファイル取得
        /// </summary>
        /// <returns>プロキシ設定情報</returns>
        public static SettingFileEnv ReadFile()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(SettingFileEnv));

            // Throws FileNotFoundException if the file has not been written yet, and Deserialize
            // throws InvalidOperationException if the XML does not match. Elements missing from
            // the file keep the SettingFileEnv defaults.
            using (var sr = new StreamReader(settingsPath, Encoding.UTF8))
            using (XmlReader xr = XmlReader.Create(sr, new XmlReaderSettings()))
            {
                return (SettingFileEnv)serializer.Deserialize(xr);
            }
        }

        /// <summary>
        /// プロキシ設定ファイル保存
        /// </summary>
        /// <param name="proxy">プロキシ設定</param>
        /// <param name="address">プロキシアドレス</param>
        /// <param name="port">プロキシポート番号</param>
        public static void WriteFile(string proxy, string address, string port)
        {
            var settingFileEnv = new SettingFileEnv
            {
                Proxy = proxy,
                Address = address,
                Port = port
            };
            XmlSerializer serializer = new XmlSerializer(typeof(SettingFileEnv));

            // FileMode.Create replaces any existing file, but the CrpkiRemoteSignApp folder must
            // already exist or FileStream throws DirectoryNotFoundException. The values are
            // written as given, without isValidCheck.
            using (var fs = new FileStream(settingsPath, FileMode.Create))
            {
                serializer.Serialize(fs, settingFileEnv);
            }
        }
    }
}
