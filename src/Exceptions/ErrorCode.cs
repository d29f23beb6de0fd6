namespace Fenrobex.Crpki.Remote.Sign.Management.Exceptions
{
    /// <summary>
    /// エラーコード
    /// </summary>
    public enum ErrorCode
    {
        /// <summary>
        /// Gbizログイン認証システムでのエラー
        /// </summary>
        GbizAuthorizeError = 100,

        /// <summary>
        /// Gbizトークン取得
        /// </summary>
        GbizGetToken = 101,

        /// <summary>
        /// Gbizトークン検証エラー（issuer不正）
        /// </summary>
        GbizTokenInvalidIssuer = 102,

        /// <summary>
        /// Gbizトークン検証エラー（audience不正）
        /// </summary>
        GbizTokenInvalidAudience = 103,

        /// <summary>
        /// Gbizトークン検証エラー（id_token不正）
        /// </summary>
        GbizTokenInvalidIdToken = 104,

        /// <summary>
        /// Gbizトークン検証エラー（token有効期限エラー）
        /// </summary>
        GbizTokenInvalidExp = 105,

        /// <summary>
        /// Gbizトークン検証エラー（nonce不正）
        /// </summary>
        GbizTokenInvalidNonce = 107,

        /// <summary>
        /// Gbiz利用者情報取得
        /// </summary>
        GbizGetUserInfo = 108,

        /// <summary>
        /// Gbizサービス利用資格エラー
        /// </summary>
        GbizUserUnsupported = 109,

        /// <summary>
        /// 認証管理アプリケーションエラー
        /// </summary>
        GbizAppError = 110,

        /// <summary>
        /// リモート署名サーバーエラー
        /// </summary>
        RsspError = 200,

        /// <summary>
        /// アプリケーションエラー
        /// </summary>
        AppError = 900
    }
}
