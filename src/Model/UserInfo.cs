using System.Collections.Generic;
using Newtonsoft.Json;

namespace Fenrobex.Crpki.Remote.Sign.Management.Model
{
    /// <summary>
    /// 利用者情報
    /// </summary>
    public class UserInfo
    {
        /// <summary>
        /// アカウント種別
        /// </summary>
        [JsonProperty("account_type")]
        public string AccountType { get; set; }

        /// <summary>
        /// 委任情報一覧
        /// </summary>
        [JsonProperty("mandate_info")]
        public List<MandateInfo> MandateInfo { get; set; }

        /// <summary>
        /// 利用者情報レスポンスの元の文字列（JSON）
        /// </summary>
        [JsonIgnore]
        public string OriginalString { get; set; }
    }

    /// <summary>
    /// 委任情報
    /// </summary>
    public class MandateInfo
    {
        /// <summary>
        /// 委任先のクライアントID
        /// </summary>
        [JsonProperty("client_id")]
        public string ClientId { get; set; }
    }
}
