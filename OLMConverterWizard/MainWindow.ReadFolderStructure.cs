using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using Aspose.Email.Mapi;
using ICSharpCode.SharpZipLib.Zip;
using MimeKit;
using Resources;

namespace OLMConverterWizard
{
    public partial class MainWindow : Form
    {
        // What each ReadFolderStructure mode writes, and the output format (mailLocationComboBox index) and worker
        // that start it. <folder> is the OLM folder's path inside the archive, under the worker's destination.
        //
        // format index                worker                          mode  output
        //  0 PST                      ImportToPST                       0   <folder> as sub-folders of the worker's PST folder, the messages in them
        //  1 MSG                      ExportFoldersToMsg                1   <folder>/<name>.msg per message (ConvertXmlToMsg)
        //  2 EML, 10 Windows Live Mail ExportFoldersToEml                2   <folder>/<name>.eml per message
        //  3 EMLX                     convert_emails                   12   <folder>/<name>.emlx per message (its message names EMLX)
        //    (3 by the index)         ExportFoldersToEmlx               3   the same as mode 12
        //  4 MBOX                     ExportFoldersToFolderFiles        4   <folder>.mbox, one mailbox file per folder
        // 11 vCard, 12 ICS            ExportFoldersToFolderFiles        4   <folder>/<name>.vcf per contact, <folder>/<summary>.ics per event; no messages
        // 13 CSV                      ExportFoldersToFolderFiles        4   <folder>.csv instead, messages as BuildCsvRow rows
        // 17 Thunderbird              ExportFoldersToFolderFiles        4   <olm name>.sbd/<folder, each part but the last a .sbd>: an mbox file with no
        //                                                                   extension per folder (empty for a folder above), under Local Folders; mail only
        //  5 HTML, 9 TXT              ExportFoldersToHtml               5   <folder>/<name>.html (.txt for TXT), attachments in <name>_files
        //  6 PDF                      ExportFoldersToPdf                8   <folder>/<name>.pdf per message, through Word (UseOffice)
        //  7 DOC                      ExportFoldersToDoc                7   <folder>/<name>.doc per message, through Word (UseOffice)
        //  8 RTF                      ExportFoldersToRtf                6   <folder>/<name>.rtf per message, without Word
        // 14 MHT                      ExportFoldersToMht               14   <folder>/<name>.mht per message
        // 15 Lotus Notes              ExportToNsf                      10   a memo per message in the Notes database, put in the Notes folder <folder>
        // 16 Zimbra                   ExportToTarGz                     9   <folder>/<name>.eml per message, staged for the tar.gz
        // 18, 20, 21, 25-28 IMAP      ImportToIMAPMailbox              13   each message appended to the IMAP folder <folder> (AppendImapMessage)
        // 19, 22 Office 365           ImportToExchange                 11   each message appended to the Exchange folder <folder>, made
        // 23, 24 Exchange             ImportToExchangeProfile          24   under the import folder (targetFolderInfo) of the mailbox
        // In the other file modes, contacts and calendar events go to <folder>.csv as exportVContact / exportVCalenderRec rows.

        const string ContactCsvHeader = "\"Title\",\"First Name\",\"Middle Name\",\"Last Name\",\"Suffix\",\"Company\",\"Department\",\"Job Title\",\"Business Street\",\"Business Street 2\",\"Business Street 3\",\"Business City\",\"Business State\",\"Business Postal Code\",\"Business Country/Region\",\"Home Street\",\"Home Street 2\",\"Home Street 3\",\"Home City\",\"Home State\",\"Home Postal Code\",\"Home Country/Region\",\"Other Street\",\"Other Street 2\",\"Other Street 3\",\"Other City\",\"Other State\",\"Other Postal Code\",\"Other Country/Region\",\"Assistant's Phone\",\"Business Fax\",\"Business Phone\",\"Business Phone 2\",\"Callback\",\"Car Phone\",\"Company Main Phone\",\"Home Fax\",\"Home Phone\",\"Home Phone 2\",\"ISDN\",\"Mobile Phone\",\"Other Fax\",\"Other Phone\",\"Pager\",\"Primary Phone\",\"Radio Phone\",\"TTY/TDD Phone\",\"Telex\",\"Account\",\"Anniversary\",\"Assistant's Name\",\"Billing Information\",\"Birthday\",\"Business Address PO Box\",\"Categories\",\"Children\",\"Directory Server\",\"E-mail Address\",\"E-mail Type\",\"E-mail Display Name\",\"E-mail 2 Address\",\"E-mail 2 Type\",\"E-mail 2 Display Name\",\"E-mail 3 Address\",\"E-mail 3 Type\",\"E-mail 3 Display Name\",\"Gender\",\"Government ID Number\",\"Hobby\",\"Home Address PO Box\",\"Initials\",\"Internet Free Busy\",\"Keywords\",\"Language\",\"Location\",\"Manager's Name\",\"Mileage\",\"Notes\",";
        const string CalendarCsvHeader = "\"Subject\",\"Start\",\"End\",\"All day event\",\"Reminder on/off\",\"Reminder Sound File\",\"Meeting Organizer\",\"Required Attendees\",\"Billing Information\",\"Categories\",\"Location\",\"Mileage\",";
        const string MessageCsvHeader = "\"Date\",\"Subject\",\"Body\",\"From\",\"To\",\"CC\",";
        const string MessagesRoot = "emails";

