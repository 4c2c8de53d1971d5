/*
 * Adds one file to a zip archive, creating the archive when it does not exist and replacing any
 * entry of the same name. Each call opens, updates and disposes the archive, so repeated calls add
 * entries one by one.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace SolbeTix.Management
{
    /// <summary>
    /// Adds files to a zip archive (accounts upload). The archive is created on the first call.
    /// </summary>
    public static class InHomeZip
    {
        public static void Zip(string zipFileName, string inputFilePath)
        {
            using (FileStream stream = new FileStream(zipFileName, FileMode.OpenOrCreate, FileAccess.ReadWrite))
            using (ZipArchive archive = new ZipArchive(stream, ZipArchiveMode.Update))
            {
                // Backslashes become the platform separator so that GetFileName drops the folders
                // on any OS, e.g. C:\data\a.xml gives a.xml. Entries are stored flat, so two
                // inputs with the same file name replace each other.
                string entryName = Path.GetFileName(inputFilePath.Replace('\\', Path.DirectorySeparatorChar));
                // CreateEntry would add a second entry with the same name, so an existing one is
                // deleted first.
                ZipArchiveEntry old = archive.GetEntry(entryName);
                if (old != null)
                {
                    old.Delete();
                }
                ZipArchiveEntry entry = archive.CreateEntry(entryName);
                using (Stream output = entry.Open())
                using (FileStream input = File.OpenRead(inputFilePath))
                {
                    input.CopyTo(output);
                }
            }
        }
    }
}
