using Newtonsoft.Json;

namespace Fenrobex.Crpki.Remote.Sign.Management.Model
{
    /// <summary>
    /// gBizIDのエラーレスポンス情報
    /// </summary>
    public class GbizIdErrorInfo
    {
        /// <summary>
        /// エラーコード
        /// </summary>
        [JsonProperty("error")]
        public string Error { get; set; }

        /// <summary>
        /// エラー内容
        /// </summary>
        [JsonProperty("error_description")]
        public string ErrorDescription { get; set; }
    }
}
