using Newtonsoft.Json;

namespace Fenrobex.Crpki.Remote.Sign.Management.Model
{
    /// <summary>
    /// JWTのヘッダー
    /// </summary>
    public class Header
    {
        /// <summary>
        /// 署名アルゴリズム
        /// </summary>
        [JsonProperty("alg")]
        public string Algorithm { get; set; }

        /// <summary>
        /// 鍵ID
        /// </summary>
        [JsonProperty("kid")]
        public string KeyId { get; set; }
    }
}
