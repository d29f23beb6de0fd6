namespace Fenrobex.Crpki.Remote.Sign.Management.Forms
{
    partial class ProviderSelectForm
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
            this.Lbl_Title = new System.Windows.Forms.Label();
            this.Rdo_Cng = new System.Windows.Forms.RadioButton();
            this.Rdo_Capi = new System.Windows.Forms.RadioButton();
            this.Btn_Ok = new System.Windows.Forms.Button();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Lbl_Title
            // 
            this.Lbl_Title.AutoSize = true;
            this.Lbl_Title.Font = new System.Drawing.Font("メイリオ", 21F, System.Drawing.FontStyle.Bold);
            this.Lbl_Title.Location = new System.Drawing.Point(30, 30);
            this.Lbl_Title.Name = "Lbl_Title";
            this.Lbl_Title.Size = new System.Drawing.Size(186, 42);
            this.Lbl_Title.TabIndex = 0;
            this.Lbl_Title.Text = "認証方法選択";
            // 
            // Rdo_Cng
            // 
            this.Rdo_Cng.AutoSize = true;
            this.Rdo_Cng.Checked = true;
            this.Rdo_Cng.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Rdo_Cng.Location = new System.Drawing.Point(40, 100);
            this.Rdo_Cng.Name = "Rdo_Cng";
            this.Rdo_Cng.Size = new System.Drawing.Size(160, 28);
            this.Rdo_Cng.TabIndex = 1;
            this.Rdo_Cng.TabStop = true;
            this.Rdo_Cng.Text = "PCP KSP （推奨）";
            // 
            // Rdo_Capi
            // 
            this.Rdo_Capi.AutoSize = true;
            this.Rdo_Capi.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Rdo_Capi.Location = new System.Drawing.Point(40, 140);
            this.Rdo_Capi.Name = "Rdo_Capi";
            this.Rdo_Capi.Size = new System.Drawing.Size(230, 28);
            this.Rdo_Capi.TabIndex = 2;
            this.Rdo_Capi.Text = "X509PrivateKeyContainer";
            // 
            // Btn_Ok
            // 
            this.Btn_Ok.BackColor = System.Drawing.Color.White;
            this.Btn_Ok.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Btn_Ok.Location = new System.Drawing.Point(40, 200);
            this.Btn_Ok.Name = "Btn_Ok";
            this.Btn_Ok.Size = new System.Drawing.Size(200, 40);
            this.Btn_Ok.TabIndex = 3;
            this.Btn_Ok.Text = global::Fenrobex.Crpki.Remote.Sign.Management.Properties.Resources.STR_UI_OK;
            this.Btn_Ok.UseVisualStyleBackColor = false;
            this.Btn_Ok.Click += new System.EventHandler(this.Btn_Ok_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Btn_Cancel.Location = new System.Drawing.Point(260, 200);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(200, 40);
            this.Btn_Cancel.TabIndex = 4;
            this.Btn_Cancel.Text = global::Fenrobex.Crpki.Remote.Sign.Management.Properties.Resources.STR_UI_CANCEL;
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // ProviderSelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 270);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.Btn_Ok);
            this.Controls.Add(this.Rdo_Capi);
            this.Controls.Add(this.Rdo_Cng);
            this.Controls.Add(this.Lbl_Title);
            this.Name = "ProviderSelectForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "商業登記リモート署名ドライバソフト　管理ツール";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// 認証方法選択ラベル
        /// </summary>
        private System.Windows.Forms.Label Lbl_Title;
        /// <summary>
        /// CNG選択ボタン
        /// </summary>
        private System.Windows.Forms.RadioButton Rdo_Cng;
        /// <summary>
        /// CAPI選択ボタン
        /// </summary>
        private System.Windows.Forms.RadioButton Rdo_Capi;
        /// <summary>
        /// OKボタン
        /// </summary>
        private System.Windows.Forms.Button Btn_Ok;
        /// <summary>
        /// キャンセルボタン
        /// </summary>
        private System.Windows.Forms.Button Btn_Cancel;
    }
}
