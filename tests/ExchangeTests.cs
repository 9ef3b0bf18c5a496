using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace OLMConverterWizard.Tests
{
    // Imports into Office 365 and Exchange through the wizard's worker (ConvertWorker_DoWork), against the EWS
    // stand-in: a folder of mailboxes named by OLMWIZARD_EWS_ROOT, each with its password in ".password".
    public class ExchangeTests
    {
        const string Inbox = "Local/com.microsoft.__Messages/Inbox";
        const string Done = "Conversion completed successfully.\n\nOutPut Exchange Mailbox:\n";

        // The server with the given mailboxes (password "secret") and a source folder with an OLM for each name.
        static string Setup(string test, string[] mailboxes, params string[] olms)
        {
            // One folder per test run: other runs of these tests may go on at the same time.
            string root = Path.Combine(Path.GetTempPath(), "olmwizard-ews", System.Diagnostics.Process.GetCurrentProcess().Id.ToString(), test);
            foreach (string mailbox in mailboxes)
                File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(root, "server", mailbox)).FullName, ".password"), "secret");
            Environment.SetEnvironmentVariable("OLMWIZARD_EWS_ROOT", Path.Combine(root, "server"));
            foreach (string olm in olms)
                Olm.Create(Path.Combine(root, "source", olm + ".olm"), new Dictionary<string, string>
                {
                    [Inbox + "/message_00000.xml"] = Olm.Message("Report of " + olm, "Alice <alice@example.com>", "bob@example.com", null, null, "Hello from " + olm, false, "2024-03-05T12:20:30"),
                    ["Local/com.microsoft.__Messages/Sent Items/message_00000.xml"] = Olm.Message("Not checked", "alice@example.com", "bob@example.com", null, null, "-", false, "2024-03-01T12:00:00"),
                });
            return root;
        }

        // A window on step 4 with the format and account chosen and the Inbox of each OLM checked, as the wizard sets
        // them (two OLMs are past the trial's one-file check).
        static MainWindow Window(string root, int format, string user, string password, string server = "", bool admin = false)
        {
            var window = new MainWindow();
            window.Show();
            UI.Set(window, "currentStep", 4);
            UI.Get<ComboBox>(window, "mailLocationComboBox").SelectedIndex = format;
            UI.Get<TextBox>(window, "mailCursorUserNameTextBox").Text = user;
            UI.Get<TextBox>(window, "mailCursorPasswordTextBox").Text = password;
            UI.Get<TextBox>(window, "notesPathTextBox").Text = server;
            UI.Get<CheckBox>(window, "sourceNsfExtractedCheckBox").Checked = admin;
            string source = Path.Combine(root, "source");
            UI.Set(window, "strSourceDirectory", source);
            var selected = new List<string>();
            foreach (string olm in Directory.GetFiles(source).OrderBy(f => f))
            {
                UI.Get<ArrayList>(window, "srcMboxFiles").Add(olm);
                UI.Get<List<string>>(window, "mailFileNames").Add(Path.GetFileName(olm));
                selected.Add(olm + Path.DirectorySeparatorChar + Inbox.Replace('/', Path.DirectorySeparatorChar));
            }
            UI.Set(window, "ListSelectedPath", selected);
            return window;
        }

        // Presses Next, which runs ConvertWorker_DoWork; returns the message boxes shown once one holds the expected text.
        static List<string> Start(MainWindow window, string expected, Action mapping = null)
        {
            return UI.Answer(DialogResult.OK, texts =>
            {
                UI.Get<Button>(window, "backToSettingButton").PerformClick();
                if (mapping != null)
                {
                    UI.Wait(() => UI.Get<TabControl>(window, "mainTabControl").SelectedIndex == 1 && UI.Get<DataGridView>(window, "detailGridView").Rows.Count > 0);
                    mapping();
                }
                UI.Wait(() => texts.Any(t => t.Contains(expected)));
                UI.Wait(() => UI.Get<System.Threading.Thread>(window, "gThread") == null, 5);
            });
        }

        // The folder the import goes to in each mailbox: Next names it by the date.
        static string Folder(MainWindow window)
        {
            return UI.Get<TextBox>(window, "selectPathTextBox").Text;
        }

        static string[] Messages(string root, string mailbox, string folder)
        {
            string path = Path.Combine(root, "server", mailbox, folder.Replace('/', Path.DirectorySeparatorChar));
            return Directory.Exists(path) ? Directory.GetFiles(path).OrderBy(f => f).ToArray() : new string[0];
        }

        static string Subject(string msg)
        {
            using (var message = new MsgReader.Outlook.Storage.Message(msg))
                return message.Subject + "|" + message.BodyText.Trim();
        }

        [Fact]
        public void Office365ImportPutsTheCheckedFoldersInTheMailbox()
        {
            string root = Setup("office365", new[] { "alice@example.com" }, "mail");
            string folder = null;
            UI.Run(() =>
            {
                var window = Window(root, 19, "alice@example.com", "secret");
                var shown = Start(window, Done);
                folder = Folder(window);
                Assert.Contains(shown, t => t.Contains(Done + folder));
                window.Dispose();
            });
            Assert.Equal(new[] { "Report of mail|Hello from mail" }, Messages(root, "alice@example.com", folder + "/mail/" + Inbox).Select(Subject));
            Assert.Empty(Messages(root, "alice@example.com", folder + "/mail/Local/com.microsoft.__Messages/Sent Items"));
        }

        [Fact]
        public void ExchangeAdminImportsEachOlmIntoItsMappedMailbox()
        {
            string root = Setup("admin", new[] { "admin", "alice@example.com", "bob@example.com" }, "archive1", "archive2");
            string folder = null;
            UI.Run(() =>
            {
                var window = Window(root, 24, "CORP\\admin", "secret", "exchange.example", true);
                var shown = Start(window, Done, () =>
                {
                    // The account menu of each row's button maps the OLM crosswise: archive1 to Bob, archive2 to Alice.
                    var menu = UI.Get<ContextMenuStrip>(window, "contextMenuStrip1");
                    var grid = UI.Get<DataGridView>(window, "detailGridView");
                    Assert.Equal(new[] { "archive1.olm", "archive2.olm" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                    string[] mailboxes = { "bob@example.com", "alice@example.com" };
                    for (int row = 0; row < 2; row++)
                    {
                        typeof(MainWindow).GetMethod("OnGridCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { grid, new DataGridViewCellEventArgs(2, row) });
                        menu.Items.Cast<ToolStripItem>().Single(i => i.Text == mailboxes[row] + " [" + mailboxes[row] + "]").PerformClick();
                        menu.Close();
                    }
                    UI.Get<Button>(window, "updateVersionButton").PerformClick();
                });
                folder = Folder(window);
                Assert.Contains(shown, t => t.Contains(Done + folder));
                window.Dispose();
            });
            Assert.Equal(new[] { "Report of archive1|Hello from archive1" }, Messages(root, "bob@example.com", folder + "/archive1/" + Inbox).Select(Subject));
            Assert.Equal(new[] { "Report of archive2|Hello from archive2" }, Messages(root, "alice@example.com", folder + "/archive2/" + Inbox).Select(Subject));
            Assert.Empty(Directory.GetDirectories(Path.Combine(root, "server", "admin")));
            // The handler the import sets up still refuses a certificate that does not validate.
            Assert.False(System.Net.ServicePointManager.ServerCertificateValidationCallback(null, null, null, System.Net.Security.SslPolicyErrors.RemoteCertificateChainErrors));
        }

        // Mailboxes whose names hold each other's shortened names: whichever order the server lists them in, each row
        // keeps the mailbox its name names, from OLM file names with the address or names without ".olm" (as a source
        // folder gives them).
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ExchangeAdminMapsEachOlmToTheMailboxItsNameNames(bool withoutExtension)
        {
            string[] mailboxes = { "ann.kim@example.com", "ann.lee@example.com", "lee.ann@example.com" };
            string[] olms = mailboxes.Select(m => withoutExtension ? m.Split('@')[0] : m).ToArray();
            string root = Setup("names" + withoutExtension, mailboxes, olms);
            string folder = null;
            object[] mapped = null;
            UI.Run(() =>
            {
                var window = Window(root, 24, "CORP\\ann.kim@example.com", "secret", "exchange.example", true);
                var names = UI.Get<List<string>>(window, "mailFileNames");
                for (int i = 0; withoutExtension && i < names.Count; i++)
                    names[i] = Path.GetFileNameWithoutExtension(names[i]);
                var shown = Start(window, Done, () =>
                {
                    mapped = UI.Get<DataGridView>(window, "detailGridView").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value).ToArray();
                    UI.Get<Button>(window, "updateVersionButton").PerformClick();
                });
                folder = Folder(window);
                Assert.Contains(shown, t => t.Contains(Done + folder));
                window.Dispose();
            });
            Assert.Equal(mailboxes.Select(m => m + " [" + m + "]"), mapped);
            for (int i = 0; i < olms.Length; i++)
                Assert.Equal(new[] { "Report of " + olms[i] + "|Hello from " + olms[i] }, Messages(root, mailboxes[i], folder + "/" + olms[i] + "/" + Inbox).Select(Subject));
        }

        // The account picker that a long address book opens lists a contact without an address, and OK leaves it out.
        [Fact]
        public void TheAccountPickerTakesAContactWithoutAnAddress()
        {
            UI.Run(() =>
            {
                var alice = new Aspose.Email.PersonalInfo.Contact { DisplayName = "Alice" };
                alice.EmailAddresses.Add(new Aspose.Email.MailAddress("alice@example.com"));
                var picker = new SearchMails(new[] { new Aspose.Email.PersonalInfo.Contact { DisplayName = "Room 1" }, alice }, 24);
                picker.Show();
                foreach (ListViewItem item in UI.Get<ListView>(picker, "listView").Items)
                    item.Checked = true;
                UI.Get<Button>(picker, "okButton").PerformClick();
                Assert.Equal(new[] { "Alice" }, picker.strUserName);
                Assert.Equal(new[] { "alice@example.com" }, picker.strAccountsSelected);
                picker.Dispose();
            });
        }

        [Theory]
        [InlineData(19, "alice@example.com", "", "", "Please enter the valid EmailAddress and Password for Azure Active Directory")]
        [InlineData(19, "alice@example.com", "wrong", "", "Invalid EmailAddress and Password for Azure Active Directory")]
        [InlineData(23, "alice@example.com", "secret", "", "Invalid EmailAddress , Password or User address for Exchange 2007/2010")]
        [InlineData(23, "CORP\\alice@example.com", "wrong", "exchange.example", "Invalid EmailAddress , Password or User address for Exchange 2007/2010")]
        public void EmptyOrWrongCredentialsShowTheMessageAndImportNothing(int format, string user, string password, string server, string expected)
        {
            string root = Setup("login" + format + password + server, new[] { "alice@example.com" }, "mail");
            UI.Run(() =>
            {
                var window = Window(root, format, user, password, server);
                Assert.Contains(Start(window, expected), t => t.Contains(expected));
                window.Dispose();
            });
            Assert.Empty(Directory.GetDirectories(Path.Combine(root, "server", "alice@example.com")));
        }
    }
}
