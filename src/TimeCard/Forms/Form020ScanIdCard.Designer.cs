using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TimeCard.Forms
{
    public partial class Form020ScanIdCard : Form000Base
    {
        System.Windows.Forms.Timer myTimer;
        DirectShowLib.DsDevice[] dss;

        private IContainer components = null;

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナによって生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelCamera = new System.Windows.Forms.Panel();
            this.buttonClose = new System.Windows.Forms.Button();
            this.tabControlScanData = new System.Windows.Forms.TabControl();
            this.tabPageScan = new System.Windows.Forms.TabPage();
            this.dataGridViewScan = new System.Windows.Forms.DataGridView();
            this.personal_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.person_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.person_name_kana = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.time1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.time2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.time3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.time4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageNotScan = new System.Windows.Forms.TabPage();
            this.dataGridViewNotScan = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelTitle.SuspendLayout();
            this.tabControlScanData.SuspendLayout();
            this.tabPageScan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewScan)).BeginInit();
            this.tabPageNotScan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNotScan)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.Size = new System.Drawing.Size(583, 90);
            // 
            // labelOrganization
            // 
            this.labelOrganization.Location = new System.Drawing.Point(261, 66);
            this.labelOrganization.Size = new System.Drawing.Size(320, 23);
            // 
            // panelCamera
            // 
            this.panelCamera.Location = new System.Drawing.Point(0, 96);
            this.panelCamera.Name = "panelCamera";
            this.panelCamera.Size = new System.Drawing.Size(160, 120);
            this.panelCamera.TabIndex = 9;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClose.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonClose.ForeColor = System.Drawing.Color.White;
            this.buttonClose.Location = new System.Drawing.Point(441, 96);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(131, 40);
            this.buttonClose.TabIndex = 10;
            this.buttonClose.Text = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // tabControlScanData
            // 
            this.tabControlScanData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlScanData.Controls.Add(this.tabPageScan);
            this.tabControlScanData.Controls.Add(this.tabPageNotScan);
            this.tabControlScanData.Location = new System.Drawing.Point(0, 228);
            this.tabControlScanData.Name = "tabControlScanData";
            this.tabControlScanData.SelectedIndex = 0;
            this.tabControlScanData.Size = new System.Drawing.Size(581, 475);
            this.tabControlScanData.TabIndex = 11;
            // 
            // tabPageScan
            // 
            this.tabPageScan.Controls.Add(this.dataGridViewScan);
            this.tabPageScan.Location = new System.Drawing.Point(4, 22);
            this.tabPageScan.Name = "tabPageScan";
            this.tabPageScan.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageScan.Size = new System.Drawing.Size(573, 449);
            this.tabPageScan.TabIndex = 0;
            this.tabPageScan.Text = "読み取り済み";
            this.tabPageScan.UseVisualStyleBackColor = true;
            // 
            // dataGridViewScan
            // 
            this.dataGridViewScan.AllowUserToAddRows = false;
            this.dataGridViewScan.AllowUserToDeleteRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dataGridViewScan.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewScan.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewScan.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewScan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewScan.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.personal_id,
            this.person_name,
            this.person_name_kana,
            this.time1,
            this.time2,
            this.time3,
            this.time4});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewScan.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewScan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewScan.EnableHeadersVisualStyles = false;
            this.dataGridViewScan.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dataGridViewScan.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewScan.Name = "dataGridViewScan";
            this.dataGridViewScan.ReadOnly = true;
            this.dataGridViewScan.RowHeadersVisible = false;
            this.dataGridViewScan.RowTemplate.Height = 21;
            this.dataGridViewScan.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewScan.Size = new System.Drawing.Size(567, 443);
            this.dataGridViewScan.TabIndex = 5;
            // 
            // personal_id
            // 
            this.personal_id.DataPropertyName = "personal_id";
            this.personal_id.HeaderText = "個人ID";
            this.personal_id.Name = "personal_id";
            this.personal_id.ReadOnly = true;
            this.personal_id.Width = 80;
            // 
            // person_name
            // 
            this.person_name.DataPropertyName = "person_name";
            this.person_name.HeaderText = "氏名";
            this.person_name.Name = "person_name";
            this.person_name.ReadOnly = true;
            this.person_name.Width = 140;
            // 
            // person_name_kana
            // 
            this.person_name_kana.DataPropertyName = "person_name_kana";
            this.person_name_kana.HeaderText = "ふりがな";
            this.person_name_kana.Name = "person_name_kana";
            this.person_name_kana.ReadOnly = true;
            this.person_name_kana.Visible = false;
            this.person_name_kana.Width = 140;
            // 
            // time1
            // 
            this.time1.DataPropertyName = "time1";
            dataGridViewCellStyle5.Format = "HH:mm:ss";
            dataGridViewCellStyle5.NullValue = null;
            this.time1.DefaultCellStyle = dataGridViewCellStyle5;
            this.time1.HeaderText = "1";
            this.time1.Name = "time1";
            this.time1.ReadOnly = true;
            this.time1.Width = 78;
            // 
            // time2
            // 
            this.time2.DataPropertyName = "time2";
            dataGridViewCellStyle6.Format = "HH:mm:ss";
            this.time2.DefaultCellStyle = dataGridViewCellStyle6;
            this.time2.HeaderText = "2";
            this.time2.Name = "time2";
            this.time2.ReadOnly = true;
            this.time2.Width = 78;
            // 
            // time3
            // 
            this.time3.DataPropertyName = "time3";
            dataGridViewCellStyle7.Format = "HH:mm:ss";
            this.time3.DefaultCellStyle = dataGridViewCellStyle7;
            this.time3.HeaderText = "3";
            this.time3.Name = "time3";
            this.time3.ReadOnly = true;
            this.time3.Width = 78;
            // 
            // time4
            // 
            this.time4.DataPropertyName = "time4";
            dataGridViewCellStyle8.Format = "HH:mm:ss";
            this.time4.DefaultCellStyle = dataGridViewCellStyle8;
            this.time4.HeaderText = "4";
            this.time4.Name = "time4";
            this.time4.ReadOnly = true;
            this.time4.Width = 78;
            // 
            // tabPageNotScan
            // 
            this.tabPageNotScan.Controls.Add(this.dataGridViewNotScan);
            this.tabPageNotScan.Location = new System.Drawing.Point(4, 22);
            this.tabPageNotScan.Name = "tabPageNotScan";
            this.tabPageNotScan.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageNotScan.Size = new System.Drawing.Size(573, 449);
            this.tabPageNotScan.TabIndex = 1;
            this.tabPageNotScan.Text = "読み取りしていない人";
            this.tabPageNotScan.UseVisualStyleBackColor = true;
            // 
            // dataGridViewNotScan
            // 
            this.dataGridViewNotScan.AllowUserToAddRows = false;
            this.dataGridViewNotScan.AllowUserToDeleteRows = false;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dataGridViewNotScan.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewNotScan.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewNotScan.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewNotScan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewNotScan.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3});
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNotScan.DefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewNotScan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewNotScan.EnableHeadersVisualStyles = false;
            this.dataGridViewNotScan.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dataGridViewNotScan.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewNotScan.Name = "dataGridViewNotScan";
            this.dataGridViewNotScan.ReadOnly = true;
            this.dataGridViewNotScan.RowHeadersVisible = false;
            this.dataGridViewNotScan.RowTemplate.Height = 21;
            this.dataGridViewNotScan.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewNotScan.Size = new System.Drawing.Size(567, 443);
            this.dataGridViewNotScan.TabIndex = 6;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "personal_id";
            this.dataGridViewTextBoxColumn1.HeaderText = "個人ID";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 80;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "person_name";
            this.dataGridViewTextBoxColumn2.HeaderText = "氏名";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 140;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "person_name_kana";
            this.dataGridViewTextBoxColumn3.HeaderText = "ふりがな";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 140;
            // 
            // Form020ScanIdCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 706);
            this.Controls.Add(this.tabControlScanData);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.panelCamera);
            this.Name = "Form020ScanIdCard";
            this.Text = "Form020ScanIdCard";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form020ScanIdCard_FormClosing);
            this.Load += new System.EventHandler(this.Form020ScanIdCard_Load);
            this.Controls.SetChildIndex(this.panelTitle, 0);
            this.Controls.SetChildIndex(this.panelCamera, 0);
            this.Controls.SetChildIndex(this.buttonClose, 0);
            this.Controls.SetChildIndex(this.tabControlScanData, 0);
            this.panelTitle.ResumeLayout(false);
            this.tabControlScanData.ResumeLayout(false);
            this.tabPageScan.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewScan)).EndInit();
            this.tabPageNotScan.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNotScan)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panelCamera;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.TabControl tabControlScanData;
        private System.Windows.Forms.TabPage tabPageScan;
        protected System.Windows.Forms.DataGridView dataGridViewScan;
        private System.Windows.Forms.DataGridViewTextBoxColumn personal_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn person_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn person_name_kana;
        private System.Windows.Forms.DataGridViewTextBoxColumn time1;
        private System.Windows.Forms.DataGridViewTextBoxColumn time2;
        private System.Windows.Forms.DataGridViewTextBoxColumn time3;
        private System.Windows.Forms.DataGridViewTextBoxColumn time4;
        private System.Windows.Forms.TabPage tabPageNotScan;
        protected System.Windows.Forms.DataGridView dataGridViewNotScan;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
    }
}
