using Newtonsoft.Json;

namespace Fenrobex.Crpki.Remote.Sign.Management.Model
{
    /// <summary>
    /// JWTのペイロード（IDトークンのクレーム）
    /// </summary>
    public class Payload
    {
        /// <summary>
        /// 発行者
        /// </summary>
        [JsonProperty("iss")]
        public string Iss { get; set; }

        /// <summary>
        /// 受取対象
        /// </summary>
        [JsonProperty("aud")]
        public string Aud { get; set; }

        /// <summary>
        /// リプレイ攻撃防止用の値
        /// </summary>
        [JsonProperty("nonce")]
        public string Nonce { get; set; }

        /// <summary>
        /// 利用者の識別子
        /// </summary>
        [JsonProperty("sub")]
        public string Sub { get; set; }

        /// <summary>
        /// JWTの識別子
        /// </summary>
        [JsonProperty("jti")]
        public string Jti { get; set; }

        /// <summary>
        /// 発行日時（UNIX時間・秒）
        /// </summary>
        [JsonProperty("iat")]
        public long Iat { get; set; }

        /// <summary>
        /// 有効期限（UNIX時間・秒）
        /// </summary>
        [JsonProperty("exp")]
        public long Exp { get; set; }

        /// <summary>
        /// 認証日時（UNIX時間・秒）
        /// </summary>
        [JsonProperty("auth_time")]
        public long AuthTime { get; set; }
    }
}
