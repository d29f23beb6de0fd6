namespace Fenrobex.Crpki.Remote.Sign.Management.Forms
{
    partial class ProxyInfoForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.Lbl_ProxyServer = new System.Windows.Forms.Label();
            this.Lbl_Address = new System.Windows.Forms.Label();
            this.Lbl_Port = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.Txb_Navigation1 = new System.Windows.Forms.TextBox();
            this.Lbl_Navigation2 = new System.Windows.Forms.Label();
            this.Lbl_Title = new System.Windows.Forms.Label();
            this.Txb_Address = new System.Windows.Forms.TextBox();
            this.Txb_Port = new System.Windows.Forms.TextBox();
            this.Btn_Apply = new System.Windows.Forms.Button();
            this.Btn_Back = new System.Windows.Forms.Button();
            this.Cmb_UseProxy = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // Lbl_ProxyServer
            // 
            this.Lbl_ProxyServer.AutoSize = true;
            this.Lbl_ProxyServer.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_ProxyServer.Location = new System.Drawing.Point(40, 100);
            this.Lbl_ProxyServer.Name = "Lbl_ProxyServer";
            this.Lbl_ProxyServer.Size = new System.Drawing.Size(138, 24);
            this.Lbl_ProxyServer.TabIndex = 1;
            this.Lbl_ProxyServer.Text = "プロキシサーバ：";
            // 
            // Lbl_Address
            // 
            this.Lbl_Address.AutoSize = true;
            this.Lbl_Address.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_Address.Location = new System.Drawing.Point(40, 150);
            this.Lbl_Address.Name = "Lbl_Address";
            this.Lbl_Address.Size = new System.Drawing.Size(90, 24);
            this.Lbl_Address.TabIndex = 3;
            this.Lbl_Address.Text = "アドレス：";
            // 
            // Lbl_Port
            // 
            this.Lbl_Port.AutoSize = true;
            this.Lbl_Port.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_Port.Location = new System.Drawing.Point(390, 150);
            this.Lbl_Port.Name = "Lbl_Port";
            this.Lbl_Port.Size = new System.Drawing.Size(74, 24);
            this.Lbl_Port.TabIndex = 5;
            this.Lbl_Port.Text = "ポート：";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 23);
            this.label4.TabIndex = 8;
            // 
            // Txb_Navigation1
            // 
            this.Txb_Navigation1.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Txb_Navigation1.Location = new System.Drawing.Point(40, 193);
            this.Txb_Navigation1.Multiline = true;
            this.Txb_Navigation1.Name = "Txb_Navigation1";
            this.Txb_Navigation1.ReadOnly = true;
            this.Txb_Navigation1.Size = new System.Drawing.Size(678, 90);
            this.Txb_Navigation1.TabIndex = 7;
            this.Txb_Navigation1.Text = "初期設定は、「Microsoft Edge等の設定に従う」です。Microsoft Edge又はGoogle Chromeの設定に従わない場合は、「プロキシサーバを使用しない」又は「プロキシサーバを使用する」のどちらかを選択してください。";
            // 
            // Lbl_Navigation2
            // 
            this.Lbl_Navigation2.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_Navigation2.Location = new System.Drawing.Point(40, 290);
            this.Lbl_Navigation2.Name = "Lbl_Navigation2";
            this.Lbl_Navigation2.Size = new System.Drawing.Size(700, 30);
            this.Lbl_Navigation2.TabIndex = 8;
            this.Lbl_Navigation2.Text = "通信環境を変更する場合には、各項目を選択・入力の上、設定ボタンをクリックしてください。";
            // 
            // Lbl_Title
            // 
            this.Lbl_Title.AutoSize = true;
            this.Lbl_Title.Font = new System.Drawing.Font("メイリオ", 21F, System.Drawing.FontStyle.Bold);
            this.Lbl_Title.Location = new System.Drawing.Point(30, 30);
            this.Lbl_Title.Name = "Lbl_Title";
            this.Lbl_Title.Size = new System.Drawing.Size(186, 42);
            this.Lbl_Title.TabIndex = 0;
            this.Lbl_Title.Text = "通信環境設定";
            // 
            // Txb_Address
            // 
            this.Txb_Address.BackColor = System.Drawing.Color.White;
            this.Txb_Address.Enabled = false;
            this.Txb_Address.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Txb_Address.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Txb_Address.Location = new System.Drawing.Point(130, 145);
            this.Txb_Address.MaxLength = 256;
            this.Txb_Address.Multiline = true;
            this.Txb_Address.Name = "Txb_Address";
            this.Txb_Address.Size = new System.Drawing.Size(245, 29);
            this.Txb_Address.TabIndex = 4;
            // 
            // Txb_Port
            // 
            this.Txb_Port.BackColor = System.Drawing.Color.White;
            this.Txb_Port.Enabled = false;
            this.Txb_Port.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Txb_Port.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Txb_Port.Location = new System.Drawing.Point(470, 145);
            this.Txb_Port.MaxLength = 5;
            this.Txb_Port.Multiline = true;
            this.Txb_Port.Name = "Txb_Port";
            this.Txb_Port.Size = new System.Drawing.Size(245, 29);
            this.Txb_Port.TabIndex = 6;
            // 
            // Btn_Apply
            // 
            this.Btn_Apply.BackColor = System.Drawing.Color.White;
            this.Btn_Apply.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Btn_Apply.ForeColor = System.Drawing.Color.Black;
            this.Btn_Apply.Location = new System.Drawing.Point(110, 340);
            this.Btn_Apply.Name = "Btn_Apply";
            this.Btn_Apply.Size = new System.Drawing.Size(250, 40);
            this.Btn_Apply.TabIndex = 9;
            this.Btn_Apply.Text = Properties.Resources.STR_UI_SETTING;
            this.Btn_Apply.UseVisualStyleBackColor = false;
            this.Btn_Apply.Click += new System.EventHandler(this.Btn_Apply_Click);
            // 
            // Btn_Back
            // 
            this.Btn_Back.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Btn_Back.Location = new System.Drawing.Point(440, 340);
            this.Btn_Back.Name = "Btn_Back";
            this.Btn_Back.Size = new System.Drawing.Size(250, 40);
            this.Btn_Back.TabIndex = 10;
            this.Btn_Back.Text = Properties.Resources.STR_UI_BACK;
            this.Btn_Back.UseVisualStyleBackColor = true;
            this.Btn_Back.Click += new System.EventHandler(this.Btn_Back_Click);
            // 
            // Cmb_UseProxy
            // 
            this.Cmb_UseProxy.DropDownWidth = 480;
            this.Cmb_UseProxy.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Cmb_UseProxy.FormattingEnabled = true;
            this.Cmb_UseProxy.Items.AddRange(new object[] {
            Properties.Resources.STR_UI_MICROSOFT_EDGE_SETTING_CONF,
            Properties.Resources.STR_UI_PROXY_NOT_USE,
            Properties.Resources.STR_UI_PROXY_USE});
            this.Cmb_UseProxy.Location = new System.Drawing.Point(175, 97);
            this.Cmb_UseProxy.Name = "Cmb_UseProxy";
            this.Cmb_UseProxy.Size = new System.Drawing.Size(540, 32);
            this.Cmb_UseProxy.TabIndex = 2;
            this.Cmb_UseProxy.Text = "Microsoft Edge等の設定に従う";
            this.Cmb_UseProxy.SelectedIndexChanged += new System.EventHandler(this.Cmb_UseProxy_SelectedIndexChanged);
            // 
            // ProxyInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 411);
            this.Controls.Add(this.Cmb_UseProxy);
            this.Controls.Add(this.Btn_Back);
            this.Controls.Add(this.Btn_Apply);
            this.Controls.Add(this.Txb_Port);
            this.Controls.Add(this.Txb_Address);
            this.Controls.Add(this.Lbl_Title);
            this.Controls.Add(this.Lbl_Navigation2);
            this.Controls.Add(this.Txb_Navigation1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.Lbl_Port);
            this.Controls.Add(this.Lbl_Address);
            this.Controls.Add(this.Lbl_ProxyServer);
            this.Name = "ProxyInfoForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "商業登記リモート署名ドライバソフト　管理ツール";
            this.Load += new System.EventHandler(this.ProxyInfoForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Label Lbl_ProxyServer;
        private System.Windows.Forms.Label Lbl_Address;
        private System.Windows.Forms.Label Lbl_Port;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox Txb_Navigation1;
        private System.Windows.Forms.Label Lbl_Navigation2;
        private System.Windows.Forms.Label Lbl_Title;
        private System.Windows.Forms.TextBox Txb_Address;
        private System.Windows.Forms.TextBox Txb_Port;
        private System.Windows.Forms.Button Btn_Apply;
        private System.Windows.Forms.Button Btn_Back;
        private System.Windows.Forms.ComboBox Cmb_UseProxy;
    }
}
