/*
 * Entry point that prepares the shared static state the forms read, then runs the main menu. A
 * named mutex allows only one running instance. Startup then registers a daily log listener,
 * prunes old logs, ensures the fdb folder exists and reads settings from the ini file. It stops
 * early if the ID-card database file is missing. It builds two connection strings, one for this
 * program's database and one for the ID-card database, copies a blank database from fdb_base when
 * needed, and confirms the server answers a trivial query before showing the menu. The static
 * fields hold meaningful values only once Main has set them.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace TimeCard {
    static class Program {
        /// <summary>
        /// データベースファイル名
        /// </summary>
        public const string FDB_NAME = "time_card.FDB";
        /// <summary>
        /// データベースファイル名
        /// </summary>
        public const string IDCARD_FDB_NAME = "IDCARD.FDB";
        /// <summary>
        /// データベースユーザー
        /// </summary>
        public const string DB_USER = "sysdba";
        /// <summary>
        /// データベースパスワード
        /// </summary>
        public const string DB_PASSWORD = "masterkey";

        /// <summary>
        /// 接続文字列
        /// </summary>
        public static string connectionString;

        /// <summary>
        /// 接続文字列 IDカード側
        /// </summary>
        public static string connectionStringIdCard;

        /// <summary>
        /// Fdbフォルダ
        /// </summary>
        public static string fdbFolder;

        /// <summary>
        /// Fdb初期ファイルフォルダ
        /// </summary>
        public static string fdbBaseFolder;

        /// <summary>
        /// Iniファイル
        /// </summary>
        public static Ini.IniFile ini;

        /// <summary>
        /// 団体名
        /// </summary>
        public static string organizationName;

        /// <summary>
        /// IDカード発行システムフォルダ
        /// </summary>
        public static string idCardFolder;

        /// <summary>
        /// エクセル出力フォルダ
        /// </summary>
        public static string outputExcelFolder;

        /// <summary>
        /// エクセルテンプレートフォルダ
        /// </summary>
        public static string excelTemplateFolder;

        /// <summary>
        /// このアプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The mutex is named after the product name, and WaitOne(0) returns at once; a second
            // instance gets false, skips the whole block and exits without any message.
            System.Threading.Mutex mutex = new System.Threading.Mutex(false, Application.ProductName);
            if (mutex.WaitOne(0, false)) {
                Tomochan154.Debugging.DailyLoggingTraceListener myListener = new Tomochan154.Debugging.DailyLoggingTraceListener();
                // ファイルの保存先
                myListener.OutputDirectory = Application.StartupPath + @"\log\";
                // ファイル名に使われる日付の書式
                myListener.FileNameFormat = @"{0:yyyyMMdd}_{1}.log";// デフォルトは"{0:yyyy-MM-dd}_{1}.log"
                // ログ出力時の日時の書式
                myListener.DatetimeFormat = @"{0:[yyyy/MM/dd HH:mm:ss]}";
                // Registered before the first WriteLine so that every startup message reaches the
                // daily log file.
                System.Diagnostics.Trace.Listeners.Add(myListener);

                System.Diagnostics.Trace.WriteLine("-----------起動：ver." + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() + "-----------");
                System.Diagnostics.Trace.WriteLine("Application.StartupPath = " + Application.StartupPath);

                // Called on every launch with the log folder, the "log" extension and 7.
                DeleteOldLogClass.DeleteOldLog.Delete(myListener.OutputDirectory, "log", 7);

                fdbFolder = System.IO.Path.Combine(Application.StartupPath, "fdb");
                fdbBaseFolder = System.IO.Path.Combine(Application.StartupPath, "fdb_base");

                // fdbフォルダがなければ作成する
                if (!System.IO.Directory.Exists(fdbFolder)) {
                    System.Diagnostics.Trace.WriteLine($"{fdbFolder} が存在しないため、作成");
                    // Only fdb is created here; fdb_base is expected to exist already, because the
                    // database template is copied from it further down.
                    System.IO.Directory.CreateDirectory(fdbFolder);
                }

                outputExcelFolder = System.IO.Path.Combine(Application.StartupPath, "Excel");
                excelTemplateFolder = System.IO.Path.Combine(Application.StartupPath, "template");

                // Iniオブジェクトを準備
                ini = new Ini.IniFile();

                // 団体名を取得
                organizationName = ini.IniReadValue("General", "OrganizationName");
                // IDカード発行システムフォルダを取得
                idCardFolder = ini.IniReadValue("General", "IdCardFolder");

                // IDカード発行システムフォルダが設定されていなければ設定を開く
                if (idCardFolder.Trim().Equals("")) {
                    // The settings dialog is modal, so startup waits until it closes before the
                    // ID-card database check below decides whether to continue.
                    MessageBox.Show("環境が設定されていません。環境設定を開きます。");
                    using (var settingForm = new Forms.Form090Setting()) {
                        settingForm.ShowDialog();
                    }
                }

                // Returning here ends Main without running the main menu.
                if (!isExistIdCardFdb(idCardFolder) ) {
                    MessageBox.Show("IDカード発行システムデータベースが見つかりません。環境を見なおしてください。" + System.Environment.NewLine + "処理を終了します。");
                    return;
                }

                // 暗号化クラスを準備
                var aes = new AesClass.Aes();

                string DataSource = "";
                string UserID = "";
                string Password = "";
                string Database = "";
                string Charset = "";

                // FireBirdの接続情報を取得
                ReadConnectInfo(ini, aes, out DataSource, out UserID, out Password, out Database, out Charset);

                // 文字列を組み立てる
                connectionString = makeConnectionString(DataSource, UserID, Password, Database, Charset);

                // 文字列を組み立てる
                connectionStringIdCard = makeConnectionString(DataSource, UserID, Password, GetIdCardFdbPath(idCardFolder), Charset);

                // fdbファイルがなければfdb_baseからコピー
                if (!System.IO.File.Exists(Database)) {
                    System.Diagnostics.Trace.WriteLine($"{Database} が存在しないため、fdb_base よりコピー");
                    // The target path comes from ReadConnectInfo (fdb\time_card.FDB). The copy
                    // runs before the connection check, so that check runs against the newly
                    // copied file.
                    System.IO.File.Copy(System.IO.Path.Combine(fdbBaseFolder, FDB_NAME), Database);
                }

                // 接続確認
                try {
                    // RDB$DATABASE is Firebird's single-row system table, so the query returns
                    // exactly one row; the log line after the block reads Rows[0] on that basis.
                    var table = new System.Data.DataTable();
                    using (var connection = new FirebirdSql.Data.FirebirdClient.FbConnection(connectionString))
                    using (var dataAdapter = connection.CreateCommand()) {
                        connection.Open();

                        dataAdapter.CommandText = "select current_time from RDB$DATABASE";
                        var adapter = new FirebirdSql.Data.FirebirdClient.FbDataAdapter(dataAdapter);
                        adapter.Fill(table);

                        connection.Close();
                    }
                    System.Diagnostics.Trace.WriteLine("firebird 接続OK：current_time = " + table.Rows[0][0].ToString());
                }
                catch (Exception ex) {
                    System.Diagnostics.Trace.WriteLine(ex.Message);
                    // Any failure to open or query lands here, and startup ends without showing
                    // the menu.
                    MessageBox.Show("データベース接続でエラーが発生しました。Firebirdのサーバー版インストールを確認してください。");

                    return;
                }

                // Application.Run blocks until the main menu closes. GC.KeepAlive keeps the mutex
                // referenced until that point, so it cannot be collected and released while the
                // application is still running.
                Application.Run(new Forms.Form010MainMenu());
                GC.KeepAlive(mutex);
            }

            // mutexを解除する
            mutex.Close();
        }

        /// <summary>
        /// FireBirdの接続情報を取得
        /// </summary>
        /// <param name="ini">Ini</param>
        /// <param name="aes">AES暗号化オブジェクト</param>
        /// <param name="DataSource">データベースサーバー</param>
        /// <param name="UserID">ユーザID</param>
        /// <param name="Password">パスワード</param>
        /// <param name="Database">データベースファイル</param>
        /// <param name="Charset">キャラクタセット</param>
        internal static void ReadConnectInfo(Ini.IniFile ini, AesClass.Aes aes, out string DataSource, out string UserID, out string Password, out string Database, out string Charset) {
            // The ini and aes arguments are not read; every output is fixed. Database is built
            // from fdbFolder, so fdbFolder must be assigned before this is called.
            DataSource = "127.0.0.1";
            UserID = DB_USER;
            Password = DB_PASSWORD;
            Database = System.IO.Path.Combine(fdbFolder, FDB_NAME);
            Charset = "UTF8";
        }

        /// <summary>
        /// 接続文字列を生成
        /// </summary>
        /// <param name="dataSource">データベースサーバ</param>
        /// <param name="userId">ユーザID</param>
        /// <param name="password">パスワード</param>
        /// <param name="database">データベースファイル</param>
        /// <param name="charset">キャラクタセット</param>
        /// <returns>接続文字列</returns>
        public static string makeConnectionString(string dataSource, string userId, string password, string database, string charset) {
            // Produces "Data Source=<host>; Database = <path>; User = <user>; Password =
            // <password>; Charset = <charset>", with each value inserted as given and nothing
            // escaped.
            string ConnectionString = "Data Source=" +
                dataSource +
                "; Database = " +
                database +
                "; User = " + userId +
                "; Password = " + password +
                "; Charset = " + charset
            ;
            return ConnectionString;
        }

        /// <summary>
        /// IDカードのデータベースが存在するか。
        /// </summary>
        /// <param name="exeFolder">実行フォルダ</param>
        /// <returns>存在有無</returns>
        public static bool isExistIdCardFdb(string exeFolder) {
            // True only if the file exists at the path GetIdCardFdbPath builds from the folder.
            return System.IO.File.Exists(GetIdCardFdbPath(exeFolder));
        }

        /// <summary>
        /// IDカードのデータベースまでのパスを取得。
        /// </summary>
        /// <param name="exeFolder">実行フォルダ</param>
        /// <returns>データベースファイルのパス</returns>
        public static string GetIdCardFdbPath(string exeFolder) {
            // For folder F this returns F\fdb\IDCARD.FDB. An empty F gives the relative path
            // fdb\IDCARD.FDB, which is resolved against the process's current directory.
            return System.IO.Path.Combine(exeFolder, "fdb", IDCARD_FDB_NAME);
        }
    }
}
