/*
 * A settings screen where the user picks one of three proxy modes (follow the browser settings, no
 * proxy, or a proxy with an address and port), then saves the choice to the settings file and to
 * the shared in-memory settings. The constructor builds the controls and replaces their texts and
 * combo items from resources. On load, the stored mode index, address and port are shown. Changing
 * the mode enables or disables and clears the entry fields. The apply button validates, asks for
 * confirmation, writes the file, then updates memory and closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;
using Fenrobex.Crpki.Remote.Sign.Management.Environment;
using Fenrobex.Crpki.Remote.Sign.Management.Properties;
using Fenrobex.Crpki.Remote.Sign.Management.Util;
using Message = Fenrobex.Crpki.Remote.Sign.Management.Properties.Message;

namespace Fenrobex.Crpki.Remote.Sign.Management.Forms
{
    /// <summary>
    /// 通信環境設定画面
    /// </summary>
    public partial class ProxyInfoForm : Form
    {
        #region 定数
        /// <summary>
        /// Index 2 is the third entry of the list bound in InitializeText (STR_UI_PROXY_USE), so
        /// that list's order must stay in step with this value.
        /// </summary>
        private const int USE_PROXY_SELECTED_INDEX = 2;    // プロキシサーバ使用 Enumのインデックス
        #endregion

        #region プロパティ
        private static readonly ILog logger = LogManager.GetLogger(typeof(ProxyInfoForm));
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProxyInfoForm()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the controls; it overwrites the
            // designer texts and rebinds the combo items.
            InitializeText();
        }
        #endregion

        #region メンバメソッド
        /// <summary>
        /// テキスト初期化（リソースから取得）
        /// </summary>
        private void InitializeText()
        {
            Text = FormUtil.GetTitle();
            Lbl_Title.Text = Properties.Resources.STR_UI_PROXY_SETTING;
            Lbl_ProxyServer.Text = Properties.Resources.STR_UI_PROXY_SERVER;
            Lbl_Address.Text = Properties.Resources.STR_UI_ADDRESS;
            Lbl_Port.Text = Properties.Resources.STR_UI_PORT;

            var item = new List<string>
            {
                Properties.Resources.STR_UI_MICROSOFT_EDGE_SETTING_CONF,
                Properties.Resources.STR_UI_PROXY_NOT_USE,
                Properties.Resources.STR_UI_PROXY_USE
            };
            // The saved Proxy value is the position in this list as a string, so reordering the
            // list changes what stored settings mean.
            Cmb_UseProxy.DataSource = item;
            Txb_Navigation1.Text = Properties.Resources.STR_UI_PROXY_INFO_CHANGE_EXPLAIN1;
            Lbl_Navigation2.Text = Properties.Resources.STR_UI_PROXY_INFO_CHANGE_EXPLAIN2;
            Btn_Apply.Text = Properties.Resources.STR_UI_SETTING;
            Btn_Back.Text = Properties.Resources.STR_UI_BACK;
        }

        /// <summary>
        /// ロード時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントオブジェクト</param>
        private void ProxyInfoForm_Load(object sender, EventArgs e)
        {
            InitializeControls();
        }

        /// <summary>
        /// 画面初期化処理
        /// </summary>
        private void InitializeControls()
        {
            // プロキシ情報
            var settingFile = EnvManager.GetInstance().SettingFileEnv;

            // A non-numeric Proxy value makes int.Parse throw, and a number outside 0 to 2 makes
            // the SelectedIndex setter throw. Setting the index can fire the change handler, which
            // clears the fields for modes other than 2; the stored address and port are assigned
            // after it, so they still show, disabled.
            var no = int.Parse(settingFile.Proxy);
            Cmb_UseProxy.SelectedIndex = no;
            Txb_Address.Text = settingFile.Address;
            Txb_Port.Text = settingFile.Port;

            // Matches the change handler's enabling, but does not clear, so stored values stay
            // visible in disabled fields.
            if(no == USE_PROXY_SELECTED_INDEX) {
                // アドレスとポート入力欄活性化
                Txb_Address.Enabled = true;
                Txb_Port.Enabled = true;
            } else {
                // アドレスとポート入力欄非活性化
                Txb_Address.Enabled = false;
                Txb_Port.Enabled = false;
            }
        }

        /// <summary>
        /// 設定ボタンクリック時の動作
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントオブジェクト</param>
        private void Btn_Apply_Click(object sender, EventArgs e)
        {
            logger.Debug("通信環境設定画面で設定ボタンが押下されました。");

            // 画面の入力チェック
            if(!IsValidInputData()) {
                // エラーの場合処理を終了
                return;
            }

            // 確認メッセージ表示
            var result = MessageBox.Show(
                Message.INFO_PROXY_REG_CONF,
                Properties.Resources.STR_PROXY_REG_CONF,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Asterisk
            );
            // Answering No leaves the form open with the entries untouched.
            if(result == DialogResult.No) {
                // 処理終了
                return;
            }

            // プロキシ情報登録処理
            if(SetProxyInfo()) {
                // 画面終了
                Close();
            }
        }

        /// <summary>
        /// 入力内容チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool IsValidInputData()
        {
            // NotUseの時はチェック不要
            if (Cmb_UseProxy.SelectedIndex != USE_PROXY_SELECTED_INDEX)
            {
                // In the other two modes nothing is checked, so whatever the disabled fields hold
                // is saved as is: empty after a mode change, or the stored values if the mode was
                // never changed.
                return true;
            }

            // アドレス入力チェック
            if (!IsValidAddress())
            {
                MessageBox.Show(
                    Message.WARN_PROXY_REG_ADDRESS,
                    Properties.Resources.STR_WARN_PROXY,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );
                return false;
            }

            // ポート入力チェック
            if (!IsValidPort())
            {
                MessageBox.Show(
                    Message.WARN_PROXY_REG_PORT,
                    Properties.Resources.STR_WARN_PROXY,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );
                return false;
            }

            return true;
        }

        /// <summary>
        /// プロキシサーバーアドレスの整合性をチェックする
        /// </summary>
        /// <returns></returns>
        private bool IsValidAddress()
        {
            // 未入力
            if (string.IsNullOrEmpty(Txb_Address.Text))
            {
                // Only emptiness is rejected; spaces alone pass as an address.
                return false;
            }

            return true;
        }

        /// <summary>
        /// プロキシサーバーポート番号の整合性をチェックする
        /// </summary>
        /// <returns></returns>
        private bool IsValidPort()
        {
            // 未入力
            if (string.IsNullOrEmpty(Txb_Port.Text))
            {
                return false;
            }

            // 数値へ変換できない
            int val = 0;
            // TryParse tolerates surrounding spaces and a sign, so "+80" passes as 80; MaxLength 5
            // limits typed input to five characters.
            if (!int.TryParse(Txb_Port.Text, out val))
            {
                return false;
            }

            // 数値領域から外れている
            if (val < 1 || 65535 < val)
            {
                // Valid TCP ports are 1 to 65535: "0" and "-1" fail here, as does "99999".
                return false;
            }

            return true;
        }

        /// <summary>
        /// プロキシ情報登録処理
        /// </summary>
        /// <returns>プロキシ情報更新に成功した場合はtrue、それ以外はfalse</returns>
        private bool SetProxyInfo()
        {
            // The file is written before memory is updated, so if WriteFile throws, the in-memory
            // settings keep their old values.
            try {
                // プロキシ情報ファイルに登録
                SettingFileUtil.WriteFile(
                    Cmb_UseProxy.SelectedIndex.ToString(),
                    Txb_Address.Text,
                    Txb_Port.Text
                );

                // メモリ上のプロキシ情報を更新
                var settingFile = EnvManager.GetInstance().SettingFileEnv;
                // Stored as the index string, the same form that InitializeControls parses back
                // with int.Parse.
                settingFile.Proxy = Cmb_UseProxy.SelectedIndex.ToString();
                settingFile.Address = Txb_Address.Text;
                settingFile.Port = Txb_Port.Text;

                // 登録完了メッセージ表示
                MessageBox.Show(
                    Message.INFO_PROXY_REG_END,
                    Properties.Resources.STR_PROXY_REG_END,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk
                );

                logger.Info(LogMessage.INFO_PROXY_SETTING_SUCCESS);
                return true;
            } catch(Exception ex) {
                // Any exception in the block, including one from the message box, ends here;
                // returning false keeps the form open.
                logger.Error(LogMessage.ERROR_PROXY_SETTING_FAIL, ex);

                MessageBox.Show(
                    Message.WARN_PROXY_SAVE,
                    Properties.Resources.STR_WARN_PROXY,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );

                return false;
            }
        }

        /// <summary>
        /// 戻るボタンクリック時の動作
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントオブジェクト</param>
        private void Btn_Back_Click(object sender, EventArgs e)
        {
            logger.Debug("通信環境設定画面で戻るボタンが押下されました。");
            Close();
        }

        /// <summary>
        /// プロキシ使用時の選択状態変更
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントオブジェクト</param>
        private void Cmb_UseProxy_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cbox = sender as ComboBox;

            if (cbox == null)
            {
                // The handler works only for combo senders; anything else is ignored.
                return;
            }

            if(cbox.SelectedIndex == USE_PROXY_SELECTED_INDEX)
            {
                // アドレスとポート入力欄活性化
                Txb_Address.Enabled = true;
                Txb_Port.Enabled = true;
            }
            else
            {
                // アドレスとポート入力欄非活性化
                Txb_Address.Enabled = false;
                Txb_Port.Enabled = false;

                // アドレス、ポートをクリア
                Txb_Address.Text = string.Empty;
                Txb_Port.Text = string.Empty;
            }
        }
        #endregion
    }
}
