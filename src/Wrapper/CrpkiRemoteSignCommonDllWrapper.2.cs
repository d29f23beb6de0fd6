using log4net;
using Fenrobex.Crpki.Remote.Sign.Management.Properties;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Fenrobex.Crpki.Remote.Sign.Management.Wrapper
{
    /// <summary>
    /// RSignDrvCommのラッパークラス
    /// </summary>
    public static class CrpkiRemoteSignCommonDllWrapper
    {
        /// <summary>Log4netクラス</summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 証明書をレジストリに登録する。
        /// </summary>
        /// <param name="certificate">証明書JSON文字列</param>
        /// <param name="prov">リモート署名ツール</param>
        /// <returns>
        /// （返却値：1=成功、-1=失敗）
        /// </returns>
        [DllImport("RSignDrvComm.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern int RegCertificate(string certificate, int prov);

        /// <summary>
        /// 証明書をレジストリから削除する。
        /// </summary>
        /// <returns>
        /// （返却値：1=成功、-1=失敗）
        /// </returns>
        [DllImport("RSignDrvComm.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern int DelCertificate();

        /// <summary>
        /// 利用者認証情報をレジストリに登録する。
        /// </summary>
        /// <param name="targetName">ユーザ認証情報名</param>
        /// <param name="data">登録データ</param>
        /// <param name="prov">リモート署名ツール</param>
        /// <returns>
        /// （返却値：1=成功、-1=失敗）
        /// </returns>
        [DllImport("RSignDrvComm.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern int RegCredential(string targetName, string data, int prov);

        /// <summary>
        /// 利用者認証情報をレジストリから削除する。
        /// </summary>
        /// <param name="targetName">利用者認証情報名</param>
        /// <returns>
        /// （返却値：1=成功、-1=失敗）
        /// </returns>
        [DllImport("RSignDrvComm.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern int DelCredential(string targetName);

        /// <summary>
        /// CA証明書情報をレジストリに登録する。
        /// </summary>
        /// <param name="certificate">証明書情報</param>
        /// <returns>
        /// （返却値：1=成功、-1=失敗）
        /// </returns>
        [DllImport("RSignDrvComm.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern int RegCACertificate(string certificate);

        /// <summary>
        /// 証明書をレジストリに登録
        /// </summary>
        /// <param name="certificate">証明書</param>
        /// <param name="prov">JWTの種類</param>
        /// <returns>登録の成功の可否</returns>
        public static bool TryRegisterCertificate(string certificate, int prov)
        {
            int returnValue = RegCertificate(certificate, prov);
            logger.Info(string.Format(LogMessage.INFO_CERT_REG_DLL_EXEC, returnValue));
            if (returnValue == -1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 証明書をレジストリから削除。
        /// </summary>
        /// <returns>削除の成功の可否</returns>
        public static bool TryDeleteCertificate()
        {
            int returnValue = DelCertificate();
            logger.Info(string.Format(LogMessage.INFO_CERT_DEL_DLL_EXEC, returnValue));
            if (returnValue == -1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 利用者認証情報をレジストリに登録
        /// </summary>
        /// <param name="targetName">ユーザ認証情報名</param>
        /// <param name="data">登録データ</param>
        /// <param name="prov">JWTの種類</param>
        /// <returns>登録の成功の可否</returns>
        public static bool TryRegisterCredential(string targetName, string data, int prov)
        {
            int returnValue = RegCredential(targetName, data, prov);
            logger.Info(string.Format(LogMessage.INFO_CREDENTIAL_REG_DLL_EXEC, returnValue));
            if (returnValue == -1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 利用者認証情報をレジストリから削除
        /// </summary>
        /// <param name="targetName">利用者認証情報名</param>
        /// <returns>削除の成功の可否</returns>
        public static bool TryDeleteCredential(string targetName)
        {
            int returnValue = DelCredential(targetName);
            logger.Info(string.Format(LogMessage.INFO_CREDENTIAL_DEL_DLL_EXEC, returnValue));
            if (returnValue == -1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// CA証明書情報をレジストリに登録
        /// </summary>
        /// <param name="certificate">証明書情報</param>
        /// <returns>登録の成功の可否</returns>
        public static bool TryRegisterCACertificate(string certificate)
        {
            int returnValue = RegCACertificate(certificate);
            logger.Info(string.Format(LogMessage.INFO_CA_CERT_REG_DLL_EXEC, returnValue));
            if (returnValue == -1)
            {
                return false;
            }
            return true;
        }
    }
}
