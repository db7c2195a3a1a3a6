namespace TimeCard.Forms
{
    partial class Form010MainMenu
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonScanIdCard = new System.Windows.Forms.Button();
            this.buttonDailyReport = new System.Windows.Forms.Button();
            this.buttonSetting = new System.Windows.Forms.Button();
            this.buttonDeleteOldData = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.Size = new System.Drawing.Size(583, 90);
            // 
            // labelOrganization
            // 
            this.labelOrganization.Location = new System.Drawing.Point(262, 66);
            this.labelOrganization.Size = new System.Drawing.Size(319, 23);
            // 
            // buttonScanIdCard
            // 
            this.buttonScanIdCard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.buttonScanIdCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonScanIdCard.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonScanIdCard.ForeColor = System.Drawing.Color.White;
            this.buttonScanIdCard.Location = new System.Drawing.Point(160, 120);
            this.buttonScanIdCard.Name = "buttonScanIdCard";
            this.buttonScanIdCard.Size = new System.Drawing.Size(262, 40);
            this.buttonScanIdCard.TabIndex = 0;
            this.buttonScanIdCard.Text = "IDカード読み取り";
            this.buttonScanIdCard.UseVisualStyleBackColor = false;
            this.buttonScanIdCard.Click += new System.EventHandler(this.buttonScanIdCard_Click);
            // 
            // buttonDailyReport
            // 
            this.buttonDailyReport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.buttonDailyReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDailyReport.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonDailyReport.ForeColor = System.Drawing.Color.White;
            this.buttonDailyReport.Location = new System.Drawing.Point(160, 175);
            this.buttonDailyReport.Name = "buttonDailyReport";
            this.buttonDailyReport.Size = new System.Drawing.Size(262, 40);
            this.buttonDailyReport.TabIndex = 1;
            this.buttonDailyReport.Text = "日報Excel出力";
            this.buttonDailyReport.UseVisualStyleBackColor = false;
            this.buttonDailyReport.Click += new System.EventHandler(this.buttonDailyReport_Click);
            // 
            // buttonSetting
            // 
            this.buttonSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.buttonSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSetting.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonSetting.ForeColor = System.Drawing.Color.White;
            this.buttonSetting.Location = new System.Drawing.Point(160, 230);
            this.buttonSetting.Name = "buttonSetting";
            this.buttonSetting.Size = new System.Drawing.Size(262, 40);
            this.buttonSetting.TabIndex = 2;
            this.buttonSetting.Text = "環境設定";
            this.buttonSetting.UseVisualStyleBackColor = false;
            this.buttonSetting.Click += new System.EventHandler(this.buttonSetting_Click);
            // 
            // buttonDeleteOldData
            // 
            this.buttonDeleteOldData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.buttonDeleteOldData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDeleteOldData.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonDeleteOldData.ForeColor = System.Drawing.Color.White;
            this.buttonDeleteOldData.Location = new System.Drawing.Point(160, 285);
            this.buttonDeleteOldData.Name = "buttonDeleteOldData";
            this.buttonDeleteOldData.Size = new System.Drawing.Size(262, 40);
            this.buttonDeleteOldData.TabIndex = 3;
            this.buttonDeleteOldData.Text = "旧データ削除";
            this.buttonDeleteOldData.UseVisualStyleBackColor = false;
            this.buttonDeleteOldData.Click += new System.EventHandler(this.buttonDeleteOldData_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClose.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonClose.ForeColor = System.Drawing.Color.White;
            this.buttonClose.Location = new System.Drawing.Point(431, 343);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(131, 40);
            this.buttonClose.TabIndex = 4;
            this.buttonClose.Text = "終了";
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // Form010MainMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 395);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonDeleteOldData);
            this.Controls.Add(this.buttonSetting);
            this.Controls.Add(this.buttonDailyReport);
            this.Controls.Add(this.buttonScanIdCard);
            this.Name = "Form010MainMenu";
            this.Text = "Form010MainMenu";
            this.Load += new System.EventHandler(this.Form010MainMenu_Load);
            this.Controls.SetChildIndex(this.panelTitle, 0);
            this.Controls.SetChildIndex(this.buttonScanIdCard, 0);
            this.Controls.SetChildIndex(this.buttonDailyReport, 0);
            this.Controls.SetChildIndex(this.buttonSetting, 0);
            this.Controls.SetChildIndex(this.buttonDeleteOldData, 0);
            this.Controls.SetChildIndex(this.buttonClose, 0);
            this.panelTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonScanIdCard;
        private System.Windows.Forms.Button buttonDailyReport;
        private System.Windows.Forms.Button buttonSetting;
        private System.Windows.Forms.Button buttonDeleteOldData;
        private System.Windows.Forms.Button buttonClose;
    }
}
