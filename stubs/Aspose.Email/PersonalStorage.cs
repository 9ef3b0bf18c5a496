// Stand-in for Aspose.Email's PersonalStorage (paid library, not served; no served package writes PST): keeps the
// folder tree and writes it as a zip at the .pst path, one folder entry per FolderInfo, the display name as the zip
// comment. The file is written on Create and again on Dispose.
using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace Aspose.Email.Storage.Pst
{
    public enum FileFormatVersion
    {
        Ansi = 0,
        Unicode = 1
    }

    public class PersonalStorage : IDisposable
    {
        private readonly string path;

        private PersonalStorage(string path)
        {
            this.path = path;
            Store = new MessageStore();
            RootFolder = new FolderInfo(string.Empty);
        }

        public MessageStore Store { get; }
        public FolderInfo RootFolder { get; }

        public static PersonalStorage Create(string path, FileFormatVersion version)
        {
            var storage = new PersonalStorage(path);
            storage.Write();
            return storage;
        }

        public void Dispose()
        {
            Write();
        }

        private void Write()
        {
            using (var output = new ZipOutputStream(File.Create(path)))
            {
                output.SetComment(Store.DisplayName);
                foreach (FolderInfo folder in RootFolder.Descendants())
                {
                    output.PutNextEntry(new ZipEntry(folder.FolderPath + "/"));
                    output.CloseEntry();
                }
            }
        }
    }

    public class MessageStore
    {
        internal string DisplayName { get; private set; } = string.Empty;

        public void ChangeDisplayName(string displayName)
        {
            DisplayName = displayName ?? string.Empty;
        }
    }

    public class FolderInfo
    {
        private readonly List<FolderInfo> subFolders = new List<FolderInfo>();

        internal FolderInfo(string path)
        {
            FolderPath = path;
        }

        internal string FolderPath { get; }

        public FolderInfo AddSubFolder(string name)
        {
            if (string.IsNullOrEmpty(name) || name.IndexOf('/') >= 0)
            {
                throw new ArgumentException("Invalid folder name: " + name);
            }
            string childPath = FolderPath.Length == 0 ? name : FolderPath + "/" + name;
            foreach (FolderInfo folder in subFolders)
            {
                if (string.Equals(folder.FolderPath, childPath, StringComparison.OrdinalIgnoreCase))
                {
                    throw new InvalidOperationException("The folder already exists: " + name);
                }
            }
            var child = new FolderInfo(childPath);
            subFolders.Add(child);
            return child;
        }

        internal IEnumerable<FolderInfo> Descendants()
        {
            foreach (FolderInfo folder in subFolders)
            {
                yield return folder;
                foreach (FolderInfo inner in folder.Descendants())
                {
                    yield return inner;
                }
            }
        }
    }
}
