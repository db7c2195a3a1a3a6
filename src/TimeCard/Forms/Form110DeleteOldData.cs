/*
 * Lets the user delete scan-history rows older than a cutoff date. On load the form computes the
 * cutoff and shows it in the guide box. The delete button runs SqlClass.DELETE_OLD_DATA with that
 * date as a parameter inside one read-committed transaction, reports success or failure in a
 * message box, and closes the form either way. The cutoff field is only assigned in the Load
 * handler, so the click handler depends on Load having run first.
 */
using System;
using System.Data;
using System.Reflection;
using Alrelin.UtilitiesClass;
using System.Windows.Forms;

namespace TimeCard.Forms {
    /// <summary>
    /// 旧データ削除
    /// </summary>
    public partial class Form110DeleteOldData : Form000Base {
        /// <summary>
        /// 削除対象（未満）日
        /// </summary>
        private DateTime deleteDate;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Form110DeleteOldData() {
            InitializeComponent();
        }

        /// <summary>
        /// 画面が表示された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form110DeleteOldData_Load(object sender, EventArgs e) {
            // タイトル
            this.labelProcess.Text = "旧データ削除";

            // Cutoff is day 1 of the current month, two years back: for year Y and month M it is
            // day 1 of month M in year Y-2. Fixing the day at 1 means the date is always valid,
            // even when today is 29 February.
            this.deleteDate = new DateTime(DateTime.Today.Year - 2, DateTime.Today.Month, 1);
            this.textBoxGuide.Text = deleteDate.ToString("yyyy/MM/dd") + " より前のタイムカード読み取りデータを削除します。";
        }

        private void buttonClose_Click(object sender, EventArgs e) {
            // 画面終了
            Close();
        }

        /// <summary>
        /// データ削除ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSaveBackup_Click(object sender, EventArgs e) {
            // Disabling the clicked button blocks a second delete while this one runs; the form
            // closes at the end, so the button is never re-enabled.
            Button b = (Button)sender;
            b.Enabled = false;
            System.Diagnostics.Trace.WriteLine(GetType().FullName + " " + System.Reflection.MethodBase.GetCurrentMethod().Name + " 開始");

            try {
                using (var deleteCommand = new FirebirdSql.Data.FirebirdClient.FbCommand()) {
                    // コネクション取得
                    var connection = new FirebirdSql.Data.FirebirdClient.FbConnection(Program.connectionString);
                    // If Open throws, no transaction exists yet and the outer catch shows the
                    // error dialog.
                    connection.Open();

                    // トランザクション作成
                    var transaction = connection.BeginTransaction(IsolationLevel.ReadCommitted);

                    try {
                        // SQL
                        deleteCommand.CommandText = SQL.SqlClass.DELETE_OLD_DATA;
                        deleteCommand.Connection = connection;

                        // Typed as Date, so scan_date is compared by day; the SQL uses strict "<",
                        // so rows dated on the cutoff day itself are kept.
                        var deleteParam = deleteCommand.CreateParameter();
                        deleteParam.ParameterName = "@deleteDate";
                        deleteParam.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date;
                        deleteParam.Direction = ParameterDirection.Input;
                        deleteParam.Value = this.deleteDate;
                        deleteCommand.Parameters.Add(deleteParam);

                        Utilities.commandToLog(deleteCommand);

                        // トランザクションを設定
                        deleteCommand.Transaction = transaction;

                        // SQLの実行
                        deleteCommand.ExecuteNonQuery();

                        // トランザクション確定
                        transaction.Commit();
                    }
                    catch (Exception) {
                        // ロールバック
                        transaction.Rollback();
                        // Rethrown after rollback so the outer catch still shows the error dialog;
                        // the finally block closes the connection before that happens.
                        throw;
                    }
                    finally {
                        // コネクションを閉じる
                        connection.Close();
                    }
                }

                // Reached only after Commit succeeded.
                MessageBox.Show("旧データ削除が完了しました。");
                System.Diagnostics.Trace.WriteLine("旧データ削除が完了しました。");
            }
            catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine(ex.Message);
                MessageBox.Show("データベースアクセスでエラーが発生しました。", "重大エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            System.Diagnostics.Trace.WriteLine(GetType().FullName + " " + System.Reflection.MethodBase.GetCurrentMethod().Name + " 終了");
            // Runs on both the success and the error path, so the form always closes after one
            // attempt.
            Close();
        }
    }
}
