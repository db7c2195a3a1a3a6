/*
 * Tests the settings screen. Enter types the organization name, ID card folder and camera index,
 * then presses save. The first test opens settings from the main menu. It checks the ini file,
 * Program's fields and the menu header, then scans a card to show that members are now read from
 * the new ID card folder. The second test checks that a folder without the ID card database is
 * refused and nothing changes.
 */
using System.IO;
using System.Windows.Forms;
using TimeCard.Forms;
using Xunit;

namespace TimeCard.Tests
{
    public class SettingTests
    {
        private static void Enter(Form090Setting form, string organizationName, string idCardFolder, string cameraIndex)
        {
            FormDriver.Find<TextBox>(form, "textBoxOrganizationName").Text = organizationName;
            FormDriver.Find<TextBox>(form, "textBoxIdCardFolder").Text = idCardFolder;
            FormDriver.Find<TextBox>(form, "textBoxWebCamraIndex").Text = cameraIndex;
            FormDriver.Click(form, "buttonSave");
        }

        [Fact]
        public void SettingsFromTheMenuAreSavedAndShownInTheHeaderAndTheNewFolderIsRead()
        {
            using (var env = new TestEnvironment())
            {
                string newFolder = Path.Combine(env.Folder, "idcard2");
                // The new folder needs its own IDCARD.FDB or the save is refused. Member 0003
                // exists only in that database, so a recorded scan for 0003 proves the new folder
                // is in use.
                TestEnvironment.MakeIdCardDb(newFolder);
                env.AddMember("0003", "ueda03", "上田　三郎", "うえだ　さぶろう", "1", newFolder);
                // This seeded value is what the settings screen must show when it opens.
                Program.ini.IniWriteValue("General", "OrganizationName", "旧団体");
                string header = null;
                string shownName = null;

                new FormDriver()
                    .On<Form010MainMenu>(menu =>
                    {
                        // The click shows the settings dialog; this driver's timer keeps ticking
                        // inside it and runs the Form090Setting action. The header is read only
                        // after the dialog has closed, so it reflects the save.
                        FormDriver.Click(menu, "buttonSetting");
                        header = FormDriver.Find<Label>(menu, "labelOrganization").Text;
                        // Closing the menu ends the outer ShowDialog.
                        menu.Close();
                    })
                    .On<Form090Setting>(form =>
                    {
                        shownName = FormDriver.Find<TextBox>(form, "textBoxOrganizationName").Text;
                        Enter(form, "新団体", newFolder, "1");
                    })
                    .ShowDialog(new Form010MainMenu());
                ScanIdCardTests.ShowCard("ueda03");
                // The scan screen closes as soon as any row has been recorded.
                new FormDriver().ShowDialog(new Form020ScanIdCard(), () => env.Scans().Rows.Count > 0);

                Assert.Equal("旧団体", shownName);
                // A second IniFile on the same path reads back what the save wrote to the file.
                var ini = new Ini.IniFile(Program.ini.path);
                Assert.Equal(new[] { "新団体", newFolder, "1" }, new[] {
                    ini.IniReadValue("General", "OrganizationName"),
                    ini.IniReadValue("General", "IdCardFolder"),
                    ini.IniReadValue("WebCamra", "WebCamraIndex") });
                Assert.Equal(new[] { "新団体", newFolder }, new[] { Program.organizationName, Program.idCardFolder });
                Assert.Equal("新団体", header);
                Assert.Equal("0003", env.Scans().Rows[0]["personal_id"]);
            }
        }

        [Fact]
        public void FolderWithoutIdCardDatabaseIsNotSaved()
        {
            using (var env = new TestEnvironment())
            {
                bool stillOpen = false;
                var driver = new FormDriver()
                    .On<Form090Setting>(form =>
                    {
                        // env.Folder has no fdb/IDCARD.FDB, so this save must be refused.
                        Enter(form, "新団体", env.Folder, "1");
                        // After the refusal the form is still shown, so the test has to close it
                        // itself.
                        stillOpen = form.Visible;
                        form.Close();
                    })
                    .ShowDialog(new Form090Setting());

                Assert.Equal(new[] { "指定されたIDカード発行システムフォルダに fdb\\IDCARD.FDB が見つかりません。" }, driver.Messages);
                Assert.True(stillOpen);
                // Nothing was written, so the ini file was never created, and Program.idCardFolder
                // still holds the environment's folder.
                Assert.False(File.Exists(Program.ini.path));
                Assert.Equal(env.IdCardFolder, Program.idCardFolder);
            }
        }
    }
}
