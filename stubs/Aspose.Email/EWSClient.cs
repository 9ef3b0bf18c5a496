// Stand-in for Aspose.Email's Exchange web service client (paid library, and no Exchange or Office 365 server is
// here): the "server" is a local folder, OLMWIZARD_EWS_ROOT, else "OLMWizardEWS" in the temp dir. Each sub-folder is a
// mailbox named by its address and holds a file ".password" with the mailbox's password; the mailbox's folders are
// directories inside it, and folder URIs are file URIs of those directories. Wrong credentials throw. An appended
// message is written as a real .msg file (through MailMessage.Save) in its folder's directory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Aspose.Email.Clients.Exchange.WebService;

namespace Aspose.Email.Clients.Exchange
{
    public class ExchangeMailboxInfo
    {
        internal ExchangeMailboxInfo(string rootUri)
        {
            RootUri = rootUri;
        }

        public string RootUri { get; }
    }

    public class ExchangeFolderInfo
    {
        internal ExchangeFolderInfo(string uri)
        {
            Uri = uri;
        }

        public string Uri { get; }
    }
}

namespace Aspose.Email.Clients.Exchange.WebService
{
    public enum ItemChoice
    {
        PrimarySmtpAddress = 0,
        PrincipalName = 1,
        SID = 2,
        SmtpAddress = 3
    }

    public interface IEWSClient : IDisposable
    {
        bool UseSlashAsFolderSeparator { get; set; }
        ExchangeMailboxInfo GetMailboxInfo();
        ExchangeMailboxInfo GetMailboxInfo(string mailboxAddress);
        PersonalInfo.Contact[] GetMailboxes();
        void ImpersonateUser(ItemChoice itemChoice, string address);
        ExchangeFolderInfo GetFolderInfo(string folderUri);
        ExchangeFolderInfo CreateFolder(string parentFolderUri, string folderName);
        bool FolderExists(string parentFolderUri, string folderName, out ExchangeFolderInfo folderInfo);
        string AppendMessage(string folderUri, MailMessage message);
    }

    public static class EWSClient
    {
        internal const string PasswordFileName = ".password";

        public static IEWSClient GetEWSClient(string mailboxUri, ICredentials credentials)
        {
            NetworkCredential credential = credentials.GetCredential(new Uri(mailboxUri), "Basic");
            if (credential == null)
            {
                throw new ArgumentException("No credentials given.");
            }
            string root = ServerFolder();
            string mailbox = Path.Combine(root, credential.UserName ?? string.Empty);
            string passwordFile = Path.Combine(mailbox, PasswordFileName);
            if (string.IsNullOrEmpty(credential.UserName) || !File.Exists(passwordFile)
                || File.ReadAllText(passwordFile).TrimEnd('\r', '\n') != credential.Password)
            {
                throw new UnauthorizedAccessException("The request failed with HTTP status 401: Unauthorized.");
            }
            return new LocalEWSClient(root, credential.UserName);
        }

        public static IEWSClient GetEWSClient(string mailboxUri, string username, string password, string domain)
        {
            return GetEWSClient(mailboxUri, new NetworkCredential(username, password, domain));
        }

        private static string ServerFolder()
        {
            string folder = Environment.GetEnvironmentVariable("OLMWIZARD_EWS_ROOT");
            if (string.IsNullOrEmpty(folder))
            {
                folder = Path.Combine(Path.GetTempPath(), "OLMWizardEWS");
            }
            Directory.CreateDirectory(folder);
            return folder;
        }
    }

    internal class LocalEWSClient : IEWSClient
    {
        private readonly string root;
        private string currentMailbox;

        public LocalEWSClient(string root, string mailbox)
        {
            this.root = root;
            currentMailbox = mailbox;
        }

        public bool UseSlashAsFolderSeparator { get; set; }

        public ExchangeMailboxInfo GetMailboxInfo()
        {
            return GetMailboxInfo(currentMailbox);
        }

