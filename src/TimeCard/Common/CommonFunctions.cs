/*
 * Helpers for the time card program: one reads the earliest and latest scan dates from the
 * Firebird scan history table, the other deletes a file and reports success.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.IO;
using Alrelin.UtilitiesClass;
namespace TimeCard.Common
{
    public static class CommonFunctions
    {
        /// <summary>
        /// スキャン履歴データベースから、スキャン日付の最大値、最小値を取得する
        /// </summary>
        internal static void GetMinMaxScanDate(out DateTime? minDate, out DateTime? maxDate)
        {
            // The connection and command are disposed when the block ends; the connection string
            // comes from Program.
            using (var sqlConnection = new FbConnection(Program.connectionString))
            using (var sqlCommand = sqlConnection.CreateCommand())
            {
                sqlConnection.Open();

                sqlCommand.CommandText = @"
SELECT
  MIN(scan_date) AS min_date
  ,MAX(scan_date) AS max_date
FROM
  t01_scan_history
";
                Utilities.commandToLog(sqlCommand);
                var reader01 = sqlCommand.ExecuteReader();
                // MIN and MAX with no GROUP BY return exactly one row, so this else branch is only
                // a guard.
                if (reader01.HasRows)
                {
                    reader01.Read();
                    // On an empty table both aggregates are NULL together, so checking min_date
                    // alone is enough to decide both outputs.
                    if (reader01["min_date"] == DBNull.Value)
                    {
                        minDate = null;
                        maxDate = null;
                    }
                    else
                    {
                        // The cast needs the column to come back as a date-time; a DATE or
                        // TIMESTAMP column does.
                        minDate = (DateTime)reader01["min_date"];
                        maxDate = (DateTime)reader01["max_date"];
                    }
                }
                else
                {
                    minDate = null;
                    maxDate = null;
                }
                reader01.Close();
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// 指定したファイルを削除する
        /// </summary>
        /// <param name="fullName">削除する対象のフルパス</param>
        /// <returns>true = 削除できた</returns>
        internal static bool DeleteFile(string fullName)
        {
            //スキャン画像は削除する
            var fileInfo = new FileInfo(fullName);
            // A file that does not exist is not an error; the method falls through and returns
            // true.
            if (fileInfo.Exists)
            {
                //ファイルが読み取り専用ならば、属性を変更しておく
                if ((fileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    // FileInfo.Delete throws on a read-only file, so the read-only attribute is
                    // cleared first by setting the attributes to Normal.
                    fileInfo.Attributes = FileAttributes.Normal;
                }
                //ファイルを削除する
                try
                {
                    fileInfo.Delete();
                }
                catch (Exception)
                {
                    //対象のスキャン画像ファイルを消去できなかったらおかしいので
                    return false;
                }
            }

            // Reached both when the file was deleted and when there was nothing to delete.
            return true;
        }
    }
}
