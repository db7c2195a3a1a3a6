/*
 * Base form for the processing screens: a title panel with icon, system title, process name and
 * organization name. On load, outside the designer, it stretches the title, copies the form's Name
 * into its caption and shows the organization name from Program. With KeyPreview on, Enter moves
 * focus to the next control like Tab.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TimeCard.Forms
{
    /// <summary>
    /// このプログラムの、各処理画面の基本となるフォーム
    /// </summary>
    public class Form000Base : Form
    {
        /// <summary>
        /// Holds designer components that Dispose releases.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Protected so that derived screens can set the process name and reach the title panel.
        /// </summary>
        protected Panel panelTitle;
        private PictureBox pictureBoxIcon;
        protected Label labelProcess;
        private Label labelSystemTitle;
        protected Label labelOrganization;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public Form000Base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 各処理フォームのロード
        /// </summary>
        private void Form000Base_Load(object sender, EventArgs e)
        {
            // In the designer, Program's settings are not set up, so the runtime setup is skipped.
            if (DesignMode)
            {
                return;
            }

            //デザインモードではない場合

            //システムタイトルラベルの横幅をタイトルパネルの横幅に合わせる
            labelSystemTitle.Width = panelTitle.Width;
            //フォームのタイトルに、フォーム名を設定する
            Text = Name;
            //団体名をフォームタイトルのラベルに設定
            setOrganization();
        }

        /// <summary>
        /// 団体名を処理フォームに設定する
        /// </summary>
        internal void setOrganization()
        {
            // Internal so that other code can refresh the label after the organization name
            // changes.
            labelOrganization.Text = Program.organizationName;
        }

        /// <summary>
        /// 各処理フォームのキー操作
        /// </summary>
        private void Form000Base_KeyDown(object sender, KeyEventArgs e)
        {
            // The event is not marked handled, so the focused control also gets the Enter key.
            if (e.KeyData == Keys.Return)
            {
                ProcessTabKey(true);
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップする
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components only on an explicit Dispose call, not from the finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// フォームのコントロールを初期化する
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form000Base));
            panelTitle = new Panel();
            labelOrganization = new Label();
            labelProcess = new Label();
            pictureBoxIcon = new PictureBox();
            labelSystemTitle = new Label();
            panelTitle.SuspendLayout();
            ((ISupportInitialize)(pictureBoxIcon)).BeginInit();
            SuspendLayout();
            //
            // panelTitle
            //
            panelTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelTitle.BackColor = Color.FromArgb(128, 255, 128);
            panelTitle.Controls.Add(labelOrganization);
            panelTitle.Controls.Add(labelProcess);
            panelTitle.Controls.Add(pictureBoxIcon);
            panelTitle.Controls.Add(labelSystemTitle);
            panelTitle.Location = new Point(0, 0);
            panelTitle.Name = "panelTitle";
            panelTitle.Size = new Size(1007, 90);
            panelTitle.TabIndex = 3;
            //
            // labelOrganization
            //
            labelOrganization.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            labelOrganization.Font = new Font("MS UI Gothic", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            labelOrganization.Location = new Point(595, 66);
            labelOrganization.Name = "labelOrganization";
            labelOrganization.Size = new Size(410, 23);
            labelOrganization.TabIndex = 5;
            labelOrganization.Text = "団体名";
            labelOrganization.TextAlign = ContentAlignment.BottomRight;
            //
            // labelProcess
            //
            labelProcess.Font = new Font("MS UI Gothic", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            labelProcess.Location = new Point(92, 66);
            labelProcess.Name = "labelProcess";
            labelProcess.Size = new Size(410, 23);
            labelProcess.TabIndex = 4;
            labelProcess.Text = "処理名";
            labelProcess.TextAlign = ContentAlignment.BottomLeft;
            //
            // pictureBoxIcon
            //
            pictureBoxIcon.Image = global::TimeCard.Properties.Resources.イラスト化90_90;
            pictureBoxIcon.Location = new Point(0, 0);
            pictureBoxIcon.Name = "pictureBoxIcon";
            pictureBoxIcon.Size = new Size(90, 90);
            pictureBoxIcon.TabIndex = 3;
            pictureBoxIcon.TabStop = false;
            //
            // labelSystemTitle
            //
            labelSystemTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelSystemTitle.Font = new Font("MS UI Gothic", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            labelSystemTitle.Location = new Point(2, 2);
            labelSystemTitle.Name = "labelSystemTitle";
            labelSystemTitle.Size = new Size(1003, 37);
            labelSystemTitle.TabIndex = 1;
            labelSystemTitle.Text = "タイムカードシステム";
            labelSystemTitle.TextAlign = ContentAlignment.MiddleCenter;
            //
            // Form000Base
            //
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1008, 706);
            Controls.Add(panelTitle);
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            KeyPreview = true;
            Name = "Form000Base";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Form000Base";
            Load += new EventHandler(Form000Base_Load);
            KeyDown += new KeyEventHandler(Form000Base_KeyDown);
            panelTitle.ResumeLayout(false);
            ((ISupportInitialize)(pictureBoxIcon)).EndInit();
            ResumeLayout(false);
        }
    }
}
