// Shared by the stand-ins for Aspose.Email's ImapClient and MailBee.NET's Imap (paid libraries, not served):
// real IMAP through MailKit. SSL on connect for port 993, STARTTLS when offered otherwise; a certificate that does not
// validate is accepted only if the program's own handler (ServicePointManager.ServerCertificateValidationCallback) accepts it.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Security;

namespace StandIns
{
    internal static class ImapSupport
    {
        public static ImapClient Connect(string host, int port, int timeout, IProtocolLogger logger)
        {
            ImapClient client = logger == null ? new ImapClient() : new ImapClient(logger);
            try
            {
                client.Timeout = timeout;
                client.ServerCertificateValidationCallback = ValidateCertificate;
                SecureSocketOptions options = port == 993 ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.StartTlsWhenAvailable;
                client.Connect(host, port, options);
                return client;
            }
            catch
            {
                client.Dispose();
                throw;
            }
        }

        // Logs out and frees the connection.
        public static void Close(ImapClient client)
        {
            try
            {
                if (client.IsConnected)
                {
                    client.Disconnect(true);
                }
            }
            finally
            {
                client.Dispose();
            }
        }

        private static bool ValidateCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            if (errors == SslPolicyErrors.None)
            {
                return true;
            }
            RemoteCertificateValidationCallback handler = ServicePointManager.ServerCertificateValidationCallback;
            return handler != null && handler(sender, certificate, chain, errors);
        }

        public static IMailFolder FindFolder(ImapClient client, string fullName)
        {
            try
            {
                return client.GetFolder(fullName);
            }
            catch (FolderNotFoundException)
            {
                return null;
            }
        }

        // Creates the folder and any missing parents; throws if the folder is already there.
        public static IMailFolder CreateFolder(ImapClient client, string fullName)
        {
            IMailFolder parent = PersonalRoot(client);
            char separator = parent.DirectorySeparator == '\0' ? '/' : parent.DirectorySeparator;
            string[] parts = fullName.Split(separator);
            string path = string.Empty;
            for (int i = 0; i < parts.Length; i++)
            {
                path = i == 0 ? parts[0] : path + separator + parts[i];
                IMailFolder folder = FindFolder(client, path);
                if (folder == null)
                {
                    folder = parent.Create(parts[i], true);
                }
                else if (i == parts.Length - 1)
                {
                    throw new InvalidOperationException("The folder already exists: " + fullName);
                }
                parent = folder;
            }
            return parent;
        }

        // Appends a message (its MIME bytes) to the folder, with the message's date as its arrival date.
        public static void Append(ImapClient client, string folderName, byte[] message)
        {
            MimeKit.MimeMessage mime = MimeKit.MimeMessage.Load(new System.IO.MemoryStream(message));
            client.GetFolder(folderName).Append(new AppendRequest(mime, MessageFlags.None, mime.Date));
        }

        // Folder names matching an IMAP LIST mask ('*' matches anything, '%' anything but the separator).
        public static List<string> ListFolders(ImapClient client, bool subscribedOnly, string parentName, string mask)
        {
            IMailFolder root = PersonalRoot(client);
            char separator = root.DirectorySeparator == '\0' ? '/' : root.DirectorySeparator;
            string pattern = string.IsNullOrEmpty(parentName) ? mask : parentName + separator + mask;
            string regex = "^" + Regex.Escape(pattern ?? "*").Replace("\\*", ".*").Replace("%", "[^" + Regex.Escape(separator.ToString()) + "]*") + "$";
            var names = new List<string>();
            foreach (FolderNamespace ns in client.PersonalNamespaces)
            {
                foreach (IMailFolder folder in client.GetFolders(ns, subscribedOnly))
                {
                    if (Regex.IsMatch(folder.FullName, regex, RegexOptions.IgnoreCase) && !names.Contains(folder.FullName))
                    {
                        names.Add(folder.FullName);
                    }
                }
            }
            return names;
        }

        private static IMailFolder PersonalRoot(ImapClient client)
        {
            FolderNamespace ns = client.PersonalNamespaces.Count > 0 ? client.PersonalNamespaces[0] : new FolderNamespace('/', string.Empty);
            return client.GetFolder(ns);
        }
    }
}
