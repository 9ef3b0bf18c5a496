using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MimeKit;
using Resources;

namespace OLMConverterWizard
{
    public partial class MainWindow : Form
    {
        // The other runs btnNext_Click starts by CONTENTS_INFO (no output format of this wizard reaches them), on
        // srcMboxFiles into selectPathTextBox.Text. The conversions read MBOX files and one-message files (MSG, EML,
        // HTML), or Notes databases, and write each message through a sink of WriteOlmMessage:
        //   MboxConversion MSG (mode 1), MBOX2EML EML (2), MBOX2HTML HTML (5), MboxWithoutExtnConversion a Notes
        //   database (10); ConvertNSF2MBOX MBOX (4), ConvertNSF2NSF a Notes database (10), ConvertNSF2ODB MSG files
        //   (1), ConvertNSF2PST PST (0).
        // An MBOX's messages go to the folder of its name, a one-message file's to the folder of its folder's name, a
        // Notes database's to <database>/<Notes folder>; a Notes database or PST is made per first part of that path.
        private void MboxConversion() { ConvertMessageFiles(1, false); }
        private void MBOX2EML() { ConvertMessageFiles(2, false); }
        private void MBOX2HTML() { ConvertMessageFiles(5, false); }
        private void MboxWithoutExtnConversion() { ConvertMessageFiles(10, false); }
        private void ConvertNSF2MBOX() { ConvertMessageFiles(4, true); }
        private void ConvertNSF2NSF() { ConvertMessageFiles(10, true); }
        private void ConvertNSF2ODB() { ConvertMessageFiles(1, true); }
        private void ConvertNSF2PST() { ConvertMessageFiles(0, true); }

        // The backup: the files copied into the Backup folder btnNext_Click made, packed into the .tgz it named.
        private void BackupFunctionality()
        {
            CopyAndPack(srcMboxFiles.Cast<string>(), selectPathTextBox.Text, strBackupReportPath);
        }

        // The client's MBOX files (or the Domino databases) packed into the one .tgz file chosen.
        private void ClientBackUpLogic()
        {
            CopyAndPack(srcMboxFiles.Cast<string>(), Path.Combine(Path.GetTempPath() + StringTable.GetString(24477), Path.GetFileNameWithoutExtension(selectPathTextBox.Text)), selectPathTextBox.Text);
        }

        private void DominoBakupLogic()
        {
            ClientBackUpLogic();
        }

        // WriteLog's files, gathered in the working folder btnNext_Click made beside them.
        private void ConvertTelvarenLogs()
        {
            CopyAndPack(Directory.GetFiles(LogFolder).Where(file => !Path.GetFileName(file).StartsWith(StringTable.GetString(3263), StringComparison.Ordinal)), selectPathTextBox.Text, null);
        }

