namespace Fenrobex.Crpki.Remote.Sign.Management.Environment
{
    /// <summary>
    /// レジストリ設定情報クラス
    /// </summary>
    public class RegistryEnv
    {
        #region プロパティ

        /// <summary>
        /// インストールID
        /// </summary>
        public byte[] InstallID { get; set; }

        /// <summary>
        /// GbizID認証クライアントID
        /// </summary>
        public string GbizClientID { get; set; }

        /// <summary>
        /// カスタムURL
        /// </summary>
        public string CustomURL { get; set; }

        /// <summary>
        /// GbizIDドメイン名
        /// </summary>
        public string GbizIDDomainName { get; set; }

        /// <summary>
        /// リモート署名サーバーURL
        /// </summary>
        public string RsspURL { get; set; }

        /// <summary>
        /// RSSPクライアントID
        /// </summary>
        public string RsspClientID { get; set; }

        /// <summary>
        /// RSSPクライアントシークレット
        /// </summary>
        public string RsspClientSecret { get; set; }

        #endregion プロパティ
    }
}
