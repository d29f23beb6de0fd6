namespace Fenrobex.Crpki.Remote.Sign.Management.Forms
{
    partial class TopForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button Btn_ProxyInfo;
        private System.Windows.Forms.Button Btn_GbizIDLogin;
        private System.Windows.Forms.Button Btn_Terminate;
        private System.Windows.Forms.Label Lbl_Title;
        private System.Windows.Forms.Label Lbl_NavigationProxyInfo;
        private System.Windows.Forms.Label Lbl_NavigationGbizIdLogin;
        private System.Windows.Forms.Button Btn_CertDelete;
        private System.Windows.Forms.Label Lbl_NavigationCertDelete;
        private System.Windows.Forms.Button Btn_GbizIDLogout;
        private System.Windows.Forms.Label Lbl_NavigationGbizIdLogout;
        private System.Windows.Forms.Label Lbl_Version;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.Btn_ProxyInfo = new System.Windows.Forms.Button();
            this.Btn_GbizIDLogin = new System.Windows.Forms.Button();
            this.Btn_Terminate = new System.Windows.Forms.Button();
            this.Lbl_Title = new System.Windows.Forms.Label();
            this.Lbl_NavigationProxyInfo = new System.Windows.Forms.Label();
            this.Lbl_NavigationGbizIdLogin = new System.Windows.Forms.Label();
            this.Btn_CertDelete = new System.Windows.Forms.Button();
            this.Lbl_NavigationCertDelete = new System.Windows.Forms.Label();
            this.Btn_GbizIDLogout = new System.Windows.Forms.Button();
            this.Lbl_NavigationGbizIdLogout = new System.Windows.Forms.Label();
            this.Lbl_Version = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Btn_ProxyInfo
            // 
            this.Btn_ProxyInfo.BackColor = System.Drawing.Color.White;
            this.Btn_ProxyInfo.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Btn_ProxyInfo.ForeColor = System.Drawing.Color.Black;
            this.Btn_ProxyInfo.Location = new System.Drawing.Point(40, 390);
            this.Btn_ProxyInfo.Name = "Btn_ProxyInfo";
            this.Btn_ProxyInfo.Size = new System.Drawing.Size(250, 40);
            this.Btn_ProxyInfo.TabIndex = 7;
            this.Btn_ProxyInfo.Text = global::Fenrobex.Crpki.Remote.Sign.Management.Properties.Resources.STR_UI_PROXY_SETTING;
            this.Btn_ProxyInfo.UseVisualStyleBackColor = false;
            this.Btn_ProxyInfo.Click += new System.EventHandler(this.Btn_ProxyInfo_Click);
            // 
            // Btn_GbizIDLogin
            // 
            this.Btn_GbizIDLogin.BackColor = System.Drawing.Color.White;
            this.Btn_GbizIDLogin.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Btn_GbizIDLogin.ForeColor = System.Drawing.Color.Black;
            this.Btn_GbizIDLogin.Location = new System.Drawing.Point(40, 100);
            this.Btn_GbizIDLogin.Name = "Btn_GbizIDLogin";
            this.Btn_GbizIDLogin.Size = new System.Drawing.Size(250, 40);
            this.Btn_GbizIDLogin.TabIndex = 1;
            this.Btn_GbizIDLogin.Text = global::Fenrobex.Crpki.Remote.Sign.Management.Properties.Resources.STR_CERT_REG;
            this.Btn_GbizIDLogin.UseVisualStyleBackColor = false;
            this.Btn_GbizIDLogin.Click += new System.EventHandler(this.Btn_GbizIDLogin_Click);
            // 
            // Btn_Terminate
            // 
            this.Btn_Terminate.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Btn_Terminate.Location = new System.Drawing.Point(275, 480);
            this.Btn_Terminate.Name = "Btn_Terminate";
            this.Btn_Terminate.Size = new System.Drawing.Size(250, 40);
            this.Btn_Terminate.TabIndex = 9;
            this.Btn_Terminate.Text = global::Fenrobex.Crpki.Remote.Sign.Management.Properties.Resources.STR_UI_END;
            this.Btn_Terminate.UseVisualStyleBackColor = true;
            this.Btn_Terminate.Click += new System.EventHandler(this.Btn_Terminate_Click);
            // 
            // Lbl_Title
            // 
            this.Lbl_Title.AutoSize = true;
            this.Lbl_Title.Font = new System.Drawing.Font("メイリオ", 21F, System.Drawing.FontStyle.Bold);
            this.Lbl_Title.Location = new System.Drawing.Point(30, 30);
            this.Lbl_Title.Name = "Lbl_Title";
            this.Lbl_Title.Size = new System.Drawing.Size(662, 42);
            this.Lbl_Title.TabIndex = 0;
            this.Lbl_Title.Text = "商業登記リモート署名ドライバソフト\u3000管理ツール";
            // 
            // Lbl_NavigationProxyInfo
            // 
            this.Lbl_NavigationProxyInfo.AutoSize = true;
            this.Lbl_NavigationProxyInfo.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_NavigationProxyInfo.Location = new System.Drawing.Point(50, 435);
            this.Lbl_NavigationProxyInfo.Name = "Lbl_NavigationProxyInfo";
            this.Lbl_NavigationProxyInfo.Size = new System.Drawing.Size(394, 24);
            this.Lbl_NavigationProxyInfo.TabIndex = 8;
            this.Lbl_NavigationProxyInfo.Text = "通信環境の設定を変更する場合に使用する機能です。";
            // 
            // Lbl_NavigationGbizIdLogin
            // 
            this.Lbl_NavigationGbizIdLogin.AutoSize = true;
            this.Lbl_NavigationGbizIdLogin.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_NavigationGbizIdLogin.Location = new System.Drawing.Point(50, 145);
            this.Lbl_NavigationGbizIdLogin.Name = "Lbl_NavigationGbizIdLogin";
            this.Lbl_NavigationGbizIdLogin.Size = new System.Drawing.Size(520, 48);
            this.Lbl_NavigationGbizIdLogin.TabIndex = 2;
            this.Lbl_NavigationGbizIdLogin.Text = "証明書をWindowsに登録する機能です。\n本機能を利用するには画面遷移後にGビズIDでログインしてください。";
            // 
            // Btn_CertDelete
            // 
            this.Btn_CertDelete.BackColor = System.Drawing.Color.White;
            this.Btn_CertDelete.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Btn_CertDelete.ForeColor = System.Drawing.Color.Black;
            this.Btn_CertDelete.Location = new System.Drawing.Point(40, 210);
            this.Btn_CertDelete.Name = "Btn_CertDelete";
            this.Btn_CertDelete.Size = new System.Drawing.Size(250, 40);
            this.Btn_CertDelete.TabIndex = 3;
            this.Btn_CertDelete.Text = global::Fenrobex.Crpki.Remote.Sign.Management.Properties.Resources.STR_UI_CERT_DELETE;
            this.Btn_CertDelete.UseVisualStyleBackColor = false;
            this.Btn_CertDelete.Click += new System.EventHandler(this.Btn_CertDelete_Click);
            // 
            // Lbl_NavigationCertDelete
            // 
            this.Lbl_NavigationCertDelete.AutoSize = true;
            this.Lbl_NavigationCertDelete.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_NavigationCertDelete.Location = new System.Drawing.Point(50, 255);
            this.Lbl_NavigationCertDelete.Name = "Lbl_NavigationCertDelete";
            this.Lbl_NavigationCertDelete.Size = new System.Drawing.Size(362, 24);
            this.Lbl_NavigationCertDelete.TabIndex = 4;
            this.Lbl_NavigationCertDelete.Text = "現在設定されている証明書を削除する機能です。";
            // 
            // Btn_GbizIDLogout
            // 
            this.Btn_GbizIDLogout.BackColor = System.Drawing.Color.White;
            this.Btn_GbizIDLogout.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Btn_GbizIDLogout.ForeColor = System.Drawing.Color.Black;
            this.Btn_GbizIDLogout.Location = new System.Drawing.Point(40, 300);
            this.Btn_GbizIDLogout.Name = "Btn_GbizIDLogout";
            this.Btn_GbizIDLogout.Size = new System.Drawing.Size(250, 40);
            this.Btn_GbizIDLogout.TabIndex = 5;
            this.Btn_GbizIDLogout.Text = "GビズIDログアウト";
            this.Btn_GbizIDLogout.UseVisualStyleBackColor = false;
            this.Btn_GbizIDLogout.Click += new System.EventHandler(this.Btn_GbizIDLogout_Click);
            // 
            // Lbl_NavigationGbizIdLogout
            // 
            this.Lbl_NavigationGbizIdLogout.AutoSize = true;
            this.Lbl_NavigationGbizIdLogout.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_NavigationGbizIdLogout.Location = new System.Drawing.Point(50, 345);
            this.Lbl_NavigationGbizIdLogout.Name = "Lbl_NavigationGbizIdLogout";
            this.Lbl_NavigationGbizIdLogout.Size = new System.Drawing.Size(248, 24);
            this.Lbl_NavigationGbizIdLogout.TabIndex = 6;
            this.Lbl_NavigationGbizIdLogout.Text = "GビズIDからログアウトします。";
            // 
            // Lbl_Version
            // 
            this.Lbl_Version.Font = new System.Drawing.Font("メイリオ", 12F);
            this.Lbl_Version.Location = new System.Drawing.Point(598, 521);
            this.Lbl_Version.Name = "Lbl_Version";
            this.Lbl_Version.Size = new System.Drawing.Size(183, 21);
            this.Lbl_Version.TabIndex = 10;
            this.Lbl_Version.Text = "1.0.0";
            this.Lbl_Version.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TopForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 551);
            this.Controls.Add(this.Lbl_Version);
            this.Controls.Add(this.Lbl_NavigationGbizIdLogout);
            this.Controls.Add(this.Btn_GbizIDLogout);
            this.Controls.Add(this.Lbl_NavigationCertDelete);
            this.Controls.Add(this.Btn_CertDelete);
            this.Controls.Add(this.Lbl_NavigationGbizIdLogin);
            this.Controls.Add(this.Lbl_NavigationProxyInfo);
            this.Controls.Add(this.Lbl_Title);
            this.Controls.Add(this.Btn_Terminate);
            this.Controls.Add(this.Btn_GbizIDLogin);
            this.Controls.Add(this.Btn_ProxyInfo);
            this.Name = "TopForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "商業登記リモート署名ドライバソフト\u3000管理ツール";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
