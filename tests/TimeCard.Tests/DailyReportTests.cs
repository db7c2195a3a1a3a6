/*
 * Tests of the daily report screen, each run inside a TestEnvironment that seeds members and scan
 * records and is disposed at the end. FormDriver shows the form as a dialog, runs the callback
 * registered with On against it, and collects the shown messages in Messages. CreateReport picks a
 * day, clicks the create button, then closes the form so ShowDialog returns.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using TimeCard.Forms;
using Xunit;

namespace TimeCard.Tests
{
    public class DailyReportTests
    {
        /// <summary>Picks the day and clicks 作成＆確認. Process.Start of the report throws under Mono (platform.md).</summary>
        private static void CreateReport(Form030DailyReport form, DateTime day)
        {
            FormDriver.Find<DateTimePicker>(form, "dateTimePickerScanDate").Value = day;
            try
            {
                FormDriver.Click(form, "buttonCreate");
            }
            catch (Win32Exception)
            {
            }
            form.Close();
        }

        [Fact]
        public void ReportOfTheDayHasOneRowPerPersonWithEachScanTime()
        {
            using (var env = new TestEnvironment())
            {
                // Member 1002's scan is added first, yet the rows later come out as 0001 then
                // 1002, so the row order is not the insertion order.
                env.AddMember("0001", "taro01", "山田　太郎", "やまだ　たろう", "1");
                env.AddMember("1002", "hana02", "鈴木　花子", "すずき　はなこ", "1");
                DateTime day = new DateTime(2026, 11, 2);
                env.AddScan("1002", day.AddHours(9));
                env.AddScan("0001", day.AddHours(8));
                env.AddScan("0001", day.AddHours(17.5));
                // This scan on the next day must stay out of the 2 Nov report, yet it sets the
                // picker's upper bound.
                env.AddScan("0001", day.AddDays(1).AddHours(8));
                DateTime[] picker = null;

                new FormDriver().On<Form030DailyReport>(form =>
                {
                    var p = FormDriver.Find<DateTimePicker>(form, "dateTimePickerScanDate");
                    picker = new[] { p.MinDate, p.MaxDate, p.Value };
                    CreateReport(form, day);
                }).ShowDialog(new Form030DailyReport());

                // MinDate is the earliest scan day, 2 Nov, and MaxDate and the starting Value are
                // the latest, 3 Nov.
                Assert.Equal(new[] { day, day.AddDays(1), day.AddDays(1) }, picker);
                string report = Directory.GetFiles(Program.outputExcelFolder).Single();
                Assert.StartsWith("タイムカード日報20261102_", Path.GetFileName(report));
                using (var workbook = new XLWorkbook(report))
                {
                    IXLWorksheet sheet = workbook.Worksheet(1);
                    Assert.Equal(day, sheet.Cell("B2").GetDateTime());
                    // Row 4 holds 0001's two scans of the day, 08:00 and 17:30, in columns C and
                    // D; E4 being empty shows the 3 Nov scan was left out.
                    Assert.Equal(new object[] { "0001", "山田　太郎", day.AddHours(8), day.AddHours(17.5) },
                        new object[] { sheet.Cell("A4").GetString(), sheet.Cell("B4").GetString(), sheet.Cell("C4").GetDateTime(), sheet.Cell("D4").GetDateTime() });
                    Assert.Equal(new object[] { "1002", "鈴木　花子", day.AddHours(9) },
                        new object[] { sheet.Cell("A5").GetString(), sheet.Cell("B5").GetString(), sheet.Cell("C5").GetDateTime() });
                    Assert.True(sheet.Cell("E4").IsEmpty());
                    Assert.True(sheet.Cell("A6").IsEmpty());
                    Assert.Equal("HH:mm:ss", sheet.Cell("D4").Style.DateFormat.Format);
                    Assert.Equal(XLBorderStyleValues.Thin, sheet.Cell("D4").Style.Border.RightBorder);
                }
            }
        }

        [Fact]
        public void DayWithoutScansWritesNoFile()
        {
            using (var env = new TestEnvironment())
            {
                DateTime day = new DateTime(2026, 11, 2);
                // There are scans on 2 and 4 Nov but none on 3 Nov, the day the report is asked
                // for.
                env.AddScan("1001", day.AddHours(8));
                env.AddScan("1001", day.AddDays(2).AddHours(8));

                var driver = new FormDriver().On<Form030DailyReport>(form => CreateReport(form, day.AddDays(1)))
                    .ShowDialog(new Form030DailyReport());

                Assert.Equal(new[] { "対象データがありませんでした。" }, driver.Messages);
                // The output folder may not exist at all; either way, no file is in it.
                Assert.False(Directory.Exists(Program.outputExcelFolder) && Directory.GetFiles(Program.outputExcelFolder).Any());
            }
        }

        [Fact]
        public void NoScansOrNoTemplateClosesTheScreen()
        {
            using (var env = new TestEnvironment())
            {
                var driver = new FormDriver().ShowDialog(new Form030DailyReport());
                Assert.Equal(new[] { "タイムカード読み取りデータが存在しません。" }, driver.Messages);
                // TimedOut being false shows the screen closed by itself after the message.
                Assert.False(driver.TimedOut);

                env.AddScan("1001", new DateTime(2026, 11, 2, 8, 0, 0));
                // Scans now exist, so the screen opens; the template folder is pointed at the
                // environment's folder, where the template lookup fails.
                Program.excelTemplateFolder = env.Folder;
                driver = new FormDriver().On<Form030DailyReport>(form => FormDriver.Click(form, "buttonCreate"))
                    .ShowDialog(new Form030DailyReport());
                Assert.Equal(new[] { "テンプレートファイルが存在しません。" }, driver.Messages);
                Assert.False(driver.TimedOut);
            }
        }
    }
}
