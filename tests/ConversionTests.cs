using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using MimeKit;
using Xunit;

namespace OLMConverterWizard.Tests
{
    // Converts a small .olm through the program's own workers, as the wizard starts them, and reads the output back.
    public partial class ConversionTests
    {
        const string Inbox = "Local/com.microsoft.__Messages/Inbox";
        const string Report = "Hello Bob,\nthe report is attached.";
        const string Greeting = "Grüße aus Köln ✓";

        static readonly Dictionary<string, string> Sample = new Dictionary<string, string>
        {
            [Inbox + "/message_00000.xml"] = Olm.Message("Quarterly report", "Alice Example <alice@example.com>", "Bob Builder <bob@example.com>, carol@example.com",
                "Dave <dave@example.com>", "eve@example.com", Report, false, "2024-03-05T12:20:30", "report.txt", "com.microsoft.__Attachments/report_1.txt"),
            [Inbox + "/com.microsoft.__Attachments/report_1.txt"] = "Revenue: 42",
            [Inbox + "/message_00001.xml"] = Olm.Message(Greeting, "Jürgen <juergen@example.de>", "Alice Example <alice@example.com>", null, null,
                "<html><body><p>Schöne <b>Grüße</b></p></body></html>", true, "2024-03-06T12:00:00"),
            [Inbox + "/message_00002.xml"] = Olm.Message("=?utf-8?Q?Caf=C3=A9?=", "a@example.com", "b@example.com", null, null, "x", false, "2024-03-07T12:00:00"),
            ["Local/com.microsoft.__Messages/Sent Items/message_00000.xml"] = Olm.Message("Not checked", "alice@example.com", "bob@example.com", null, null, "-", false, "2024-03-01T12:00:00"),
            ["Local/Address Book/contact_00000.xml"] = Olm.Items("contacts", "contact", new[] { "OPFContactCopyFirstName", "Carol", "OPFContactCopyLastName", "Jones",
                "OPFContactCopyBusinessCompany", "Acme", "OPFContactCopyCellPhone", "+1 555 0100", "OPFContactCopyEmailAddressList", "carol@example.com" }),
            ["Local/Calendar/event_00000.xml"] = Olm.Items("appointments", "appointment", new[] { "OPFCalendarEventCopySummary", "Team meeting",
                "OPFCalendarEventCopyStartTime", "2024-03-07T09:00:00", "OPFCalendarEventCopyEndTime", "2024-03-07T10:00:00", "OPFCalendarEventCopyLocation", "Room 1" }),
        };

        // Messages that leave out the HTML flag or every time, and one received at another time than it was changed.
        static readonly Dictionary<string, string> Sparse = new Dictionary<string, string>
        {
            [Inbox + "/message_00000.xml"] = Olm.Message("No flag", "a@example.com", "b@example.com", null, null, Report, false, "2024-03-05T12:00:00")
                .Replace("<OPFMessageGetHasHTML>0</OPFMessageGetHasHTML>", ""),
            [Inbox + "/message_00001.xml"] = Olm.Message("No times", "a@example.com", "b@example.com", null, null, "-", false, null),
            [Inbox + "/message_00002.xml"] = Olm.Message("Received", "a@example.com", "b@example.com", null, null, "-", false, "2024-03-05T12:00:00")
                .Replace("<OPFMessageCopyReceivedTime>2024-03-05T12:00:00", "<OPFMessageCopyReceivedTime>2024-03-06T08:30:00"),
        };

        // Runs the worker on a fresh window with format and naming chosen, the Inbox, Address Book and Calendar
        // checked in the tree; returns the output folder of the .olm and the message boxes shown.
        static string Convert(string worker, int format, int naming = 0, bool stop = false, List<string> shown = null, bool damaged = false, Dictionary<string, string> files = null)
        {
            string root = Path.Combine(Path.GetTempPath(), "olmwizard-conversion", worker + format + "-" + naming);
            if (Directory.Exists(root))
                Directory.Delete(root, true);
            string olm = Olm.Create(Path.Combine(root, "source", "mail.olm"), files ?? Sample);
            if (damaged)
                File.WriteAllText(olm, "no archive");
            string output = Directory.CreateDirectory(Path.Combine(root, "out")).FullName;
            UI.Run(() =>
            {
                var window = new MainWindow();
                window.Show();
                UI.Get<ComboBox>(window, "mailLocationComboBox").SelectedIndex = format;
                UI.Get<ComboBox>(window, "selectedMailboxComboBox").SelectedIndex = naming;
                UI.Get<TextBox>(window, "selectPathTextBox").Text = output;
                UI.Get<ArrayList>(window, "srcMboxFiles").Add(olm);
                UI.Set(window, "strSourceDirectory", Path.GetDirectoryName(olm));
                char separator = Path.DirectorySeparatorChar;
                UI.Set(window, "ListSelectedPath", new[] { Inbox, "Local/Address Book", "Local/Calendar" }.Select(f => olm + separator + f.Replace('/', separator)).ToList());
                UI.Set(window, "isStopRequested", stop);
                var texts = UI.Answer(DialogResult.OK, () => typeof(MainWindow).GetMethod(worker, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, null));
                shown?.AddRange(texts);
                if (!stop && !damaged)
                    Assert.Contains("Inbox", UI.Get<Label>(window, "convertTimeLabel").Text);
                window.Dispose();
            });
            return Path.Combine(output, "mail.olm");
        }