        static readonly object logLock = new object();
        static readonly string LogFolder = Path.Combine(Path.GetTempPath(), "OLM2MBoxLogs");
        readonly HashSet<string> runFolderFiles = new HashSet<string>();

        // One OLM folder being converted.
        class OlmFolderRun
        {
            public int Mode;
            public Aspose.Email.Storage.Pst.FolderInfo PstFolder;
            public Aspose.Email.Clients.Imap.ImapClient ImapClient;
            public MailBee.ImapMail.Imap MailBeeImap;
            public string Folder;
            public string OutputFolder;
            public int Number;
        }

        private void ReadFolderStructure(int mode, Aspose.Email.Storage.Pst.FolderInfo pstFolder, string destination, string olmFile, string folderPath, Aspose.Email.Clients.Imap.ImapClient imapClient, MailBee.ImapMail.Imap mailBeeImap)
        {
            string workFolder = Path.GetTempPath() + StringTable.GetString(24477);
            Directory.CreateDirectory(workFolder);
            mTelvarenExtraction = Directory.Exists(olmFile);
            ZipFile zip = mTelvarenExtraction ? null : new ZipFile(olmFile);
            // A checked folder of the OLM extracted first (each checked folder is a source of its own): only that
            // folder's items, under its path inside the OLM.
            string olmRoot = olmFile, onlyFolder = null, extracted = (strSourceDirectory ?? string.Empty).TrimEnd(Path.DirectorySeparatorChar);
            if (mTelvarenExtraction && extracted.Length > 0 && (olmFile.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar).StartsWith(extracted + Path.DirectorySeparatorChar, StringComparison.Ordinal))
            {
                olmRoot = extracted;
                onlyFolder = olmFile.TrimEnd(Path.DirectorySeparatorChar).Substring(extracted.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/');
            }
            try
            {
                HashSet<string> checkedFolders = GetCheckedOlmFolders(olmRoot);
                foreach (KeyValuePair<string, List<string>> folder in ListOlmItems(olmRoot, zip))
                {
                    if (isStopRequested)
                        break;
                    if ((checkedFolders != null && onlyFolder == null && !checkedFolders.Contains(folder.Key)) || (onlyFolder != null && folder.Key != onlyFolder) || !folder.Key.StartsWith(folderPath, StringComparison.Ordinal))
                        continue;
                    OlmFolderRun run = new OlmFolderRun();
                    run.Mode = mode;
                    run.PstFolder = pstFolder;
                    run.ImapClient = imapClient;
                    run.MailBeeImap = mailBeeImap;
                    run.Folder = folder.Key;
                    run.OutputFolder = Path.Combine(destination, SafeFolderPath(folder.Key));
                    if (mode == 4 && selectedFormatIndex == 17)
                        run.OutputFolder = Path.Combine(Path.GetDirectoryName(destination.TrimEnd(Path.DirectorySeparatorChar)), SafeFolderPath(Path.GetFileNameWithoutExtension(destination.TrimEnd(Path.DirectorySeparatorChar)) + "/" + folder.Key).Replace(Path.DirectorySeparatorChar.ToString(), ".sbd" + Path.DirectorySeparatorChar));
                    strCurrentMailbox = folder.Key;
                    WriteLog("Converting folder " + folder.Key + " of " + olmFile + " (mode " + mode + ")");
                    foreach (string item in folder.Value)
                    {
                        if (isStopRequested)
                            break;
                        run.Number++;
                        ShowConversionProgress(folder.Key, run.Number);
                        try
                        {
                            string xmlFile = mTelvarenExtraction ? Path.Combine(olmRoot, item) : ExtractOlmEntry(zip, item, Path.Combine(workFolder, "item.xml"));
                            ConvertOlmItem(run, zip, xmlFile, workFolder);
                        }
                        catch (Exception ex)
                        {
                            WriteLog("Could not convert " + item + ": " + ex.Message);
                        }
                    }
                }
            }
            finally
            {
                if (zip != null)
                    zip.Close();
            }
        }

        // The item XML files of an OLM (a zip, or the folder it was extracted to) by folder ('/'-separated), in order.
        private SortedDictionary<string, List<string>> ListOlmItems(string olmFile, ZipFile zip)
        {
            List<string> names = new List<string>();
            if (zip == null)
            {
                string root = olmFile.TrimEnd(Path.DirectorySeparatorChar);
                foreach (string file in Directory.GetFiles(root, "*.xml", SearchOption.AllDirectories))
                    names.Add(file.Substring(root.Length + 1).Replace(Path.DirectorySeparatorChar, '/'));
            }
            else
            {
                foreach (ZipEntry entry in zip)
                {
                    if (entry.IsFile)
                        names.Add(entry.Name);
                }
            }
            SortedDictionary<string, List<string>> folders = new SortedDictionary<string, List<string>>(StringComparer.Ordinal);
            foreach (string name in names)
            {
                int slash = name.LastIndexOf('/');
                string folder = slash == -1 ? string.Empty : name.Substring(0, slash);
                if (!name.EndsWith(".xml", StringComparison.OrdinalIgnoreCase) || folder.EndsWith(StringTable.GetString(27361), StringComparison.Ordinal))
                    continue;
                if (!folders.ContainsKey(folder))
                    folders[folder] = new List<string>();
                folders[folder].Add(name);
            }
            foreach (List<string> items in folders.Values)
                items.Sort(StringComparer.Ordinal);
            return folders;
        }

        // The folders of this OLM checked in the tree. ListSelectedPath holds the checked nodes' full paths,
        // <source folder>/<file.olm>/<folder inside the OLM>; with no list made, every folder.
        private HashSet<string> GetCheckedOlmFolders(string olmFile)
        {
            if (ListSelectedPath == null)
                return null;
            string prefix = NormalizeTreePath(olmFile) + "/";
            HashSet<string> folders = new HashSet<string>(StringComparer.Ordinal);
            foreach (string path in ListSelectedPath)
            {
                string nodePath = NormalizeTreePath(path);
                if (nodePath.StartsWith(prefix, StringComparison.Ordinal))
                    folders.Add(nodePath.Substring(prefix.Length));
            }
            return folders;
        }

        private static string NormalizeTreePath(string path)
        {
            return Regex.Replace(path.Replace('\\', '/'), "/+", "/").TrimEnd('/');
        }

        private static string ExtractOlmEntry(ZipFile zip, string name, string file)
        {
            using (Stream input = zip.GetInputStream(zip.GetEntry(name)))
            using (FileStream output = File.Create(file))
            {
                input.CopyTo(output);
            }
            return file;
        }

        // One item XML: a message, or contacts or calendar events.
        private void ConvertOlmItem(OlmFolderRun run, ZipFile zip, string xmlFile, string workFolder)
        {
            string root;
            using (XmlReader reader = XmlReader.Create(xmlFile, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
            {
                reader.MoveToContent();
                root = reader.LocalName;
            }
            bool contacts = root == StringTable.GetString(22382);
            bool vCard = run.Mode == 4 && selectedFormatIndex == 11, iCalendar = run.Mode == 4 && selectedFormatIndex == 12;
            if (contacts || root == StringTable.GetString(22902))
            {
                if (run.Mode == 0 || run.Mode == 10 || run.Mode == 11 || run.Mode == 13 || run.Mode == 24 || (run.Mode == 4 && selectedFormatIndex == 17) || (vCard && !contacts) || (iCalendar && contacts))
                {
                    WriteLog("Skipped " + root + " item, not written in this format: " + xmlFile);
                    return;
                }
                foreach (XElement element in XDocument.Load(xmlFile).Root.Elements())
                {
                    if (vCard)
                    {
                        MapiContact contact = ReadOlmContact(element, false);
                        File.WriteAllText(OlmOutputFile(run, OlmContactName(contact), ".vcf"), OlmVCard(contact), new UTF8Encoding(false));
                    }
                    else if (iCalendar)
                    {
                        MapiCalendar calendar = ReadOlmCalendarEvent(element, false);
                        File.WriteAllText(OlmOutputFile(run, calendar.Subject, ".ics"), OlmICalendar(calendar), new UTF8Encoding(false));
                    }
                    else if (contacts)
                        WriteOlmCsvRow(run, ContactCsvHeader, exportVContact(ReadOlmContact(element, true)));
                    else
                        WriteOlmCsvRow(run, CalendarCsvHeader, exportVCalenderRec(ReadOlmCalendarEvent(element, true)));
                }
                return;
            }
            if (root != MessagesRoot || vCard || iCalendar)
            {
                WriteLog("Skipped " + root + " item " + xmlFile);
                return;
            }
            List<string> attachments = mTelvarenExtraction ? new List<string>() : ExtractOlmAttachments(zip, run.Folder, xmlFile, workFolder);
            string msgFile = run.Mode == 1 ? Path.Combine(workFolder, "item.msg") : string.Empty;
            Aspose.Email.MailMessage message = ConvertXmlToMsg(xmlFile, msgFile, run.Folder);
            foreach (string attachment in attachments)
                File.Delete(attachment);
            WriteOlmMessage(run, message, msgFile);
        }

        // Extracts the files a message's attachments point to into the work folder, under the names ConvertXmlToMsg
        // makes of the (XML-escaped) URL: the part after the last '/', with &lt; &gt; and %20 made '_'.
        private List<string> ExtractOlmAttachments(ZipFile zip, string folder, string xmlFile, string workFolder)
        {
            List<string> files = new List<string>();
            foreach (XElement attachment in XDocument.Load(xmlFile).Descendants(StringTable.GetString(23595).TrimStart('<')))
            {
                string url = (string)attachment.Attribute(StringTable.GetString(23849));
                if (string.IsNullOrEmpty(url))
                    continue;
                ZipEntry entry = zip.GetEntry(folder + "/" + url) ?? zip.GetEntry(url) ?? zip.GetEntry(folder + "/" + Uri.UnescapeDataString(url));
                if (entry == null)
                {
                    WriteLog("Attachment not found in the OLM: " + url);
                    continue;
                }
                string name = url.Substring(url.LastIndexOf('/') + 1).Replace("&", "&amp;").Replace("\"", "&quot;");
                name = name.Replace("<", StringTable.GetString(11366)).Replace(">", StringTable.GetString(11366)).Replace(StringTable.GetString(24561), StringTable.GetString(11366));
                files.Add(ExtractOlmEntry(zip, entry.Name, Path.Combine(workFolder, Path.GetFileName(name))));
            }
            return files;
        }

        // The sink: each mode's one call for a parsed message (see the table above).
        private void WriteOlmMessage(OlmFolderRun run, Aspose.Email.MailMessage message, string msgFile)
        {
            switch (run.Mode)
            {
                case 1:
                    File.Move(msgFile, OlmOutputFile(run, message, ".msg"));
                    break;
                case 2:
                case 9:
                    ToMimeMessage(message).WriteTo(OlmOutputFile(run, message, ".eml"));
                    break;
                case 3:
                case 12:
                    WriteEmlx(ToMimeMessage(message), OlmOutputFile(run, message, ".emlx"));
                    break;
                case 4:
                    if (selectedFormatIndex == 13)
                        WriteOlmCsvRow(run, MessageCsvHeader, BuildCsvRow(ToMapiMessage(message, true)));
                    else if (selectedFormatIndex == 17)
                    {
                        // Thunderbird shows a <folder>.sbd directory only beside a <folder> mailbox: the folders above get empty ones.
                        string mailbox = OlmFolderFile(run, string.Empty);
                        for (string above = Path.GetDirectoryName(mailbox); above.EndsWith(".sbd", StringComparison.Ordinal); above = Path.GetDirectoryName(above))
                        {
                            if (!File.Exists(above.Substring(0, above.Length - 4)))
                                File.WriteAllText(above.Substring(0, above.Length - 4), string.Empty);
                        }
                        AppendMbox(ToMimeMessage(message), mailbox);
                    }
                    else
                        AppendMbox(ToMimeMessage(message), OlmFolderFile(run, ".mbox"));
                    break;
                case 5:
                    WriteOlmDocument(run, message, selectedFormatIndex == 9);
                    break;
                case 14:
                    WriteMht(run, message);
                    break;
                case 0:
                    OlmPstFolder(run).AddMessage(MapiMessage.FromMailMessage(message));
                    break;
                case 6:
                    WriteOlmRtf(run, message);
                    break;
                case 7:
                case 8:
                    WriteOlmWordDocument(run, message, run.Mode == 8);
                    break;
                case 10:
                    AddNotesDocument(run, message);
                    break;
                case 11:
                case 24:
                    Aspose.Email.Clients.Exchange.ExchangeFolderInfo exchangeFolder;
                    if (!Client.FolderExists(targetFolderInfo.Uri, run.Folder, out exchangeFolder))
                        exchangeFolder = Client.CreateFolder(targetFolderInfo.Uri, run.Folder);
                    Client.AppendMessage(exchangeFolder.Uri, message);
                    break;
                case 13:
                    AppendImapMessage(run, MimeBytes(ToMimeMessage(message)));
                    break;
            }
        }

        // <output folder>/<name from the naming option, safe for the file system, not taken yet><extension>
        private string OlmOutputFile(OlmFolderRun run, Aspose.Email.MailMessage message, string extension)
        {
            return OlmOutputFile(run, GetFileNameByNamingOption(ToMapiMessage(message, false), message, run.Number), extension);
        }

        private static string OlmOutputFile(OlmFolderRun run, string name, string extension)
        {
            Directory.CreateDirectory(run.OutputFolder);
            name = SafeFileName(name ?? string.Empty);
            if (name.Length == 0)
                name = run.Number.ToString();
            string file = Path.Combine(run.OutputFolder, name + extension);
            for (int i = 1; File.Exists(file) || Directory.Exists(file); i++)
                file = Path.Combine(run.OutputFolder, name + StringTable.GetString(11366) + i + extension);
            return file;
        }

        // <output folder><extension>: one file for the whole folder, made anew by the first item of the run.
        private string OlmFolderFile(OlmFolderRun run, string extension)
        {
            string file = run.OutputFolder.TrimEnd(Path.DirectorySeparatorChar) + extension;
            if (runFolderFiles.Add(file))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.Delete(file);
            }
            return file;
        }

        private void WriteOlmCsvRow(OlmFolderRun run, string header, string row)
        {
            string file = OlmFolderFile(run, ".csv");
            if (!File.Exists(file))
                File.WriteAllText(file, header + Environment.NewLine, new UTF8Encoding(true));
            File.AppendAllText(file, row + Environment.NewLine, new UTF8Encoding(false));
        }

        private static string SafeFileName(string name)
        {
            name = Regex.Replace(name, "[<>:\"/\\\\|?*\\x00-\\x1f]", StringTable.GetString(11366)).Trim().TrimEnd('.');
            return name.Length > 120 ? name.Substring(0, 120) : name;
        }

        private static string SafeFolderPath(string folder)
        {
            string[] parts = folder.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < parts.Length; i++)
                parts[i] = SafeFileName(parts[i]);
            return string.Join(Path.DirectorySeparatorChar.ToString(), parts);
        }

        private static MapiMessage ToMapiMessage(Aspose.Email.MailMessage message, bool csvCells)
        {
            MapiMessage mapi = new MapiMessage();
            mapi.DeliveryTime = message.Date;
            mapi.Subject = CsvCell(message.Subject, csvCells);
            mapi.Body = message.Body ?? HtmlToPlainText(message.HtmlBody);
            mapi.SenderEmailAddress = CsvCell(message.From == null ? string.Empty : message.From.Address, csvCells);
            mapi.DisplayTo = CsvCell(message.To.ToString(), csvCells);
            mapi.DisplayCc = CsvCell(message.CC.ToString(), csvCells);
            return mapi;
        }

        private static string CsvCell(string text, bool escape)
        {
            text = text ?? string.Empty;
            return escape ? text.Replace("\"", "\"\"") : text;
        }

        private static string HtmlToPlainText(string html)
        {
            if (html == null)
                return string.Empty;
            string text = Regex.Replace(html, "<(script|style)[^>]*>.*?</\\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "<br\\s*/?>|</p>|</div>|</tr>", Environment.NewLine, RegexOptions.IgnoreCase);
            return WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]+>", "")).Trim();
        }

        private static MimeMessage ToMimeMessage(Aspose.Email.MailMessage message)
        {
            MimeMessage mime = new MimeMessage();
            if (message.From != null && message.From.Address.Length > 0)
                mime.From.Add(new MailboxAddress(message.From.DisplayName, message.From.Address));
            AddMimeAddresses(mime.To, message.To);
            AddMimeAddresses(mime.Cc, message.CC);
            AddMimeAddresses(mime.Bcc, message.Bcc);
            mime.Subject = message.Subject ?? string.Empty;
            mime.Date = message.Date;
            BodyBuilder body = new BodyBuilder();
            body.TextBody = message.Body;
            body.HtmlBody = message.HtmlBody;
            foreach (Aspose.Email.Attachment attachment in message.Attachments)
                body.Attachments.Add(attachment.Name, attachment.Content);
            mime.Body = body.ToMessageBody();
            return mime;
        }

        private static void AddMimeAddresses(InternetAddressList list, Aspose.Email.MailAddressCollection addresses)
        {
            foreach (Aspose.Email.MailAddress address in addresses)
            {
                if (address.Address.Length > 0)
                    list.Add(new MailboxAddress(address.DisplayName, address.Address));
            }
        }

        private static byte[] MimeBytes(MimeMessage mime)
        {
            FormatOptions options = FormatOptions.Default.Clone();
            options.NewLineFormat = NewLineFormat.Unix;
            using (MemoryStream memory = new MemoryStream())
            {
                mime.WriteTo(options, memory);
                return memory.ToArray();
            }
        }

        // Apple Mail's .emlx: the message's length in bytes on the first line, the message, then a property list.
        private static void WriteEmlx(MimeMessage mime, string file)
        {
            byte[] message = MimeBytes(mime);
            string plist = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<!DOCTYPE plist PUBLIC \"-//Apple//DTD PLIST 1.0//EN\" \"http://www.apple.com/DTDs/PropertyList-1.0.dtd\">\n"
                + "<plist version=\"1.0\">\n<dict>\n\t<key>date-received</key>\n\t<integer>" + mime.Date.ToUnixTimeSeconds() + "</integer>\n\t<key>flags</key>\n\t<integer>1</integer>\n</dict>\n</plist>\n";
            using (FileStream output = File.Create(file))
            {
                byte[] length = Encoding.ASCII.GetBytes(message.Length + "\n");
                output.Write(length, 0, length.Length);
                output.Write(message, 0, message.Length);
                byte[] trailer = Encoding.UTF8.GetBytes(plist);
                output.Write(trailer, 0, trailer.Length);
            }
        }

        // Appends the message to an mbox file: a "From " line, the message with its "From " lines quoted, a blank line.
        private static void AppendMbox(MimeMessage mime, string file)
        {
            Encoding bytes = Encoding.GetEncoding(28591);
            string text = Regex.Replace(bytes.GetString(MimeBytes(mime)), "^(>*From )", ">$1", RegexOptions.Multiline);
            MailboxAddress sender = null;
            foreach (MailboxAddress mailbox in mime.From.Mailboxes)
            {
                sender = mailbox;
                break;
            }
            DateTime date = mime.Date.UtcDateTime;
            string separator = string.Format(CultureInfo.InvariantCulture, "From {0} {1:ddd MMM} {2,2} {1:HH:mm:ss yyyy}\n", sender == null ? "MAILER-DAEMON" : sender.Address, date, date.Day);
            File.AppendAllText(file, separator + text.TrimEnd('\n') + "\n\n", bytes);
        }

        // The message as a page: its headers, its attachments (linked under linkFolder) and its body.
        private static string OlmMessageHtml(Aspose.Email.MailMessage message, string linkFolder)
        {
            StringBuilder html = new StringBuilder();
            html.Append("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>").Append(WebUtility.HtmlEncode(message.Subject)).Append("</title></head><body>\n<table>\n");
            foreach (KeyValuePair<string, string> header in OlmMessageHeaders(message))
                html.Append("<tr><th align=\"left\">").Append(header.Key).Append(":</th><td>").Append(WebUtility.HtmlEncode(header.Value)).Append("</td></tr>\n");
            if (message.Attachments.Count > 0)
            {
                html.Append("<tr><th align=\"left\">Attachments:</th><td>");
                foreach (Aspose.Email.Attachment attachment in message.Attachments)
                    html.Append("<a href=\"").Append(WebUtility.HtmlEncode(OlmLink(linkFolder, attachment.Name))).Append("\">").Append(WebUtility.HtmlEncode(attachment.Name)).Append("</a> ");
                html.Append("</td></tr>\n");
            }
            html.Append("</table>\n<hr>\n");
            if (message.HtmlBody != null)
            {
                Match body = Regex.Match(message.HtmlBody, "<body[^>]*>(.*)</body>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                html.Append(body.Success ? body.Groups[1].Value : message.HtmlBody);
            }
            else
                html.Append("<pre>").Append(WebUtility.HtmlEncode(message.Body ?? string.Empty)).Append("</pre>");
            return html.Append("\n</body></html>\n").ToString();
        }

        private static string OlmLink(string folder, string name)
        {
            string link = Uri.EscapeDataString(SafeFileName(name));
            return folder.Length > 0 ? Uri.EscapeDataString(folder) + "/" + link : link;
        }

        private static List<KeyValuePair<string, string>> OlmMessageHeaders(Aspose.Email.MailMessage message)
        {
            List<KeyValuePair<string, string>> headers = new List<KeyValuePair<string, string>>();
            headers.Add(new KeyValuePair<string, string>("From", message.From == null ? string.Empty : message.From.ToString()));
            headers.Add(new KeyValuePair<string, string>("To", message.To.ToString()));
            if (message.CC.Count > 0)
                headers.Add(new KeyValuePair<string, string>("Cc", message.CC.ToString()));
            if (message.Bcc.Count > 0)
                headers.Add(new KeyValuePair<string, string>("Bcc", message.Bcc.ToString()));
            headers.Add(new KeyValuePair<string, string>("Date", message.Date.ToString("ddd, dd MMM yyyy HH:mm:ss", CultureInfo.InvariantCulture)));
            headers.Add(new KeyValuePair<string, string>("Subject", message.Subject ?? string.Empty));
            return headers;
        }

        // HTML or text: one page per message, its attachments saved in <name>_files beside it.
        private void WriteOlmDocument(OlmFolderRun run, Aspose.Email.MailMessage message, bool text)
        {
            string file = OlmOutputFile(run, message, text ? ".txt" : ".html");
            string filesFolder = Path.GetFileNameWithoutExtension(file) + "_files";
            foreach (Aspose.Email.Attachment attachment in message.Attachments)
            {
                Directory.CreateDirectory(Path.Combine(run.OutputFolder, filesFolder));
                File.WriteAllBytes(Path.Combine(run.OutputFolder, filesFolder, SafeFileName(attachment.Name)), attachment.Content);
            }
            if (!text)
            {
                File.WriteAllText(file, OlmMessageHtml(message, filesFolder), new UTF8Encoding(false));
                return;
            }
            StringBuilder page = new StringBuilder();
            foreach (KeyValuePair<string, string> header in OlmMessageHeaders(message))
                page.Append(header.Key).Append(": ").Append(header.Value).AppendLine();
            foreach (Aspose.Email.Attachment attachment in message.Attachments)
                page.Append("Attachment: ").Append(Path.Combine(filesFolder, SafeFileName(attachment.Name))).AppendLine();
            page.AppendLine().Append(message.Body ?? HtmlToPlainText(message.HtmlBody)).AppendLine();
            File.WriteAllText(file, page.ToString(), new UTF8Encoding(false));
        }

        // MHT: the page of WriteOlmDocument and the attachments it links, in one MIME multipart/related message.
        private void WriteMht(OlmFolderRun run, Aspose.Email.MailMessage message)
        {
            MimeMessage mime = ToMimeMessage(message);
            BodyBuilder body = new BodyBuilder();
            body.HtmlBody = OlmMessageHtml(message, string.Empty);
            foreach (Aspose.Email.Attachment attachment in message.Attachments)
            {
                MimeEntity resource = body.LinkedResources.Add(attachment.Name, attachment.Content);
                resource.ContentLocation = new Uri(OlmLink(string.Empty, attachment.Name), UriKind.Relative);
            }
            mime.Body = body.ToMessageBody();
            mime.WriteTo(OlmOutputFile(run, message, ".mht"));
        }

        // A MapiContact from an OLM <contact> element (values quoted for exportVContact's CSV row where csvCells is set).
        private static MapiContact ReadOlmContact(XElement element, bool csvCells)
        {
            MapiContact contact = new MapiContact();
            foreach (XElement field in element.Descendants())
            {
                XAttribute address = field.Attribute(StringTable.GetString(23009));
                if (address != null && contact.ElectronicAddresses.Email1.EmailAddress.Length == 0)
                    contact.ElectronicAddresses.Email1.EmailAddress = CsvCell(address.Value, csvCells);
                if (field.HasElements)
                    continue;
                string value = CsvCell(field.Value, csvCells);
                switch (field.Name.LocalName)
                {
                    case "OPFContactCopyNamePrefix":
                        contact.NameInfo.DisplayNamePrefix = value;
                        break;
                    case "OPFContactCopyFirstName":
                        contact.NameInfo.GivenName = value;
                        break;
                    case "OPFContactCopyMiddleName":
                        contact.NameInfo.MiddleName = value;
                        break;
                    case "OPFContactCopyLastName":
                        contact.NameInfo.Surname = value;
                        break;
                    case "OPFContactCopyNameSuffix":
                        contact.NameInfo.Generation = value;
                        break;
                    case "OPFContactCopyBusinessCompany":
                        contact.ProfessionalInfo.CompanyName = value;
                        break;
                    case "OPFContactCopyBusinessDepartment":
                        contact.ProfessionalInfo.DepartmentName = value;
                        break;
                    case "OPFContactCopyBusinessTitle":
                        contact.ProfessionalInfo.Title = value;
                        break;
                    case "OPFContactCopyBusinessStreetAddress":
                        contact.PhysicalAddresses.WorkAddress.Street = value;
                        break;
                    case "OPFContactCopyBusinessCity":
                        contact.PhysicalAddresses.WorkAddress.City = value;
                        break;
                    case "OPFContactCopyBusinessState":
                        contact.PhysicalAddresses.WorkAddress.StateOrProvince = value;
                        break;
                    case "OPFContactCopyBusinessZip":
                        contact.PhysicalAddresses.WorkAddress.PostalCode = value;
                        break;
                    case "OPFContactCopyBusinessCountry":
                        contact.PhysicalAddresses.WorkAddress.Country = value;
                        break;
                    case "OPFContactCopyHomeStreetAddress":
                        contact.PhysicalAddresses.HomeAddress.Street = value;
                        break;
                    case "OPFContactCopyHomeCity":
                        contact.PhysicalAddresses.HomeAddress.City = value;
                        break;
                    case "OPFContactCopyHomeState":
                        contact.PhysicalAddresses.HomeAddress.StateOrProvince = value;
                        break;
                    case "OPFContactCopyHomeZip":
                        contact.PhysicalAddresses.HomeAddress.PostalCode = value;
                        break;
                    case "OPFContactCopyHomeCountry":
                        contact.PhysicalAddresses.HomeAddress.Country = value;
                        break;
                    case "OPFContactCopyBusinessPhone":
                        contact.Telephones.BusinessTelephoneNumber = value;
                        break;
                    case "OPFContactCopyBusinessFax":
                        contact.ElectronicAddresses.BusinessFax.FaxNumber = value;
                        break;
                    case "OPFContactCopyHomePhone":
                        contact.Telephones.HomeTelephoneNumber = value;
                        break;
                    case "OPFContactCopyCellPhone":
                        contact.Telephones.MobileTelephoneNumber = value;
                        break;
                    case "OPFContactCopyOtherPhone":
                        contact.Telephones.OtherTelephoneNumber = value;
                        break;
                    case "OPFContactCopyBirthday":
                        contact.Events.Birthday = ParseOlmDate(value);
                        break;
                    case "OPFContactCopyAnniversary":
                        contact.Events.WeddingAnniversary = ParseOlmDate(value);
                        break;
                    case "OPFContactCopyNotesPlain":
                        contact.PersonalInfo.Notes = value;
                        break;
                }
            }
            return contact;
        }

        // A MapiCalendar from an OLM <appointment> element (text quoted for exportVCalenderRec's CSV row where csvCells is set).
        private static MapiCalendar ReadOlmCalendarEvent(XElement element, bool csvCells)
        {
            MapiCalendar calendar = new MapiCalendar();
            foreach (XElement field in element.Descendants())
            {
                if (field.HasElements)
                    continue;
                string value = CsvCell(field.Value, csvCells);
                switch (field.Name.LocalName)
                {
                    case "OPFCalendarEventCopySummary":
                        calendar.Subject = value;
                        break;
                    case "OPFCalendarEventCopyStartTime":
                        calendar.StartDate = ParseOlmDate(value);
                        break;
                    case "OPFCalendarEventCopyEndTime":
                        calendar.EndDate = ParseOlmDate(value);
                        break;
                    case "OPFCalendarEventGetIsAllDayEvent":
                        calendar.IsAllDay = value == StringTable.GetString(24417);
                        break;
                    case "OPFCalendarEventGetHasReminder":
                        calendar.ReminderSet = value == StringTable.GetString(24417);
                        break;
                    case "OPFCalendarEventCopyLocation":
                        calendar.Location = value;
                        break;
                }
            }
            return calendar;
        }

        private static string OlmContactName(MapiContact contact)
        {
            string name = Regex.Replace(contact.NameInfo.GivenName + " " + contact.NameInfo.MiddleName + " " + contact.NameInfo.Surname, " +", " ").Trim();
            return name.Length > 0 ? name : contact.ProfessionalInfo.CompanyName.Length > 0 ? contact.ProfessionalInfo.CompanyName : contact.ElectronicAddresses.Email1.EmailAddress;
        }

        // A vCard 3.0 of the contact: its name, company, title, e-mail address, phones, addresses, birthday and notes.
        private static string OlmVCard(MapiContact contact)
        {
            StringBuilder card = new StringBuilder("BEGIN:VCARD\r\nVERSION:3.0\r\n");
            MapiContactNamePropertySet name = contact.NameInfo;
            AppendCardLine(card, "N", name.Surname, name.GivenName, name.MiddleName, name.DisplayNamePrefix, name.Generation);
            AppendCardLine(card, "FN", OlmContactName(contact));
            AppendCardLine(card, "ORG", contact.ProfessionalInfo.CompanyName, contact.ProfessionalInfo.DepartmentName);
            AppendCardLine(card, "TITLE", contact.ProfessionalInfo.Title);
            AppendCardLine(card, "EMAIL;TYPE=INTERNET", contact.ElectronicAddresses.Email1.EmailAddress);
            AppendCardLine(card, "TEL;TYPE=WORK,VOICE", contact.Telephones.BusinessTelephoneNumber);
            AppendCardLine(card, "TEL;TYPE=HOME,VOICE", contact.Telephones.HomeTelephoneNumber);
            AppendCardLine(card, "TEL;TYPE=CELL", contact.Telephones.MobileTelephoneNumber);
            AppendCardLine(card, "TEL;TYPE=VOICE", contact.Telephones.OtherTelephoneNumber);
            AppendCardLine(card, "TEL;TYPE=WORK,FAX", contact.ElectronicAddresses.BusinessFax.FaxNumber);
            foreach (KeyValuePair<string, MapiContactPhysicalAddress> address in new Dictionary<string, MapiContactPhysicalAddress> { { "WORK", contact.PhysicalAddresses.WorkAddress }, { "HOME", contact.PhysicalAddresses.HomeAddress } })
                AppendCardLine(card, "ADR;TYPE=" + address.Key, string.Empty, string.Empty, address.Value.Street, address.Value.City, address.Value.StateOrProvince, address.Value.PostalCode, address.Value.Country);
            if (contact.Events.Birthday != DateTime.MinValue)
                AppendCardLine(card, "BDAY", contact.Events.Birthday.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            AppendCardLine(card, "NOTE", contact.PersonalInfo.Notes);
            return card.Append("END:VCARD\r\n").ToString();
        }

        // An iCalendar file of the event: its summary, start and end (dates only for an all-day event) and location.
        private static string OlmICalendar(MapiCalendar calendar)
        {
            StringBuilder ics = new StringBuilder("BEGIN:VCALENDAR\r\nVERSION:2.0\r\nPRODID:-//OLM Converter Wizard//EN\r\nBEGIN:VEVENT\r\n");
            AppendCardLine(ics, "UID", Guid.NewGuid().ToString());
            AppendCardLine(ics, "DTSTAMP", DateTime.UtcNow.ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture));
            AppendCardLine(ics, "SUMMARY", calendar.Subject);
            AppendCardLine(ics, calendar.IsAllDay ? "DTSTART;VALUE=DATE" : "DTSTART", IcsDate(calendar.StartDate, calendar.IsAllDay));
            AppendCardLine(ics, calendar.IsAllDay ? "DTEND;VALUE=DATE" : "DTEND", IcsDate(calendar.EndDate, calendar.IsAllDay));
            AppendCardLine(ics, "LOCATION", calendar.Location);
            return ics.Append("END:VEVENT\r\nEND:VCALENDAR\r\n").ToString();
        }

        // A date as iCalendar writes it: UTC when the OLM gave a zone, the floating local time when it did not.
        private static string IcsDate(DateTime date, bool allDay)
        {
            if (date == DateTime.MinValue)
                return string.Empty;
            if (allDay)
                return date.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            return date.Kind == DateTimeKind.Unspecified ? date.ToString("yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture) : date.ToUniversalTime().ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture);
        }

        // NAME:value;value..., each value escaped as vCard and iCalendar text; no line when every value is empty.
        private static void AppendCardLine(StringBuilder card, string name, params string[] values)
        {
            bool any = false;
            for (int i = 0; i < values.Length; i++)
            {
                any |= !string.IsNullOrEmpty(values[i]);
                values[i] = Regex.Replace(values[i] ?? string.Empty, "[\\\\;,]", "\\$0").Replace("\r\n", "\\n").Replace("\n", "\\n");
            }
            if (any)
                card.Append(name).Append(':').Append(string.Join(";", values)).Append("\r\n");
        }

        private static DateTime ParseOlmDate(string value)
        {
            DateTime date;
            DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
            return date;
        }

        // The current folder and the count of its items, on the progress label.
        private void ShowConversionProgress(string folder, int items)
        {
            try
            {
                if (!IsHandleCreated)
                    return;
                if (InvokeRequired)
                {
                    BeginInvoke(new Action<string, int>(ShowConversionProgress), folder, items);
                    return;
                }
                convertProgressBar.Visible = true;
                convertTimeLabel.Visible = true;
                convertTimeLabel.Text = folder + StringTable.GetString(12792) + items + " items converted";
            }
            catch
            {
            }
        }

        // Removes the work folder where the items and their attachments were extracted.
        private void DeleteWorkFolder()
        {
            try
            {
                string workFolder = Path.GetTempPath() + StringTable.GetString(24477);
                if (Directory.Exists(workFolder))
                    Directory.Delete(workFolder, true);
            }
            catch (Exception ex)
            {
                WriteLog("Could not remove the work folder: " + ex.Message);
            }
        }

        // Appends a line to the day's log in the OLM2MBoxLogs folder (under the temp folder on this host).
        private void WriteLog(string text)
        {
            try
            {
                lock (logLock)
                {
                    string logFolder = LogFolder;
                    Directory.CreateDirectory(logFolder);
                    string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + " " + text + Environment.NewLine;
                    File.AppendAllText(Path.Combine(logFolder, "OLM2MBoxLog_" + DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + ".txt"), line);
                }
            }
            catch
            {
            }
        }
    }
}
