/*
 * Lets the user pick a date from the stored scan history and builds an Excel daily report of that
 * day's timecard scans from a template. On load, the date picker is limited to the dates returned
 * by CommonFunctions.GetMinMaxScanDate. On the create button, DailyReport queries that day's
 * scans, joined to person names from a second database, sorted by person and then by time. It
 * checks the output and template files, then hands the rows to createXlsx, which writes one
 * worksheet row per person, saves and opens the file. The form closes once the workbook is saved,
 * or when the template is missing.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using TimeCard.Common;
using System.IO;
using ClosedXML.Excel;

namespace TimeCard.Forms
{
    /// <summary>
    /// 日報Excelタイムカード一覧
    /// </summary>
    public partial class Form030DailyReport : Form000Base
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Form030DailyReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With no scan data the form closes right after loading. Otherwise the picker starts on
        /// the latest scan date, and only dates between the earliest and latest scan can be picked.
        /// </summary>
        private void Form030DailyReport_Load(object sender, EventArgs e)
        {
            // 処理名表示
            labelProcess.Text = "日報Excel出力";

            DateTime? minDate;
            DateTime? maxDate;

            // 最小読取日と最大読取日取得
            CommonFunctions.GetMinMaxScanDate(out minDate, out maxDate);

            // maxDate.Value below is read without its own check, so this test assumes maxDate is
            // set whenever minDate is.
            if (!minDate.HasValue)
            {
                MessageBox.Show("タイムカード読み取りデータが存在しません。");
                Close();
                return;
            }

            // カレンダー初期値
            dateTimePickerScanDate.Value = maxDate.Value;

            // カレンダー指定可能範囲
            dateTimePickerScanDate.MaxDate = maxDate.Value;
            dateTimePickerScanDate.MinDate = minDate.Value;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonCreate_Click(object sender, EventArgs e)
        {
            // The button stays disabled while the report is built on the UI thread. The finally
            // block enables it again even if DailyReport throws.
            Button SenderButton = (Button)sender;
            SenderButton.Enabled = false;

            try
            {
                // 作成開始
                DailyReport(dateTimePickerScanDate.Value);
            }
            finally
            {
                SenderButton.Enabled = true;
            }
        }

        /// <summary>
        /// 日報Excel出力開始。
        /// </summary>
        private void DailyReport(DateTime scanDate)
        {
            // Opens its own connection, fills a table, and returns early with a message when there
            // are no rows, when an old file cannot be deleted, or when the template is missing.
            DataTable dt = new DataTable();

            using (FbConnection dbFb = new FbConnection(Program.connectionString))
            using (FbCommand cmd = new FbCommand())
            {
                dbFb.Open();

                cmd.Connection = dbFb;
                // The LEFT JOIN keeps scans whose ID has no match in the personal data, and their
                // name comes back as DBNull. Sorting by ID and then timestamp puts each person's
                // scans next to each other, which createXlsx needs in order to group them on one
                // row.
                cmd.CommandText = @"
SELECT
  t01.personal_id /* 個人ID */
  ,sp_select_m01_personal_base.v_person_name AS person_name   /* 氏名 */
  ,t01.scan_timestamp /* 読み取り日時 */
FROM
  t01_scan_history t01
    LEFT JOIN
        sp_select_m01_personal_base
            (
            @idCardDb
            ,@user
            ,@password
            )
          ON
          t01.personal_id = sp_select_m01_personal_base.v_personal_id
WHERE
  t01.scan_date = @scanDate -- '2016/02/14' /* 読み取り日(選択用) */
ORDER BY
  t01.personal_id
  ,t01.scan_timestamp
