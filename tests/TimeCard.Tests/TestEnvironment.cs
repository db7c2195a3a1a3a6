/*
 * Gives each test an isolated temporary folder holding both Firebird databases and points
 * Program's static fields at them. It also offers helpers that insert members and scans and read
 * scans back. Because those fields are static and shared, each constructor resets all of them.
 * Dispose clears connection pools before deleting the folder, and a folder that still cannot be
 * removed is left behind. FormDriver shows a form modally while a WinForms timer records and
 * closes message boxes, runs actions queued with On, and closes the form on a condition or after
 * 15 seconds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace TimeCard.Tests
{
    /// <summary>
    /// One test's own folder: time_card.FDB copied from fdb_base, an empty IDCARD.FDB made by the stand-in
    /// script, and Program's fields set as Main sets them.
    /// </summary>
    public sealed class TestEnvironment : IDisposable
    {
        /// <summary>The folder of TimeCard.exe, with fdb_base, template and camera/.</summary>
        public static readonly string AppFolder = Path.GetDirectoryName(typeof(Program).Assembly.Location);
        /// <summary>
        /// The camera folder sits under the shared app folder, not the test's own folder. The
        /// constructor and Dispose therefore both delete it, so a card picture cannot carry over to
        /// the next test.
        /// </summary>
        public static readonly string CameraFolder = Path.Combine(AppFolder, "camera");

        /// <summary>
        /// The "N" format writes the Guid as 32 hex digits without dashes, giving each instance its
        /// own folder name.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "timecard-test-" + Guid.NewGuid().ToString("N"));
        public readonly string IdCardFolder;
        public readonly string FdbPath;

        public TestEnvironment()
        {
            IdCardFolder = Path.Combine(Folder, "idcard");
            FdbPath = Path.Combine(Folder, "fdb", Program.FDB_NAME);
            MakeIdCardDb(IdCardFolder);
            Directory.CreateDirectory(Path.GetDirectoryName(FdbPath));
            // Each test starts from its own copy of fdb_base, so deleting or changing it leaves
            // the template alone.
            File.Copy(Path.Combine(AppFolder, "fdb_base", Program.FDB_NAME), FdbPath);

            Program.fdbFolder = Path.GetDirectoryName(FdbPath);
            Program.ini = new Ini.IniFile(Path.Combine(Folder, "TimeCard.ini"));
            Program.organizationName = "";
            Program.idCardFolder = IdCardFolder;
            Program.connectionString = ConnectionString(FdbPath);
            // GetIdCardFdbPath turns the folder into the database path, the same mapping that
            // AddMember uses.
            Program.connectionStringIdCard = ConnectionString(Program.GetIdCardFdbPath(IdCardFolder));
            Program.outputExcelFolder = Path.Combine(Folder, "Excel");
            Program.excelTemplateFolder = Path.Combine(AppFolder, "template");
            if (Directory.Exists(CameraFolder))
            {
                Directory.Delete(CameraFolder, true);
            }
        }

        /// <summary>Makes folder/fdb/IDCARD.FDB with the stand-in script.</summary>
        public static void MakeIdCardDb(string folder)
        {
            Run("sh", Path.Combine(RepositoryFolder(), "stubs", "make_idcard_db.sh"), folder);
        }

        public static string ConnectionString(string database)
        {
            return Program.makeConnectionString("127.0.0.1", Program.DB_USER, Program.DB_PASSWORD, database, "UTF8");
        }

        private static string RepositoryFolder()
        {
            string folder = AppFolder;
            // Walks up from AppFolder until it reaches a folder containing stubs; if no ancestor
            // has one, GetDirectoryName eventually yields null and Path.Combine throws.
            while (!Directory.Exists(Path.Combine(folder, "stubs")))
            {
                folder = Path.GetDirectoryName(folder);
            }
            return folder;
        }

        public static string Run(string fileName, params string[] arguments)
        {
            // Each argument is wrapped in double quotes and the arguments are joined with spaces,
            // so an argument containing spaces stays one argument.
            var info = new ProcessStartInfo(fileName, string.Join(" ", arguments.Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            using (var process = Process.Start(info))
            {
                // Standard output is read to the end before WaitForExit, so a child that fills the
                // pipe cannot stall while waiting for it to be read.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    // WindowAppears relies on this exception to tell that no window matched yet.
                    throw new InvalidOperationException(fileName + " exited with " + process.ExitCode);
                }
                return output;
            }
        }

        /// <summary>Adds a member to the IDCARD.FDB of idCardFolder, by default this environment's.</summary>
        public void AddMember(string personalId, string loginId, string name, string kana, string memberClass, string idCardFolder = null)
        {
            // The insert is positional: the five values bind as @p0 to @p4 in the table's column
            // order.
            Query(ConnectionString(Program.GetIdCardFdbPath(idCardFolder ?? IdCardFolder)), "INSERT INTO m01_personal_base VALUES (@p0, @p1, @p2, @p3, @p4)",
                personalId, loginId, name, kana, memberClass);
        }

        public void AddScan(string personalId, DateTime timestamp)
        {
            // scan_date gets the date part of the timestamp, the same pairing the scan test
            // expects the screen to write.
            Query(Program.connectionString, "INSERT INTO t01_scan_history VALUES (@p0, @p1, @p2)", personalId, timestamp, timestamp.Date);
        }

        public DataTable Scans()
        {
            // Sorting by timestamp lets the tests index rows in the order they were scanned.
            return Query(Program.connectionString, "SELECT * FROM t01_scan_history ORDER BY scan_timestamp");
        }

        private static DataTable Query(string connectionString, string sql, params object[] values)
        {
            var table = new DataTable();
            using (var connection = new FbConnection(connectionString))
            using (var command = new FbCommand(sql, connection))
            {
                connection.Open();
                for (int i = 0; i < values.Length; i++)
                {
                    // Parameters are named @p0, @p1 and so on, in the order the values were
                    // passed, matching the placeholders in the SQL.
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                }
                // For an INSERT the adapter still runs the command and simply leaves the table
                // empty.
                new FbDataAdapter(command).Fill(table);
            }
            return table;
        }

        public void Dispose()
        {
            // Clearing the pools closes pooled connections so that the database files can be
            // deleted with the folder.
            FbConnection.ClearAllPools();
            if (Directory.Exists(CameraFolder))
            {
                Directory.Delete(CameraFolder, true);
            }
            try
            {
                // An IOException here is swallowed, so a folder that is still in use stays in the
                // temp directory.
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
            }
        }
    }

    /// <summary>
    /// Shows a form modally, as the menu does. A timer closes each message box, keeping its text, and runs
    /// each action given with On once, when a form of its type is shown.
    /// </summary>
    public sealed class FormDriver
    {
        /// <summary>
        /// Holds queued (form type, action) pairs; each pair is removed when it is dispatched, so
        /// each action runs once.
        /// </summary>
        private readonly List<KeyValuePair<Type, Action<Form>>> pending = new List<KeyValuePair<Type, Action<Form>>>();
        public readonly List<string> Messages = new List<string>();
        /// <summary>Whether the form was still open after 15 seconds and the driver closed it.</summary>
        public bool TimedOut;

        public FormDriver On<T>(Action<T> action) where T : Form
        {
            // Wraps the typed action in an Action<Form> that casts the form back to T.
            pending.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), form => action((T)form)));
            return this;
        }

        /// <summary>Shows the form until it closes, closeWhen says so, or 15 seconds pass.</summary>
        public FormDriver ShowDialog(Form form, Func<bool> closeWhen = null)
        {
            var watch = Stopwatch.StartNew();
            // A WinForms timer ticks on the UI thread, including inside the nested modal loops of
            // ShowDialog and message boxes. That is how it reaches dialogs opened from within the
            // shown form.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                List<Form> open = Application.OpenForms.Cast<Form>().ToList();
                // Under Mono's WinForms, a message box is a form of type MessageBoxForm, and its
                // text is read from the private msgbox_text field by reflection.
                Form messageBox = open.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (messageBox != null)
                {
                    Messages.Add((string)messageBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(messageBox));
                    messageBox.Close();
                    // On a tick that closes a message box, nothing else is done; queued actions
                    // and the close checks wait for the next tick.
                    return;
                }
                foreach (var entry in pending.ToList())
                {
                    // Requiring Visible keeps an action from running before its form is actually
                    // shown.
                    Form target = open.FirstOrDefault(f => f.GetType() == entry.Key && f.Visible);
                    if (target != null)
                    {
                        // The entry is removed before it is posted, so a later tick cannot run it
                        // a second time.
                        pending.Remove(entry);
                        // BeginInvoke posts the action to run after this tick handler returns,
                        // rather than calling it from within the handler.
                        target.BeginInvoke(entry.Value, target);
                    }
                }
                // closeWhen is only asked while the form is visible, and closing through it leaves
                // TimedOut false.
                if (form.Visible && closeWhen != null && closeWhen())
                {
                    form.Close();
                }
                else if (form.Visible && watch.Elapsed.TotalSeconds > 15)
                {
                    TimedOut = true;
                    form.Close();
                }
            };
            timer.Start();
            using (form)
            {
                // A form shown with ShowDialog is not disposed when it closes, so the using block
                // disposes it after the dialog returns.
                form.ShowDialog();
            }
            // The timer is disposed once the dialog has ended, so it stops ticking.
            timer.Dispose();
            return this;
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            // searchAllChildren set to true also looks inside nested containers. Single throws if
            // the name is missing or matches more than one control.
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void Click(Form form, string buttonName)
        {
            // PerformClick raises the button's Click event as a user's click would.
            Find<Button>(form, buttonName).PerformClick();
        }
    }
}
