/*
 * Exposes functions of a native DLL that register and remove certificates, CA certificates and
 * named credentials. Each Try method logs the integer result of its P/Invoke call and turns it
 * into a bool: exactly -1 means failure, and any other value means success. Strings are marshalled
 * as Unicode and every import uses the cdecl calling convention.
 */
using log4net;
using Fenrobex.Crpki.Remote.Sign.Management.Properties;
using System.Runtime.InteropServices;

namespace Fenrobex.Crpki.Remote.Sign.Management.Wrapper
{
    /// <summary>
    /// CRPKIリモート署名:共通モジュールのラッパークラス
    /// </summary>
    /// <remarks>ネイティブコードで実装された関数が含まれたDLLをC#などから呼び出すためのクラス</remarks>
    public static class CrpkiRemoteSignCommonDllWrapper
    {
        /// <summary>ロガー</summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(CrpkiRemoteSignCommonDllWrapper));

        /// <summary>
        /// 証明書登録API
        /// </summary>
        /// <param name="certificate">証明書</param>
        /// <param name="prov">プロバイダー種類</param>
        [DllImport("RSignDrvComm.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern int RegCertificate(string certificate, int prov);

        /// <summary>
        /// 証明書削除API
        /// </summary>
        [DllImport("RSignDrvComm.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern int DelCertificate();

        /// <summary>
        /// クレデンシャル登録API
        /// </summary>
        /// <param name="targetName">ターゲット名</param>
        /// <param name="data">値</param>
        /// <param name="prov">タイプ</param>
        [DllImport("RSignDrvComm.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern int RegCredential(string targetName, string data, int prov);

        /// <summary>
        /// Credential削除API
        /// </summary>
        /// <param name="targetName">ターゲット名</param>
        [DllImport("RSignDrvComm.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern int DelCredential(string targetName);

        /// <summary>
        /// CA証明書登録API
        /// </summary>
        /// <param name="certificate">証明書</param>
        [DllImport("RSignDrvComm.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern int RegCACertificate(string certificate);

        /// <summary>
        /// 証明書情報を登録する
        /// </summary>
        /// <param name="certificate">証明書</param>
        /// <param name="prov">プロバイダー</param>
        /// <returns>成功：true 失敗：false</returns>
        public static bool TryRegisterCertificate(string certificate, int prov)
        {
            // Example: a return of 0 or 1 yields true, and only -1 yields false. The raw code is
            // logged first, so other negative values stay visible in the log even though they
            // count as success.
            int result = RegCertificate(certificate, prov);
            logger.Info(string.Format(LogMessage.INFO_CERT_REG_DLL_EXEC, result));
            if (result == -1)
            {
                return false;
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// 証明書情報を削除する
        /// </summary>
        /// <returns>成功：true 失敗：false</returns>
        public static bool TryDeleteCertificate()
        {
            // Takes no arguments; the result is mapped by the same -1 rule as the other wrappers.
            int result = DelCertificate();
            logger.Info(string.Format(LogMessage.INFO_CERT_DEL_DLL_EXEC, result));
            if (result == -1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// ユーザー情報を登録する
        /// </summary>
        /// <param name="targetName">ターゲット名</param>
        /// <param name="data">IDトークン</param>
        /// <param name="prov">プロバイダー</param>
        /// <returns>成功：true 失敗：false</returns>
        public static bool TryRegisterCredential(string targetName, string data, int prov)
        {
            // DriverAppContext.SaveTokenInfo calls this twice with the same token JSON, once under
            // the access-token target name and once under the refresh-token target name, both with
            // type 2.
            int result = RegCredential(targetName, data, prov);
            logger.Info(string.Format(LogMessage.INFO_CREDENTIAL_REG_DLL_EXEC, result));
            if (result == -1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// ユーザー情報を削除する
        /// </summary>
        /// <param name="targetName">ターゲット名</param>
        /// <returns>成功：true 失敗：false</returns>
        public static bool TryDeleteCredential(string targetName)
        {
            // Success depends only on the DLL not returning -1, and the log line records the raw
            // code either way.
            int result = DelCredential(targetName);
            logger.Info(string.Format(LogMessage.INFO_CREDENTIAL_DEL_DLL_EXEC, result));
            if (result == -1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// CA証明書を登録する
        /// </summary>
        /// <param name="certificate">CA証明書</param>
        /// <returns>成功：true 失敗：false</returns>
        public static bool TryRegisterCACertificate(string certificate)
        {
            // CA certificates are registered without a provider type, unlike
            // TryRegisterCertificate. The same -1 rule applies.
            int result = RegCACertificate(certificate);
            logger.Info(string.Format(LogMessage.INFO_CA_CERT_REG_DLL_EXEC, result));
            if (result == -1)
            {
                return false;
            }
            else
            {
                return true;
            }

        }
    }
}
