namespace Fenrobex.Crpki.Remote.Sign.Management.Model
{
    /// <summary>
    /// JWT（Header・Payload・Signature）
    /// </summary>
    public class Jwt
    {
        /// <summary>
        /// ヘッダー
        /// </summary>
        public Header Header { get; set; }

        /// <summary>
        /// ヘッダー（Base64Url文字列）
        /// </summary>
        public string HeaderBase64Url { get; set; }

        /// <summary>
        /// ペイロード
        /// </summary>
        public Payload Payload { get; set; }

        /// <summary>
        /// ペイロード（Base64Url文字列）
        /// </summary>
        public string PayloadBase64Url { get; set; }

        /// <summary>
        /// 署名（Base64Url文字列）
        /// </summary>
        public string Signature { get; set; }
    }
}
