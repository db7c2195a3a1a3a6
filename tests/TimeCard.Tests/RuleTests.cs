/*
 * Checks the helpers behind the rule file and housekeeping: the ini reader and writer, the Aes
 * string round trip, deletion of logs by age and extension, and deletion of a read-only file. Each
 * file-based test works inside its own TestEnvironment folder, which is removed when the
 * environment is disposed.
 */
using System;
using System.IO;
using TimeCard.Common;
using Xunit;

namespace TimeCard.Tests
{
    public class RuleTests
    {
        [Fact]
        public void IniFileReadsDefaultsAndWritesIntoItsSection()
        {
            using (var env = new TestEnvironment())
            {
                string path = Path.Combine(env.Folder, "rule.ini");
                var ini = new Ini.IniFile(path);
                // Before anything has been written, a key that is not there reads as an empty
                // string.
                Assert.Equal("", ini.IniReadValue("General", "OrganizationName"));

                ini.IniWriteValue("General", "OrganizationName", "団体A");
                ini.IniWriteValue("WebCamra", "WebCamraIndex", "1");
                ini.IniWriteValue("General", "IdCardFolder", "/srv/idcard");
                // Writing an existing key again replaces its value where it stands. As the
                // expected lines show, a new key goes to the end of its own section and a new
                // section goes to the end of the file.
                ini.IniWriteValue("General", "OrganizationName", "団体B");

                Assert.Equal(new[] { "[General]", "OrganizationName=団体B", "IdCardFolder=/srv/idcard", "[WebCamra]", "WebCamraIndex=1" },
                    File.ReadAllLines(path));
                // Lookups are per section, so a key asked for under another section, or under a
                // section that does not exist, reads as empty.
                Assert.Equal(new[] { "団体B", "1", "", "" }, new[] {
                    ini.IniReadValue("General", "OrganizationName"),
                    ini.IniReadValue("WebCamra", "WebCamraIndex"),
                    ini.IniReadValue("General", "WebCamraIndex"),
                    ini.IniReadValue("Other", "OrganizationName") });
            }
        }

        [Fact]
        public void AesRoundTripsAndTurnsNonBase64IntoEmpty()
        {
            var aes = new AesClass.Aes();
            string encrypted = aes.Encrypt("masterkey 団体");
            Assert.NotEqual("masterkey 団体", encrypted);
            Assert.Equal("masterkey 団体", aes.Decrypt(encrypted));
            // Text that is not Base64 decrypts to an empty string instead of throwing.
            Assert.Equal("", aes.Decrypt("not base64 !"));
        }

        [Fact]
        public void DeleteOldLogDeletesLogsOlderThanTheDays()
        {
            using (var env = new TestEnvironment())
            {
                Directory.CreateDirectory(env.Folder);
                string[] files = { "8days.log", "7days.log", "30days.txt" };
                int[] ages = { 8, 7, 30 };
                for (int i = 0; i < files.Length; i++)
                {
                    string file = Path.Combine(env.Folder, files[i]);
                    File.WriteAllText(file, "");
                    // Each file is dated its age in whole days plus one hour, so the 7-day log is
                    // an hour younger than the limit and the 8-day log is well past it.
                    File.SetLastWriteTime(file, DateTime.Today.AddDays(-ages[i]).AddHours(1));
                }

                DeleteOldLogClass.DeleteOldLog.Delete(env.Folder, "log", 7);

                // Only the 8-day .log file goes. The 7-day one is inside the limit, and the 30-day
                // .txt file is kept because only files with the given extension are matched.
                Assert.Equal(new[] { false, true, true }, Array.ConvertAll(files, f => File.Exists(Path.Combine(env.Folder, f))));
            }
        }

        [Fact]
        public void DeleteFileDeletesAReadOnlyFile()
        {
            using (var env = new TestEnvironment())
            {
                string file = Path.Combine(env.Folder, "old.xlsx");
                File.WriteAllText(file, "");
                File.SetAttributes(file, FileAttributes.ReadOnly);

                // DeleteFile reports true and the file is gone even though it carried the ReadOnly
                // attribute.
                Assert.True(CommonFunctions.DeleteFile(file));
                Assert.False(File.Exists(file));
            }
        }
    }
}
