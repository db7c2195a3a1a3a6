/*
 * Deletes files with one extension from a folder when their last write date is more than a given
 * number of days before today.
 */
using System;
using System.IO;

namespace DeleteOldLogClass
{
    public static class DeleteOldLog
    {
        public static void Delete(string folder, string ext, int days)
        {
            DirectoryInfo TheFolder = new DirectoryInfo(folder);
            // A single try covers the whole loop, so a missing folder or a locked file ends the
            // run silently and the files after it are left.
            try
            {
                foreach (FileInfo NextFile in TheFolder.GetFiles("*." + ext))
                {
                    DateTime dt = NextFile.LastWriteTime.Date;
                    TimeSpan ts = DateTime.Today - dt;
                    // Whole calendar days are compared: with days = 7, a file last written 8 days
                    // ago is deleted, and one written exactly 7 days ago is kept.
                    if (ts.Days > days)
                    {
                        NextFile.Delete();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
