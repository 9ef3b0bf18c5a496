/*
 * Imports each source file in srcMboxFiles into one of three kinds of target: an Exchange mailbox
 * (two entry points that differ only in the mode value they pass on), an IMAP mailbox, or PST
 * storage. Each method loops over the files, stops early when isStopRequested is set, builds a
 * per-file name from the path, and prepares a destination: an Exchange folder in targetFolderInfo,
 * an IMAP folder path with a live client, or a PST FolderInfo. It then hands the file to
 * ReadFolderStructure with a numeric mode and those handles. Shared fields such as mailboxInfo,
 * targetFolderInfo, outputPst, currentSourceFile and currentOutputFolder are set along the way.
 * Each run ends with EnableControlsAfterRun and a summary dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.AccessControl;
using System.Windows.Forms;
using Aspose.Email.Clients.Exchange;
using Aspose.Email.Clients.Exchange.WebService;
using Aspose.Email.Clients.Imap;
using Aspose.Email.Storage.Pst;
using MailBeeImap = MailBee.ImapMail;
using System.Diagnostics;
using Resources;

namespace OLMConverterWizard
{
    public partial class MainWindow : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// Imports every source file into an Exchange mailbox through Client. Unlike ImportToPST,
        /// an exception on any one file shows its message, re-enables the controls and ends the
        /// whole run, so later files are not processed.
        /// </summary>
        private void ImportToExchange()
        {
            // This outer catch only covers failures after the loop, such as building or showing
            // the summary, because each file has its own catch inside the loop.
            try
            {
                for (int i = 0; i < srcMboxFiles.Count; i++)
                {
                    try
                    {
                        // The stop flag is checked once per file, so a file already passed to
                        // ReadFolderStructure runs to completion before the loop exits.
                        if (isStopRequested)
                            break;

                        string mailboxName = string.Empty;
                        int indexNo;
                        // With useSourceDirectory the name is the last segment of the source
                        // directory and is the same for every file, e.g. "C:\src\Archive" gives
                        // "Archive"; currentMailboxFileName is not updated on this path.
                        if (useSourceDirectory)
                        {
                            indexNo = strSourceDirectory.LastIndexOf(Path.DirectorySeparatorChar);
                            if (indexNo != -1)
                            {
                                mailboxName = strSourceDirectory.Substring(indexNo + 1);
                            }
                        }
                        else
                        {
                            indexNo = srcMboxFiles[i].ToString().LastIndexOf(Path.DirectorySeparatorChar);
                            if (indexNo != -1)
                            {
                                mailboxName = srcMboxFiles[i].ToString().Substring(indexNo + 1);
                                currentMailboxFileName = mailboxName;
                                // Drops the last four characters as an extension, e.g. "Inbox.mbx"
                                // becomes "Inbox". A name shorter than four characters throws, and
                                // the per-file catch then ends the run. If the path has no
                                // separator, mailboxName stays empty.
                                mailboxName = mailboxName.Substring(0, mailboxName.Length - 4);
                            }
                        }

                        // The Exchange folder path joins the text box value and the mailbox name
                        // with a backslash, e.g. "Imported" and "Inbox" give "Imported\Inbox"; it
                        // is also stored in currentOutputFolder.
                        string folderName = selectPathTextBox.Text + "\\" + mailboxName;
                        currentOutputFolder = folderName;

                        // When the source is not marked as extracted, all files go into the
                        // mailbox already held in mailboxInfo, which must be set before this
                        // method runs. Here the folder is always created rather than first looked
                        // up.
                        if (!sourceNsfExtractedCheckBox.Checked)
                        {
                            string rootUri = mailboxInfo.RootUri;
                            if (importToRootFolderCheckBox.Checked)
                                targetFolderInfo = Client.GetFolderInfo(rootUri);
                            else
                                targetFolderInfo = Client.CreateFolder(rootUri, folderName);
                        }
                        else
                        {
                            // In extracted mode each file belongs to a user, so the matching
                            // mailbox is found, impersonated and loaded before its target folder
                            // is chosen. Any error in this block is swallowed, and the file still
                            // goes to ReadFolderStructure with targetFolderInfo as it stands.
                            try
                            {
                                string userAddress = string.Empty;
                                string outFileName = srcMboxFiles[i].ToString();
                                if (useSourceDirectory)
                                {
                                    // With useSourceDirectory the first entry of mailFileNames
                                    // stands for every file. If the list is empty this throws, and
                                    // the surrounding catch swallows it.
                                    outFileName = mailFileNames[0];
                                }
                                else
                                {
                                    // Keeps only the first path segment below the source
                                    // directory, e.g. source "C:\src" and file
                                    // "C:\src\jsmith\Inbox.mbx" give "jsmith\Inbox.mbx" and then
                                    // "jsmith".
                                    outFileName = outFileName.Substring(strSourceDirectory.Length + 1);
                                    int index = outFileName.IndexOf(Path.DirectorySeparatorChar);
                                    if (index != -1)
                                    {
                                        outFileName = outFileName.Substring(0, index);
                                    }
                                }

                                for (int j = 0; j < mailFileNames.Count; j++)
                                {
                                    try
                                    {
                                        // Matches when either name is a case-insensitive prefix of
                                        // the other, e.g. "jsmith" against "jsmith.nsf". If
                                        // mailFileNames[j] is shorter than outFileName, the second
                                        // test throws; the empty catch then moves on to the next
                                        // j. mappedMailboxes is read at the same index, so both
                                        // lists must stay in step.
                                        if (outFileName.IndexOf(mailFileNames[j], 0, outFileName.Length, StringComparison.OrdinalIgnoreCase) == 0
                                            || mailFileNames[j].IndexOf(outFileName, 0, outFileName.Length, StringComparison.OrdinalIgnoreCase) == 0)
                                        {
                                            userAddress = mappedMailboxes[j];
                                            break;
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }

                                // A file with no mapped mailbox is skipped silently. This
                                // continue, like the one below, moves the outer loop to the next
                                // file.
                                if (userAddress == string.Empty)
                                    continue;

                                try
                                {
                                    try
                                    {
                                        // A failed impersonation is ignored. Only a failed
                                        // GetMailboxInfo skips the file. mailboxInfo is
                                        // overwritten here, so after the run it holds the last
                                        // mailbox that was loaded.
                                        Client.ImpersonateUser(ItemChoice.SmtpAddress, userAddress);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    mailboxInfo = Client.GetMailboxInfo(userAddress);
                                }
                                catch (Exception)
                                {
                                    continue;
                                }

                                string rootUri = mailboxInfo.RootUri;
                                if (importToRootFolderCheckBox.Checked)
                                {
                                    targetFolderInfo = Client.GetFolderInfo(rootUri);
                                }
                                else
                                {
                                    // FolderExists leaves targetFolderInfo null when the folder is
                                    // absent, and only then is it created. This lets several files
                                    // that map to the same user and folder share one folder.
                                    Client.FolderExists(rootUri, folderName, out targetFolderInfo);

                                    if (targetFolderInfo == null)
                                        targetFolderInfo = Client.CreateFolder(rootUri, folderName);
                                }
                            }
                            catch
                            {
                            }
                        }

                        currentSourceFile = srcMboxFiles[i].ToString();
                        // currentSourceFile is set first so it names the file being read. The mode
                        // value 11 is the only thing separating this call from the one in
                        // ImportToExchangeProfile.
                        ReadFolderStructure(11, null, "", srcMboxFiles[i].ToString(), "", null, null);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        EnableControlsAfterRun();
                        return;
                    }
                }

                string strMessage;

                // The summary starts from the same text whether or not a stop was requested.
                if (isStopRequested)
                    strMessage = "Conversion completed successfully.";
                else
                    strMessage = "Conversion completed successfully.";
                string outputMailbox = "";

                outputMailbox = selectPathTextBox.Text.Trim();

                // Importing into the root folder leaves the reported mailbox path blank, because
                // no named folder was created.
                if (importToRootFolderCheckBox.Checked)
                    outputMailbox = string.Empty;

                strMessage += "\n\nOutPut Exchange Mailbox:\n" + outputMailbox;
                EnableControlsAfterRun();
                // Controls are re-enabled before the modal dialogs so the form is usable once they
                // close.
                TopMostMessageBox.Show(strMessage, dialogCaption);
                // The second dialog here only shows OK. Unlike ImportToPST, its answer is not read
                // and no folder is opened.
                if (showWarning)
                {
                    strMessage = "Do you want to open the converted file(s) folder?";
                    TopMostMessageBox.Show(strMessage, dialogCaption);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                EnableControlsAfterRun();
            }
        }


        /// <summary>
        /// Same steps as ImportToExchange, file by file: name derivation, user mapping in extracted
        /// mode, impersonation and folder lookup or creation. The only difference is that it passes
        /// mode 24 to ReadFolderStructure. A change to one of the two methods has to be mirrored in
        /// the other.
        /// </summary>
        private void ImportToExchangeProfile()
        {
            try
            {
                for (int i = 0; i < srcMboxFiles.Count; i++)
                {
                    try
                    {
                        if (isStopRequested)
                            break;

                        // Mailbox name comes from the source directory's last segment or from the
                        // file name minus four characters, as in ImportToExchange.
                        string mailboxName = string.Empty;
                        int indexNo;
                        if (useSourceDirectory)
                        {
                            indexNo = strSourceDirectory.LastIndexOf(Path.DirectorySeparatorChar);
                            if (indexNo != -1)
                            {
                                mailboxName = strSourceDirectory.Substring(indexNo + 1);
                            }
                        }
                        else
                        {
                            indexNo = srcMboxFiles[i].ToString().LastIndexOf(Path.DirectorySeparatorChar);
                            if (indexNo != -1)
                            {
                                mailboxName = srcMboxFiles[i].ToString().Substring(indexNo + 1);
                                currentMailboxFileName = mailboxName;
                                mailboxName = mailboxName.Substring(0, mailboxName.Length - 4);
                            }
                        }

                        string folderName = selectPathTextBox.Text + "\\" + mailboxName;
                        currentOutputFolder = folderName;

                        // Without the extracted option the Exchange mailbox already in mailboxInfo
                        // receives every file.
                        if (!sourceNsfExtractedCheckBox.Checked)
                        {
                            string rootUri = mailboxInfo.RootUri;
                            if (importToRootFolderCheckBox.Checked)
                                targetFolderInfo = Client.GetFolderInfo(rootUri);
                            else
                                targetFolderInfo = Client.CreateFolder(rootUri, folderName);
                        }
                        else
                        {
                            try
                            {
                                string userAddress = string.Empty;
                                string outFileName = srcMboxFiles[i].ToString();
                                if (useSourceDirectory)
                                {
                                    outFileName = mailFileNames[0];
                                }
                                else
                                {
                                    outFileName = outFileName.Substring(strSourceDirectory.Length + 1);
                                    int index = outFileName.IndexOf(Path.DirectorySeparatorChar);
                                    if (index != -1)
                                    {
                                        outFileName = outFileName.Substring(0, index);
                                    }
                                }

                                for (int j = 0; j < mailFileNames.Count; j++)
                                {
                                    try
                                    {
                                        // Prefix match in either direction, ignoring case; an
                                        // out-of-range search for a shorter mailFileNames entry is
                                        // caught and that entry is skipped.
                                        if (outFileName.IndexOf(mailFileNames[j], 0, outFileName.Length, StringComparison.OrdinalIgnoreCase) == 0
                                            || mailFileNames[j].IndexOf(outFileName, 0, outFileName.Length, StringComparison.OrdinalIgnoreCase) == 0)
                                        {
                                            userAddress = mappedMailboxes[j];
                                            break;
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }

                                // Unmapped files and mailboxes that can't be loaded are skipped
                                // with continue and are not reported.
                                if (userAddress == string.Empty)
                                    continue;

                                try
                                {
                                    try
                                    {
                                        Client.ImpersonateUser(ItemChoice.SmtpAddress, userAddress);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    mailboxInfo = Client.GetMailboxInfo(userAddress);
                                }
                                catch (Exception)
                                {
                                    continue;
                                }

                                string rootUri = mailboxInfo.RootUri;
                                if (importToRootFolderCheckBox.Checked)
                                {
                                    targetFolderInfo = Client.GetFolderInfo(rootUri);
                                }
                                else
                                {
                                    // Reuses an existing folder of the same path and creates it
                                    // only when FolderExists returned null.
                                    Client.FolderExists(rootUri, folderName, out targetFolderInfo);

                                    if (targetFolderInfo == null)
                                        targetFolderInfo = Client.CreateFolder(rootUri, folderName);
                                }
                            }
                            catch
                            {
                            }
                        }

                        currentSourceFile = srcMboxFiles[i].ToString();
                        // Mode 24 is passed here; everything else matches the call in
                        // ImportToExchange.
                        ReadFolderStructure(24, null, "", srcMboxFiles[i].ToString(), "", null, null);
                    }
                    catch (Exception exx)
                    {
                        // One failing file ends the whole run after showing its message.
                        MessageBox.Show(exx.Message);
                        EnableControlsAfterRun();
                        return;
                    }
                }
                string strMessage;

                if (isStopRequested)
                    strMessage = "Conversion completed successfully.";
                else
                    strMessage = "Conversion completed successfully.";
                string outputMailbox = "";
                outputMailbox = selectPathTextBox.Text.Trim();

                // No folder path is reported when importing into the root.
                if (importToRootFolderCheckBox.Checked)
                    outputMailbox = string.Empty;

                strMessage += "\n\nOutPut Exchange Mailbox:\n" + outputMailbox;
                EnableControlsAfterRun();
                TopMostMessageBox.Show(strMessage, dialogCaption);
                if (showWarning)
                {
                    strMessage = "Do you want to open the converted file(s) folder?";
                    TopMostMessageBox.Show(strMessage, dialogCaption);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                EnableControlsAfterRun();
            }

        }

        /// <summary>
        /// Imports each source file into an IMAP mailbox. For every file it opens a fresh
        /// connection with the admin credentials, either through Aspose ImapClient when
        /// imapClientType is 0 or through MailBee otherwise. It ensures a target folder exists,
        /// passes both client objects to ReadFolderStructure, and then closes the connection.
        /// </summary>
        private void ImportToIMAPMailbox()
        {
            try
            {
                for (int i = 0; i < srcMboxFiles.Count; i++)
                {
                    ImapClient imapClient = null;
                    // A MailBee object is created even when the Aspose client is used, so the
                    // catch below can call Disconnect without a null check.
                    MailBeeImap.Imap clientMailbee = new MailBeeImap.Imap();
                    try
                    {
                        if (imapClientType == 0)
                        {
                            // Only this branch sets imapClient; with MailBee it stays null, and
                            // the null check in the catch depends on that.
                            imapClient = new ImapClient(AdminCredentialServer, AdminCredentialPort, l_strAdminCredentialEmail, loginPassword);
                            imapClient.Timeout = 400000;
                        }

                        else
                        {
                            bool loggedIn = false;
                            try
                            {
                                clientMailbee = new MailBeeImap.Imap();
                                if (clientMailbee.Connect(AdminCredentialServer, AdminCredentialPort))
                                {
                                    if (clientMailbee.Login(l_strAdminCredentialEmail, loginPassword))
                                    {
                                        loggedIn = true;
                                        try
                                        {
                                            // Logging is set up only after a successful login, and
                                            // failures in that setup are ignored so they can't
                                            // stop the import.
                                            if (isImapLogEnabled == true)
                                            {
                                                clientMailbee.Log.Enabled = true;
                                                clientMailbee.Log.Filename = imapLogFileName + ".txt";
                                                // 1024 * 1024 * 5 is 5,242,880 bytes.
                                                clientMailbee.Log.MaxSize = (1024 * 1024) * 5; // 5 MB
                                            }

                                        }
                                        catch
                                        {

                                        }
                                    }
                                }
                            }
                            catch
                            {
                            }
                            // A failed connect or login, including any exception swallowed just
                            // above, becomes one exception with a message from StringTable. The
                            // catch at the end of the loop body shows it and ends the run.
                            if (!loggedIn)
                                throw new Exception(StringTable.GetString(16221));
                        }

                        // Despite its name, this holds the IMAP folder path that the file is
                        // imported into.
                        string outPstFileName = selectPathTextBox.Text;

                        // The stop check comes after the connection is opened, so a stop request
                        // exits the loop without reaching the Dispose or Disconnect at the end of
                        // the body.
                        if (isStopRequested)
                            break;

                        string mailboxName = string.Empty;
                        int indexNo;
                        // With useSourceDirectory every file maps to the source directory's last
                        // segment. Otherwise the file name minus its last four characters is used,
                        // e.g. "Inbox.mbx" gives "Inbox".
                        if (useSourceDirectory)
                        {
                            indexNo = strSourceDirectory.LastIndexOf(Path.DirectorySeparatorChar);
                            if (indexNo != -1)
                            {
                                mailboxName = strSourceDirectory.Substring(indexNo + 1);
                            }
                        }
                        else
                        {
                            indexNo = srcMboxFiles[i].ToString().LastIndexOf(Path.DirectorySeparatorChar);
                            if (indexNo != -1)
                            {
                                mailboxName = srcMboxFiles[i].ToString().Substring(indexNo + 1);
                                currentMailboxFileName = mailboxName;
                                mailboxName = mailboxName.Substring(0, mailboxName.Length - 4);
                            }
                        }

                        try
                        {
                            // Combines the chosen folder and the mailbox name, e.g. "Imported" and
                            // "Inbox" give "Imported\Inbox".
                            outPstFileName = Path.Combine(outPstFileName, mailboxName);

                            // For format 21 the chosen path is used as is, with no per-file
                            // subfolder, and nothing is created here.
                            if (selectedFormatIndex == 21)
                                outPstFileName = selectPathTextBox.Text;
                            else
                            {
                                if (imapClientType == 0)
                                {
                                    if (!imapClient.ExistFolder(outPstFileName))
                                    {
                                        imapClient.CreateFolder(outPstFileName);
                                    }
                                }
                                else
                                {
                                    // Folders are listed with the target name as the filter; an
                                    // empty result is taken as absence and the folder is created.
                                    MailBeeImap.FolderCollection folders = clientMailbee.DownloadFolders(false, null, outPstFileName);

                                    if (folders.Count == 0)
                                    {
                                        clientMailbee.CreateFolder(outPstFileName);
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }

                        // Both clients are passed, though only the one picked by imapClientType is
                        // connected; the other is null or was never connected.
                        ReadFolderStructure(13, null, outPstFileName, srcMboxFiles[i].ToString(), "", imapClient, clientMailbee);

                        // Each file's connection is closed before the next file opens its own, and
                        // errors on close are ignored.
                        try
                        {
                            if (imapClientType == 0)
                            {
                                imapClient.Dispose();
                            }
                            else
                            {
                                clientMailbee.Disconnect();
                            }
                        }
                        catch
                        {
                        }
                    }
                    catch (Exception ex1)
                    {
                        // On failure both clients are closed, ignoring errors, before the message
                        // is shown and the run ends.
                        try
                        {
                            if (imapClient != null) imapClient.Dispose();
                            clientMailbee.Disconnect();
                        }
                        catch
                        {
                        }
                        MessageBox.Show(ex1.Message);
                        EnableControlsAfterRun();
                        return;
                    }
                }

                // Disposes any PST store still held in the shared outputPst field; this method
                // itself never assigns it.
                if (outputPst != null)
                    outputPst.Dispose();

                string strMessage;

                if (isStopRequested)
                    strMessage = "Conversion completed successfully.";
                else
                    strMessage = "Conversion completed successfully.";

                string outputMailbox = selectPathTextBox.Text.Trim();

                // The mailbox path is added to the summary only when selectedFormatIndex is one of
                // the listed values. Any other value leaves the message without a path.
                if (selectedFormatIndex == 18)
                    strMessage += "\n\nOutPut Mailbox:\n" + outputMailbox;
                else if (selectedFormatIndex == 25)
                    strMessage += "\n\nOutPut Mailbox:\n" + outputMailbox;
                else if (selectedFormatIndex == 20)
                    strMessage += "\n\nOutPut Mailbox:\n" + outputMailbox;
                else if (selectedFormatIndex == 21)
                    strMessage += "\n\nOutPut Mailbox:\n" + outputMailbox;
                else if (selectedFormatIndex == 26)
                    strMessage += "\n\nOutPut Mailbox:\n" + outputMailbox;
                else if (selectedFormatIndex == 27)
                    strMessage += "\n\nOutPut Mailbox:\n" + outputMailbox;
                else if (selectedFormatIndex == 28)
                    strMessage += "\n\nOutPut Mailbox:\n" + outputMailbox;

                EnableControlsAfterRun();
                TopMostMessageBox.Show(strMessage, dialogCaption);

                // The follow-up dialog only shows OK here and its result is not used.
                if (showWarning)
                {
                    strMessage = "Do you want to open the converted file(s) folder?";
                    TopMostMessageBox.Show(strMessage, dialogCaption);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                EnableControlsAfterRun();
            }
        }

        /// <summary>
        /// Writes the source files into PST storage. Without extractedCheckBox every file becomes a
        /// subfolder of one PST at the chosen path. With it, each file gets its own PST named after
        /// the chosen path. A failing file does not stop the loop: the last exception is kept and
        /// rethrown after the store is disposed.
        /// </summary>
        private void ImportToPST()
        {
            try
            {
                // Cleared so the checks below and the final Dispose don't act on a store left from
                // an earlier run.
                outputPst = null;
                if (!extractedCheckBox.Checked)
                {
                    outputPst = Aspose.Email.Storage.Pst.PersonalStorage.Create(selectPathTextBox.Text.Trim(),
                                                                                  Aspose.Email.Storage.Pst.
                                                                                      FileFormatVersion.Unicode);
                    // The PST display name is set from the save dialog's FileName.
                    outputPst.Store.ChangeDisplayName(saveFileDialog1.FileName);
                }

                // Only the last exception is kept; earlier ones are overwritten.
                Exception failure = null;
                for (int i = 0; i < srcMboxFiles.Count; i++)
                {
                    try
                    {
                        if (isStopRequested)
                            break;

                        string pstMailFolder = string.Empty;
                        int slashIndex = srcMboxFiles[i].ToString().LastIndexOf(Path.DirectorySeparatorChar);
                        if (slashIndex != -1)
                        {
                            // The last path segment names the PST folder or file. The
                            // four-character extension is stripped only for files, not when whole
                            // directories are the sources.
                            pstMailFolder = srcMboxFiles[i].ToString().Substring(slashIndex + 1);
                            if (!useSourceDirectory)
                                pstMailFolder = pstMailFolder.Substring(0, pstMailFolder.Length - 4);
                        }

                        Aspose.Email.Storage.Pst.FolderInfo folderInf = null;
                        if (extractedCheckBox.Checked)
                        {
                            // In per-file mode the previous file's store is disposed before the
                            // next one is created, so only one PST is open at a time.
                            if (outputPst != null) outputPst.Dispose();

                            string destinationStoreFileName = selectPathTextBox.Text.Substring(0, selectPathTextBox.Text.Length - 4);

                            // Drops the four-character ".pst" from the chosen path and appends the
                            // folder name, e.g. "C:\out\Mail.pst" and "Inbox" give "C:\out\Mail -
                            // Inbox.pst".
                            destinationStoreFileName = destinationStoreFileName + " - " + pstMailFolder + ".pst";
                            if (File.Exists(destinationStoreFileName))
                            {
                                string baseMailFolder = pstMailFolder;
                                // On a name clash it tries " - 0" through " - 99", e.g.
                                // "C:\out\Mail - Inbox - 0.pst". The first free name wins; if all
                                // 100 exist, the " - 99" candidate is used as is.
                                for (int j = 0; j < 100; j++)
                                {
                                    destinationStoreFileName = selectPathTextBox.Text.Substring(0,
                                                                                                   selectPathTextBox.
                                                                                                       Text.Length - 4);

                                    pstMailFolder = baseMailFolder + " - " + j.ToString();
                                    destinationStoreFileName = destinationStoreFileName + " - " + pstMailFolder +
                                                               ".pst";
                                    if (File.Exists(destinationStoreFileName) == false)
                                        break;
                                }
                            }
                            string newStoreFileDisplayName = saveFileDialog1.FileName + " - " + pstMailFolder;

                            outputPst = Aspose.Email.Storage.Pst.PersonalStorage.Create(destinationStoreFileName.Trim(),
                                                                                          Aspose.Email.Storage.Pst.
                                                                                              FileFormatVersion.Unicode);
                            outputPst.Store.ChangeDisplayName(newStoreFileDisplayName);
                            // Items go straight into the new store's root folder, since each file
                            // has its own PST.
                            folderInf = outputPst.RootFolder;
                        }
                        else
                        {
                            if (useSourceDirectory)
                            {
                                try
                                {
                                    // In directory mode all sources share the single PST's root. A
                                    // failure here leaves folderInf null.
                                    folderInf = outputPst.RootFolder;
                                }
                                catch { }
                            }
                            else
                            {
                                try
                                {
                                    folderInf = outputPst.RootFolder.AddSubFolder(pstMailFolder);
                                }
                                catch
                                {
                                    // If adding the subfolder fails, the file index is appended
                                    // and the add is tried once more, e.g. "Inbox" at index 3
                                    // becomes "Inbox - 3". A second failure is recorded as this
                                    // file's failure.
                                    pstMailFolder = pstMailFolder + " - " + i.ToString();
                                    folderInf = outputPst.RootFolder.AddSubFolder(pstMailFolder);
                                }
                            }
                        }

                        ReadFolderStructure(0, folderInf, "", srcMboxFiles[i].ToString(), "", null, null);
                    }
                    catch (Exception ex)
                    {
                        // The loop goes on with the next file; the error surfaces only after all
                        // files have been tried.
                        failure = ex;
                    }
                }
                // Dispose runs before the rethrow, so the last PST is closed even when a file
                // failed.
                if (outputPst != null)
                    outputPst.Dispose();
                // Rethrowing skips the summary; the outer catch shows the message and re-enables
                // the controls.
                if (failure != null)
                    throw failure;

                string strMessage;
                if (isStopRequested)
                    strMessage = "Conversion completed successfully.";
                else
                    strMessage = "Conversion completed successfully.";

                string singlePSTFileOutPath = selectPathTextBox.Text.Trim();
                if (extractedCheckBox.Checked)
                {
                    // In per-file mode the summary shows a pattern, e.g. "C:\out\Mail -
                    // [Date].pst", instead of listing each file that was created.
                    singlePSTFileOutPath = singlePSTFileOutPath.Substring(0, singlePSTFileOutPath.Length - 4);
                    singlePSTFileOutPath = singlePSTFileOutPath + " - [Date].pst";
                }
                strMessage = strMessage + "\n\nOutPut PST File:\n" + singlePSTFileOutPath;


                string outFilePath = "";
                // Takes the folder part of the chosen path up to and including the last backslash,
                // e.g. "C:\out\Mail.pst" gives "C:\out\". With no backslash it stays empty and no
                // folder is opened.
                int lastIndx = selectPathTextBox.Text.LastIndexOf('\\');
                if (lastIndx != -1)
                {
                    outFilePath = selectPathTextBox.Text.Substring(0);
                    outFilePath = outFilePath.Remove(lastIndx + 1);
                }
                EnableControlsAfterRun();
                // When showWarning is off, the answer comes from this OK dialog, which is never
                // No, so the folder is opened whenever it exists.
                DialogResult answer = TopMostMessageBox.Show(strMessage, dialogCaption);
                if (showWarning)
                {
                    strMessage = "Do you want to open the converted file(s) folder?";
                    answer = TopMostMessageBox.Show(strMessage, dialogCaption, MessageBoxButtons.YesNo);
                }
                // The output folder opens unless the user answered No to the Yes/No question.
                if (answer != DialogResult.No && Directory.Exists(outFilePath))
                {
                    Process.Start("explorer.exe", outFilePath);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                EnableControlsAfterRun();
            }
        }

    }
}
