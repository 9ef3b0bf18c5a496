using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Security;
using MimeKit;
using Xunit;

namespace OLMConverterWizard.Tests
{
    // Uploads a small .olm to an IMAP server through format 28 (server and port), as Next on step 4 starts it:
    // processWorker runs ConvertWorker_DoWork, which calls GmailOption, which starts ImportToIMAPMailbox.
    public class ImapUploadTests
    {
        const string Messages = "Local/com.microsoft.__Messages/";

        // A window on step 4 with format 28, the account given and two folders of a small .olm checked, as the wizard
        // sets them; presses Next, which runs ConvertWorker_DoWork, and answers the message boxes until one holds the
        // expected text. Returns the boxes, the target folder and whether the controls came back.
        static List<string> Upload(string password, string port, string expected, out string target, out bool controlsBack)
        {
            string olm = Olm.Create(Path.Combine(Path.GetTempPath(), "olmwizard-imap-test", "mail.olm"), new Dictionary<string, string>
            {
                [Messages + "Inbox/message_00000.xml"] = Olm.Message("Quarterly report", "Alice Example <alice@example.com>", "bob@example.com", null, null,
                    "The report is attached.", false, "2024-03-05T12:20:30", "report.txt", "com.microsoft.__Attachments/report_1.txt"),
                [Messages + "Inbox/com.microsoft.__Attachments/report_1.txt"] = "Revenue: 42",
                [Messages + "Sent Items/message_00000.xml"] = Olm.Message("Lunch", "bob@example.com", "alice@example.com", null, null, "At noon?", false, "2024-03-06T12:00:00"),
            });
            List<string> shown = null;
            string folder = null;
            bool back = false;
            UI.Run(() =>
            {
                var window = new MainWindow();
                window.Show();
                UI.Set(window, "currentStep", 4);
                UI.Get<ComboBox>(window, "mailLocationComboBox").SelectedIndex = 28;
                var user = UI.Get<TextBox>(window, "mailCursorUserNameTextBox");
                user.Text = Dovecot.User;
                UI.Get<TextBox>(window, "mailCursorPasswordTextBox").Text = password;
                UI.Get<TextBox>(window, "notesPathTextBox").Text = "127.0.0.1";
                UI.Get<TextBox>(window, "notesPasswordFileTextBox").Text = port;
                UI.Get<ArrayList>(window, "srcMboxFiles").Add(olm);
                UI.Set(window, "ListSelectedPath", new[] { "Inbox", "Sent Items" }.Select(f => Path.Combine(olm, (Messages + f).Replace('/', Path.DirectorySeparatorChar))).ToList());
                var next = UI.Get<Button>(window, "backToSettingButton");
                shown = UI.Answer(DialogResult.OK, texts =>
                {
                    next.PerformClick();
                    Thread upload = null;
                    UI.Wait(() =>
                    {
                        upload = upload ?? UI.Get<Thread>(window, "gThread");
                        return texts.Any(t => t.Contains(expected));
                    }, 60);
                    UI.Wait(() => !UI.Get<BackgroundWorker>(window, "processWorker").IsBusy && (upload == null || !upload.IsAlive));
                });
                folder = UI.Get<TextBox>(window, "selectPathTextBox").Text;
                back = user.Enabled && next.Text == UI.Text(2555);
                window.Dispose();
            });
            target = folder;
            controlsBack = back;
            return shown;
        }

        static ImapClient Connect(Dovecot server)
        {
            var imap = new ImapClient();
            imap.Connect("127.0.0.1", server.Port, SecureSocketOptions.None);
            imap.Authenticate(Dovecot.User, Dovecot.Password);
            return imap;
        }

        [Fact]
        public void UploadsTheCheckedFoldersToTheirImapFolders()
        {
            using (var server = new Dovecot())
            {
                var shown = Upload(Dovecot.Password, server.Port.ToString(), "Conversion completed successfully.", out string target, out bool back);
                Assert.Contains(shown, t => t.Contains("Conversion completed successfully.") && t.Contains(target));
                Assert.True(back);
                using (var imap = Connect(server))
                {
                    Assert.Equal(new[] { "INBOX", target }.OrderBy(n => n), imap.GetFolders(imap.PersonalNamespaces[0]).Where(f => !f.FullName.Contains("/")).Select(f => f.Name).OrderBy(n => n));
                    string mailbox = target + "/mail/" + Messages;
                    Assert.Equal(new[] { "Inbox", "Sent Items" }, imap.GetFolder(mailbox.TrimEnd('/')).GetSubfolders().Select(f => f.Name).OrderBy(n => n));
                    var inbox = imap.GetFolder(mailbox + "Inbox");
                    inbox.Open(FolderAccess.ReadOnly);
                    Assert.Equal(1, inbox.Count);
                    var message = inbox.GetMessage(0);
                    Assert.Equal("Quarterly report", message.Subject);
                    Assert.Equal("alice@example.com", message.From.Mailboxes.Single().Address);
                    Assert.Equal("The report is attached.", message.TextBody.Trim());
                    var attachment = (MimePart)message.Attachments.Single();
                    Assert.Equal("report.txt", attachment.FileName);
                    Assert.Equal("Revenue: 42", new StreamReader(attachment.Content.Open()).ReadToEnd());
                    var sent = imap.GetFolder(mailbox + "Sent Items");
                    sent.Open(FolderAccess.ReadOnly);
                    Assert.Equal("Lunch", sent.GetMessage(0).Subject);
                }
            }
        }

        [Fact]
        public void AWrongPasswordShowsTheLoginMessageAndBringsTheControlsBack()
        {
            using (var server = new Dovecot())
            {
                var shown = Upload("wrong", server.Port.ToString(), UI.Text(18917), out string target, out bool back);
                Assert.Contains(shown, t => t.Contains(UI.Text(18917)));
                Assert.True(back);
                using (var imap = Connect(server))
                    Assert.Equal(new[] { "INBOX" }, imap.GetFolders(imap.PersonalNamespaces[0]).Select(f => f.FullName));
            }
        }

        [Theory]
        [InlineData("", "143", 17218)]
        [InlineData(Dovecot.Password, "", 17688)]
        public void EmptyFieldsAreAskedFor(string password, string port, int warning)
        {
            var shown = Upload(password, port, UI.Text(warning), out string target, out bool back);
            Assert.Contains(shown, t => t.Contains(UI.Text(warning)));
            Assert.True(back);
        }
    }
}
