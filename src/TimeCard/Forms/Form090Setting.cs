/*
 * Settings screen that shows three ini values on Load. On save it writes them back, copies two of
 * them into Program's static fields and rebuilds Program.connectionStringIdCard for the new
 * folder. Save checks the ID card folder first; if that check fails, nothing is written and the
 * screen stays open.
 */
using System;
using System.Windows.Forms;

namespace TimeCard.Forms
{
    /// <summary>
    /// 環境設定
    /// </summary>
    public partial class Form090Setting : Form000Base
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Form090Setting()
        {
            InitializeComponent();
        }

        private void Form090Setting_Load(object sender, EventArgs e)
        {
            // 処理名表示
            labelProcess.Text = "環境設定";

            // Iniファイルの設定値を表示
            textBoxOrganizationName.Text = Program.ini.IniReadValue("General", "OrganizationName");
            textBoxIdCardFolder.Text = Program.ini.IniReadValue("General", "IdCardFolder");
            textBoxWebCamraIndex.Text = Program.ini.IniReadValue("WebCamra", "WebCamraIndex");
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // IDカード発行システムのデータベースがなければ保存しない
            if (!Program.isExistIdCardFdb(textBoxIdCardFolder.Text))
            {
                // The message names the fdb subfolder plus Program.IDCARD_FDB_NAME, and returning
                // here leaves the dialog open so the folder can be corrected.
                MessageBox.Show("指定されたIDカード発行システムフォルダに fdb\\" + Program.IDCARD_FDB_NAME + " が見つかりません。");
                return;
            }

            // Iniファイルに保存
            Program.ini.IniWriteValue("General", "OrganizationName", textBoxOrganizationName.Text);
            Program.ini.IniWriteValue("General", "IdCardFolder", textBoxIdCardFolder.Text);
            Program.ini.IniWriteValue("WebCamra", "WebCamraIndex", textBoxWebCamraIndex.Text);

            // 新しい設定値を反映
            Program.organizationName = textBoxOrganizationName.Text;
            Program.idCardFolder = textBoxIdCardFolder.Text;
            // IDカード側の接続文字列も新しいフォルダに向ける（初回起動時は Main がこの後で組み立て直す）
            Program.ReadConnectInfo(Program.ini, new AesClass.Aes(), out string dataSource, out string userId, out string password, out _, out string charset);
            // Keeps the stored data source, user, password and charset, discards the fourth value,
            // and replaces the database path with the one under the new folder.
            Program.connectionStringIdCard = Program.makeConnectionString(dataSource, userId, password, Program.GetIdCardFdbPath(Program.idCardFolder), charset);

            Close();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Closes without writing, so edits in the text boxes are lost.
            Close();
        }
    }
}
