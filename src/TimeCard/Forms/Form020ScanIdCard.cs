/*
 * Reads ID-card QR codes from a webcam once a second and records each recognised card as a scan
 * for today. Load picks a camera, fills both grids, builds and starts the capture graph, then
 * starts a one-second timer. Each tick grabs a frame, decodes it with ZXing, looks the text up as
 * a login id in the ID card database, passes a reading message to MikoVoiceOutSync, inserts a
 * history row and reloads the grids. lastScanText carries over between ticks so that a card left
 * in front of the camera is recorded only once. Closing the form stops and releases the capture.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.Runtime.InteropServices; // DLLImport属性に必要

using DShowLib;
using DShowLib.DSStructure;
using DShowLib.DSInterface;

using ZXing;

namespace TimeCard.Forms
{
    public partial class Form020ScanIdCard : Form000Base
    {
        // DLLの場所と引数属性指定
        [DllImport("MikoVoice.dll", EntryPoint = "MikoVoiceOutSync",
            CallingConvention = CallingConvention.Winapi,
            CharSet = CharSet.Unicode)]
        static extern int /* VrPackStatus */ MikoVoiceOutSync(
            string lpConsoleTitle  /* 初期セットする「説明文」 */
            );
        /// <summary>
        /// Owns the capture graph: CreateGraph in Load builds it, CaptureStart starts it, every
        /// tick queries a frame from it, and CaptureEnd stops and releases it when the form closes.
        /// </summary>
        private DSUSampleGrabber.FrameCapture mCap = new DSUSampleGrabber.FrameCapture();

        /// <summary>
        /// One reader instance is reused to decode every tick's frame.
        /// </summary>
        ZXing.BarcodeReader barcodeReader = new ZXing.BarcodeReader();
        /// <summary>
        /// Bound to dataGridViewScan. RefreshdataGridViewScan clears and refills this same object,
        /// so the binding keeps pointing at it; its column names match the grid columns'
        /// DataPropertyName values.
        /// </summary>
        DataTable dtT01ScanHistory = new DataTable();
        /// <summary>
        /// Bound to dataGridViewNotScan and refilled the same way, with personal_id, person_name
        /// and person_name_kana columns.
        /// </summary>
        DataTable dtT01NotScan = new DataTable();
        // 記録済みでカメラの前に置かれたままのカードのQRコード(カードが外れたら null)
        string lastScanText = null;

        public Form020ScanIdCard()
        {
            InitializeComponent();
        }
        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Form020ScanIdCard_Load(object sender, EventArgs e)
        {
            labelProcess.Text = "IDカード読み取り";

            dss = DirectShowLib.DsDevice.GetDevicesOfCat(DirectShowLib.FilterCategory.VideoInputDevice);
            System.Diagnostics.Trace.WriteLine("カメラの数 = " + dss.Length);

            // With no camera the form closes at once, and the return skips the graph and the timer
            // setup below.
            if (dss.Length == 0)
            {
                MessageBox.Show("カメラが認識できません。");
                Close();
                return;
            }

            int cameraIndex;
            // The index comes from the ini key WebCamraIndex in section WebCamra; a missing or
            // non-numeric value falls back to 0.
            if (!int.TryParse(Program.ini.IniReadValue("WebCamra", "WebCamraIndex"), out cameraIndex))
            {
                cameraIndex = 0;
            }

            // An index past the end is clamped to the last device, e.g. a value of 3 with two
            // cameras gives index 1.
            if (cameraIndex > dss.Length - 1)
            {
                cameraIndex = dss.Length - 1;
            }
            System.Diagnostics.Trace.WriteLine("cameraIndex =  " + cameraIndex);



            RefreshdataGridViewScan();


            // The graph must exist before CaptureStart, which checks mCap.SampleGrabber to decide
            // whether capture can run.
            mCap.CreateGraph(cameraIndex, 0, 0, 0, DSUSampleGrabber.FrameCapture.PIXELFORMATYPE.RGB24);
            CaptureStart();



            // The timer is created disabled, wired up, and only then enabled, so the first tick
            // comes about one second after Load finishes and every tick grabs and decodes one
            // frame.
            myTimer = new System.Windows.Forms.Timer();
            myTimer.Enabled = false;
            myTimer.Interval = 1000;
            myTimer.Tick += myTimer_Tick;

            myTimer.Enabled = true;
        }

        /// <summary>
        /// タイマー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myTimer_Tick(object sender, EventArgs e)
        {
            // Stays null when there is no grabber or the frame query fails; any exception from
            // Decode is then treated as finding no code.
            Bitmap myBitmap = null;
            //キャプチャイメージ読み込み
            CaptureStillImage(ref myBitmap);

            Result result = null;
            try
            {
                result = barcodeReader.Decode(myBitmap);
            }
            catch (Exception)
            {
                result = null;
            }
            // 読み取りが済んだキャプチャイメージを解放
            myBitmap?.Dispose();
            // Example: card A held on ticks 1 to 3 is recorded on tick 1 only; taken away on tick
            // 4 it gives null; shown again on tick 5 it is recorded again.
            if (result == null)
            {
                // カードが外れたので、次に見せたカードはまた記録する
                lastScanText = null;
            }
            // 置かれたままの記録済みカードは、読み上げも記録もし直さない
            else if (result.Text != lastScanText)
            {
                string OutputText = result.Text;
                System.Diagnostics.Trace.WriteLine("ZXing 結果 = [" + OutputText + "]");

                // These are filled only when ReadIdCardDb finds exactly one matching person.
                string personalId = "";
                string personName = "";
                string personNameKana = "";

                // ReadIdCardDb also sends the reading message before the insert runs, so the voice
                // output comes before the row is written.
                if (ReadIdCardDb(OutputText, ref personalId, ref personName, ref personNameKana))
                {
                    // The timer stays off while the scan is written and both grids reload, and it
                    // is turned back on at the end, also when the insert or the reload throws.
                    myTimer.Enabled = false;
                    try
                    {
                        using (FbConnection cn = new FbConnection(Program.connectionString))
                        {
                            using (FbCommand cm = cn.CreateCommand())
                            {
                                cn.Open();

                                // The single insert runs in a ReadCommitted transaction that is
                                // committed straight after it.
                                FbTransaction tran = cn.BeginTransaction(IsolationLevel.ReadCommitted);

                                // Both time values come from the database's current_timestamp and
                                // current_date, not the PC clock; scan_date is what the grid
                                // queries compare with current_date.
                                cm.CommandText = @"
INSERT INTO
    t01_scan_history
    (
    personal_id      /* 個人ID */
    ,scan_timestamp  /* 読み取り日時 */
    ,scan_date       /* 読み取り日(選択用) */
    )
VALUES
    (
    @personal_id      /* 個人ID */
    ,current_timestamp  /* 読み取り日時 */
    ,current_date       /* 読み取り日(選択用) */
    )
    ;
";
                                FbParameter parameter = cm.CreateParameter();
                                parameter.ParameterName = "@personal_id";
                                parameter.FbDbType = FbDbType.Char;
                                parameter.Direction = ParameterDirection.Input;
                                parameter.Value = personalId;
                                cm.Parameters.Add(parameter);

                                Alrelin.UtilitiesClass.Utilities.commandToLog(cm);

                                cm.Transaction = tran;
                                cm.ExecuteNonQuery();

                                tran.Commit();
                                // Set only after the commit succeeds, so a failed insert leaves
                                // the same card eligible on a later tick.
                                lastScanText = OutputText;

                                cn.Close();
                            }
                        }

                        // The grids reload after the insert connection is disposed, so the new row
                        // shows in the scanned tab and the person drops out of the not-scanned
                        // tab.
                        RefreshdataGridViewScan();
                    }
                    finally
                    {
                        myTimer.Enabled = true;
                    }
                }
                else
                {
                    // Covers both an unknown card and a login id matching several rows.
                    // lastScanText is not set here, so the beep repeats every tick while the card
                    // stays in view.
                    Console.Beep(6000, 600);
                }
            }
        }

        /// <summary>
        /// Rebuilds both tables for the current date. The first query gives one row per person
        /// scanned today, with that person's first four scan times. The second lists people whose
        /// member_class is not '9' and who have no scan today. Both read person data through
        /// sp_select_m01_personal_base, passing it the ID card database path and credentials.
        /// </summary>
        private void RefreshdataGridViewScan()
        {

            // Clear drops the rows but keeps the columns, so the following Fill adds rows to the
            // existing schema instead of building a new table.
            dtT01ScanHistory.Clear();
            dtT01NotScan.Clear();
            using (FbConnection cn = new FbConnection(Program.connectionString))
            {
                using (FbCommand cm = cn.CreateCommand())
                {
                    cn.Open();

                    // DISTINCT is needed because the base table has one row per scan. Each
                    // subquery picks the n-th scan of the day by ROWS n TO n, e.g. scans at 08:00,
                    // 12:00 and 13:00 give time1 08:00, time2 12:00, time3 13:00 and time4 null; a
                    // fifth scan is not shown.
                    cm.CommandText = @"
SELECT
DISTINCT
    t01.personal_id /* 個人ID */
    ,sp_select_m01_personal_base.v_person_name AS person_name   /* 氏名 */
    ,(
    SELECT
      t011.scan_timestamp /* 読み取り日時 */
    FROM
      t01_scan_history t011
    WHERE
      t011.personal_id = t01.personal_id
      AND
      t011.scan_date = t01.scan_date
    ORDER BY
      t011.scan_timestamp /* 読み取り日時 */
    ROWS 1 TO 1
    ) AS time1
    ,(
    SELECT
      t012.scan_timestamp /* 読み取り日時 */
    FROM
      t01_scan_history t012
    WHERE
      t012.personal_id = t01.personal_id
      AND
      t012.scan_date = t01.scan_date
    ORDER BY
      t012.scan_timestamp /* 読み取り日時 */
    ROWS 2 TO 2
    ) AS time2
    ,(
    SELECT
      t013.scan_timestamp /* 読み取り日時 */
    FROM
      t01_scan_history t013
    WHERE
      t013.personal_id = t01.personal_id
      AND
      t013.scan_date = t01.scan_date
    ORDER BY
      t013.scan_timestamp /* 読み取り日時 */
    ROWS 3 TO 3
    ) AS time3
    ,(
    SELECT
      t014.scan_timestamp /* 読み取り日時 */
    FROM
      t01_scan_history t014
    WHERE
      t014.personal_id = t01.personal_id
      AND
      t014.scan_date = t01.scan_date
    ORDER BY
      t014.scan_timestamp /* 読み取り日時 */
    ROWS 4 TO 4
    ) AS time4
FROM
  t01_scan_history t01
    INNER JOIN
        sp_select_m01_personal_base
            (
            @idCardDb
            ,@user
            ,@password
            )
          ON
          t01.personal_id = sp_select_m01_personal_base.v_personal_id
WHERE
  t01.scan_date = current_date /* 読み取り日(選択用) */
ORDER BY
  t01.personal_id
;
";
                    FbParameter parameter = cm.CreateParameter();
                    parameter.ParameterName = "@idCardDb";
                    parameter.FbDbType = FbDbType.VarChar;
                    parameter.Direction = ParameterDirection.Input;
                    parameter.Value = Program.GetIdCardFdbPath(Program.idCardFolder); ;
                    cm.Parameters.Add(parameter);

                    FbParameter parameter2 = cm.CreateParameter();
                    parameter2.ParameterName = "@user";
                    parameter2.FbDbType = FbDbType.VarChar;
                    parameter2.Direction = ParameterDirection.Input;
                    // IDカード側の接続文字列のユーザー、パスワードで読む
                    FbConnectionStringBuilder idCardConnection = new FbConnectionStringBuilder(Program.connectionStringIdCard);
                    parameter2.Value = idCardConnection.UserID;
                    cm.Parameters.Add(parameter2);

                    FbParameter parameter3 = cm.CreateParameter();
                    parameter3.ParameterName = "@password";
                    parameter3.FbDbType = FbDbType.VarChar;
                    parameter3.Direction = ParameterDirection.Input;
                    parameter3.Value = idCardConnection.Password;
                    cm.Parameters.Add(parameter3);

                    Alrelin.UtilitiesClass.Utilities.commandToLog(cm);

                    FbDataAdapter da = new FbDataAdapter(cm);
                    da.Fill(dtT01ScanHistory);

                    // The same command is reused and only its text changes, so @idCardDb, @user
                    // and @password stay bound for this second query.
                    cm.CommandText = @"
SELECT
    v_personal_id AS personal_id    /* 個人ID */
    ,v_person_name AS person_name   /* 氏名 */
    ,v_person_name_kana AS person_name_kana    /* 氏名ふりがな */
FROM 
  sp_select_m01_personal_base
    (
    @idCardDb
    ,@user
    ,@password
    )
WHERE
  sp_select_m01_personal_base.v_member_class <> '9'
  AND
  NOT EXISTS
  (
  SELECT
    1
  FROM
    t01_scan_history t01
  WHERE
    t01.personal_id = sp_select_m01_personal_base.v_personal_id
    AND
    t01.scan_date = current_date
  )
";

                    Alrelin.UtilitiesClass.Utilities.commandToLog(cm);

                    // A new adapter is made for the second query and fills the not-scanned table.
                    da = new FbDataAdapter(cm);
                    da.Fill(dtT01NotScan);

                    cn.Close();
                }
            }
            // Both grids are bound after both fills have finished.
            dataGridViewScan.DataSource = dtT01ScanHistory;
            dataGridViewNotScan.DataSource = dtT01NotScan;
        }

        /// <summary>
        /// Looks up the decoded text as login_id in m01_personal_base, skipping member_class '9'.
        /// It returns true only for exactly one row, filling the ref outputs and sending the
        /// reading message; zero or several rows return false and leave the outputs unchanged.
        /// </summary>
        private bool ReadIdCardDb(string OutputText, ref string personalId, ref string personName, ref string personNameKana)
        {
            DataTable dtIdCard = new DataTable();

            using (FbConnection cn = new FbConnection(Program.connectionStringIdCard))
            {
                using (FbCommand cm = cn.CreateCommand())
                {
                    cn.Open();


                    cm.CommandText = @"
SELECT
  personal_id
  ,person_name
  ,person_name_kana
FROM
  m01_personal_base
WHERE
  member_class <> '9'
  AND
  login_id = @login_id
";
                    FbParameter parameter = cm.CreateParameter();
                    parameter.ParameterName = "@login_id";
                    parameter.FbDbType = FbDbType.Char;
                    parameter.Direction = ParameterDirection.Input;
                    parameter.Value = OutputText;
                    cm.Parameters.Add(parameter);

                    Alrelin.UtilitiesClass.Utilities.commandToLog(cm);

                    FbDataAdapter da = new FbDataAdapter(cm);
                    da.Fill(dtIdCard);

                    cn.Close();
                }
            }

            if (dtIdCard.Rows.Count == 1)
            {
                personalId = dtIdCard.Rows[0]["personal_id"].ToString();
                personName = dtIdCard.Rows[0]["person_name"].ToString();
                personNameKana = dtIdCard.Rows[0]["person_name_kana"].ToString();

                String s2 = "[" + personNameKana.Replace("　", " ").Replace(" ", ",") + "],さん,よ[みとりまし]た";
                System.Diagnostics.Trace.WriteLine("読み上げメッセージ = " + s2);
                MikoVoiceOutSync(s2);
                return true;
            }
            return false;

        }


        /// <summary>
        /// キャプチャ開始処理
        /// </summary>
        private void CaptureStart()
        {
            // Without a grabber the panel shows no video; CaptureStillImage then also returns
            // early, so every tick decodes a null frame and finds no code.
            if (mCap.SampleGrabber == null)
            {
                MessageBox.Show("キャプチャできません。");
                return;
            }


            // 動画イメージサイズ取得
            Size sz = mCap.VideoSize;
            System.Diagnostics.Trace.WriteLine("sz.Width = " + sz.Width.ToString() + ", sz.Height = " + sz.Height.ToString());



            // The video renderer is drawn inside panelCamera, cropped around its centre.
            DSUtility.SetVideoRendererOwner(mCap.Graph, this.panelCamera, DSUtility.RendererScale.Crop_Center);
            mCap.Visible = true;

            // ビデオウィンドウの操作を代行するコンポーネントを設定
            DSUtility.SetVideoRendererEventOwner(mCap.Graph, this.panelCamera);

            mCap.CaptureStart();

            // グラフから返された(実際に落ち着いた?) 映像サイズを受取
            IAMStreamConfig scConfig = mCap.FilterPin as IAMStreamConfig;
            AM_MEDIA_TYPE pmt = new AM_MEDIA_TYPE();
            scConfig.GetFormat(out pmt);
            DSVIDEOINFOHEADER vih = DSUtility.PtrToStructure<DSVIDEOINFOHEADER>(pmt.formatPtr);
        }


        private void Form020ScanIdCard_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Capture is stopped while the form is closing, before its controls are disposed.
            CaptureEnd();
        }

        /// <summary>
        /// キャプチャ終了処理
        /// </summary>
        private void CaptureEnd()
        {
            // キャプチャ解放

            mCap.CaptureStop();
            // Release comes after CaptureStop, so the graph is no longer running when it is freed.
            mCap.Release();
        }

        #region キャプチャイメージを取得する関数
        /// <summary>
        /// キャプチャイメージを取得する関数
        /// </summary>
        /// <param name="bmp">bitmap</param>
        // 参照渡しでイメージ取得
        private void CaptureStillImage(ref Bitmap bmp)
        {
            // Grabber　なかったら　返る
            if (mCap.SampleGrabber == null)
            {
                // bmp keeps the value it was passed in with, which is null from the timer tick.
                return;
            }
            // If the query throws, bmp is left unchanged and the failure is only traced, so the
            // tick goes on and finds no code.
            try
            {
                // イメージを取得
                // 処理によっては非常に時間がかかる場合もあるので注意
                bmp = mCap.QueryFrameBitmap();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("イメージ取得に失敗しました。");
                System.Diagnostics.Trace.WriteLine("理由：" + ex.Message);
            }
        }
        #endregion キャプチャイメージを取得する関数
    }
}
