// Stand-in for SevenZipExtractor's ArchiveFile (vendor-modified copy of an MIT library that wraps a native 7z.dll,
// not served): extracts a zip archive (an .olm file is one) through SharpZipLib. Setting blStopButton stops the
// extraction at the next entry. Entries that would land outside the output folder are skipped.
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace SevenZipExtractor
{
    public class ArchiveFile : IDisposable
    {
        private ZipFile zip;

        public volatile bool blStopButton;

        public ArchiveFile(string archiveFilePath, string libraryFilePath = null)
        {
            zip = new ZipFile(archiveFilePath);
        }

        public void Extract(string outputFolder, bool overwrite = false)
        {
            string root = Path.GetFullPath(outputFolder);
            string rootWithSlash = root.EndsWith(Path.DirectorySeparatorChar.ToString()) ? root : root + Path.DirectorySeparatorChar;
            foreach (ZipEntry entry in zip)
            {
                if (blStopButton)
                {
                    break;
                }
                string relative = entry.Name.Replace('\\', '/').Replace('/', Path.DirectorySeparatorChar);
                string target = Path.GetFullPath(Path.Combine(root, relative));
                if (!target.StartsWith(rootWithSlash, StringComparison.Ordinal) && target != root)
                {
                    continue;
                }
                if (entry.IsDirectory)
                {
                    Directory.CreateDirectory(target);
                    continue;
                }
                if (!entry.IsFile || (File.Exists(target) && !overwrite))
                {
                    continue;
                }
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                using (Stream input = zip.GetInputStream(entry))
                using (Stream output = File.Create(target))
                {
                    input.CopyTo(output);
                }
            }
        }

        public void Dispose()
        {
            if (zip != null)
            {
                zip.Close();
                zip = null;
            }
        }
    }
}
