// Stand-in for Aspose.Email's ImapClient (paid library, not served): real IMAP through MailKit (StandIns.ImapSupport).
// Like Aspose it connects and logs in at the first command.
using System;
using StandIns;

namespace Aspose.Email.Clients.Imap
{
    public class ImapClient : IDisposable
    {
        private readonly string host;
        private readonly int port;
        private readonly string username;
        private readonly string password;
        private MailKit.Net.Imap.ImapClient client;

        public ImapClient(string host, int port, string username, string password)
        {
            this.host = host;
            this.port = port;
            this.username = username;
            this.password = password;
        }

        public int Timeout { get; set; } = 100000;
        public int ConnectionTimeout { get; set; } = 100000;

        public ImapFolderInfo GetFolderInfo(string folderName)
        {
            MailKit.IMailFolder folder = Client().GetFolder(folderName);
            return new ImapFolderInfo(folder.FullName);
        }

        public bool ExistFolder(string folderName)
        {
            return ImapSupport.FindFolder(Client(), folderName) != null;
        }

        public void CreateFolder(string folderName)
        {
            ImapSupport.CreateFolder(Client(), folderName);
        }

        // Aspose takes its MailMessage; the program hands the message over as MIME bytes.
        public void AppendMessage(string folderName, byte[] message)
        {
            ImapSupport.Append(Client(), folderName, message);
        }

        public void Dispose()
        {
            if (client != null)
            {
                ImapSupport.Close(client);
                client = null;
            }
        }

        private MailKit.Net.Imap.ImapClient Client()
        {
            if (client == null)
            {
                MailKit.Net.Imap.ImapClient connected = ImapSupport.Connect(host, port, ConnectionTimeout, null);
                try
                {
                    connected.Authenticate(username, password);
                    connected.Timeout = Timeout;
                }
                catch
                {
                    connected.Dispose();
                    throw;
                }
                client = connected;
            }
            return client;
        }
    }

    public class ImapFolderInfo
    {
        internal ImapFolderInfo(string name)
        {
            Name = name;
        }

        internal string Name { get; }
    }
}
