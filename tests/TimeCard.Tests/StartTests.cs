/*
 * Runs the built TimeCard.exe as its own process under Mono, from a copy of its folder, and
 * watches its windows with xdotool. These tests therefore need an X display. With a valid ID card
 * folder, the program must reach the main menu, leave its database file and log a successful
 * connection. With a folder that lacks IDCARD.FDB, it must show a message box, make no database
 * file and exit once OK is clicked.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace TimeCard.Tests
{
    public class StartTests
    {
        /// <summary>Copies TimeCard.exe with what sits beside it, writes its ini and starts it under Mono.</summary>
        private static Process Start(TestEnvironment env, string idCardFolder, out string appFolder)
        {
            appFolder = Path.Combine(env.Folder, "app");
            foreach (string file in Directory.GetFiles(TestEnvironment.AppFolder, "*", SearchOption.AllDirectories))
            {
                // Cutting off AppFolder and its separator keeps each file's path relative, so
                // subfolders are recreated under appFolder.
                string target = Path.Combine(appFolder, file.Substring(TestEnvironment.AppFolder.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            // The ini is written after the copy, so it overwrites any TimeCard.ini that came along
            // with the copied files.
            File.WriteAllText(Path.Combine(appFolder, "TimeCard.ini"), "[General]\nOrganizationName=テスト団体\nIdCardFolder=" + idCardFolder + "\n");
            var info = new ProcessStartInfo("mono", "TimeCard.exe") { WorkingDirectory = appFolder, UseShellExecute = false };
            // MONO_IOMAP=all makes Mono resolve file paths without regard to case or backslashes.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(info);
        }

        /// <summary>The X window of that name, waited for up to 30 seconds.</summary>
        private static bool WindowAppears(string name)
        {
            // 60 tries, 500 ms apart, give the 30 seconds.
            for (int i = 0; i < 60; i++)
            {
                try
                {
                    // xdotool exits non-zero when no window matches, which Run turns into
                    // InvalidOperationException. The ^ and $ anchors make the title match in full.
                    return TestEnvironment.Run("xdotool", "search", "--name", "^" + name + "$").Length > 0;
                }
                catch (InvalidOperationException)
                {
                    Thread.Sleep(500);
                }
            }
            return false;
        }

        [Fact]
        public void StartReachesTheMainMenu()
        {
            using (var env = new TestEnvironment())
            using (Process process = Start(env, env.IdCardFolder, out string appFolder))
            {
                try
                {
                    Assert.True(WindowAppears("Form010MainMenu"));
                    Assert.True(File.Exists(Path.Combine(appFolder, "fdb", Program.FDB_NAME)));
                    string log = File.ReadAllText(Directory.GetFiles(Path.Combine(appFolder, "log"), "*_TimeCard.log").Single());
                    Assert.Contains("firebird 接続OK", log);
                }
                finally
                {
                    // The main menu never closes by itself, so the process is killed in finally
                    // even when an assertion has failed.
                    process.Kill();
                }
            }
        }

        [Fact]
        public void StartStopsWithoutTheIdCardDatabase()
        {
            using (var env = new TestEnvironment())
            using (Process process = Start(env, env.Folder, out string appFolder))
            {
                // A window titled OK must appear; once it has, the pointer is moved 5,5 into the
                // first match (%1) and button 1 is clicked.
                Assert.True(WindowAppears("OK"));
                TestEnvironment.Run("xdotool", "search", "--name", "^OK$", "mousemove", "--window", "%1", "5", "5", "click", "1");

                // The program gets up to 20 seconds to exit after the click.
                Assert.True(process.WaitForExit(20000));
                Assert.False(File.Exists(Path.Combine(appFolder, "fdb", Program.FDB_NAME)));
            }
        }
    }
}
