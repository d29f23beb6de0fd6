/*
 * Shows certificate records so the user can pick one, as a modal dialog whose outcome the caller
 * reads from DialogResult and SelectedCertInfo. The list holds the CertInfo objects themselves and
 * is owner-drawn with variable heights, so MeasureItem and DrawItem both build each row's text
 * through FormatCertInfo. The detail and select buttons share GetSelectedCertInfo, which warns and
 * yields null when nothing is selected. Only the select button stores a result and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;
using Fenrobex.Crpki.Remote.Sign.Management.Model;
using Fenrobex.Crpki.Remote.Sign.Management.Properties;
using Fenrobex.Crpki.Remote.Sign.Management.Util;

using Message = Fenrobex.Crpki.Remote.Sign.Management.Properties.Message;

namespace Fenrobex.Crpki.Remote.Sign.Management.Forms
{
    /// <summary>
    /// 証明書一覧画面
    /// </summary>
    public partial class CertListForm : Form
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(CertListForm));

        /// <summary>
        /// 選択された証明書情報
        /// </summary>
        public CertInfo SelectedCertInfo { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="certInfoList">証明書情報一覧</param>
        public CertListForm(List<CertInfo> certInfoList)
        {
            // InitializeComponent must run first so the controls exist before InitializeText
            // overwrites their designer text with resource strings.
            InitializeComponent();
            InitializeText();

            // Items are added after the draw handlers are wired, so each one is measured through
            // MeasureItem. With an empty list, both action buttons only show the warning. The list
            // must not be null.
            Lst_CertList.Items.AddRange(certInfoList.ToArray());
        }

        /// <summary>
        /// テキスト初期化（リソースから取得）
        /// </summary>
        private void InitializeText()
        {
            Text = FormUtil.GetTitle();
            Lbl_Title.Text = Resources.STR_UI_CERT_LIST;
            Lbl_Navigation.Text = Resources.STR_UI_CERT_LIST_NAVIGATION;
            Btn_Detail.Text = Resources.STR_UI_DETAIL_INFO;
            Btn_Select.Text = Resources.STR_UI_SELECTED;
            Btn_Cancel.Text = Resources.STR_UI_CANCEL;
        }

        /// <summary>
        /// 一覧に表示する証明書の文字列
        /// </summary>
        /// <param name="certInfo">証明書情報</param>
        /// <returns>表示名・発行者・シリアル番号・有効期限</returns>
        private static string FormatCertInfo(CertInfo certInfo)
        {
            // The resource format string receives four arguments in this order: subject, issuer,
            // serial number, expiration.
            return string.Format(Resources.STR_CERT_DETAIL_INFO, certInfo.SubjectDN, certInfo.IssuerDN, certInfo.SerialNumber, certInfo.ExpirationDateTime);
        }

        /// <summary>
        /// 一覧の項目の高さを文字列に合わせる
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void Lst_CertList_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // The row height is the wrapped text height at the list's width, truncated to int,
            // plus 10 pixels of padding; text measuring 57.6 pixels gives a 67-pixel row.
            e.ItemHeight = (int)e.Graphics.MeasureString(FormatCertInfo((CertInfo)Lst_CertList.Items[e.Index]), Lst_CertList.Font, Lst_CertList.Width).Height + 10;
        }

        /// <summary>
        /// 一覧の項目を描画する
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void Lst_CertList_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index can be negative when there is no item to draw, and indexing Items with it
            // would throw.
            if (e.Index < 0)
            {
                return;
            }
            e.DrawBackground();
            // DrawBackground paints the selection highlight and e.ForeColor follows the selected
            // state, so the text stays readable; WordBreak wraps it inside the bounds measured
            // earlier.
            TextRenderer.DrawText(e.Graphics, FormatCertInfo((CertInfo)Lst_CertList.Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.WordBreak);
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// 選択中の証明書情報を取得する（未選択の場合は警告を表示する）
        /// </summary>
        /// <returns>選択中の証明書情報、未選択の場合はnull</returns>
        private CertInfo GetSelectedCertInfo()
        {
            var certInfo = Lst_CertList.SelectedItem as CertInfo;
            // The as cast yields null when nothing is selected, so callers only need a null check
            // and the warning is the user's only feedback.
            if (certInfo == null)
            {
                MessageBox.Show(Message.WARN_CERT_SELECT, Resources.STR_WARN_CERT_SELECT, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return certInfo;
        }

        /// <summary>
        /// 詳細ボタン押下時処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void Btn_Detail_Click(object sender, EventArgs e)
        {
            logger.Debug("証明書一覧画面で詳細ボタンが押下されました。");
            var certInfo = GetSelectedCertInfo();
            if (certInfo == null)
            {
                return;
            }

            // The detail dialog is modal and owned by this form; using disposes it after it
            // closes, and the list stays open.
            using (var form = new CertInfoForm(certInfo))
            {
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// 選択ボタン押下時処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void Btn_Select_Click(object sender, EventArgs e)
        {
            logger.Debug("証明書一覧画面で選択ボタンが押下されました。");
            var certInfo = GetSelectedCertInfo();
            if (certInfo == null)
            {
                return;
            }

            // SelectedCertInfo is set before DialogResult so the caller sees it once ShowDialog
            // returns OK; on cancel it stays null.
            SelectedCertInfo = certInfo;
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
            logger.Debug("証明書一覧画面でキャンセルボタンが押下されました。");
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
