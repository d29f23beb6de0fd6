/*
 * Reads the remote-signing settings from HKEY_LOCAL_MACHINE\SOFTWARE\CrpkiRemoteSignApp, opened
 * read-only, into a new RegistryEnv and returns it.
 */
using Microsoft.Win32;

namespace Fenrobex.Crpki.Remote.Sign.Management.Environment
{
    /// <summary>
    /// レジストリ管理クラス
    /// </summary>
    public class RegistryUtil
    {
        #region メソッド

        /// <summary>
        /// Gbiz認証設定情報取得
        /// </summary>
        /// <returns>Gbiz認証設定情報</returns>
        public static RegistryEnv Read()
        {
            // The key must exist, because OpenSubKey returns null for a missing key and the first
            // GetValue call then throws.
            var env = new RegistryEnv();
            // ローカルマシンのレジストリＫＥＹの取得 
            using RegistryKey regkey32 = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CrpkiRemoteSignApp", false);
            // レジストリから値を取得する。
            env.InstallID = (byte[])regkey32.GetValue("InstallID");
            // A missing value comes back as null and the cast keeps it null. A value stored as
            // another registry type, such as a DWORD, makes the cast throw InvalidCastException.
            env.GbizClientID = (string)regkey32.GetValue("GbizClientID");
            env.CustomURL = (string)regkey32.GetValue("CustomURL");
            env.GbizIDDomainName = (string)regkey32.GetValue("GbizIDDomainName");
            env.RsspURL = (string)regkey32.GetValue("RsspURL");
            env.RsspClientID = (string)regkey32.GetValue("RsspClientID");
            env.RsspClientSecret = (string)regkey32.GetValue("RsspClientSecret");
            return env;
        }
        #endregion メソッド
    }
}
