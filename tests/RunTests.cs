using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace OLMConverterWizard.Tests
{
    // Step 4 and the run, from the wizard's own buttons.
    public class RunTests
    {
        const string Inbox = "Local/com.microsoft.__Messages/Inbox";

        // A tree with the Inbox checked (with contacts, every folder of Local), on step 4, with the format chosen.
        static MainWindow AtStepFour(string name, int messages, int format, bool contacts = false)
        {
            var source = SourceTreeTests.NewSource(name);
            var items = new Dictionary<string, string>();
            for (int i = 0; i < messages; i++)
                items[Inbox + "/message_" + i.ToString("00000") + ".xml"] = Olm.Message("Message " + i, "alice@example.com", "bob@example.com", null, null, "Body " + i, false, "2024-03-05T12:20:30");
            if (contacts)
            {
                items["Local/Address Book/contact_00000.xml"] = Olm.Items("contacts", "contact", new[] { "OPFContactCopyFirstName", "Carol", "OPFContactCopyLastName", "Jones",
                    "OPFContactCopyBusinessCompany", "Acme; Inc", "OPFContactCopyCellPhone", "+1 555 0100", "OPFContactCopyEmailAddressList", "carol@example.com" });
                items["Local/Calendar/event_00000.xml"] = Olm.Items("appointments", "appointment", new[] { "OPFCalendarEventCopySummary", "Team meeting",
                    "OPFCalendarEventCopyStartTime", "2024-03-07T09:00:00", "OPFCalendarEventCopyEndTime", "2024-03-07T10:00:00", "OPFCalendarEventCopyLocation", "Room 1" });
            }
            Olm.Create(Path.Combine(source, "mail.olm"), items);
            var window = SourceTreeTests.OpenTree(source, new List<string>());
            var tree = UI.Get<TreeView>(window, "mailCursorTreeView");
            SourceTreeTests.Find(tree.Nodes, source, "mail.olm", "Local", "com.microsoft.__Messages", "Inbox").Checked = true;
            if (contacts)
                SourceTreeTests.Find(tree.Nodes, source, "mail.olm", "Local").Checked = true;
            UI.Get<Button>(window, "backToSettingButton").PerformClick();
            Assert.Equal(4, UI.Get<int>(window, "currentStep"));
            UI.Get<ComboBox>(window, "mailLocationComboBox").SelectedIndex = format;
            UI.Get<TextBox>(window, "selectPathTextBox").Text = Path.Combine(source, "out");
            return window;
        }

        static void WaitForRun(MainWindow window)
        {
            var run = UI.Get<Thread>(window, "gThread");
            UI.Wait(() => !run.IsAlive && UI.Get<Thread>(window, "gThread") == null, 60);
        }

        [Fact]
        public void NextConvertsTheCheckedFoldersInTheChosenFormat()
        {
            UI.Run(() =>
            {
                var window = AtStepFour("run-eml", 2, 2);
                var next = UI.Get<Button>(window, "backToSettingButton");
                var back = UI.Get<Button>(window, "startConversionButton");
                var output = UI.Get<TextBox>(window, "selectPathTextBox").Text;
                Assert.Equal(UI.Text(2977), UI.Get<string>(window, "destinationType"));
                var shown = UI.Answer(DialogResult.OK, () =>
                {
                    next.PerformClick();
                    Assert.Equal(UI.Text(2815), next.Text);
                    Assert.Equal(UI.Text(2968), back.Text);
                    WaitForRun(window);
                });
                Assert.Contains(shown, t => t.Contains("Conversion Completed Successfully"));
                Assert.Equal(2, Directory.GetFiles(output, "*.eml", SearchOption.AllDirectories).Length);
                Assert.Equal(UI.Text(2555), next.Text);
                Assert.Equal(UI.Text(4367), back.Text);
                window.Dispose();
            });

            // A file that can no longer be read: its error shows instead of the completion.
            UI.Run(() =>
            {
                var window = AtStepFour("run-damaged", 1, 2);
                File.WriteAllText((string)UI.Get<System.Collections.ArrayList>(window, "srcMboxFiles")[0], "damaged");
                var shown = UI.Answer(DialogResult.OK, () =>
                {
                    UI.Get<Button>(window, "backToSettingButton").PerformClick();
                    WaitForRun(window);
                });
                Assert.Contains(shown, t => t.Contains("central directory"));
                Assert.DoesNotContain(shown, t => t.Contains("Completed Successfully"));
                window.Dispose();
            });
        }

        [Fact]
        public void NextWritesAFileFormatToTheChosenFile()
        {
            UI.Run(() =>
            {
                var window = AtStepFour("run-pst", 1, 0);
                Assert.Equal(UI.Text(3291), UI.Get<string>(window, "destinationType"));
                // The folder of the file is made for it (the default, <home>/Desktop/<name>.pst, on a fresh account).
                var pst = Path.Combine(UI.Get<TextBox>(window, "selectPathTextBox").Text, "Desktop", "mail.pst");
                UI.Get<TextBox>(window, "selectPathTextBox").Text = pst;
                UI.Answer(DialogResult.OK, () =>
                {
                    UI.Get<Button>(window, "backToSettingButton").PerformClick();
                    WaitForRun(window);
                });
                Assert.True(File.Exists(pst));
                window.Dispose();
            });
        }

        [Fact]
        public void NextWritesContactsAsVCardsAndEventsAsICalendarFilesWithoutTheMessages()
        {
            foreach (int format in new[] { 11, 12 })
                UI.Run(() =>
                {
                    var window = AtStepFour("run-cards-" + format, 2, format, true);
                    var output = UI.Get<TextBox>(window, "selectPathTextBox").Text;
                    UI.Answer(DialogResult.OK, () =>
                    {
                        UI.Get<Button>(window, "backToSettingButton").PerformClick();
                        WaitForRun(window);
                    });
                    var written = Directory.GetFiles(output, "*", SearchOption.AllDirectories);
                    if (format == 11)
                    {
                        Assert.Equal(Path.Combine(output, "mail.olm", "Local", "Address Book", "Carol Jones.vcf"), written.Single());
                        var card = File.ReadAllText(written[0]).Split(new[] { "\r\n" }, StringSplitOptions.None);
                        Assert.Equal(new[] { "BEGIN:VCARD", "VERSION:3.0", "N:Jones;Carol;;;", "FN:Carol Jones", "ORG:Acme\\; Inc;", "EMAIL;TYPE=INTERNET:carol@example.com",
                            "TEL;TYPE=CELL:+1 555 0100", "END:VCARD", "" }, card);
                    }
                    else
                    {
                        Assert.Equal(Path.Combine(output, "mail.olm", "Local", "Calendar", "Team meeting.ics"), written.Single());
                        var ics = File.ReadAllText(written[0]);
                        Assert.StartsWith("BEGIN:VCALENDAR\r\nVERSION:2.0\r\n", ics);
                        Assert.Contains("\r\nSUMMARY:Team meeting\r\nDTSTART:20240307T090000\r\nDTEND:20240307T100000\r\nLOCATION:Room 1\r\nEND:VEVENT\r\nEND:VCALENDAR\r\n", ics);
                    }
                    window.Dispose();
                });
        }

        [Fact]
        public void ExtractedFirstEachCheckedFolderIsConvertedOnce()
        {
            var source = SourceTreeTests.NewSource("run-extracted");
            var items = new Dictionary<string, string>();
            foreach (var message in new[] { Inbox + "/message_00000.xml", Inbox + "/Projects/message_00000.xml", Inbox + "/Projects/message_00001.xml" })
                items[message] = Olm.Message(message, "alice@example.com", "bob@example.com", null, null, "Body", false, "2024-03-05T12:20:30");
            var olm = Olm.Create(Path.Combine(source, "mail.olm"), items);
            UI.Run(() =>
            {
                // "Extract the OLM file first" checked, the file chosen with "Select File (OLM)", a "Save to" folder.
                var window = SourceTreeTests.OpenTree(source, new List<string>(), w =>
                {
                    UI.Get<CheckBox>(w, "rememberSettingCheckBox").Checked = true;
                    UI.Get<OpenFileDialog>(w, "openFileDialog2").FileName = olm;
                    UI.Set(w, "bExtractAttachMessage", true);
                    UI.Get<TextBox>(w, "mailCursorPathTextBox").Text = Directory.CreateDirectory(Path.Combine(source, "extracted")).FullName;
                    File.WriteAllText(Path.Combine(source, "extracted", "notes.txt"), "kept");
                });
                Assert.Equal("kept", File.ReadAllText(Path.Combine(source, "extracted", "notes.txt")));
                var next = UI.Get<Button>(window, "backToSettingButton");
                // "Local" checks every folder below it, each of which becomes a source of its own.
                var extracted = Path.Combine(source, "extracted", "mail.olm");
                SourceTreeTests.Find(UI.Get<TreeView>(window, "mailCursorTreeView").Nodes, extracted, "Local").Checked = true;
                next.PerformClick();
                Assert.Equal(4, UI.Get<System.Collections.ArrayList>(window, "srcMboxFiles").Count);
                UI.Get<ComboBox>(window, "mailLocationComboBox").SelectedIndex = 4;
                var output = Path.Combine(source, "out");
                UI.Get<TextBox>(window, "selectPathTextBox").Text = output;
                UI.Answer(DialogResult.OK, () =>
                {
                    next.PerformClick();
                    WaitForRun(window);
                });
                var messages = Path.Combine(output, "mail.olm", "Local", "com.microsoft.__Messages");
                Assert.Equal(new[] { Path.Combine(messages, "Inbox.mbox"), Path.Combine(messages, "Inbox", "Projects.mbox") },
                    Directory.GetFiles(output, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal));
                Assert.Equal(new[] { 1, 2 }, new[] { "Inbox.mbox", "Inbox/Projects.mbox" }.Select(f => File.ReadAllLines(Path.Combine(messages, f)).Count(l => l.StartsWith("From "))));
                window.Dispose();
            });
        }

        [Fact]
        public void ThunderbirdWritesLocalFoldersMailboxesIntoTheProfile()
        {
            // Mono finds the application data folder by XDG_CONFIG_HOME.
            var appData = SourceTreeTests.NewSource("run-thunderbird-appdata");
            var before = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appData);
            try
            {
                UI.Run(() =>
                {
                    var window = AtStepFour("run-thunderbird", 2, 2, true);
                    var formats = UI.Get<ComboBox>(window, "mailLocationComboBox");
                    Assert.Contains(UI.Answer(DialogResult.OK, () => formats.SelectedIndex = 17), t => t.Contains(UI.Text(3042)));

                    var profile = Directory.CreateDirectory(Path.Combine(appData, "Thunderbird", "Profiles", "x.default")).FullName;
                    formats.SelectedIndex = 2;
                    formats.SelectedIndex = 17;
                    var localFolders = Path.Combine(profile, "Mail", "Local Folders");
                    Assert.Equal(localFolders, UI.Get<TextBox>(window, "selectPathTextBox").Text);
                    UI.Answer(DialogResult.OK, () =>
                    {
                        UI.Get<Button>(window, "backToSettingButton").PerformClick();
                        WaitForRun(window);
                    });
                    // Each folder an mbox file with no extension, its sub-folders in <folder>.sbd; the folders above empty.
                    var local = Path.Combine(localFolders, "mail.sbd", "Local");
                    foreach (var above in new[] { Path.Combine(localFolders, "mail"), local, Path.Combine(local + ".sbd", "com.microsoft.__Messages") })
                        Assert.Equal(0, new FileInfo(above).Length);
                    var inbox = Path.Combine(local + ".sbd", "com.microsoft.__Messages.sbd", "Inbox");
                    using (var stream = File.OpenRead(inbox))
                    {
                        var parser = new MimeKit.MimeParser(stream, MimeKit.MimeFormat.Mbox);
                        Assert.Equal("Message 0", parser.ParseMessage().Subject);
                        Assert.Equal("Message 1", parser.ParseMessage().Subject);
                        Assert.True(parser.IsEndOfStream);
                    }
                    // Local Folders hold mail only.
                    Assert.Equal(new[] { "com.microsoft.__Messages", "com.microsoft.__Messages.sbd" }, Directory.GetFileSystemEntries(local + ".sbd").Select(Path.GetFileName).OrderBy(n => n));
                    window.Dispose();
                });
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", before);
            }
        }

        [Fact]
        public void NextWarnsOfAnEmptyDestinationAndBackStopsTheRun()
        {
            UI.Run(() =>
            {
                var window = AtStepFour("run-stop", 300, 2);
                var next = UI.Get<Button>(window, "backToSettingButton");
                var back = UI.Get<Button>(window, "startConversionButton");
                var destination = UI.Get<TextBox>(window, "selectPathTextBox");
                var output = destination.Text;
                destination.Text = " ";
                var shown = UI.Answer(DialogResult.OK, () => next.PerformClick());
                Assert.Contains(shown, t => t.Contains(UI.Text(3304)));
                Assert.Null(UI.Get<Thread>(window, "gThread"));

                destination.Text = output;
                shown = UI.Answer(DialogResult.Yes, () =>
                {
                    next.PerformClick();
                    back.PerformClick();
                    WaitForRun(window);
                });
                Assert.Contains(shown, t => t.Contains(UI.Text(3753)));
                Assert.InRange(Directory.GetFiles(output, "*.eml", SearchOption.AllDirectories).Length, 0, 299);
                Assert.False(UI.Get<bool>(window, "isStopRequested"));
                window.Dispose();
            });
        }
    }
}
