/*
 * Main menu that opens each processing screen as a modal dialog from its button, logging the click
 * through Utilities.clickToLog first. ShowProcessForm takes ownership of each new screen and
 * disposes it when the dialog closes, so every click builds a fresh screen.
 */
using System;
using System.Windows.Forms;
using Alrelin.UtilitiesClass;

namespace TimeCard.Forms
{
    /// <summary>
    /// メインメニュー
    /// </summary>
    public partial class Form010MainMenu : Form000Base
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Form010MainMenu()
        {
            InitializeComponent();
        }

        private void Form010MainMenu_Load(object sender, EventArgs e)
        {
            // 処理名表示
            labelProcess.Text = "メインメニュー";
        }

        /// <summary>
        /// 処理画面をモーダルで開く
        /// </summary>
        private void ShowProcessForm(Form form)
        {
            // A form shown with ShowDialog is only hidden when it closes, not disposed, so the
            // using block is what releases it.
            using (form)
            {
                // Blocks until the screen closes, so code after this call in a click handler runs
                // only then.
                form.ShowDialog(this);
            }
        }

        private void buttonScanIdCard_Click(object sender, EventArgs e)
        {
            Utilities.clickToLog(this, (Button)sender);
            ShowProcessForm(new Form020ScanIdCard());
        }

        private void buttonDailyReport_Click(object sender, EventArgs e)
        {
            Utilities.clickToLog(this, (Button)sender);
            ShowProcessForm(new Form030DailyReport());
        }

        private void buttonSetting_Click(object sender, EventArgs e)
        {
            Utilities.clickToLog(this, (Button)sender);
            // Runs after the settings screen has closed, whether or not it saved.
            ShowProcessForm(new Form090Setting());
            // 変更された団体名を表示
            setOrganization();
        }

        private void buttonDeleteOldData_Click(object sender, EventArgs e)
        {
            Utilities.clickToLog(this, (Button)sender);
            ShowProcessForm(new Form110DeleteOldData());
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Utilities.clickToLog(this, (Button)sender);
            // メインメニューを閉じるとプログラムが終了する
            Close();
        }
    }
}
