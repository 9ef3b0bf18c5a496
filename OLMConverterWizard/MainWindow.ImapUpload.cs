using System.IO;

namespace OLMConverterWizard
{
    public partial class MainWindow
    {
        // ReadFolderStructure's mode 13: appends the message to the IMAP folder <destination>/<OLM folder>, made with its
        // parents at the folder's first message, through the client ImportToIMAPMailbox logged in with: MailBee's when
        // GmailOption's log-in through ImapOption succeeded, else Aspose's.
        private void AppendImapMessage(OlmFolderRun run, byte[] message)
        {
            bool first = runFolderFiles.Add(run.OutputFolder);
            if (run.ImapClient != null)
            {
                if (first && !run.ImapClient.ExistFolder(run.OutputFolder))
                    run.ImapClient.CreateFolder(run.OutputFolder);
                run.ImapClient.AppendMessage(run.OutputFolder, message);
                return;
            }
            if (first && run.MailBeeImap.DownloadFolders(false, null, run.OutputFolder).Count == 0)
                run.MailBeeImap.CreateFolder(run.OutputFolder);
            if (!run.MailBeeImap.UploadMessage(message, run.OutputFolder))
                throw new IOException("The server refused the message for " + run.OutputFolder);
        }
    }
}
