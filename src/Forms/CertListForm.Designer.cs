namespace Fenrobex.Crpki.Remote.Sign.Management.Forms
{
    partial class CertListForm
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
            this.Lbl_Navigation = new System.Windows.Forms.Label();
            this.Lst_CertList = new System.Windows.Forms.ListBox();
            this.Btn_Detail = new System.Windows.Forms.Button();
            this.Btn_Select = new System.Windows.Forms.Button();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Lbl_Title
            // 
            this.Lbl_Title.AutoSize = true;
            this.Lbl_Title.Font = new System.Drawing.Font("メイリオ", 21F, System.Drawing.FontStyle.Bold);
            this.Lbl_Title.Location = new System.Drawing.Point(30, 30);
            this.Lbl_Title.Name = "Lbl_Title";
            this.Lbl_Title.Size = new System.Drawing.Size(130, 42);
            this.Lbl_Title.TabIndex = 0;
            this.Lbl_Title.Text = "証明書一覧";
            // 
            // Lbl_Navigation
            // 
            this.Lbl_Navigation.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_Navigation.Location = new System.Drawing.Point(40, 90);
            this.Lbl_Navigation.Name = "Lbl_Navigation";
            this.Lbl_Navigation.Size = new System.Drawing.Size(700, 30);
            this.Lbl_Navigation.TabIndex = 1;
            this.Lbl_Navigation.Text = "証明書一覧";
            // 
            // Lst_CertList
            // 
            this.Lst_CertList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.Lst_CertList.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lst_CertList.Location = new System.Drawing.Point(40, 130);
            this.Lst_CertList.Name = "Lst_CertList";
            this.Lst_CertList.Size = new System.Drawing.Size(700, 300);
            this.Lst_CertList.TabIndex = 2;
            this.Lst_CertList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.Lst_CertList_DrawItem);
            this.Lst_CertList.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.Lst_CertList_MeasureItem);
            // 
            // Btn_Detail
            // 
            this.Btn_Detail.BackColor = System.Drawing.Color.White;
            this.Btn_Detail.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Btn_Detail.Location = new System.Drawing.Point(40, 450);
            this.Btn_Detail.Name = "Btn_Detail";
            this.Btn_Detail.Size = new System.Drawing.Size(220, 40);
            this.Btn_Detail.TabIndex = 3;
            this.Btn_Detail.Text = global::Fenrobex.Crpki.Remote.Sign.Management.Properties.Resources.STR_UI_DETAIL_INFO;
            this.Btn_Detail.UseVisualStyleBackColor = false;
            this.Btn_Detail.Click += new System.EventHandler(this.Btn_Detail_Click);
            // 
            // Btn_Select
            // 
            this.Btn_Select.BackColor = System.Drawing.Color.White;
            this.Btn_Select.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Btn_Select.Location = new System.Drawing.Point(280, 450);
            this.Btn_Select.Name = "Btn_Select";
            this.Btn_Select.Size = new System.Drawing.Size(220, 40);
            this.Btn_Select.TabIndex = 4;
            this.Btn_Select.Text = global::Fenrobex.Crpki.Remote.Sign.Management.Properties.Resources.STR_UI_SELECTED;
            this.Btn_Select.UseVisualStyleBackColor = false;
            this.Btn_Select.Click += new System.EventHandler(this.Btn_Select_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Btn_Cancel.Location = new System.Drawing.Point(520, 450);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(220, 40);
            this.Btn_Cancel.TabIndex = 5;
            this.Btn_Cancel.Text = global::Fenrobex.Crpki.Remote.Sign.Management.Properties.Resources.STR_UI_CANCEL;
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // CertListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 521);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.Btn_Select);
            this.Controls.Add(this.Btn_Detail);
            this.Controls.Add(this.Lst_CertList);
            this.Controls.Add(this.Lbl_Navigation);
            this.Controls.Add(this.Lbl_Title);
            this.Name = "CertListForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "商業登記リモート署名ドライバソフト　管理ツール";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// 証明書一覧ラベル
        /// </summary>
        private System.Windows.Forms.Label Lbl_Title;
        /// <summary>
        /// 説明ラベル
        /// </summary>
        private System.Windows.Forms.Label Lbl_Navigation;
        /// <summary>
        /// 証明書一覧
        /// </summary>
        private System.Windows.Forms.ListBox Lst_CertList;
        /// <summary>
        /// 詳細ボタン
        /// </summary>
        private System.Windows.Forms.Button Btn_Detail;
        /// <summary>
        /// 選択ボタン
        /// </summary>
        private System.Windows.Forms.Button Btn_Select;
        /// <summary>
        /// キャンセルボタン
        /// </summary>
        private System.Windows.Forms.Button Btn_Cancel;
    }
}
