/*
 * Carries an error from the management tool, optionally tagged with an ErrorCode, and turns Gbiz
 * ID error codes into user-facing messages from the Message resources. ErrorMessage holds the same
 * text that is passed to the base Exception. GetGbizIDDialogMessage returns null for any code
 * outside the Gbiz group, so callers must decide what to show in that case.
 */
using Fenrobex.Crpki.Remote.Sign.Management.Properties;
using System;

namespace Fenrobex.Crpki.Remote.Sign.Management.Exceptions
{
    /// <summary>
    /// 証明書管理ツールに関する例外処理クラス
    /// </summary>
    public class CrpkiManagementException : Exception
    {
        /// <summary>
        /// エラーコード
        /// </summary>
        public ErrorCode Code { get; private set; }

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string ErrorMessage { get; private set; }

        /// <summary>
        /// インスタンスを初期化（内部例外あり）
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        /// <param name="innerException">内部例外</param>
        public CrpkiManagementException(string message, Exception innerException = null)
               : base(message, innerException)
        {
            // エラーメッセージを保存
            ErrorMessage = message;
        }

        /// <summary>
        /// インスタンスを初期化（内部例外あり）
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        /// <param name="code">エラーコード</param>
        /// <param name="innerException">内部例外</param>
        public CrpkiManagementException(string message, ErrorCode code, Exception innerException = null)
                       : base(message, innerException)
        {
            // エラーメッセージとエラーコードを保存
            ErrorMessage = message;
            // Only this constructor sets Code. The other one leaves it at default(ErrorCode),
            // which is 0 and matches no member, so GetGbizIDDialogMessage returns null for those
            // exceptions.
            Code = code;
        }

        /// <summary>
        /// GbizID認証エラー時に表示するアラートメッセージを取得する
        /// </summary>
        public string GetGbizIDDialogMessage()
        {
            // Maps the ten Gbiz codes, 100 to 110 with no 106, one to one onto resource strings,
            // each looked up from Properties.Message when the method runs.
            switch (Code)
            {
                case ErrorCode.GbizAuthorizeError:
                    return Properties.Message.ERROR_GBIZ_CONFIRMATION_PROCESS_FAILED;
                case ErrorCode.GbizGetToken:
                    return Properties.Message.ERROR_GBIZ_LOGIN_INCOMPLETE;
                case ErrorCode.GbizTokenInvalidIssuer:
                    return Properties.Message.ERROR_GBIZ_TOKEN_ISSUER_INVALID;
                case ErrorCode.GbizTokenInvalidAudience:
                    return Properties.Message.ERROR_GBIZ_TOKEN_AUDIENCE_INVALID;
                case ErrorCode.GbizTokenInvalidIdToken:
                    return Properties.Message.ERROR_GBIZ_TOKEN_VERIFICATION_FAILED;
                case ErrorCode.GbizTokenInvalidExp:
                    return Properties.Message.ERROR_GBIZ_TOKEN_EXPIRED;
                // A nonce mismatch (107) is reported with the login verification message rather
                // than one of the token messages.
                case ErrorCode.GbizTokenInvalidNonce:
                    return Properties.Message.ERROR_GBIZ_LOGIN_VERIFICATION_FAILED;
                case ErrorCode.GbizGetUserInfo:
                    return Properties.Message.ERROR_GBIZ_USERINFO_VERIFICATION_FAILED;
                case ErrorCode.GbizUserUnsupported:
                    return Properties.Message.ERROR_GBIZ_ACCOUNT_NOT_ALLOWED;
                case ErrorCode.GbizAppError:
                    return Properties.Message.ERROR_GBIZ_LOGIN_FAILED;
                // RsspError (200), AppError (900) and the unset value 0 reach this case and return
                // null.
                default:
                    return null;
            }
        }
    }
}
