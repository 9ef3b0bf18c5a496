// Stand-in for Chilkat's Tar (paid library, not served): writes a real tar.gz of the added folders through
// SharpZipLib (Tar + GZip). There is no key here: UnlockComponent accepts anything. Write* return false on failure.
using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Tar;

namespace Chilkat
{
    public class Tar
    {
        private readonly List<string> roots = new List<string>();

        public string WriteFormat { get; set; } = "gnu";

        public bool UnlockComponent(string unlockCode)
        {
            return true;
        }

        // The folder itself is the root of its entries in the archive ("name/...").
        public bool AddDirRoot(string dirPath)
        {
            if (!Directory.Exists(dirPath))
            {
                return false;
            }
            roots.Add(Path.GetFullPath(dirPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
            return true;
        }

        public bool WriteTarGz(string tarGzPath)
        {
            try
            {
                using (var file = File.Create(tarGzPath))
                using (var gzip = new GZipOutputStream(file))
                using (var tar = new TarOutputStream(gzip, System.Text.Encoding.UTF8))
                {
                    foreach (string root in roots)
                    {
                        string baseDir = Path.GetDirectoryName(root) ?? string.Empty;
                        WriteDirectory(tar, root, baseDir);
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static void WriteDirectory(TarOutputStream tar, string dir, string baseDir)
        {
            TarEntry dirEntry = TarEntry.CreateTarEntry(EntryName(dir, baseDir) + "/");
            dirEntry.TarHeader.TypeFlag = TarHeader.LF_DIR;
            dirEntry.TarHeader.Mode = 493; // 0755
            dirEntry.ModTime = Directory.GetLastWriteTimeUtc(dir);
            tar.PutNextEntry(dirEntry);
            tar.CloseEntry();
            foreach (string file in Directory.GetFiles(dir))
            {
                TarEntry entry = TarEntry.CreateTarEntry(EntryName(file, baseDir));
                entry.TarHeader.Mode = 420; // 0644
                entry.ModTime = File.GetLastWriteTimeUtc(file);
                entry.Size = new FileInfo(file).Length;
                tar.PutNextEntry(entry);
                using (var input = File.OpenRead(file))
                {
                    input.CopyTo(tar);
                }
                tar.CloseEntry();
            }
            foreach (string sub in Directory.GetDirectories(dir))
            {
                WriteDirectory(tar, sub, baseDir);
            }
        }

        private static string EntryName(string path, string baseDir)
        {
            string name = baseDir.Length == 0 ? path : path.Substring(baseDir.Length);
            return name.Replace('\\', '/').TrimStart('/');
        }
    }
}