        public ExchangeMailboxInfo GetMailboxInfo(string mailboxAddress)
        {
            return new ExchangeMailboxInfo(new Uri(MailboxFolder(mailboxAddress)).AbsoluteUri);
        }

        public PersonalInfo.Contact[] GetMailboxes()
        {
            var contacts = new List<PersonalInfo.Contact>();
            foreach (string folder in Directory.GetDirectories(root))
            {
                string address = Path.GetFileName(folder);
                var contact = new PersonalInfo.Contact();
                contact.DisplayName = address;
                contact.EmailAddresses.Add(new MailAddress(address));
                contacts.Add(contact);
            }
            return contacts.ToArray();
        }

        public void ImpersonateUser(ItemChoice itemChoice, string address)
        {
            MailboxFolder(address);
            currentMailbox = address;
        }

        public ExchangeFolderInfo GetFolderInfo(string folderUri)
        {
            string folder = LocalFolder(folderUri);
            if (!Directory.Exists(folder))
            {
                throw new DirectoryNotFoundException("Folder not found: " + folderUri);
            }
            return new ExchangeFolderInfo(new Uri(folder).AbsoluteUri);
        }

        public ExchangeFolderInfo CreateFolder(string parentFolderUri, string folderName)
        {
            string folder = ChildFolder(parentFolderUri, folderName);
            if (Directory.Exists(folder))
            {
                throw new InvalidOperationException("A folder with the specified name already exists.");
            }
            Directory.CreateDirectory(folder);
            return new ExchangeFolderInfo(new Uri(folder).AbsoluteUri);
        }

        public bool FolderExists(string parentFolderUri, string folderName, out ExchangeFolderInfo folderInfo)
        {
            string folder = ChildFolder(parentFolderUri, folderName);
            folderInfo = Directory.Exists(folder) ? new ExchangeFolderInfo(new Uri(folder).AbsoluteUri) : null;
            return folderInfo != null;
        }

        // Stores the message in the folder as <n>.msg, n one past the messages it holds.
        public string AppendMessage(string folderUri, MailMessage message)
        {
            string folder = LocalFolder(folderUri);
            if (!Directory.Exists(folder))
            {
                throw new DirectoryNotFoundException("Folder not found: " + folderUri);
            }
            string file = Path.Combine(folder, (Directory.GetFiles(folder, "*.msg").Length + 1) + ".msg");
            message.Save(file, new MsgSaveOptions(MailMessageSaveType.OutlookMessageFormatUnicode) { PreserveOriginalDates = true });
            return new Uri(file).AbsoluteUri;
        }

        public void Dispose()
        {
        }

        private string MailboxFolder(string address)
        {
            string folder = Path.Combine(root, address ?? string.Empty);
            if (string.IsNullOrEmpty(address) || address.IndexOfAny(new[] { '/', '\\' }) >= 0 || !Directory.Exists(folder))
            {
                throw new ArgumentException("The mailbox was not found: " + address);
            }
            return folder;
        }

        private string LocalFolder(string folderUri)
        {
            string folder = Path.GetFullPath(new Uri(folderUri).LocalPath);
            string rootFull = Path.GetFullPath(root);
            if (!folder.StartsWith(rootFull, StringComparison.Ordinal))
            {
                throw new ArgumentException("Not a folder of this server: " + folderUri);
            }
            return folder;
        }

        // "\" always separates folder levels; "/" does too when UseSlashAsFolderSeparator is set.
        private string ChildFolder(string parentFolderUri, string folderName)
        {
            char[] separators = UseSlashAsFolderSeparator ? new[] { '\\', '/' } : new[] { '\\' };
            string folder = LocalFolder(parentFolderUri);
            foreach (string part in folderName.Split(separators, StringSplitOptions.RemoveEmptyEntries))
            {
                if (part == "." || part == ".." || part.IndexOf('/') >= 0)
                {
                    throw new ArgumentException("Invalid folder name: " + folderName);
                }
                folder = Path.Combine(folder, part);
            }
            return folder;
        }
    }
}