        private void ConvertMessageFiles(int mode, bool fromNotes)
        {
            try
            {
                if (fromNotes || mode == 10)
                {
                    try
                    {
                        objNotesSession = new Domino.NotesSession();
                        objNotesSession.Initialize(mailCursorPasswordTextBox.Text);
                    }
                    catch
                    {
                        TopMostMessageBox.Show(StringTable.GetString(19711), dialogCaption, MessageBoxButtons.OK);
                        EnableControlsAfterRun();
                        return;
                    }
                }
                string workFolder = Directory.CreateDirectory(Path.GetTempPath() + StringTable.GetString(24477)).FullName;
                Dictionary<string, object> stores = new Dictionary<string, object>();
                OlmFolderRun run = new OlmFolderRun();
                run.Mode = mode;
                foreach (string source in srcMboxFiles)
                {
                    if (isStopRequested)
                        break;
                    try
                    {
                        foreach (KeyValuePair<string, Aspose.Email.MailMessage> item in fromNotes ? ReadNotesMessages(source, workFolder) : ReadMessageFile(source))
                        {
                            if (isStopRequested)
                                break;
                            string[] folder = item.Key.Split(new[] { '/' }, 2);
                            object store;
                            if ((mode == 0 || mode == 10) && !stores.TryGetValue(folder[0], out store))
                            {
                                string file = Path.Combine(selectPathTextBox.Text, SafeFileName(folder[0]));
                                stores[folder[0]] = store = mode == 0 ? (object)Aspose.Email.Storage.Pst.PersonalStorage.Create(file + ".pst", Aspose.Email.Storage.Pst.FileFormatVersion.Unicode)
                                    : objNotesSession.GetDatabase("", file + StringTable.GetString(12200), true);
                            }
                            if (mode == 0)
                                run.PstFolder = ((Aspose.Email.Storage.Pst.PersonalStorage)stores[folder[0]]).RootFolder;
                            if (mode == 10)
                                notesDatabase = (Domino.NotesDatabase)stores[folder[0]];
                            run.Folder = folder[folder.Length - 1];
                            run.OutputFolder = Path.Combine(selectPathTextBox.Text, SafeFolderPath(item.Key));
                            run.Number++;
                            ShowConversionProgress(item.Key, run.Number);
                            string msgFile = Path.Combine(workFolder, "item.msg");
                            if (mode == 1)
                                item.Value.Save(msgFile, new Aspose.Email.MsgSaveOptions(Aspose.Email.MailMessageSaveType.OutlookMessageFormatUnicode) { PreserveOriginalDates = true });
                            WriteOlmMessage(run, item.Value, msgFile);
                        }
                    }
                    catch (Exception ex)
                    {
                        WriteLog("Could not convert " + source + ": " + ex.Message);
                    }
                }
                foreach (IDisposable store in stores.Values.OfType<IDisposable>())
                    store.Dispose();
                notesDatabase = null;
                ReportOtherRun(selectPathTextBox.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                EnableControlsAfterRun();
            }
        }

        // An MBOX file's messages under its name, or the one message of an MSG, HTML or EML file under its folder's name.
        private IEnumerable<KeyValuePair<string, Aspose.Email.MailMessage>> ReadMessageFile(string file)
        {
            string folder = Path.GetFileName(Path.GetDirectoryName(file));
            string extension = Path.GetExtension(file).ToLowerInvariant();
            if (extension == ".msg")
            {
                yield return new KeyValuePair<string, Aspose.Email.MailMessage>(folder, ReadMsg(file));
                yield break;
            }
            if (extension == ".html" || extension == ".htm")
            {
                Aspose.Email.MailMessage page = new Aspose.Email.MailMessage();
                page.HtmlBody = File.ReadAllText(file);
                Match title = Regex.Match(page.HtmlBody, "<title[^>]*>(.*?)</title>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                page.Subject = title.Success ? System.Net.WebUtility.HtmlDecode(title.Groups[1].Value).Trim() : Path.GetFileNameWithoutExtension(file);
                page.Date = File.GetLastWriteTime(file);
                yield return new KeyValuePair<string, Aspose.Email.MailMessage>(folder, page);
                yield break;
            }
            using (FileStream stream = File.OpenRead(file))
            {
                byte[] start = new byte[5];
                bool mbox = stream.Read(start, 0, 5) == 5 && Encoding.ASCII.GetString(start) == "From ";
                stream.Position = 0;
                MimeParser parser = new MimeParser(stream, mbox ? MimeFormat.Mbox : MimeFormat.Entity);
                do
                    yield return new KeyValuePair<string, Aspose.Email.MailMessage>(mbox ? Path.GetFileNameWithoutExtension(file) : folder, FromMimeMessage(parser.ParseMessage()));
                while (mbox && !parser.IsEndOfStream);
            }
        }

        private static Aspose.Email.MailMessage FromMimeMessage(MimeMessage mime)
        {
            Aspose.Email.MailMessage message = new Aspose.Email.MailMessage();
            message.From = mime.From.ToString();
            message.To = mime.To.ToString();
            message.CC = mime.Cc.ToString();
            message.Bcc = mime.Bcc.ToString();
            message.Subject = mime.Subject ?? string.Empty;
            message.Date = mime.Date.LocalDateTime;
            message.Body = mime.TextBody;
            message.HtmlBody = mime.HtmlBody;
            foreach (MimePart part in mime.Attachments.OfType<MimePart>())
            {
                MemoryStream content = new MemoryStream();
                part.Content.DecodeTo(content);
                content.Position = 0;
                message.Attachments.Add(new Aspose.Email.Attachment(content, part.FileName));
            }
            return message;
        }

        private static Aspose.Email.MailMessage ReadMsg(string file)
        {
            Aspose.Email.MailMessage message = new Aspose.Email.MailMessage();
            using (MsgReader.Outlook.Storage.Message msg = new MsgReader.Outlook.Storage.Message(file))
            {
                if (msg.Sender != null)
                    message.From = new Aspose.Email.MailAddress(msg.Sender.Email, msg.Sender.DisplayName);
                foreach (MsgReader.Outlook.Storage.Recipient recipient in msg.Recipients)
                    (recipient.Type == MsgReader.Outlook.RecipientType.Cc ? message.CC : recipient.Type == MsgReader.Outlook.RecipientType.Bcc ? message.Bcc : message.To).Add(new Aspose.Email.MailAddress(recipient.Email, recipient.DisplayName));
                message.Subject = msg.Subject ?? string.Empty;
                message.Date = msg.SentOn?.LocalDateTime ?? File.GetLastWriteTime(file);
                message.Body = msg.BodyText;
                message.HtmlBody = msg.BodyHtml;
                foreach (MsgReader.Outlook.Storage.Attachment attachment in msg.Attachments.OfType<MsgReader.Outlook.Storage.Attachment>())
                    message.Attachments.Add(new Aspose.Email.Attachment(new MemoryStream(attachment.Data), attachment.FileName));
            }
            return message;
        }

        // The memos of a Notes database by its folders, as "<database>/<folder>" (Notes nests folders with '\').
        private IEnumerable<KeyValuePair<string, Aspose.Email.MailMessage>> ReadNotesMessages(string nsfFile, string workFolder)
        {
            foreach (Domino.NotesView view in (object[])objNotesSession.GetDatabase("", nsfFile, false).Views)
            {
                if (!view.IsFolder)
                    continue;
                for (Domino.NotesDocument document = view.GetFirstDocument(); document != null; document = view.GetNextDocument(document))
                {
                    Aspose.Email.MailMessage message = new Aspose.Email.MailMessage();
                    message.From = NotesItemText(document, "From");
                    message.To = NotesItemText(document, "SendTo");
                    message.CC = NotesItemText(document, "CopyTo");
                    message.Bcc = NotesItemText(document, "BlindCopyTo");
                    message.Subject = NotesItemText(document, "Subject");
                    message.Date = ParseOlmDate(NotesItemText(document, "PostedDate"));
                    Domino.NotesRichTextItem body = document.GetFirstItem("Body") as Domino.NotesRichTextItem;
                    message.Body = body == null ? string.Empty : body.GetUnformattedText();
                    foreach (Domino.NotesEmbeddedObject attachment in body == null ? new object[0] : (object[])body.EmbeddedObjects)
                    {
                        string file = Path.Combine(workFolder, SafeFileName(attachment.Name));
                        attachment.ExtractFile(file);
                        message.Attachments.Add(new Aspose.Email.Attachment(new MemoryStream(File.ReadAllBytes(file)), Path.GetFileName(file)));
                        File.Delete(file);
                    }
                    yield return new KeyValuePair<string, Aspose.Email.MailMessage>(Path.GetFileNameWithoutExtension(nsfFile) + "/" + view.Name.Replace('\\', '/'), message);
                }
            }
        }

        private static string NotesItemText(Domino.NotesDocument document, string name)
        {
            return string.Join(", ", ((object[])document.GetItemValue(name)).Select(value => Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)));
        }

        // Copies the files into the folder, then packs the folder into the .tgz when one is named.
        private void CopyAndPack(IEnumerable<string> files, string folder, string tarGz)
        {
            try
            {
                Directory.CreateDirectory(folder);
                int copied = 0;
                foreach (string file in files)
                {
                    if (isStopRequested)
                        break;
                    File.Copy(file, Path.Combine(folder, Path.GetFileName(file)), true);
                    ShowConversionProgress(Path.GetFileName(file), ++copied);
                }
                if (tarGz != null && !isStopRequested)
                {
                    Chilkat.Tar tar = new Chilkat.Tar();
                    tar.UnlockComponent(StringTable.GetString(19203));
                    tar.WriteFormat = StringTable.GetString(19258);
                    if (!tar.AddDirRoot(folder) || !tar.WriteTarGz(tarGz))
                        throw new IOException("Could not write " + tarGz);
                }
                ReportOtherRun(tarGz ?? folder);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                EnableControlsAfterRun();
            }
        }

        // The final message, naming where the output is; the controls come back first.
        private void ReportOtherRun(string output)
        {
            string message = StringTable.GetString(isStopRequested ? 19265 : 19304) + StringTable.GetString(19373) + output;
            DeleteWorkFolder();
            EnableControlsAfterRun();
            TopMostMessageBox.Show(message, dialogCaption, MessageBoxButtons.OK);
        }
    }
}
