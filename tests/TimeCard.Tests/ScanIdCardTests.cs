/*
 * Tests the ID card scan screen end to end. ShowCard writes a QR code picture into the camera
 * folder, which the screen reads as its camera. Without that folder the screen reports no camera.
 * Members are inserted into the ID card database, and recorded scans are read back from
 * t01_scan_history. Tests that wait for a result pass FormDriver a closeWhen function that is
 * polled every 100 ms; it closes the screen once the grids or the table reach the expected state.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TimeCard.Forms;
using Xunit;

namespace TimeCard.Tests
{
    public class ScanIdCardTests
    {
        /// <summary>Puts a card with the QR code of the text in front of the stand-in camera.</summary>
        internal static void ShowCard(string text)
        {
            // TestEnvironment deletes the camera folder on construction and disposal, so each call
            // has to create it again.
            Directory.CreateDirectory(TestEnvironment.CameraFolder);
            var writer = new ZXing.BarcodeWriter
            {
                Format = ZXing.BarcodeFormat.QR_CODE,
                Options = new ZXing.Common.EncodingOptions { Width = 240, Height = 240 },
            };
            using (var bitmap = writer.Write(text))
            {
                bitmap.Save(Path.Combine(TestEnvironment.CameraFolder, "camera0.png"), ImageFormat.Png);
            }
        }

        private static object[] Cells(DataGridView grid, int row)
        {
            // Returns a row's raw cell values in column order, hidden columns included, so a whole
            // grid row can be compared at once.
            return grid.Rows[row].Cells.Cast<DataGridViewCell>().Select(cell => cell.Value).ToArray();
        }

        [Fact]
        public void ScanRecordsTheMemberAndReloadsBothLists()
        {
            using (var env = new TestEnvironment())
            {
                env.AddMember("0001", "taro01", "山田　太郎", "やまだ　たろう", "1");
                env.AddMember("0002", "hana02", "鈴木　花子", "すずき　はなこ", "1");
                ShowCard("taro01");
                object[] scanned = null;
                object[] notScanned = null;

                var driver = new FormDriver().ShowDialog(new Form020ScanIdCard(), () =>
                {
                    var form = Application.OpenForms.OfType<Form020ScanIdCard>().Single();
                    DataGridView scanGrid = FormDriver.Find<DataGridView>(form, "dataGridViewScan");
                    // Returning false keeps the screen open, and the driver asks again on its next
                    // tick until a scan row appears or 15 seconds pass.
                    if (scanGrid.Rows.Count == 0)
                    {
                        return false;
                    }
                    scanned = Cells(scanGrid, 0);
                    DataGridView notScanGrid = FormDriver.Find<DataGridView>(form, "dataGridViewNotScan");
                    // The not-scanned grid must be down to exactly the one member who was not
                    // scanned; otherwise notScanned stays null and the later assertion fails.
                    notScanned = notScanGrid.Rows.Count == 1 ? Cells(notScanGrid, 0) : null;
                    return true;
                });

                Assert.Empty(driver.Messages);
                Assert.False(driver.TimedOut);
                DataTable scans = env.Scans();
                Assert.Equal("0001", scans.Rows[0]["personal_id"]);
                var scannedAt = (DateTime)scans.Rows[0]["scan_timestamp"];
                // The recorded timestamp must fall within the last minute, and scan_date must hold
                // its date part.
                Assert.InRange(scannedAt, DateTime.Now.AddMinutes(-1), DateTime.Now);
                Assert.Equal(scannedAt.Date, scans.Rows[0]["scan_date"]);
                // 個人ID, 氏名, ふりがな(非表示), 1, 2, 3, 4
                Assert.Equal(new object[] { "0001", "山田　太郎", null, scannedAt, DBNull.Value, DBNull.Value, DBNull.Value }, scanned);
                Assert.Equal(new object[] { "0002", "鈴木　花子", "すずき　はなこ" }, notScanned);
            }
        }

        [Fact]
        public void CardHeldInViewIsRecordedOnceUntilTakenAway()
        {
            using (var env = new TestEnvironment())
            {
                env.AddMember("0001", "taro01", "山田　太郎", "やまだ　たろう", "1");
                ShowCard("taro01");
                string card = Path.Combine(TestEnvironment.CameraFolder, "camera0.png");
                string away = card + ".away";
                int whileHeld = -1;
                var watch = Stopwatch.StartNew();

                var driver = new FormDriver().ShowDialog(new Form020ScanIdCard(), () =>
                {
                    // After 3.5 seconds with the card continuously visible, the row count is taken
                    // and the picture is moved away. A held card must have produced exactly one
                    // row.
                    if (whileHeld < 0 && watch.Elapsed.TotalSeconds > 3.5)
                    {
                        whileHeld = env.Scans().Rows.Count;
                        File.Move(card, away);
                    }
                    else if (File.Exists(away) && watch.Elapsed.TotalSeconds > 5.5)
                    {
                        // About two seconds after it was taken away, the card is put back, and
                        // this fresh sighting must write a second row.
                        File.Move(away, card);
                    }
                    // The screen is closed only once the card is back and the second row exists;
                    // if that never happens, the driver times out and the test fails.
                    return whileHeld >= 0 && File.Exists(card) && env.Scans().Rows.Count == 2;
                });

                Assert.Equal(1, whileHeld);
                Assert.False(driver.TimedOut);
            }
        }

        [Theory]
        [InlineData("nobody")]
        [InlineData("old09")]
        public void CardOfNoMemberWritesNothing(string loginId)
        {
            using (var env = new TestEnvironment())
            {
                // The member whose login is old09 exists but has class 9. Reading the card for
                // this member must write no row, just as for a login that matches nobody.
                env.AddMember("0009", "old09", "退会　者", "たいかい　しゃ", "9");
                ShowCard(loginId);
                var watch = Stopwatch.StartNew();

                // There is no success state to wait for, so the screen is simply kept open for 2.5
                // seconds and then closed.
                new FormDriver().ShowDialog(new Form020ScanIdCard(), () => watch.Elapsed.TotalSeconds > 2.5);

                Assert.Equal(0, env.Scans().Rows.Count);
            }
        }

        [Fact]
        public void SecondScanOfTheDayFillsTime2()
        {
            using (var env = new TestEnvironment())
            {
                env.AddMember("0001", "taro01", "山田　太郎", "やまだ　たろう", "1");
                // One scan is dated 30 seconds ago and one a day earlier. The new scan must land
                // in column 2, which means only today's row counts as an earlier scan.
                DateTime first = DateTime.Now.AddSeconds(-30);
                env.AddScan("0001", first);
                env.AddScan("0001", first.AddDays(-1));
                ShowCard("taro01");
                object[] scanned = null;

                new FormDriver().ShowDialog(new Form020ScanIdCard(), () =>
                {
                    var form = Application.OpenForms.OfType<Form020ScanIdCard>().Single();
                    scanned = Cells(FormDriver.Find<DataGridView>(form, "dataGridViewScan"), 0);
                    // Index 4 is the time-2 column, so the screen stays open until it leaves
                    // DBNull.
                    return !(scanned[4] is DBNull);
                });

                DataTable scans = env.Scans();
                Assert.Equal(3, scans.Rows.Count);
                // Column 1 shows the earlier scan from today, compared with a 1 ms tolerance for
                // the precision the database keeps.
                Assert.Equal(first, (DateTime)scanned[3], TimeSpan.FromMilliseconds(1));
                Assert.Equal(scans.Rows[2]["scan_timestamp"], scanned[4]);
                // Time 3 stays empty, so yesterday's scan does not push the new one into a later
                // column.
                Assert.Equal(DBNull.Value, scanned[5]);
            }
        }

        [Fact]
        public void NoCameraClosesTheScreen()
        {
            using (var env = new TestEnvironment())
            {
                // Without a camera folder the screen shows its message and closes itself, so no
                // closeWhen is needed and the driver must not time out.
                var driver = new FormDriver().ShowDialog(new Form020ScanIdCard());

                Assert.Equal(new[] { "カメラが認識できません。" }, driver.Messages);
                Assert.False(driver.TimedOut);
            }
        }
    }
}
