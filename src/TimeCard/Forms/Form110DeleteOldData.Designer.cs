namespace TimeCard.Forms {
    partial class Form110DeleteOldData {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent() {
            this.buttonDeleteOldData = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.textBoxGuide = new System.Windows.Forms.TextBox();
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
            // buttonDeleteOldData
            // 
            this.buttonDeleteOldData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDeleteOldData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.buttonDeleteOldData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDeleteOldData.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonDeleteOldData.ForeColor = System.Drawing.Color.White;
            this.buttonDeleteOldData.Location = new System.Drawing.Point(262, 343);
            this.buttonDeleteOldData.Name = "buttonDeleteOldData";
            this.buttonDeleteOldData.Size = new System.Drawing.Size(131, 40);
            this.buttonDeleteOldData.TabIndex = 3;
            this.buttonDeleteOldData.Text = "データ削除";
            this.buttonDeleteOldData.UseVisualStyleBackColor = false;
            this.buttonDeleteOldData.Click += new System.EventHandler(this.buttonSaveBackup_Click);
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
            this.buttonClose.Text = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // textBoxGuide
            // 
            this.textBoxGuide.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.textBoxGuide.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxGuide.Location = new System.Drawing.Point(30, 120);
            this.textBoxGuide.Multiline = true;
            this.textBoxGuide.Name = "textBoxGuide";
            this.textBoxGuide.ReadOnly = true;
            this.textBoxGuide.Size = new System.Drawing.Size(434, 93);
            this.textBoxGuide.TabIndex = 7;
            this.textBoxGuide.TabStop = false;
            // 
            // Form110DeleteOldData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 395);
            this.Controls.Add(this.textBoxGuide);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonDeleteOldData);
            this.Name = "Form110DeleteOldData";
            this.Text = "Form110DeleteOldData";
            this.Load += new System.EventHandler(this.Form110DeleteOldData_Load);
            this.Controls.SetChildIndex(this.panelTitle, 0);
            this.Controls.SetChildIndex(this.buttonDeleteOldData, 0);
            this.Controls.SetChildIndex(this.buttonClose, 0);
            this.Controls.SetChildIndex(this.textBoxGuide, 0);
            this.panelTitle.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonDeleteOldData;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.TextBox textBoxGuide;
    }
}
