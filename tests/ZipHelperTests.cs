/*
 * NewFolder gives each test its own new temporary folder. The tests check that ZipFile packs only
 * the files at the top of a folder, that missing sources or archives return false instead of
 * throwing, and that UnZipFile skips an entry whose path leads out of the target folder.
 */
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace Cobweb.GeneralInstaller.Tests
{
    public class ZipHelperTests
    {
        internal static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void ZipFilePacksTheFolderFilesOnly()
        {
            string source = NewFolder();
            File.WriteAllText(Path.Combine(source, "a.txt"), "a");
            Directory.CreateDirectory(Path.Combine(source, "sub"));
            File.WriteAllText(Path.Combine(source, "sub", "b.txt"), "b");
            string package = Path.Combine(NewFolder(), "p.zip");
            Assert.True(ZipHelper.ZipFile(source, package));

            string target = NewFolder();
            Assert.True(ZipHelper.UnZipFile(package, target));
            // Only a.txt comes back: sub/b.txt was not packed.
            Assert.Equal(new string[] { Path.Combine(target, "a.txt") }, Directory.GetFiles(target, "*", SearchOption.AllDirectories));

            string missing = Path.Combine(NewFolder(), "missing.zip");
            // A missing source folder returns false and leaves no archive file behind.
            Assert.False(ZipHelper.ZipFile(Path.Combine(source, "none"), missing));
            Assert.False(File.Exists(missing));
            Assert.False(ZipHelper.UnZipFile(missing, target));
        }

        [Fact]
        public void UnZipFileSkipsEntriesOutsideTheTarget()
        {
            string package = Path.Combine(NewFolder(), "p.zip");
            // The archive is built directly with SharpZipLib so it can contain an entry named
            // "../evil.txt".
            using (ZipOutputStream s = new ZipOutputStream(File.Create(package)))
            {
                foreach (string name in new string[] { "../evil.txt", "sub/ok.txt" })
                {
                    s.PutNextEntry(new ZipEntry(name));
                    byte[] data = Encoding.UTF8.GetBytes(name);
                    s.Write(data, 0, data.Length);
                }
            }
            string parent = NewFolder();
            // The target is one level inside parent, so "../evil.txt" would land in parent if it
            // were extracted.
            string target = Path.Combine(parent, "out");
            Directory.CreateDirectory(target);
            // The call still returns true even though one entry is skipped.
            Assert.True(ZipHelper.UnZipFile(package, target));
            Assert.Equal("sub/ok.txt", File.ReadAllText(Path.Combine(target, "sub", "ok.txt")));
            Assert.False(File.Exists(Path.Combine(parent, "evil.txt")));
        }
    }
}
