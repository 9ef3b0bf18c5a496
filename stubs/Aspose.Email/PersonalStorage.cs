// Stand-in for Aspose.Email's PersonalStorage (paid library, not served; no served package writes PST): keeps the
// folder tree and writes it as a zip at the .pst path, one folder entry per FolderInfo and its messages in it as
// 1.msg, 2.msg, ... (written through the MailMessage stand-in), the display name as the zip comment. The file is
// written on Create and again on Dispose.
using System;
using System.Collections.Generic;
using System.IO;
using Aspose.Email.Mapi;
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
                var folders = new List<FolderInfo> { RootFolder };
                folders.AddRange(RootFolder.Descendants());
                foreach (FolderInfo folder in folders)
                {
                    string prefix = folder.FolderPath.Length == 0 ? string.Empty : folder.FolderPath + "/";
                    if (prefix.Length > 0)
                    {
                        output.PutNextEntry(new ZipEntry(prefix));
                        output.CloseEntry();
                    }
                    for (int i = 0; i < folder.Messages.Count; i++)
                    {
                        output.PutNextEntry(new ZipEntry(prefix + (i + 1) + ".msg"));
                        output.Write(folder.Messages[i], 0, folder.Messages[i].Length);
                        output.CloseEntry();
                    }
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
        internal List<byte[]> Messages { get; } = new List<byte[]>();

        public FolderInfo AddSubFolder(string name)
        {
            if (string.IsNullOrEmpty(name) || name.IndexOf('/') >= 0)
            {
                throw new ArgumentException("Invalid folder name: " + name);
            }
            if (GetSubFolder(name) != null)
            {
                throw new InvalidOperationException("The folder already exists: " + name);
            }
            var child = new FolderInfo(FolderPath.Length == 0 ? name : FolderPath + "/" + name);
            subFolders.Add(child);
            return child;
        }

        // null when there is none.
        public FolderInfo GetSubFolder(string name)
        {
            string childPath = FolderPath.Length == 0 ? name : FolderPath + "/" + name;
            return subFolders.Find(folder => string.Equals(folder.FolderPath, childPath, StringComparison.OrdinalIgnoreCase));
        }

        // Kept as the .msg the MailMessage it was made from writes.
        public void AddMessage(MapiMessage message)
        {
            string file = Path.GetTempFileName();
            try
            {
                message.Source.Save(file, new MsgSaveOptions(MailMessageSaveType.OutlookMessageFormatUnicode) { PreserveOriginalDates = true });
                Messages.Add(File.ReadAllBytes(file));
            }
            finally
            {
                File.Delete(file);
            }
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
