using Newtonsoft.Json;

namespace Fenrobex.Crpki.Remote.Sign.Management.Model
{
    /// <summary>
    /// トークン情報
    /// </summary>
    public class TokenInfo
    {
        /// <summary>
        /// アクセストークン
        /// </summary>
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }

        /// <summary>
        /// IDトークン
        /// </summary>
        [JsonProperty("id_token")]
        public string IdToken { get; set; }

        /// <summary>
        /// トークンレスポンスの元の文字列（JSON）
        /// </summary>
        [JsonIgnore]
        public string OriginalString { get; set; }
    }
}
