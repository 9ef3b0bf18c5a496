using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Tar;
using ICSharpCode.SharpZipLib.Zip;
using MimeKit;
using Xunit;

namespace OLMConverterWizard.Tests
{
    // The runs btnNext_Click starts on step 4 by conversion type (CONTENTS_INFO), from Next with the fields it reads.
    public class OtherConversionTests
    {
        const string Mbox = "From alice@example.com Tue Mar  5 12:20:30 2024\nFrom: Alice <alice@example.com>\nTo: bob@example.com\nSubject: Report\n"
            + "Content-Type: multipart/mixed; boundary=\"b\"\n\n--b\n\nHello Bob\n--b\nContent-Disposition: attachment; filename=report.txt\n\nRevenue: 42\n--b--\n\n"
            + "From carol@example.com Wed Mar  6 12:00:00 2024\nFrom: carol@example.com\nSubject: Lunch\n\nNoon?\n";

        static string Write(string root, string file, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(root, file)));
            File.WriteAllText(Path.Combine(root, file), text);
            return Path.Combine(root, file);
        }

        static string Root(string test)
        {
            string root = Path.Combine(Path.GetTempPath(), "olmwizard-other", test);
            if (Directory.Exists(root))
                Directory.Delete(root, true);
            return root;
        }

        // Next on step 4 with the conversion type, destination kind ("Multiple" unless given), target and sources set,
        // files numbered and the target radio buttons off; returns the message boxes shown.
        static List<string> Next(int type, string target, string[] sources, string destinationType = null, Action<MainWindow> setup = null)
        {
            var shown = new List<string>();
            UI.Run(() =>
            {
                var window = new MainWindow();
                window.Show();
                UI.Get<ComboBox>(window, "selectedMailboxComboBox").SelectedIndex = 9;
                UI.Set(window, "currentStep", 4);
                UI.Set(window, "selectedFormatIndex", type);
                UI.Set(window, "destinationType", destinationType ?? UI.Text(2977));
                UI.Get<RadioButton>(window, "rdbTargetFolder").Checked = false;
                UI.Get<ArrayList>(window, "srcMboxFiles").AddRange(sources);
                UI.Get<TextBox>(window, "selectPathTextBox").Text = target;
                setup?.Invoke(window);
                shown.AddRange(UI.Answer(DialogResult.OK, () =>
                {
                    UI.Get<Button>(window, "backToSettingButton").PerformClick();
                    var run = UI.Get<Thread>(window, "gThread");
                    UI.Wait(() => run == null || (!run.IsAlive && UI.Get<Thread>(window, "gThread") == null), 60);
                }));
                window.Dispose();
            });
            return shown;
        }

        static void Done(int type, string target, params string[] sources)
        {
            Assert.Contains(Next(type, target, sources), t => t.Contains(UI.Text(19304)));
        }

        static string[] Names(string folder)
        {
            return Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n).ToArray();
        }

        static void AssertReport(MimeMessage message)
        {
            Assert.Equal("Report", message.Subject);
            Assert.Equal("alice@example.com", message.From.Mailboxes.Single().Address);
            Assert.Equal("Revenue: 42", ((TextPart)message.Attachments.Single()).Text.Trim());
        }

        static void AssertReportMsg(string file)
        {
            using (var msg = new MsgReader.Outlook.Storage.Message(file))
            {
                Assert.Equal("Report", msg.Subject);
                Assert.Equal("bob@example.com", msg.Recipients.Single().Email);
                Assert.Equal("report.txt", ((MsgReader.Outlook.Storage.Attachment)msg.Attachments.Single()).FileName);
            }
        }

        static void AssertMbox(string file)
        {
            using (var stream = File.OpenRead(file))
            {
                var parser = new MimeParser(stream, MimeFormat.Mbox);
                AssertReport(parser.ParseMessage());
                Assert.Equal("Lunch", parser.ParseMessage().Subject);
                Assert.True(parser.IsEndOfStream);
            }
        }

        static string[] TarNames(string tgz)
        {
            var names = new List<string>();
            using (var tar = new TarInputStream(new GZipInputStream(File.OpenRead(tgz)), Encoding.UTF8))
                for (var entry = tar.GetNextEntry(); entry != null; entry = tar.GetNextEntry())
                    names.Add(entry.Name);
            return names.OrderBy(n => n).ToArray();
        }

        [Fact]
        public void MboxToMsgEmlAndHtml()
        {
            string root = Root("mbox"), mbox = Write(root, "Inbox.mbox", Mbox);
            Done(102, Path.Combine(root, "msg"), mbox);
            Assert.Equal(new[] { "1.msg", "2.msg" }, Names(Path.Combine(root, "msg", "Inbox")));
            AssertReportMsg(Path.Combine(root, "msg", "Inbox", "1.msg"));
            Done(103, Path.Combine(root, "eml"), mbox);
            Assert.Equal(new[] { "1.eml", "2.eml" }, Names(Path.Combine(root, "eml", "Inbox")));
            AssertReport(MimeMessage.Load(Path.Combine(root, "eml", "Inbox", "1.eml")));
            // MBOX and MSG (UXMSG2HTML starts the same worker): a one-message file goes to its folder's name.
            Done(104, Path.Combine(root, "html"), mbox, Path.Combine(root, "msg", "Inbox", "2.msg"));
            Assert.Equal(new[] { "1.html", "2.html", "3.html" }, Names(Path.Combine(root, "html", "Inbox")));
            Assert.Equal("Revenue: 42", File.ReadAllText(Path.Combine(root, "html", "Inbox", "1_files", "report.txt")).Trim());
            Assert.Contains("Lunch", File.ReadAllText(Path.Combine(root, "html", "Inbox", "3.html")));
        }

        [Fact]
        public void IntoAndOutOfANotesDatabase()
        {
            // A Mac Outlook mailbox (an MBOX without extension) into a Notes database: first with no Notes here.
            string root = Root("notes"), mailbox = Write(root, "source/Inbox", Mbox), nsf = Path.Combine(root, "nsf", "Inbox.nsf");
            Assert.Contains(Next(106, Path.Combine(root, "nsf"), new[] { mailbox }), t => t.Contains(UI.Text(19711)));
            Assert.False(File.Exists(nsf));
            Environment.SetEnvironmentVariable("OLMWIZARD_NOTES_DATA", Directory.CreateDirectory(Path.Combine(root, "notesdata")).FullName);
            try
            {
                Done(106, Path.Combine(root, "nsf"), mailbox);
                Done(108, Path.Combine(root, "mbox"), nsf);
                AssertMbox(Path.Combine(root, "mbox", "Inbox", "Inbox.mbox"));
                Done(111, Path.Combine(root, "pst"), nsf);
                using (var pst = new ZipFile(Path.Combine(root, "pst", "Inbox.pst")))
                    Assert.Equal(new[] { "Inbox/", "Inbox/1.msg", "Inbox/2.msg" }, pst.Cast<ZipEntry>().Select(e => e.Name));
                Done(109, Path.Combine(root, "nsf2"), nsf);
                Done(108, Path.Combine(root, "mbox2"), Path.Combine(root, "nsf2", "Inbox.nsf"));
                AssertMbox(Path.Combine(root, "mbox2", "Inbox", "Inbox.mbox"));
                Done(110, Path.Combine(root, "odb"), nsf);
                AssertReportMsg(Path.Combine(root, "odb", "Inbox", "Inbox", "1.msg"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("OLMWIZARD_NOTES_DATA", null);
            }
        }

        [Fact]
        public void BackupClientBackupAndLogs()
        {
            string root = Root("backup"), output = Path.Combine(root, "out");
            string[] sources = { Write(root, "source/Inbox.mbox", Mbox), Write(root, "source/mail.nsf", "<database />") };
            Done(112, output, sources);
            Assert.Equal(new[] { "Inbox.mbox", "mail.nsf" }, Names(Path.Combine(output, "Backup")));
            Assert.Equal(new[] { "Backup/", "Backup/Inbox.mbox", "Backup/mail.nsf" }, TarNames(Directory.GetFiles(output, "*.tgz").Single()));
            // The client's MBOX files into the one .tgz chosen ("Single").
            string client = Path.Combine(root, "client.tgz");
            Assert.Contains(Next(114, client, sources, UI.Text(3291)), t => t.Contains(UI.Text(19304)));
            Assert.Equal(new[] { "client/", "client/Inbox.mbox", "client/mail.nsf" }, TarNames(client));
            // WriteLog's files into the working folder Next makes beside them.
            string logs = (string)typeof(MainWindow).GetField("LogFolder", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            string log = Write(logs, "OLM2MBoxLog_other-conversions.txt", "converted");
            Done(113, output, sources);
            string collected = Directory.GetDirectories(logs, UI.Text(3263) + "*").OrderBy(Directory.GetCreationTime).Last();
            Assert.Contains(Path.GetFileName(log), Names(collected));
            Directory.Delete(collected, true);
            File.Delete(collected.Substring(0, collected.Length - UI.Text(3282).Length));
            File.Delete(log);
        }
    }
}
