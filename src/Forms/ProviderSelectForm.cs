/*
 * Asks which key provider a certificate should be registered with and reports the choice through
 * SelectedProvider after a modal OK. The designer checks the CNG option first, and the property
 * also starts as CNG, so a cancelled dialog still reads CNG; callers must check DialogResult
 * before using it.
 */
using System;
using System.Windows.Forms;
using log4net;
using Fenrobex.Crpki.Remote.Sign.Management.Properties;
using Fenrobex.Crpki.Remote.Sign.Management.Util;

namespace Fenrobex.Crpki.Remote.Sign.Management.Forms
{
    /// <summary>
    /// 証明書登録先（プロバイダー）
    /// </summary>
    public enum ProviderType
    {
        /// <summary>CNG（PCP KSP）</summary>
        CNG = 0,

        /// <summary>CAPI（X509PrivateKeyContainer）</summary>
        CAPI = 1
    }

    /// <summary>
    /// 証明書登録先選択画面
    /// </summary>
    public partial class ProviderSelectForm : Form
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(ProviderSelectForm));

        /// <summary>
        /// 選択された証明書登録先
        /// </summary>
        public ProviderType SelectedProvider { get; private set; } = ProviderType.CNG;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProviderSelectForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the radio and button labels come from resources
            // rather than designer text.
            InitializeText();
        }

        /// <summary>
        /// テキスト初期化（リソースから取得）
        /// </summary>
        private void InitializeText()
        {
            Text = FormUtil.GetTitle();
            Lbl_Title.Text = Resources.STR_UI_AUTHROIZE_TYPE_NAVIGATION;
            Rdo_Cng.Text = Resources.STR_UI_AUTHROIZE_TYPE_CNG;
            Rdo_Capi.Text = Resources.STR_UI_AUTHROIZE_TYPE_CAPI;
            Btn_Ok.Text = Resources.STR_UI_OK;
            Btn_Cancel.Text = Resources.STR_UI_CANCEL;
        }

        /// <summary>
        /// OKボタン押下時処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void Btn_Ok_Click(object sender, EventArgs e)
        {
            logger.Debug("証明書登録先選択画面でOKボタンが押下されました。");
            // Only Rdo_Capi is tested because the two radio buttons share one container and are
            // mutually exclusive, so anything that is not CAPI maps to CNG.
            SelectedProvider = Rdo_Capi.Checked ? ProviderType.CAPI : ProviderType.CNG;
            // On a modal form, setting DialogResult already ends ShowDialog; Close makes the exit
            // explicit.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// キャンセルボタン押下時処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            logger.Debug("証明書登録先選択画面でキャンセルボタンが押下されました。");
            // SelectedProvider is left unchanged here.
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
