/*
 * Shows a login wait message with a cancel button that never closes the form itself. The button
 * only raises CancelClicked, so whoever shows the form decides what cancelling means and must
 * close it.
 */
using System;
using System.Windows.Forms;
using log4net;
using Fenrobex.Crpki.Remote.Sign.Management.Properties;
using Fenrobex.Crpki.Remote.Sign.Management.Util;

namespace Fenrobex.Crpki.Remote.Sign.Management.Forms
{
    /// <summary>
    /// ログイン待機画面
    /// </summary>
    public partial class WaitForm : Form
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(WaitForm));

        /// <summary>
        /// キャンセルボタン押下イベント（キャンセル時の処理は呼び出し元が決める）
        /// </summary>
        public event EventHandler CancelClicked;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WaitForm()
        {
            InitializeComponent();
            InitializeText();
        }

        /// <summary>
        /// テキスト初期化（リソースから取得）
        /// </summary>
        private void InitializeText()
        {
            Text = FormUtil.GetTitle();
            Lbl_Message.Text = Resources.STR_UI_GBIZ_LOGIN_WAIT;
            Btn_Cancel.Text = Resources.STR_UI_CANCEL;
        }

        /// <summary>
        /// キャンセルボタン押下時処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            logger.Debug("待機画面でキャンセルボタンが押下されました。");
            // With no subscribers, the null-conditional call does nothing and the form stays open;
            // handlers run synchronously on the UI thread.
            CancelClicked?.Invoke(this, EventArgs.Empty);
        }
    }
}