        static string Folder(string output, string folder)
        {
            return Path.Combine(output, folder.Replace('/', Path.DirectorySeparatorChar));
        }

        static void AssertReport(MimeMessage message)
        {
            Assert.Equal("Quarterly report", message.Subject);
            Assert.Equal("alice@example.com", message.From.Mailboxes.Single().Address);
            Assert.Equal(new[] { "bob@example.com", "carol@example.com" }, message.To.Mailboxes.Select(m => m.Address));
            Assert.Equal("Bob Builder", message.To.Mailboxes.First().Name);
            Assert.Equal("dave@example.com", message.Cc.Mailboxes.Single().Address);
            Assert.Equal(Report, message.TextBody.Replace("\r\n", "\n").TrimEnd());
            var attachment = (MimePart)message.Attachments.Single();
            Assert.Equal("report.txt", attachment.FileName);
            using (var content = new MemoryStream())
            {
                attachment.Content.DecodeTo(content);
                Assert.Equal("Revenue: 42", Encoding.UTF8.GetString(content.ToArray()));
            }
        }

        [Fact]
        public void Msg()
        {
            string inbox = Folder(Convert("ExportFoldersToMsg", 1, 9), Inbox);
            Assert.Equal(new[] { "1.msg", "2.msg", "3.msg" }, Directory.GetFiles(inbox).Select(Path.GetFileName).OrderBy(n => n));
            using (var msg = new MsgReader.Outlook.Storage.Message(Path.Combine(inbox, "1.msg")))
            {
                Assert.Equal("Quarterly report", msg.Subject);
                Assert.Equal("alice@example.com", msg.Sender.Email);
                Assert.Equal(new[] { "bob@example.com", "carol@example.com", "dave@example.com", "eve@example.com" }, msg.Recipients.Select(r => r.Email));
                Assert.Equal(Report, msg.BodyText.Replace("\r\n", "\n").TrimEnd());
                var attachment = (MsgReader.Outlook.Storage.Attachment)msg.Attachments.Single();
                Assert.Equal("report.txt", attachment.FileName);
                Assert.Equal("Revenue: 42", Encoding.UTF8.GetString(attachment.Data));
            }
            using (var msg = new MsgReader.Outlook.Storage.Message(Path.Combine(inbox, "2.msg")))
            {
                Assert.Equal(Greeting, msg.Subject);
                Assert.Contains("Schöne <b>Grüße</b>", msg.BodyHtml);
            }
            // The subject went through the decoding table.
            using (var msg = new MsgReader.Outlook.Storage.Message(Path.Combine(inbox, "3.msg")))
                Assert.Equal("=?utf-8?Q?Caf\u00e9?=", msg.Subject);

            // A save that fails (its work file a device that takes no .msg) writes no .msg.
            string item = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "OLMConvertTemp")).FullName, "item.msg");
            System.Diagnostics.Process.Start("ln", "-s /dev/full \"" + item + "\"").WaitForExit();
            try
            {
                Assert.False(File.Exists(Path.Combine(Folder(Convert("ExportFoldersToMsg", 1, 9), Inbox), "1.msg")));
            }
            finally
            {
                File.Delete(item);
            }
        }

        [Fact]
        public void EmlOfTheCheckedFoldersOnly()
        {
            string output = Convert("ExportFoldersToEml", 2, 9);
            Assert.False(Directory.Exists(Folder(output, "Local/com.microsoft.__Messages/Sent Items")));
            AssertReport(MimeMessage.Load(Path.Combine(Folder(output, Inbox), "1.eml")));
            var html = MimeMessage.Load(Path.Combine(Folder(output, Inbox), "2.eml"));
            Assert.Equal(Greeting, html.Subject);
            Assert.Equal("Jürgen", html.From.Mailboxes.Single().Name);
            Assert.Contains("Schöne <b>Grüße</b>", html.HtmlBody);
            // Contacts and calendar events go to their folder's CSV.
            Assert.Contains("carol@example.com", File.ReadAllText(Folder(output, "Local/Address Book") + ".csv"));

            // No HTML flag: a plain body; no times: converted all the same; where the zone's name is no zone id: the
            // received time, read as UTC.
            var sparse = InZone("America/Los_Angeles", () => Directory.GetFiles(Folder(Convert("ExportFoldersToEml", 2, 9, files: Sparse), Inbox))
                .Select(f => MimeMessage.Load(f)).ToDictionary(m => m.Subject));
            Assert.Equal(Report, sparse["No flag"].TextBody.Replace("\r\n", "\n").TrimEnd());
            Assert.Equal("-", sparse["No times"].TextBody.TrimEnd());
            Assert.Equal(new DateTime(2024, 3, 6, 8, 30, 0), sparse["Received"].Date.UtcDateTime);
        }

        // Runs the action with the process in the given time zone.
        static T InZone<T>(string zone, Func<T> action)
        {
            FieldInfo current = typeof(TimeZone).GetField("currentTimeZone", BindingFlags.Static | BindingFlags.NonPublic);
            string saved = Environment.GetEnvironmentVariable("TZ");
            Environment.SetEnvironmentVariable("TZ", zone);
            TimeZoneInfo.ClearCachedData();
            current.SetValue(null, null);
            try
            {
                return action();
            }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", saved);
                TimeZoneInfo.ClearCachedData();
                current.SetValue(null, null);
            }
        }

        [Fact]
        public void Emlx()
        {
            string inbox = Folder(Convert("convert_emails", 3, 9) + ".pst", Inbox);
            byte[] emlx = File.ReadAllBytes(Path.Combine(inbox, "1.emlx"));
            int newline = Array.IndexOf(emlx, (byte)'\n');
            int length = int.Parse(Encoding.ASCII.GetString(emlx, 0, newline));
            AssertReport(MimeMessage.Load(new MemoryStream(emlx, newline + 1, length)));
            Assert.Contains("<plist version=\"1.0\">", Encoding.UTF8.GetString(emlx, newline + 1 + length, emlx.Length - newline - 1 - length));
            // A file that is no archive: its error shows instead of the completion.
            var shown = new List<string>();
            Convert("convert_emails", 3, 9, shown: shown, damaged: true);
            Assert.NotEmpty(shown);
            Assert.DoesNotContain(shown, t => t.Contains("Migration Completed"));
        }

        [Fact]
        public void MboxOneFilePerFolder()
        {
            string mbox = Folder(Convert("ExportFoldersToFolderFiles", 4), Inbox) + ".mbox";
            var messages = new List<MimeMessage>();
            using (var stream = File.OpenRead(mbox))
            {
                var parser = new MimeParser(stream, MimeFormat.Mbox);
                while (!parser.IsEndOfStream)
                    messages.Add(parser.ParseMessage());
            }
            Assert.Equal(3, messages.Count);
            AssertReport(messages[0]);
            Assert.Equal(Greeting, messages[1].Subject);
        }

        [Fact]
        public void HtmlAndText()
        {
            string inbox = Folder(Convert("ExportFoldersToHtml", 5, 9), Inbox);
            string page = File.ReadAllText(Path.Combine(inbox, "1.html"));
            Assert.Contains("Quarterly report", page);
            Assert.Contains("Bob Builder", page);
            Assert.Contains("Hello Bob,", page);
            Assert.Contains("href=\"1_files/report.txt\"", page);
            Assert.Equal("Revenue: 42", File.ReadAllText(Path.Combine(inbox, "1_files", "report.txt")));
            Assert.Contains("Schöne <b>Grüße</b>", File.ReadAllText(Path.Combine(inbox, "2.html")));

            inbox = Folder(Convert("ExportFoldersToHtml", 9, 9), Inbox);
            string text = File.ReadAllText(Path.Combine(inbox, "2.txt"));
            Assert.Contains("Subject: " + Greeting, text);
            Assert.Contains("Schöne Grüße", text);
            Assert.Contains(Report, File.ReadAllText(Path.Combine(inbox, "1.txt")));
        }

        [Fact]
        public void Mht()
        {
            var mht = MimeMessage.Load(Path.Combine(Folder(Convert("ExportFoldersToMht", 14, 9), Inbox), "1.mht"));
            Assert.Equal("Quarterly report", mht.Subject);
            Assert.Equal("bob@example.com", mht.To.Mailboxes.First().Address);
            Assert.Contains("Hello Bob,", mht.HtmlBody);
            var resource = mht.BodyParts.OfType<MimePart>().Single(p => p.FileName == "report.txt");
            Assert.Equal("report.txt", resource.ContentLocation.ToString());
        }

        [Fact]
        public void CsvOfMessagesContactsAndEvents()
        {
            string output = Convert("ExportFoldersToFolderFiles", 13);
            var inbox = ReadCsv(Folder(output, Inbox) + ".csv");
            Assert.Equal(new[] { "Date", "Subject", "Body", "From", "To", "CC", "" }, inbox[0]);
            Assert.Equal("Quarterly report", inbox[1][1]);
            Assert.Equal(Report, inbox[1][2].Replace("\r\n", "\n"));
            Assert.Equal("alice@example.com", inbox[1][3]);
            Assert.Equal("\"Bob Builder\" <bob@example.com>, carol@example.com", inbox[1][4]);
            Assert.Equal(Greeting, inbox[2][1]);

            var contacts = ReadCsv(Folder(output, "Local/Address Book") + ".csv");
            var carol = contacts[0].Zip(contacts[1], (k, v) => new KeyValuePair<string, string>(k, v)).ToDictionary(p => p.Key, p => p.Value);
            Assert.Equal("Carol", carol["First Name"]);
            Assert.Equal("Jones", carol["Last Name"]);
            Assert.Equal("Acme", carol["Company"]);
            Assert.Equal("+1 555 0100", carol["Mobile Phone"]);
            Assert.Equal("carol@example.com", carol["E-mail Address"]);

            var events = ReadCsv(Folder(output, "Local/Calendar") + ".csv");
            Assert.Equal("Team meeting", events[1][0]);
            Assert.Equal(new DateTime(2024, 3, 7, 9, 0, 0), DateTime.Parse(events[1][1]));
            Assert.Equal("Room 1", events[1][10]);
        }

        [Fact]
        public void NamingOptionsAndStop()
        {
            string inbox = Folder(Convert("ExportFoldersToEml", 2, 0), Inbox);
            Assert.True(File.Exists(Path.Combine(inbox, "Quarterly report_5-3-2024.eml")));
            Assert.True(File.Exists(Path.Combine(inbox, Greeting + "_6-3-2024.eml")));
            // From + Subject + Date: the address's quotes and angle brackets made safe for the file system.
            inbox = Folder(Convert("ExportFoldersToEml", 2, 1), Inbox);
            Assert.True(File.Exists(Path.Combine(inbox, "_Alice Example_ _alice@example.com__Quarterly report_2024-3-5.eml")));

            var shown = new List<string>();
            string output = Convert("ExportFoldersToEml", 2, 9, true, shown);
            Assert.False(Directory.Exists(Folder(output, Inbox)));
            Assert.Contains(shown, t => t.Contains("There are No OLM files to convert"));
        }

        [Fact]
        public void DecodingTable()
        {
            UI.Run(() =>
            {
                var window = new MainWindow();
                string Decode(string text)
                {
                    var arguments = new object[] { text };
                    typeof(MainWindow).GetMethod("ReplaceEncodedCharacters", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, arguments);
                    return (string)arguments[0];
                }
                // Quoted-printable UTF-8 where the text says so (its '_' a space), character references otherwise.
                Assert.Equal("=?utf-8?Q?Caf\u00e9 cr\u00e8me?=", Decode("=?utf-8?Q?Caf=C3=A9_cr=C3=A8me?="));
                Assert.Equal("A & B \u00c9t\u00e9 =C2=A9", Decode("A &#38; B &#201t&#233 =C2=A9"));
                Assert.Equal("plain_text =C3=A9", Decode("plain_text =C3=A9"));
                window.Dispose();
            });
        }

        // RFC 4180 records: quoted fields, doubled quotes, line breaks inside quotes.
        static List<string[]> ReadCsv(string file)
        {
            string text = File.ReadAllText(file);
            var records = new List<string[]>();
            var fields = new List<string>();
            var field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted && c == '"' && i + 1 < text.Length && text[i + 1] == '"')
                    field.Append(text[++i]);
                else if (c == '"')
                    quoted = !quoted;
                else if (!quoted && c == ',')
                {
                    fields.Add(field.ToString());
                    field.Clear();
                }
                else if (!quoted && (c == '\n' || c == '\r'))
                {
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                        i++;
                    fields.Add(field.ToString());
                    field.Clear();
                    records.Add(fields.ToArray());
                    fields.Clear();
                }
                else
                    field.Append(c);
            }
            return records;
        }
    }
}
