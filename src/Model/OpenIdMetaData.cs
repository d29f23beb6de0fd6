using Newtonsoft.Json;

namespace Fenrobex.Crpki.Remote.Sign.Management.Model
{
    /// <summary>
    /// OpenID Connectのメタデータ
    /// </summary>
    public class OpenIdMetaData
    {
        /// <summary>
        /// JWKSのURL
        /// </summary>
        [JsonProperty("jwks_uri")]
        public string JwksUri { get; set; }
    }
}
