// Stand-in for MailBee.NET's Imap and FolderCollection (paid library, not served): real IMAP through MailKit
// (StandIns.ImapSupport). Login, SelectFolder, CreateFolder and UploadMessage return false when the server refuses;
// network errors throw.
using System.Collections.Generic;
using MailKit;
using MailKit.Security;
using StandIns;

namespace MailBee.ImapMail
{
    public class Imap
    {
        private MailKit.Net.Imap.ImapClient client;

        public Logger Log { get; } = new Logger();

        public bool Connect(string serverName, int port)
        {
            Disconnect();
            client = ImapSupport.Connect(serverName, port, 100000, new ProtocolLog(Log));
            return true;
        }

        public bool Login(string accountName, string password)
        {
            try
            {
                client.Authenticate(accountName, password);
                return true;
            }
            catch (AuthenticationException)
            {
                return false;
            }
        }

        public bool SelectFolder(string folderName)
        {
            IMailFolder folder = ImapSupport.FindFolder(client, folderName);
            if (folder == null)
            {
                return false;
            }
            folder.Open(FolderAccess.ReadWrite);
            return true;
        }

        public FolderCollection DownloadFolders(bool subscribedOnly, string parentFolderName, string folderNameMask)
        {
            return new FolderCollection(ImapSupport.ListFolders(client, subscribedOnly, parentFolderName, folderNameMask));
        }

        public bool CreateFolder(string folderName)
        {
            try
            {
                ImapSupport.CreateFolder(client, folderName);
                return true;
            }
            catch (MailKit.Net.Imap.ImapCommandException)
            {
                return false;
            }
            catch (System.InvalidOperationException)
            {
                return false;
            }
        }

        // MailBee takes its MailBee.Mime.MailMessage, not declared here (its name would clash with Aspose's in files
        // that import both); the program hands the message over as MIME bytes.
        public bool UploadMessage(byte[] message, string folderName)
        {
            try
            {
                ImapSupport.Append(client, folderName, message);
                return true;
            }
            catch (MailKit.Net.Imap.ImapCommandException)
            {
                return false;
            }
        }

        public bool Disconnect()
        {
            if (client == null)
            {
                return false;
            }
            ImapSupport.Close(client);
            client = null;
            return true;
        }
    }

    public class FolderCollection
    {
        private readonly List<string> names;

        internal FolderCollection(List<string> names)
        {
            this.names = names;
        }

        public int Count
        {
            get { return names.Count; }
        }
    }
}
