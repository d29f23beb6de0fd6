/*
 * Shows one certificate's details in a read-only window. A constructor takes a CertInfo, the Load
 * event copies its ten values into the designer's read-only text boxes, and the close button logs
 * and closes the form. At construction, label and button captions are replaced with resource
 * strings, overriding the designer's fixed texts.
 */
using log4net;
using Fenrobex.Crpki.Remote.Sign.Management.Model;
using Fenrobex.Crpki.Remote.Sign.Management.Properties;
using Fenrobex.Crpki.Remote.Sign.Management.Util;
using System;
using System.Windows.Forms;

namespace Fenrobex.Crpki.Remote.Sign.Management.Forms
{
    /// <summary>
    /// 証明書詳細画面
    /// </summary>
    public partial class CertInfoForm : Form
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(CertInfoForm));

        /// <summary>
        /// 証明書情報
        /// </summary>
        private CertInfo certInfo;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CertInfoForm()
        {
            // Creates the controls; InitializeText must come after it, because the labels and
            // button are null until then.
            InitializeComponent();

            InitializeText();
        }

        /// <summary>
        /// 言語リソースの初期化
        /// </summary>
        private void InitializeText()
        {
            // The window title comes from a shared helper rather than the designer text, and each
            // caption below replaces its designer value with a resource string.
            this.Text = FormUtil.GetTitle();
            this.Lbl_Title.Text = Resources.STR_UI_CERT_DETAIL_INFO;
            this.Lbl_SerialNumber.Text = Resources.STR_UI_SERIAL_NUMBER;
            this.Lbl_ExpirationDateTme.Text = Resources.STR_UI_EXPIRATION_DATETIME;
            this.Lbl_Issuer.Text = Resources.STR_UI_ISSUER;
            this.Lbl_Subject.Text = Resources.STR_UI_SUBJECT;
            this.Lbl_CorporateName.Text = Resources.STR_UI_CORPORATE_NAME;
            this.Lbl_RegisteredNumber.Text = Resources.STR_UI_REGISTERED_NUMBER;
            this.Lbl_CorporateAddress.Text = Resources.STR_UI_CORPORATE_ADDRESS;
            this.Lbl_CertifierName.Text = Resources.STR_UI_CERTIFIER_NAME;
            this.Lbl_Qualifications.Text = Resources.STR_UI_QUALIFICATIONS;
            this.Lbl_RegisteredOffice.Text = Resources.STR_UI_REGISTERED_OFFICE;
            this.Btn_Close.Text = Resources.STR_UI_CLOSE;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="certInfo"></param>
        public CertInfoForm(CertInfo certInfo)
        {
            InitializeComponent();

            InitializeText();

            // Only stored here; the text boxes are filled later, on Load, by DisplayCertInfo.
            this.certInfo = certInfo;
        }

        /// <summary>
        /// 画面読込イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CertInfoForm_Load(object sender, EventArgs e)
        {
            // Filling on Load rather than in the constructor uses the certInfo stored by the
            // constructor just before the form appears.
            DisplayCertInfo();
        }

        /// <summary>
        /// 画面に証明書情報を表示
        /// </summary>
        private void DisplayCertInfo()
        {
            // Values are copied as strings unchanged; the boxes are read-only, so nothing typed
            // can flow back into certInfo.
            this.Txb_SerialNumber.Text = this.certInfo.SerialNumber;
            this.Txb_ExpirationDateTime.Text = this.certInfo.ExpirationDateTime;
            this.Txb_IssuerDN.Text = this.certInfo.IssuerDN;
            this.Txb_SubjectDN.Text = this.certInfo.SubjectDN;
            this.Txb_CorporateName.Text = this.certInfo.CorporateName;
            this.Txb_RegisteredNumber.Text = this.certInfo.RegisteredNumber;
            this.Txb_CorporateAddress.Text = this.certInfo.CorporateAddress;
            // The director name and title fill the boxes placed under the certifier name and
            // qualifications labels.
            this.Txb_RepresentativeDirectorName.Text = this.certInfo.RepresentativeDirectorName;
            this.Txb_RepresentativeDirectorTitle.Text = this.certInfo.RepresentativeDirectorTitle;
            this.Txb_RegisteredOffice.Text = this.certInfo.RegisteredOffice;
        }

        /// <summary>
        /// 閉じるボタン押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Close_Click(object sender, EventArgs e)
        {
            logger.Debug("証明書詳細画面で閉じるボタンが押下されました。");

            // Closing raises the form's closing events and, for a form not shown with ShowDialog,
            // also disposes it.
            this.Close();
        }
    }
}
