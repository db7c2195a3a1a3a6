/*
 * Drives the old-data deletion screen through FormDriver against each test's own copy of the scan
 * database. It checks the guide text, which scan rows survive the cutoff and which message box
 * text appears. Two paths are covered: a successful delete and a database that cannot be opened.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TimeCard.Forms;
using Xunit;

namespace TimeCard.Tests
{
    public class DeleteOldDataTests
    {
        [Fact]
        public void DeletesScansBeforeTheFirstOfThisMonthTwoYearsAgo()
        {
            using (var env = new TestEnvironment())
            {
                // The cutoff is the first day of the current month, two years back, at midnight;
                // the guide text formats the same date as yyyy/MM/dd.
                DateTime cutoff = new DateTime(DateTime.Today.Year - 2, DateTime.Today.Month, 1);
                // Of the three scans, only the one at 23:00 on the day before the cutoff is older,
                // so it is the only row expected to go. The scan at 08:00 on the cutoff day stays,
                // which shows that the boundary day itself is kept.
                env.AddScan("1001", cutoff.AddDays(-1).AddHours(23));
                env.AddScan("1001", cutoff.AddHours(8));
                env.AddScan("1001", DateTime.Today.AddHours(8));
                string guide = null;

                var driver = new FormDriver().On<Form110DeleteOldData>(form =>
                {
                    guide = FormDriver.Find<TextBox>(form, "textBoxGuide").Text;
                    FormDriver.Click(form, "buttonDeleteOldData");
                }).ShowDialog(new Form110DeleteOldData());

                Assert.Equal(cutoff.ToString("yyyy/MM/dd") + " より前のタイムカード読み取りデータを削除します。", guide);
                Assert.Equal(new[] { "旧データ削除が完了しました。" }, driver.Messages);
                Assert.False(driver.TimedOut);
                // Scans() sorts by scan_timestamp, so the survivors come back as the cutoff day
                // and then today, each compared by its date-only scan_date.
                Assert.Equal(new[] { cutoff, DateTime.Today },
                    env.Scans().Rows.Cast<DataRow>().Select(row => (DateTime)row["scan_date"]));
            }
        }

        [Fact]
        public void DatabaseErrorIsNotReportedAsDone()
        {
            using (var env = new TestEnvironment())
            {
                // Pointing connectionString at a database file that does not exist makes the
                // delete fail, so only the error box is expected and not the completion message.
                Program.connectionString = TestEnvironment.ConnectionString(System.IO.Path.Combine(env.Folder, "missing.FDB"));

                var driver = new FormDriver().On<Form110DeleteOldData>(form => FormDriver.Click(form, "buttonDeleteOldData"))
                    .ShowDialog(new Form110DeleteOldData());

                Assert.Equal(new[] { "データベースアクセスでエラーが発生しました。" }, driver.Messages);
                Assert.False(driver.TimedOut);
            }
        }
    }
}
