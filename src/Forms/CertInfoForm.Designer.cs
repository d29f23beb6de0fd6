namespace Fenrobex.Crpki.Remote.Sign.Management.Forms
{
    partial class CertInfoForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.Lbl_SerialNumber = new System.Windows.Forms.Label();
            this.Lbl_ExpirationDateTme = new System.Windows.Forms.Label();
            this.Lbl_Issuer = new System.Windows.Forms.Label();
            this.Lbl_Subject = new System.Windows.Forms.Label();
            this.Lbl_CorporateName = new System.Windows.Forms.Label();
            this.Lbl_RegisteredNumber = new System.Windows.Forms.Label();
            this.Lbl_CorporateAddress = new System.Windows.Forms.Label();
            this.Lbl_CertifierName = new System.Windows.Forms.Label();
            this.Lbl_Qualifications = new System.Windows.Forms.Label();
            this.Lbl_RegisteredOffice = new System.Windows.Forms.Label();
            this.Txb_RepresentativeDirectorName = new System.Windows.Forms.TextBox();
            this.Txb_RepresentativeDirectorTitle = new System.Windows.Forms.TextBox();
            this.Txb_RegisteredOffice = new System.Windows.Forms.TextBox();
            this.Txb_SerialNumber = new System.Windows.Forms.TextBox();
            this.Txb_ExpirationDateTime = new System.Windows.Forms.TextBox();
            this.Txb_IssuerDN = new System.Windows.Forms.TextBox();
            this.Txb_SubjectDN = new System.Windows.Forms.TextBox();
            this.Txb_CorporateName = new System.Windows.Forms.TextBox();
            this.Txb_RegisteredNumber = new System.Windows.Forms.TextBox();
            this.Txb_CorporateAddress = new System.Windows.Forms.TextBox();
            this.Btn_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Lbl_Title
            // 
            this.Lbl_Title.AutoSize = true;
            this.Lbl_Title.Font = new System.Drawing.Font("メイリオ", 21F, System.Drawing.FontStyle.Bold);
            this.Lbl_Title.Location = new System.Drawing.Point(30, 30);
            this.Lbl_Title.Name = "Lbl_Title";
            this.Lbl_Title.Size = new System.Drawing.Size(214, 42);
            this.Lbl_Title.TabIndex = 0;
            this.Lbl_Title.Text = "証明書詳細情報";
            // 
            // Lbl_SerialNumber
            // 
            this.Lbl_SerialNumber.AutoSize = true;
            this.Lbl_SerialNumber.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_SerialNumber.Location = new System.Drawing.Point(40, 100);
            this.Lbl_SerialNumber.Name = "Lbl_SerialNumber";
            this.Lbl_SerialNumber.Size = new System.Drawing.Size(106, 24);
            this.Lbl_SerialNumber.TabIndex = 1;
            this.Lbl_SerialNumber.Text = "シリアル番号";
            // 
            // Lbl_ExpirationDateTme
            // 
            this.Lbl_ExpirationDateTme.AutoSize = true;
            this.Lbl_ExpirationDateTme.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_ExpirationDateTme.Location = new System.Drawing.Point(40, 170);
            this.Lbl_ExpirationDateTme.Name = "Lbl_ExpirationDateTme";
            this.Lbl_ExpirationDateTme.Size = new System.Drawing.Size(74, 24);
            this.Lbl_ExpirationDateTme.TabIndex = 3;
            this.Lbl_ExpirationDateTme.Text = "有効期間";
            // 
            // Lbl_Issuer
            // 
            this.Lbl_Issuer.AutoSize = true;
            this.Lbl_Issuer.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_Issuer.Location = new System.Drawing.Point(40, 240);
            this.Lbl_Issuer.Name = "Lbl_Issuer";
            this.Lbl_Issuer.Size = new System.Drawing.Size(118, 24);
            this.Lbl_Issuer.TabIndex = 5;
            this.Lbl_Issuer.Text = "発行者(issuer)";
            // 
            // Lbl_Subject
            // 
            this.Lbl_Subject.AutoSize = true;
            this.Lbl_Subject.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_Subject.Location = new System.Drawing.Point(40, 310);
            this.Lbl_Subject.Name = "Lbl_Subject";
            this.Lbl_Subject.Size = new System.Drawing.Size(128, 24);
            this.Lbl_Subject.TabIndex = 7;
            this.Lbl_Subject.Text = "主体者(subject)";
            // 
            // Lbl_CorporateName
            // 
            this.Lbl_CorporateName.AutoSize = true;
            this.Lbl_CorporateName.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_CorporateName.Location = new System.Drawing.Point(40, 380);
            this.Lbl_CorporateName.Name = "Lbl_CorporateName";
            this.Lbl_CorporateName.Size = new System.Drawing.Size(234, 24);
            this.Lbl_CorporateName.TabIndex = 9;
            this.Lbl_CorporateName.Text = "商号又は名称（表音情報含む）";
            // 
            // Lbl_RegisteredNumber
            // 
            this.Lbl_RegisteredNumber.AutoSize = true;
            this.Lbl_RegisteredNumber.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_RegisteredNumber.Location = new System.Drawing.Point(40, 450);
            this.Lbl_RegisteredNumber.Name = "Lbl_RegisteredNumber";
            this.Lbl_RegisteredNumber.Size = new System.Drawing.Size(122, 24);
            this.Lbl_RegisteredNumber.TabIndex = 11;
            this.Lbl_RegisteredNumber.Text = "会社法人等番号";
            // 
            // Lbl_CorporateAddress
            // 
            this.Lbl_CorporateAddress.AutoSize = true;
            this.Lbl_CorporateAddress.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_CorporateAddress.Location = new System.Drawing.Point(40, 520);
            this.Lbl_CorporateAddress.Name = "Lbl_CorporateAddress";
            this.Lbl_CorporateAddress.Size = new System.Drawing.Size(170, 24);
            this.Lbl_CorporateAddress.TabIndex = 13;
            this.Lbl_CorporateAddress.Text = "本店又は主たる事務所";
            // 
            // Lbl_CertifierName
            // 
            this.Lbl_CertifierName.AutoSize = true;
            this.Lbl_CertifierName.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_CertifierName.Location = new System.Drawing.Point(40, 590);
            this.Lbl_CertifierName.Name = "Lbl_CertifierName";
            this.Lbl_CertifierName.Size = new System.Drawing.Size(250, 24);
            this.Lbl_CertifierName.TabIndex = 15;
            this.Lbl_CertifierName.Text = "被証明者の氏名（表音情報含む）";
            // 
            // Lbl_Qualifications
            // 
            this.Lbl_Qualifications.AutoSize = true;
            this.Lbl_Qualifications.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_Qualifications.Location = new System.Drawing.Point(40, 660);
            this.Lbl_Qualifications.Name = "Lbl_Qualifications";
            this.Lbl_Qualifications.Size = new System.Drawing.Size(122, 24);
            this.Lbl_Qualifications.TabIndex = 17;
            this.Lbl_Qualifications.Text = "被証明者の資格";
            // 
            // Lbl_RegisteredOffice
            // 
            this.Lbl_RegisteredOffice.AutoSize = true;
            this.Lbl_RegisteredOffice.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_RegisteredOffice.Location = new System.Drawing.Point(40, 730);
            this.Lbl_RegisteredOffice.Name = "Lbl_RegisteredOffice";
            this.Lbl_RegisteredOffice.Size = new System.Drawing.Size(106, 24);
            this.Lbl_RegisteredOffice.TabIndex = 19;
            this.Lbl_RegisteredOffice.Text = "管轄登記所名";
            // 
            // Txb_RepresentativeDirectorName
            // 
            this.Txb_RepresentativeDirectorName.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Txb_RepresentativeDirectorName.Location = new System.Drawing.Point(60, 615);
            this.Txb_RepresentativeDirectorName.Name = "Txb_RepresentativeDirectorName";
            this.Txb_RepresentativeDirectorName.ReadOnly = true;
            this.Txb_RepresentativeDirectorName.Size = new System.Drawing.Size(380, 31);
            this.Txb_RepresentativeDirectorName.TabIndex = 16;
            // 
            // Txb_RepresentativeDirectorTitle
            // 
            this.Txb_RepresentativeDirectorTitle.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Txb_RepresentativeDirectorTitle.Location = new System.Drawing.Point(60, 685);
            this.Txb_RepresentativeDirectorTitle.Name = "Txb_RepresentativeDirectorTitle";
            this.Txb_RepresentativeDirectorTitle.ReadOnly = true;
            this.Txb_RepresentativeDirectorTitle.Size = new System.Drawing.Size(380, 31);
            this.Txb_RepresentativeDirectorTitle.TabIndex = 18;
            // 
            // Txb_RegisteredOffice
            // 
            this.Txb_RegisteredOffice.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Txb_RegisteredOffice.Location = new System.Drawing.Point(60, 755);
            this.Txb_RegisteredOffice.Name = "Txb_RegisteredOffice";
            this.Txb_RegisteredOffice.ReadOnly = true;
            this.Txb_RegisteredOffice.Size = new System.Drawing.Size(380, 31);
            this.Txb_RegisteredOffice.TabIndex = 20;
            // 
            // Txb_SerialNumber
            // 
            this.Txb_SerialNumber.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Txb_SerialNumber.Location = new System.Drawing.Point(60, 125);
            this.Txb_SerialNumber.Name = "Txb_SerialNumber";
            this.Txb_SerialNumber.ReadOnly = true;
            this.Txb_SerialNumber.Size = new System.Drawing.Size(380, 31);
            this.Txb_SerialNumber.TabIndex = 2;
            // 
            // Txb_ExpirationDateTime
            // 
            this.Txb_ExpirationDateTime.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Txb_ExpirationDateTime.Location = new System.Drawing.Point(60, 195);
            this.Txb_ExpirationDateTime.Name = "Txb_ExpirationDateTime";
            this.Txb_ExpirationDateTime.ReadOnly = true;
            this.Txb_ExpirationDateTime.Size = new System.Drawing.Size(380, 31);
            this.Txb_ExpirationDateTime.TabIndex = 4;
            // 
            // Txb_IssuerDN
            // 
            this.Txb_IssuerDN.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Txb_IssuerDN.Location = new System.Drawing.Point(60, 265);
            this.Txb_IssuerDN.Name = "Txb_IssuerDN";
            this.Txb_IssuerDN.ReadOnly = true;
            this.Txb_IssuerDN.Size = new System.Drawing.Size(380, 31);
            this.Txb_IssuerDN.TabIndex = 6;
            // 
            // Txb_SubjectDN
            // 
            this.Txb_SubjectDN.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Txb_SubjectDN.Location = new System.Drawing.Point(60, 335);
            this.Txb_SubjectDN.Name = "Txb_SubjectDN";
            this.Txb_SubjectDN.ReadOnly = true;
            this.Txb_SubjectDN.Size = new System.Drawing.Size(380, 31);
            this.Txb_SubjectDN.TabIndex = 8;
            // 
            // Txb_CorporateName
            // 
            this.Txb_CorporateName.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Txb_CorporateName.Location = new System.Drawing.Point(60, 405);
            this.Txb_CorporateName.Name = "Txb_CorporateName";
            this.Txb_CorporateName.ReadOnly = true;
            this.Txb_CorporateName.Size = new System.Drawing.Size(380, 31);
            this.Txb_CorporateName.TabIndex = 10;
            // 
            // Txb_RegisteredNumber
            // 
            this.Txb_RegisteredNumber.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Txb_RegisteredNumber.Location = new System.Drawing.Point(60, 476);
            this.Txb_RegisteredNumber.Name = "Txb_RegisteredNumber";
            this.Txb_RegisteredNumber.ReadOnly = true;
            this.Txb_RegisteredNumber.Size = new System.Drawing.Size(380, 31);
            this.Txb_RegisteredNumber.TabIndex = 12;
            // 
            // Txb_CorporateAddress
            // 
            this.Txb_CorporateAddress.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Txb_CorporateAddress.Location = new System.Drawing.Point(60, 545);
            this.Txb_CorporateAddress.Name = "Txb_CorporateAddress";
            this.Txb_CorporateAddress.ReadOnly = true;
            this.Txb_CorporateAddress.Size = new System.Drawing.Size(380, 31);
            this.Txb_CorporateAddress.TabIndex = 14;
            // 
            // Btn_Close
            // 
            this.Btn_Close.BackColor = System.Drawing.Color.White;
            this.Btn_Close.Font = new System.Drawing.Font("メイリオ", 12F);
            this.Btn_Close.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Btn_Close.Location = new System.Drawing.Point(125, 810);
            this.Btn_Close.Name = "Btn_Close";
            this.Btn_Close.Size = new System.Drawing.Size(250, 40);
            this.Btn_Close.TabIndex = 101;
            this.Btn_Close.Text = global::Fenrobex.Crpki.Remote.Sign.Management.Properties.Resources.STR_UI_CLOSE;
            this.Btn_Close.UseVisualStyleBackColor = false;
            this.Btn_Close.Click += new System.EventHandler(this.Btn_Close_Click);
            // 
            // CertInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(484, 881);
            this.Controls.Add(this.Btn_Close);
            this.Controls.Add(this.Txb_RegisteredOffice);
            this.Controls.Add(this.Txb_RepresentativeDirectorTitle);
            this.Controls.Add(this.Txb_RepresentativeDirectorName);
            this.Controls.Add(this.Txb_CorporateAddress);
            this.Controls.Add(this.Txb_RegisteredNumber);
            this.Controls.Add(this.Txb_CorporateName);
            this.Controls.Add(this.Txb_SubjectDN);
            this.Controls.Add(this.Txb_IssuerDN);
            this.Controls.Add(this.Txb_ExpirationDateTime);
            this.Controls.Add(this.Txb_SerialNumber);
            this.Controls.Add(this.Lbl_RegisteredOffice);
            this.Controls.Add(this.Lbl_Qualifications);
            this.Controls.Add(this.Lbl_CertifierName);
            this.Controls.Add(this.Lbl_CorporateAddress);
            this.Controls.Add(this.Lbl_RegisteredNumber);
            this.Controls.Add(this.Lbl_CorporateName);
            this.Controls.Add(this.Lbl_Subject);
            this.Controls.Add(this.Lbl_Issuer);
            this.Controls.Add(this.Lbl_ExpirationDateTme);
            this.Controls.Add(this.Lbl_SerialNumber);
            this.Controls.Add(this.Lbl_Title);
            this.Name = "CertInfoForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "商業登記リモート署名ドライバソフト　管理ツール";
            this.Load += new System.EventHandler(this.CertInfoForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// 証明書詳細情報ラベル
        /// </summary>
        private System.Windows.Forms.Label Lbl_Title;
        /// <summary>
        /// シリアル番号ラベル
        /// </summary>
        private System.Windows.Forms.Label Lbl_SerialNumber;
        /// <summary>
        /// 有効期限ラベル
        /// </summary>
        private System.Windows.Forms.Label Lbl_ExpirationDateTme;
        /// <summary>
        /// 発行者ラベル
        /// </summary>
        private System.Windows.Forms.Label Lbl_Issuer;
        /// <summary>
        /// 主体者ラベル
        /// </summary>
        private System.Windows.Forms.Label Lbl_Subject;
        /// <summary>
        /// 商号又は名称ラベル
        /// </summary>
        private System.Windows.Forms.Label Lbl_CorporateName;
        /// <summary>
        /// 会社法人等番号ラベル
        /// </summary>
        private System.Windows.Forms.Label Lbl_RegisteredNumber;
        /// <summary>
        /// 本店又は主たる事務所ラベル
        /// </summary>
        private System.Windows.Forms.Label Lbl_CorporateAddress;
        /// <summary>
        /// 被証明者氏名ラベル
        /// </summary>
        private System.Windows.Forms.Label Lbl_CertifierName;
        /// <summary>
        /// 被証明者資格ラベル
        /// </summary>
        private System.Windows.Forms.Label Lbl_Qualifications;
        /// <summary>
        /// 管轄登記所名ラベル
        /// </summary>
        private System.Windows.Forms.Label Lbl_RegisteredOffice;
        /// <summary>
        /// 被証明者氏名
        /// </summary>
        private System.Windows.Forms.TextBox Txb_RepresentativeDirectorName;
        /// <summary>
        /// 被証明者資格
        /// </summary>
        private System.Windows.Forms.TextBox Txb_RepresentativeDirectorTitle;
        /// <summary>
        /// 管轄登記所名
        /// </summary>
        private System.Windows.Forms.TextBox Txb_RegisteredOffice;
        /// <summary>
        /// シリアル番号
        /// </summary>
        private System.Windows.Forms.TextBox Txb_SerialNumber;
        /// <summary>
        /// 有効期限
        /// </summary>
        private System.Windows.Forms.TextBox Txb_ExpirationDateTime;
        /// <summary>
        /// 発行者
        /// </summary>
        private System.Windows.Forms.TextBox Txb_IssuerDN;
        /// <summary>
        /// 主体者
        /// </summary>
        private System.Windows.Forms.TextBox Txb_SubjectDN;
        /// <summary>
        /// 商号又は名称
        /// </summary>
        private System.Windows.Forms.TextBox Txb_CorporateName;
        /// <summary>
        /// 会社法人等番号
        /// </summary>
        private System.Windows.Forms.TextBox Txb_RegisteredNumber;
        /// <summary>
        /// 本店又は主たる事務所
        /// </summary>
        private System.Windows.Forms.TextBox Txb_CorporateAddress;
        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private System.Windows.Forms.Button Btn_Close;
    }
}