";
                var p1 = cmd.CreateParameter();
                p1.ParameterName = "@scanDate";
                p1.FbDbType = FbDbType.Date;
                p1.Direction = ParameterDirection.Input;
                p1.Value = scanDate;
                cmd.Parameters.Add(p1);

                // The stored procedure in the join takes the ID card database path, user and
                // password as arguments, so it can read person data that lives in that second
                // database.
                var p2 = cmd.CreateParameter();
                p2.ParameterName = "@idCardDb";
                p2.FbDbType = FbDbType.VarChar;
                p2.Direction = ParameterDirection.Input;
                p2.Value = Program.GetIdCardFdbPath(Program.idCardFolder);
                cmd.Parameters.Add(p2);

                var p3 = cmd.CreateParameter();
                p3.ParameterName = "@user";
                p3.FbDbType = FbDbType.VarChar;
                p3.Direction = ParameterDirection.Input;
                // IDカード側の接続文字列のユーザー、パスワードで読む
                var idCardConnection = new FbConnectionStringBuilder(Program.connectionStringIdCard);
                p3.Value = idCardConnection.UserID;
                cmd.Parameters.Add(p3);

                var p4 = cmd.CreateParameter();
                p4.ParameterName = "@password";
                p4.FbDbType = FbDbType.VarChar;
                p4.Direction = ParameterDirection.Input;
                p4.Value = idCardConnection.Password;
                cmd.Parameters.Add(p4);
                Alrelin.UtilitiesClass.Utilities.commandToLog(cmd);

                FbDataAdapter ad = new FbDataAdapter(cmd);

                ad.Fill(dt);

                Trace.WriteLine("対象日：" + scanDate + " dt.Rows.Count = " + dt.Rows.Count);

                // An empty result only shows a message, and the form stays open so another date
                // can be tried.
                if (dt.Rows.Count < 1)
                {
                    MessageBox.Show("対象データがありませんでした。");
                    return;
                }

                // 出力用に現在日時を文字列に。
                DateTime current = System.DateTime.Now;
                // The file name is the scan date as yyyyMMdd, an underscore, then this creation
                // time down to the second. Two runs in the same second would clash, so the delete
                // below only meets an existing file in that case.
                string currentStr = current.ToString("yyyyMMdd-HHmmss");

                // 作成Excel名
                string createXlsxFileName = Path.Combine(
                    Program.outputExcelFolder,
                    "タイムカード日報" +
                    scanDate.ToString("yyyyMMdd") +
                    "_" +
                    currentStr +
                    ".xlsx");

                Trace.WriteLine("作成するファイル = " + createXlsxFileName);

                // 旧出力Excelファイルを削除
                if (!CommonFunctions.DeleteFile(createXlsxFileName))
                {
                    MessageBox.Show(Path.GetFileName(createXlsxFileName) +
                        " を削除できませんでした。Excelで開いていたら閉じてください。");
                    return;
                }

                // テンプレートファイル名
                string templateFullName = Path.Combine(
                    Program.excelTemplateFolder,
                    "Daily_Report_Template.xlsx");

                // テンプレートファイル存在チェック
                FileInfo fi = new FileInfo(templateFullName);
                // Unlike the other early exits, a missing template also closes the form.
                if (!fi.Exists)
                {
                    MessageBox.Show("テンプレートファイルが存在しません。");
                    dbFb.Close();
                    Close();
                    return;
                }

                // Excel作成
                if (createXlsx(templateFullName, createXlsxFileName, dt, scanDate))
                {
                    dbFb.Close();
                    Close();
                }
                else
                {
                    dbFb.Close();
                }
            } // using (FbConnection dbFb = new FbConnection(Program.connectionString))
        } // private void DailyReport(DateTime scanDate)

        /// <summary>
        /// Excelファイル作成。
        /// </summary>
        private bool createXlsx(
            String templateFullName
            , string outputFile
            , DataTable dt
            , DateTime scanDate)
        {
            // ClosedXMLでExcelファイルを開く
            XLWorkbook wbTemp;
            // Failing to open the template is reported and returns false. Save errors later in
            // this method are not caught here.
            try
            {
                wbTemp = new XLWorkbook(templateFullName);
            }
            catch (Exception)
            {
                MessageBox.Show("ひな形ファイルが開けません。Excelで開いていたら閉じてください。");
                return false;
            }

            IXLWorksheet wsTemp1 = wbTemp.Worksheet(1);

            // With a base of 1, rowNo starts at 3 and is incremented before the first write, so
            // the first person lands on row 4. The scan date goes into B2.
            int templateBaseRow = 1;

            // 対象日付をテーブルに挿入
            wsTemp1.Cell(2, 2).Value = scanDate;

            // 個人IDが同じ行内に表示時刻数
            int timeCnt = 0;
            // 個人ID作業用
            string personalIdTmp = "";

            // 挿入行位置(3:初期位置)
            int rowNo = 2 + templateBaseRow;

            // dtテーブル(データベース読取結果)を繰り返し、読取結果をExcelに移しこんでいきます。
            foreach (DataRow row in dt.Rows)
            {
                // 個人IDが違う場合。

                if (!personalIdTmp.Equals(row["personal_id"].ToString()))
                {
                    // 縦位置(移しこみ開始位置)初期化。
                    timeCnt = 0;
                    // Each new ID starts a new row with the ID in column A, the name in B and the
                    // first time in C. For example, scans A, A, B put A's times in C4 and D4 and
                    // B's time in C5.
                    rowNo++;

                    // 個人ID
                    // 文字列のまま入れる (Value では "0001" が数値 1 になる)
                    wsTemp1.Cell(rowNo, 1).SetValue(row["personal_id"].ToString());

                    // 氏名
                    wsTemp1.Cell(rowNo, 2).Value = row["person_name"].ToString();

                    // 時刻
                    wsTemp1.Cell(rowNo, 3 + timeCnt).Value = row["scan_timestamp"].ToString();

                    // 指定した範囲に外枠線・内枠線を引く。
                    wsTemp1.Range(rowNo, 1, rowNo, 3 + timeCnt).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    // The A to C range of a new row gets outer and inner borders. Later times for
                    // the same person get only a border around their own cell.
                    wsTemp1.Range(rowNo, 1, rowNo, 3 + timeCnt).Style.Border.InsideBorder = XLBorderStyleValues.Thin;

                    // 氏名部分の文字サイズに合わせて文字を縮小表示
                    wsTemp1.Range(rowNo, 1, rowNo, 2).Style.Alignment.ShrinkToFit = true;

                    // 時刻をフォーマットに合わせて表示書式を合わせる
                    wsTemp1.Cell(rowNo, 3 + timeCnt).Style.DateFormat.Format = "HH:mm:ss";
                    // 時刻を表示するフォントを設定
                    wsTemp1.Range(rowNo, 1, rowNo, 3 + timeCnt).Style.Font.SetFontName("ＭＳ ゴシック")
                        .Font.SetFontSize(11);


                    // 個人IDを退避
                    personalIdTmp = row["personal_id"].ToString();
                }
                else // 個人IDが同じ場合。
                {
                    // Each further scan of the same person moves one column to the right, so
                    // column 3 + timeCnt holds the (timeCnt + 1)th scan.
                    timeCnt++; // 読取時刻数を加算

                    // 時刻
                    wsTemp1.Cell(rowNo, 3 + timeCnt).Value = row["scan_timestamp"].ToString();

                    // 指定した範囲に外枠線・内枠線を引く。
                    wsTemp1.Cell(rowNo, 3 + timeCnt).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // 時刻をフォーマットに合わせて表示書式を合わせる
                    wsTemp1.Cell(rowNo, 3 + timeCnt).Style.DateFormat.Format = "HH:mm:ss";
                    // 時刻を表示するフォントを設定
                    wsTemp1.Cell(rowNo, 3 + timeCnt).Style.Font.SetFontName("ＭＳ ゴシック")
                         .Font.SetFontSize(11);
                }
            }

            // The using block disposes the workbook right after saving. An exception from SaveAs
            // passes through to the button handler.
            using (wbTemp)
            {
                wbTemp.SaveAs(outputFile);
            }
            // Opens the saved file so it can be checked right away. true is returned only after
            // the file has been saved and opened.
            Process.Start(outputFile);

            return true;
        }
    }
}
