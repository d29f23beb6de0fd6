using System;

namespace Fenrobex.Crpki.Remote.Sign.Management.Model
{
    /// <summary>
    /// 証明書情報
    /// </summary>
    public class CertInfo
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CertInfo()
        {
        }

        /// <summary>
        /// シリアル番号
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// 有効期限
        /// </summary>
        public string ExpirationDateTime { get; set; }

        /// <summary>
        /// 発行者
        /// </summary>
        public string IssuerDN { get; set; }

        /// <summary>
        /// 発行先
        /// </summary>
        public string SubjectDN { get; set; }

        /// <summary>
        /// 証明書ID
        /// </summary>
        public string CredentialID { get; set; }

        /// <summary>
        /// 証明書
        /// </summary>
        public string Certificate { get; set; }

        /// <summary>
        /// CA証明書
        /// </summary>
        public string CACertificate { get; set; }

        /// <summary>
        /// 法人名
        /// </summary>
        public string CorporateName { get; set; }

        /// <summary>
        /// 法人登記番号
        /// </summary>
        public string RegisteredNumber { get; set; }

        /// <summary>
        /// 法人住所
        /// </summary>
        public string CorporateAddress { get; set; }

        /// <summary>
        /// 代表者氏名
        /// </summary>
        public string RepresentativeDirectorName { get; set; }

        /// <summary>
        /// 代表者役職名
        /// </summary>
        public string RepresentativeDirectorTitle { get; set; }

        /// <summary>
        /// 法人登記名
        /// </summary>
        public string RegisteredOffice { get; set; }

        /// <summary>
        /// 有効期限内かどうかを返します。
        /// </summary>
        /// <returns　name="result">有効期限切れ:true、有効期限内:false</returns>
        public bool IsExpired()
        {
            // ExpirationDateTime must hold two dates joined by '～' (start～end); with no separator
            // items[1] throws IndexOutOfRangeException, and a null value throws before the split.
            string[] items = this.ExpirationDateTime.Split('～');
            // Both parts go through DateTime.Parse with the current culture, so an unparsable date
            // throws FormatException rather than counting as expired.
            DateTime startDateTime = DateTime.Parse(items[0]);
            DateTime endDateTime = DateTime.Parse(items[1]);
            DateTime now = DateTime.Now;

            // Expired means outside the validity window, so a certificate whose start is still in
            // the future also returns true; both bounds are inclusive, as only strict comparisons
            // fail.
            if ((now < startDateTime) || (now > endDateTime))
            {
                return true;
            }
            return false;
        }
    }
}
