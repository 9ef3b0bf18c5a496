using System;
using System.IO;
using System.Windows.Forms;
using Resources;

namespace OLMConverterWizard
{
    public partial class MainWindow : Form
    {
        // The PST folder of an OLM folder: its path's folders under the worker's PST folder, made on first use.
        private static Aspose.Email.Storage.Pst.FolderInfo OlmPstFolder(OlmFolderRun run)
        {
            Aspose.Email.Storage.Pst.FolderInfo folder = run.PstFolder;
            foreach (string name in run.Folder.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
                folder = folder.GetSubFolder(name) ?? folder.AddSubFolder(name);
            return folder;
        }

        // A memo in the Notes database ExportToNsf made, put in the OLM folder's Notes folder (Notes nests with '\').
        private void AddNotesDocument(OlmFolderRun run, Aspose.Email.MailMessage message)
        {
            Domino.NotesDocument document = notesDatabase.CreateDocument();
            document.ReplaceItemValue("Form", "Memo");
            document.ReplaceItemValue("Subject", message.Subject);
            document.ReplaceItemValue("From", message.From == null ? string.Empty : message.From.ToString());
            document.ReplaceItemValue("SendTo", message.To.ToString());
            document.ReplaceItemValue("CopyTo", message.CC.ToString());
            document.ReplaceItemValue("BlindCopyTo", message.Bcc.ToString());
            document.ReplaceItemValue("PostedDate", message.Date);
            Domino.NotesRichTextItem body = document.CreateRichTextItem("Body");
            body.AppendText(message.Body ?? HtmlToPlainText(message.HtmlBody));
            foreach (Aspose.Email.Attachment attachment in message.Attachments)
            {
                string file = Path.Combine(Path.GetTempPath() + StringTable.GetString(24477), SafeFileName(attachment.Name));
                File.WriteAllBytes(file, attachment.Content);
                body.EmbedObject(Domino.EMBED_TYPE.EMBED_ATTACHMENT, string.Empty, file, string.Empty);
                File.Delete(file);
            }
            document.Save(true, false);
            document.PutInFolder(run.Folder.Replace('/', '\\'), true);
        }
    }
}
