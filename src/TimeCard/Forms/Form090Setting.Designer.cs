namespace TimeCard.Forms
{
    partial class Form090Setting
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
            this.labelOrganizationName = new System.Windows.Forms.Label();
            this.textBoxOrganizationName = new System.Windows.Forms.TextBox();
            this.labelIdCardFolder = new System.Windows.Forms.Label();
            this.textBoxIdCardFolder = new System.Windows.Forms.TextBox();
            this.labelWebCamraIndex = new System.Windows.Forms.Label();
            this.textBoxWebCamraIndex = new System.Windows.Forms.TextBox();
            this.buttonSave = new System.Windows.Forms.Button();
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
            // labelOrganizationName
            // 
            this.labelOrganizationName.AutoSize = true;
            this.labelOrganizationName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelOrganizationName.Location = new System.Drawing.Point(30, 110);
            this.labelOrganizationName.Name = "labelOrganizationName";
            this.labelOrganizationName.TabIndex = 10;
            this.labelOrganizationName.Text = "団体名";
            // 
            // textBoxOrganizationName
            // 
            this.textBoxOrganizationName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxOrganizationName.Location = new System.Drawing.Point(30, 132);
            this.textBoxOrganizationName.Name = "textBoxOrganizationName";
            this.textBoxOrganizationName.Size = new System.Drawing.Size(400, 23);
            this.textBoxOrganizationName.TabIndex = 0;
            // 
            // labelIdCardFolder
            // 
            this.labelIdCardFolder.AutoSize = true;
            this.labelIdCardFolder.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelIdCardFolder.Location = new System.Drawing.Point(30, 170);
            this.labelIdCardFolder.Name = "labelIdCardFolder";
            this.labelIdCardFolder.TabIndex = 11;
            this.labelIdCardFolder.Text = "IDカード発行システムフォルダ";
            // 
            // textBoxIdCardFolder
            // 
            this.textBoxIdCardFolder.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxIdCardFolder.Location = new System.Drawing.Point(30, 192);
            this.textBoxIdCardFolder.Name = "textBoxIdCardFolder";
            this.textBoxIdCardFolder.Size = new System.Drawing.Size(530, 23);
            this.textBoxIdCardFolder.TabIndex = 1;
            // 
            // labelWebCamraIndex
            // 
            this.labelWebCamraIndex.AutoSize = true;
            this.labelWebCamraIndex.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelWebCamraIndex.Location = new System.Drawing.Point(30, 230);
            this.labelWebCamraIndex.Name = "labelWebCamraIndex";
            this.labelWebCamraIndex.TabIndex = 12;
            this.labelWebCamraIndex.Text = "カメラ番号";
            // 
            // textBoxWebCamraIndex
            // 
            this.textBoxWebCamraIndex.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxWebCamraIndex.Location = new System.Drawing.Point(30, 252);
            this.textBoxWebCamraIndex.Name = "textBoxWebCamraIndex";
            this.textBoxWebCamraIndex.Size = new System.Drawing.Size(60, 23);
            this.textBoxWebCamraIndex.TabIndex = 2;
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.buttonSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSave.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Location = new System.Drawing.Point(262, 343);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(131, 40);
            this.buttonSave.TabIndex = 3;
            this.buttonSave.Text = "保存";
            this.buttonSave.UseVisualStyleBackColor = false;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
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
            // Form090Setting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 395);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.textBoxWebCamraIndex);
            this.Controls.Add(this.labelWebCamraIndex);
            this.Controls.Add(this.textBoxIdCardFolder);
            this.Controls.Add(this.labelIdCardFolder);
            this.Controls.Add(this.textBoxOrganizationName);
            this.Controls.Add(this.labelOrganizationName);
            this.Name = "Form090Setting";
            this.Text = "Form090Setting";
            this.Load += new System.EventHandler(this.Form090Setting_Load);
            this.Controls.SetChildIndex(this.panelTitle, 0);
            this.Controls.SetChildIndex(this.labelOrganizationName, 0);
            this.Controls.SetChildIndex(this.textBoxOrganizationName, 0);
            this.Controls.SetChildIndex(this.labelIdCardFolder, 0);
            this.Controls.SetChildIndex(this.textBoxIdCardFolder, 0);
            this.Controls.SetChildIndex(this.labelWebCamraIndex, 0);
            this.Controls.SetChildIndex(this.textBoxWebCamraIndex, 0);
            this.Controls.SetChildIndex(this.buttonSave, 0);
            this.Controls.SetChildIndex(this.buttonClose, 0);
            this.panelTitle.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelOrganizationName;
        private System.Windows.Forms.TextBox textBoxOrganizationName;
        private System.Windows.Forms.Label labelIdCardFolder;
        private System.Windows.Forms.TextBox textBoxIdCardFolder;
        private System.Windows.Forms.Label labelWebCamraIndex;
        private System.Windows.Forms.TextBox textBoxWebCamraIndex;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonClose;
    }
}
