using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Tar;
using ICSharpCode.SharpZipLib.Zip;
using MimeKit;
using Xunit;

namespace OLMConverterWizard.Tests
{
    // PST, tar.gz and Lotus Notes: a small .olm through the program's own worker, the result read back.
    public class ExportTests
    {
        const string Inbox = "Local/com.microsoft.__Messages/Inbox";

        static readonly Dictionary<string, string> Sample = new Dictionary<string, string>
        {
            [Inbox + "/message_00000.xml"] = Olm.Message("Quarterly report", "Alice Example <alice@example.com>", "bob@example.com", null, null,
                "Hello Bob", false, "2024-03-05T12:20:30", "report.txt", "com.microsoft.__Attachments/report_1.txt"),
            [Inbox + "/com.microsoft.__Attachments/report_1.txt"] = "Revenue: 42",
            ["Local/com.microsoft.__Messages/Sent Items/message_00000.xml"] = Olm.Message("Not checked", "alice@example.com", "bob@example.com", null, null, "-", false, "2024-03-01T12:00:00"),
        };

        // Makes <temp>/olmwizard-export/<test>/source/<name>.olm for each name and an empty out folder.
        static string[] Olms(string test, params string[] names)
        {
            string root = Path.Combine(Path.GetTempPath(), "olmwizard-export", test);
            if (Directory.Exists(root))
                Directory.Delete(root, true);
            Directory.CreateDirectory(Path.Combine(root, "out"));
            return names.Select(n => Olm.Create(Path.Combine(root, "source", n + ".olm"), Sample)).ToArray();
        }

