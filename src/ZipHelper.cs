/*
 * Static helpers pack a folder's top-level files into a zip archive and unpack an archive into a
 * folder, using SharpZipLib streams with fixed-size copy buffers. Both report success or failure
 * only as a Boolean, so exceptions never reach the caller. During extraction, every entry name is
 * checked with IsInsideFolder before anything is created. Entries that would resolve outside the
 * target folder are skipped.
 */
using System;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;

namespace Cobweb.GeneralInstaller
{
    class ZipHelper
    {
        /// <summary>
        /// 压缩文件
        /// </summary>
        /// <param name="sourceFolder">源文件夹</param>
        /// <param name="targetFile">目标文件</param>
        public static Boolean ZipFile(string sourceFolder, string targetFile)
        {
            // A missing source folder gives false. An empty folder produces a valid archive with
            // no entries, and File.Create overwrites an existing target.
            if (!Directory.Exists(sourceFolder))
                return false;

            try
            {
                //选定目录下的文件
                string[] filenames = Directory.GetFiles(sourceFolder);
                using (ZipOutputStream s = new ZipOutputStream(File.Create(targetFile)))
                {
                    // In SharpZipLib the level runs from 0 to 9, and 9 requests the strongest
                    // compression.
                    s.SetLevel(9); // 压缩质量和压缩速度的平衡点

                    byte[] buffer = new byte[4096];

                    foreach (string file in filenames)
                    {
                        //打开压缩文件
                        ZipEntry entry = new ZipEntry(Path.GetFileName(file));
                        entry.DateTime = DateTime.Now;
                        s.PutNextEntry(entry);

                        using (FileStream fs = File.OpenRead(file))
                        {
                            int sourceBytes;

                            do
                            {
                                // The final pass reads 0 bytes, and writing a 0-byte span adds
                                // nothing to the entry.
                                sourceBytes = fs.Read(buffer, 0, buffer.Length);
                                s.Write(buffer, 0, sourceBytes);
                            } while (sourceBytes > 0);
                        }
                    }
                    s.Finish();
                    s.Close();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 解压文件
        /// </summary>
        /// <param name="zipFilePath">压缩包文件路径</param>
        /// <param name="targetFolder">目标文件夹</param>
        public static Boolean UnZipFile(string zipFilePath, string targetFolder)
        {
            if (!File.Exists(zipFilePath))
                return false;

            try
            {
                using (ZipInputStream s = new ZipInputStream(File.OpenRead(zipFilePath)))
                {
                    ZipEntry theEntry;
                    while ((theEntry = s.GetNextEntry()) != null)
                    {
                        // Each entry name is written to the console before it is checked.
                        Console.WriteLine(theEntry.Name);

                        string directoryName = Path.GetDirectoryName(theEntry.Name);
                        string fileName = Path.GetFileName(theEntry.Name);

                        // Entries resolving outside the target are skipped; with target C:\out,
                        // the name ..\x resolves to C:\x and is ignored.
                        if (!IsInsideFolder(targetFolder + "\\", targetFolder + "\\" + theEntry.Name))
                        {
                            continue;
                        }

                        // Entries for a directory have an empty file name, so only the folder is
                        // created for them.
                        if (directoryName.Length > 0)
                        {
                            if (!IsInsideFolder(Path.Combine(targetFolder, "."), Path.Combine(targetFolder, directoryName)))
                            {
                                continue;
                            }
                            Directory.CreateDirectory(Path.Combine(targetFolder, directoryName));
                        }

                        if (fileName != String.Empty)
                        {
                            using (FileStream streamWriter = File.Create(targetFolder + "\\" + theEntry.Name))
                            {
                                int size = 2048;
                                byte[] data = new byte[2048];
                                while (true)
                                {
                                    // ZipInputStream returns the current entry's data until it
                                    // reaches 0 at the entry's end.
                                    size = s.Read(data, 0, data.Length);
                                    if (size > 0)
                                    {
                                        streamWriter.Write(data, 0, size);
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception)
            {
                // Files already written before a failure stay on disk, although the result is
                // false.
                return false;
            }
        }

        private static bool IsInsideFolder(string folder, string path)
        {
            char sep = Path.DirectorySeparatorChar;
            // The appended separator stops a sibling folder from matching as a prefix: C:\out2\
            // does not start with C:\out\. The comparison ignores case.
            string baseFull = Path.GetFullPath(folder).TrimEnd(sep, Path.AltDirectorySeparatorChar) + sep;
            string full = Path.GetFullPath(path).TrimEnd(sep, Path.AltDirectorySeparatorChar) + sep;
            return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }
    }
}
