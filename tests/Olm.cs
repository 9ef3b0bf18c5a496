using System.Collections.Generic;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;

namespace OLMConverterWizard.Tests
{
    // Builds small .olm files (zip archives of XML items) for the tests, with a directory entry for each folder.
    static class Olm
    {
        public static string Create(string path, IDictionary<string, string> files)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            var folders = new SortedSet<string>();
            foreach (var name in files.Keys)
                for (int i = name.IndexOf('/'); i != -1; i = name.IndexOf('/', i + 1))
                    folders.Add(name.Substring(0, i + 1));
            using (var zip = new ZipOutputStream(File.Create(path)))
            {
                foreach (var folder in folders)
                    zip.PutNextEntry(new ZipEntry(folder));
                foreach (var file in files)
                {
                    zip.PutNextEntry(new ZipEntry(file.Key));
                    var bytes = Encoding.UTF8.GetBytes(file.Value);
                    zip.Write(bytes, 0, bytes.Length);
                }
            }
            return path;
        }
    }
}