        static string Out(string olm, string name = "")
        {
            return Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(olm)), "out", name);
        }

        // Runs the worker on a fresh window with the format chosen, files numbered, each .olm's Inbox checked; returns the
        // message boxes shown.
        static List<string> Run(string worker, int format, string output, bool onePstPerOlm, params string[] olms)
        {
            return Run(worker, format, output, onePstPerOlm, null, olms);
        }

        static List<string> Run(string worker, int format, string output, bool onePstPerOlm, Action<MainWindow> setup, params string[] olms)
        {
            var shown = new List<string>();
            UI.Run(() =>
            {
                var window = new MainWindow();
                window.Show();
                UI.Get<ComboBox>(window, "mailLocationComboBox").SelectedIndex = format;
                UI.Get<ComboBox>(window, "selectedMailboxComboBox").SelectedIndex = 9;
                UI.Get<CheckBox>(window, "extractedCheckBox").Checked = onePstPerOlm;
                UI.Get<TextBox>(window, "selectPathTextBox").Text = output;
                UI.Get<ArrayList>(window, "srcMboxFiles").AddRange(olms);
                UI.Set(window, "ListSelectedPath", olms.Select(o => o + Path.DirectorySeparatorChar + Inbox.Replace('/', Path.DirectorySeparatorChar)).ToList());
                setup?.Invoke(window);
                shown.AddRange(UI.Answer(DialogResult.OK, () => typeof(MainWindow).GetMethod(worker, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, null)));
                window.Dispose();
            });
            return shown;
        }

        static void AssertPstMessage(ZipFile pst, string entry)
        {
            string file = Path.GetTempFileName();
            using (var input = pst.GetInputStream(pst.GetEntry(entry)))
            using (var output = File.Create(file))
                input.CopyTo(output);
            using (var msg = new MsgReader.Outlook.Storage.Message(file))
            {
                Assert.Equal("Quarterly report", msg.Subject);
                Assert.Equal("alice@example.com", msg.Sender.Email);
                Assert.Equal("Hello Bob", msg.BodyText.TrimEnd());
                var attachment = (MsgReader.Outlook.Storage.Attachment)msg.Attachments.Single();
                Assert.Equal("report.txt", attachment.FileName);
                Assert.Equal("Revenue: 42", Encoding.UTF8.GetString(attachment.Data));
            }
            File.Delete(file);
        }

        [Fact]
        public void Pst()
        {
            string olm = Olms("pst", "mail")[0];
            string store = Out(olm, "2024.pst");
            var shown = Run("ImportToPST", 0, store, false, olm);
            Assert.Contains(shown, t => t.Contains("Conversion completed successfully.\n\nOutPut PST File:\n" + store));
            using (var pst = new ZipFile(store))
            {
                // One store, a folder per OLM holding its checked folders.
                Assert.Equal(new[] { "mail/", "mail/Local/", "mail/Local/com.microsoft.__Messages/", "mail/" + Inbox + "/", "mail/" + Inbox + "/1.msg" },
                    pst.Cast<ZipEntry>().Select(e => e.Name));
                AssertPstMessage(pst, "mail/" + Inbox + "/1.msg");
            }
            // A damaged source beside a good one: the good one is converted, the error shows instead of the completion.
            string[] olms = Olms("pst-damaged", "mail", "bad");
            File.WriteAllText(olms[1], "not a zip");
            store = Out(olms[0], "2024.pst");
            shown = Run("ImportToPST", 0, store, false, olms);
            Assert.DoesNotContain(shown, t => t.Contains("Conversion completed"));
            Assert.NotEmpty(shown);
            using (var pst = new ZipFile(store))
                AssertPstMessage(pst, "mail/" + Inbox + "/1.msg");
        }

        [Fact]
        public void OnePstPerOlm()
        {
            string[] olms = Olms("pst-each", "first", "second");
            string store = Out(olms[0], "2024.pst");
            Run("ImportToPST", 0, store, true, olms);
            Assert.False(File.Exists(store));
            foreach (string name in new[] { "first", "second" })
                using (var pst = new ZipFile(Out(olms[0], "2024 - " + name + ".pst")))
                    AssertPstMessage(pst, Inbox + "/1.msg");
        }

        [Fact]
        public void TarGz()
        {
            string olm = Olms("targz", "mail")[0];
            var shown = Run("ExportToTarGz", 16, Out(olm), false, olm);
            Assert.Contains(shown, t => t.Contains("Conversion completed successfully.\n\nThe output is saved in folder: " + Out(olm)));
            // The staging folder is gone; the archive holds the EML files in their folders.
            Assert.False(Directory.Exists(Out(olm, "mail.olm")));
            var entries = new Dictionary<string, byte[]>();
            using (var tar = new TarInputStream(new GZipInputStream(File.OpenRead(Out(olm, "mail.tgz"))), Encoding.UTF8))
                for (TarEntry entry; (entry = tar.GetNextEntry()) != null;)
                {
                    var content = new MemoryStream();
                    tar.CopyEntryContents(content);
                    entries[entry.Name] = content.ToArray();
                }
            Assert.DoesNotContain(entries.Keys, k => k.Contains("Sent Items"));
            var eml = MimeMessage.Load(new MemoryStream(entries["mail.olm/" + Inbox + "/1.eml"]));
            Assert.Equal("Quarterly report", eml.Subject);
            Assert.Equal("alice@example.com", eml.From.Mailboxes.Single().Address);
            Assert.Equal("report.txt", eml.Attachments.Single().ContentDisposition.FileName);
            // A source folder whose path ends with a separator (as a drive root's does) is archived under its own name;
            // the export folder and what it held stay.
            string folder = Path.GetDirectoryName(olm) + Path.DirectorySeparatorChar;
            Run("ExportToTarGz", 16, Out(olm), false, w => { UI.Set(w, "useSourceDirectory", true); UI.Set(w, "strSourceDirectory", folder); }, olm);
            Assert.True(File.Exists(Out(olm, "mail.tgz")));
            Assert.True(File.Exists(Out(olm, "source.tgz")));
            Assert.False(Directory.Exists(Out(olm, "source")));
            // Exported beside the source folder, whose name the staging folder takes: the source folder stays.
            Run("ExportToTarGz", 16, Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar)), false, w => { UI.Set(w, "useSourceDirectory", true); UI.Set(w, "strSourceDirectory", folder); }, olm);
            Assert.True(File.Exists(olm));
        }

        [Fact]
        public void LotusNotes()
        {
            string olm = Olms("nsf", "mail")[0];
            string notesData = Directory.CreateDirectory(Out(olm, "notesdata")).FullName;
            var shown = Notes(notesData, () => Run("ExportToNsf", 15, Out(olm), false, olm));
            Assert.Contains(shown, t => t.Contains("Conversion completed successfully."));
            var nsf = XElement.Parse("<nsf>" + File.ReadAllText(Out(olm, "mail.nsf")) + "</nsf>");
            Assert.Equal(Path.Combine(notesData, "mail90.ntf"), (string)nsf.Element("database").Attribute("template"));
            Assert.Equal("ACLLEVEL_READER", (string)nsf.Element("acl").Attribute("level"));
            // One memo, in the Inbox's Notes folder.
            var entry = nsf.Elements("folderentry").Single();
            Assert.Equal(Inbox.Replace('/', '\\'), (string)entry.Attribute("folder"));
            var memo = nsf.Elements("document").Single(d => (string)d.Attribute("noteid") == (string)entry.Attribute("noteid"));
            Func<string, string> item = name => memo.Elements("item").Single(i => (string)i.Attribute("name") == name).Value;
            Assert.Equal("Memo", item("Form"));
            Assert.Equal("Quarterly report", item("Subject"));
            Assert.Contains("alice@example.com", item("From"));
            Assert.Equal("bob@example.com", item("SendTo"));
            var body = memo.Element("richtext");
            Assert.Equal("Hello Bob", body.Element("text").Value.TrimEnd());
            Assert.Equal("report.txt", (string)body.Element("attachment").Attribute("name"));
            Assert.Equal("Revenue: 42", Encoding.UTF8.GetString(Convert.FromBase64String(body.Element("attachment").Value)));
            // An archive without the .olm extension and with a short name keeps its whole name.
            string shortName = Path.Combine(Path.GetDirectoryName(olm), "ab");
            File.Copy(olm, shortName);
            Notes(notesData, () => Run("ExportToNsf", 15, Out(olm), false, shortName));
            Assert.True(File.Exists(Out(olm, "ab.nsf")));
            // A damaged archive: the error shows, not the completion.
            string damaged = Path.Combine(Path.GetDirectoryName(olm), "damaged.olm");
            File.WriteAllText(damaged, "no archive");
            var failed = Notes(notesData, () => Run("ExportToNsf", 15, Out(olm), false, damaged));
            Assert.Contains(failed, t => t.Contains(UI.Text(19913)));
            Assert.DoesNotContain(failed, t => t.Contains("Conversion completed"));
        }

        [Fact]
        public void LotusNotesMissing()
        {
            string olm = Olms("nsf-missing", "mail")[0];
            var shown = Notes(Out(olm, "no-such-folder"), () => Run("ExportToNsf", 15, Out(olm), false, olm));
            Assert.Contains(shown, t => t.Contains(UI.Text(19711)));
            Assert.DoesNotContain(shown, t => t.Contains("Conversion completed"));
            Assert.False(File.Exists(Out(olm, "mail.nsf")));
        }

        static List<string> Notes(string dataFolder, Func<List<string>> run)
        {
            Environment.SetEnvironmentVariable("OLMWIZARD_NOTES_DATA", dataFolder);
            try { return run(); }
            finally { Environment.SetEnvironmentVariable("OLMWIZARD_NOTES_DATA", null); }
        }
    }
}
