/*
 * Exports mail from the sources in srcMboxFiles and prepares the export page for that.
 * SetDefaultExportSettings resets the page and writes a suggested destination into
 * selectPathTextBox. GetFileNameByNamingOption builds one message's file name from its subject,
 * sender and date, following the shared field iFileNamingOption. ExportToTarGz and ExportToNsf
 * loop over the sources, checking isStopRequested before each one. They pass each source to
 * ReadFolderStructure with code 9 or 10, build a .tar.gz or a Notes database under the folder in
 * selectPathTextBox.Text, and then re-enable the controls, report the result and open that folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using Resources;

namespace OLMConverterWizard
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Resets the export page and suggests a destination path made of the Desktop folder plus a
        /// timestamp name. An empty catch swallows every exception, so the method returns true in
        /// all cases, and a throwing step leaves the steps after it undone.
        /// </summary>
        private bool SetDefaultExportSettings()
        {
            try
            {
                // The location and mailbox controls are only switched on when the first export
                // type was not already checked. Later lines still hide the mailbox combo and
                // label, so their final state is hidden either way.
                if (!chkExportType1.Checked)
                {
                    chkExportType1.Checked = true;
                    mailLocationComboBox.SelectedIndex = 0;
                    mailLocationComboBox.Visible = true;
                    mailLocationComboBox.Enabled = true;
                    selectedMailboxComboBox.Visible = true;
                    selectedMailboxComboBox.Enabled = true;
                    selectMailboxLabel.Visible = true;
                    grpAdvancedOptions.Visible = false;
                }
                lblSaveOption.Visible = true;
                cmbSaveOption.Visible = true;
                doubleEscapeCheckBox.Visible = true;
                // Setting SelectedIndex to 0 throws on an empty combo. The catch below then skips
                // everything after this point, including the path suggestion.
                cmbSaveOption.SelectedIndex = 0;
                iFileNamingOption = 0;
                selectedMailboxComboBox.SelectedIndex = 0;
                mailLocationComboBox.SelectedIndex = 0;
                selectedFormatIndex = 0;
                selectedMailboxComboBox.Visible = false;
                selectMailboxLabel.Visible = false;
                // The destination starts at the Desktop folder, and the save dialog opens there
                // too. The code below may extend the text box into a full file path.
                selectPathTextBox.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                saveFileDialog1.InitialDirectory = selectPathTextBox.Text;
                destinationType =
                    StringTable.GetString(3291);
                DateTime dtCurrent = DateTime.Now;
                // The current time, formatted with a format string from StringTable, is the base
                // of every suggested file name.
                string strDate = dtCurrent.ToString(StringTable.GetString(2935));
                // In source-directory mode the name also carries the file name of the first
                // source. This reads srcMboxFiles[0], so it needs at least one source; with none,
                // the exception ends the method early.
                if (useSourceDirectory)
                {
                    string strFileName = String.Empty;
                    // Takes the text after the last directory separator. For "C:\Mail\inbox.mbox"
                    // this gives "inbox.mbox", and the suggestion becomes the timestamp + string
                    // 11366 + "inbox.mbox". If the path has no separator, nothing is suggested and
                    // the text box keeps the bare Desktop folder.
                    int iFindBackSlash = srcMboxFiles[0].ToString().LastIndexOf(Path.DirectorySeparatorChar);
                    if (iFindBackSlash != -1)
                    {
                        strFileName = srcMboxFiles[0].ToString().Substring(iFindBackSlash + 1);
                        string suggestedFileName =
                            strDate + StringTable.GetString(11366) + strFileName;
                        saveFileDialog1.FileName = suggestedFileName;
                        selectPathTextBox.Text = selectPathTextBox.Text +
                                                  Path.DirectorySeparatorChar + suggestedFileName +
                                                  StringTable.GetString(11369);
                    }
                }
                else
                {
                    // Outside source-directory mode the suggested name is just the timestamp.
                    // Suffix string 11369 is still appended after it.
                    string suggestedFileName = strDate;
                    saveFileDialog1.FileName = suggestedFileName;
                    selectPathTextBox.Text = selectPathTextBox.Text +
                                              Path.DirectorySeparatorChar + suggestedFileName +
                                              StringTable.GetString(11369);
                }
                // Trims the location list in place. Each RemoveAt shifts later items down, so
                // removing at 22 seven times drops the items first at positions 22 to 28. The else
                // branch drops the fifteen items first at 14 to 28. With both blExtraFormats and
                // blAllFormats set, nothing is removed. Either branch needs at least 29 items, so
                // the indexes assume the full, untrimmed list.
                if (blExtraFormats && !blAllFormats)
                {
                    mailLocationComboBox.Items.RemoveAt(22);
                    mailLocationComboBox.Items.RemoveAt(22);
                    mailLocationComboBox.Items.RemoveAt(22);
                    mailLocationComboBox.Items.RemoveAt(22);
                    mailLocationComboBox.Items.RemoveAt(22);
                    mailLocationComboBox.Items.RemoveAt(22);
                    mailLocationComboBox.Items.RemoveAt(22);
                }
                else
                {
                    if (!blExtraFormats)
                    {
                        mailLocationComboBox.Items.RemoveAt(14);
                        mailLocationComboBox.Items.RemoveAt(14);
                        mailLocationComboBox.Items.RemoveAt(14);
                        mailLocationComboBox.Items.RemoveAt(14);
                        mailLocationComboBox.Items.RemoveAt(14);
                        mailLocationComboBox.Items.RemoveAt(14);
                        mailLocationComboBox.Items.RemoveAt(14);
                        mailLocationComboBox.Items.RemoveAt(14);
                        mailLocationComboBox.Items.RemoveAt(14);
                        mailLocationComboBox.Items.RemoveAt(14);
                        mailLocationComboBox.Items.RemoveAt(14);
                        mailLocationComboBox.Items.RemoveAt(14);
                        mailLocationComboBox.Items.RemoveAt(14);
                        mailLocationComboBox.Items.RemoveAt(14);
                        mailLocationComboBox.Items.RemoveAt(14);
                    }
                }
                // Source-directory mode leaves the checkbox off and locked. With more than one
                // source file it is on and the user may change it. A single file leaves it on but
                // locked.
                if (useSourceDirectory)
                {
                    doubleEscapeCheckBox.Enabled = false;
                    doubleEscapeCheckBox.Checked = false;
                }
                else
                {
                    if (srcMboxFiles.Count > 1)
                    {
                        doubleEscapeCheckBox.Enabled = true;
                        doubleEscapeCheckBox.Checked = true;
                    }
                    else
                    {
                        doubleEscapeCheckBox.Enabled = false;
                        doubleEscapeCheckBox.Checked = true;
                    }
                }
            }
            catch
            {
            }
            return true;
        }
        /// <summary>
        /// Builds a file name for one message from its cleaned subject and sender and its date
        /// parts, following the layout chosen by iFileNamingOption. Options 0 to 8 combine these
        /// parts, and option 9 uses only iFileNumbering. Any other option value returns an empty
        /// string. Date parts come from int.ToString with no zero padding, so day 5 gives "5", not
        /// "05".
        /// </summary>
        private string GetFileNameByNamingOption(MapiMessage mapiMessage, Aspose.Email.MailMessage mailMessage,
            int iFileNumbering)
        {
            string strNumbering = string.Empty;
            string strSubject = string.Empty;
            string strEmailFrom = string.Empty;
            string strEmail_day = string.Empty;
            string strEmail_month = string.Empty;
            string strEmail_year = string.Empty;
            string strEmail_hour = string.Empty;
            string strEmail_minute = string.Empty;
            string strEmail_second = string.Empty;
            try
            {
                // A null Subject makes Length throw. The empty catch then leaves strSubject empty,
                // so the name is built without it.
                if (mailMessage.Subject.Length > 0)
                {
                    strSubject = mailMessage.Subject;
                    strSubject = strSubject.Trim();
                    // Replaces characters that Windows does not allow in file names, plus tab and
                    // newline, with '_'. For example, "Re: a/b" becomes "Re_ a_b".
                    strSubject = strSubject.Replace(':', '_');
                    strSubject = strSubject.Replace('*', '_');
                    strSubject = strSubject.Replace('?', '_');
                    strSubject = strSubject.Replace('>', '_');
                    strSubject = strSubject.Replace('<', '_');
                    strSubject = strSubject.Replace('|', '_');
                    strSubject = strSubject.Replace('"', '_');
                    strSubject = strSubject.Replace('\\', '_');
                    strSubject = strSubject.Replace('/', '_');
                    strSubject = strSubject.Replace('\t', '_');
                    strSubject = strSubject.Replace('\n', '_');
                }
            }
            catch
            {
            }
            try
            {
                // Gets the same cleaning as the subject. If From is null, ToString throws and the
                // sender part stays empty.
                if (mailMessage.From.ToString().Length > 0)
                {
                    strEmailFrom = (mailMessage.From).ToString();
                    strEmailFrom = strEmailFrom.Trim();
                    strEmailFrom = strEmailFrom.Replace(':', '_');
                    strEmailFrom = strEmailFrom.Replace('*', '_');
                    strEmailFrom = strEmailFrom.Replace('?', '_');
                    strEmailFrom = strEmailFrom.Replace('>', '_');
                    strEmailFrom = strEmailFrom.Replace('<', '_');
                    strEmailFrom = strEmailFrom.Replace('|', '_');
                    strEmailFrom = strEmailFrom.Replace('"', '_');
                    strEmailFrom = strEmailFrom.Replace('\\', '_');
                    strEmailFrom = strEmailFrom.Replace('/', '_');
                    strEmailFrom = strEmailFrom.Replace('\t', '_');
                    strEmailFrom = strEmailFrom.Replace('\n', '_');
                }
            }
            catch
            {
            }
            try
            {
                // Prefers the delivery time from the MAPI message. If reading it throws, for
                // example when mapiMessage is null, the date parts come from mailMessage.Date
                // instead. That fallback has no guard of its own, so an exception there reaches
                // the caller.
                strEmail_day = mapiMessage.DeliveryTime.Day.ToString();
                strEmail_month = mapiMessage.DeliveryTime.Month.ToString();
                strEmail_year = mapiMessage.DeliveryTime.Year.ToString();
                strEmail_hour = mapiMessage.DeliveryTime.Hour.ToString();
                strEmail_minute = mapiMessage.DeliveryTime.Minute.ToString();
                strEmail_second = mapiMessage.DeliveryTime.Second.ToString();
            }
            catch
            {
                strEmail_day = mailMessage.Date.Day.ToString();
                strEmail_month = mailMessage.Date.Month.ToString();
                strEmail_year = mailMessage.Date.Year.ToString();
                strEmail_hour = mailMessage.Date.Hour.ToString();
                strEmail_minute = mailMessage.Date.Minute.ToString();
                strEmail_second = mailMessage.Date.Second.ToString();
            }
            // Chooses the layout. Strings 11366 and 17313 (and 17316 in option 4) are placed
            // between the parts. For example, option 0 with subject "Re: Plan", day 5 and month 3
            // gives "Re_ Plan" + s11366 + "5" + s17313 + "3" + s17313 + the year.
            if (iFileNamingOption == 0)
            {
                strNumbering = strSubject + StringTable.GetString(11366) +
                               strEmail_day + StringTable.GetString(17313) +
                               strEmail_month + StringTable.GetString(17313) +
                               strEmail_year;
            }
            else
            {
                // Option 1 puts the date in year, month, day order. Option 2 uses the same sender
                // and subject prefix but day, month, year order.
                if (iFileNamingOption == 1)
                {
                    strNumbering = strEmailFrom + StringTable.GetString(11366) +
                                   strSubject + StringTable.GetString(11366) +
                                   strEmail_year + StringTable.GetString(17313) +
                                   strEmail_month + StringTable.GetString(17313) +
                                   strEmail_day;
                }
                else
                {
                    if (iFileNamingOption == 2)
                    {
                        strNumbering = strEmailFrom + StringTable.GetString(11366) +
                                       strSubject + StringTable.GetString(11366) +
                                       strEmail_day + StringTable.GetString(17313) +
                                       strEmail_month + StringTable.GetString(17313) +
                                       strEmail_year;
                    }
                    else
                    {
                        // Option 3 starts with the date in day, month, year order, then the
                        // sender, then the subject.
                        if (iFileNamingOption == 3)
                        {
                            strNumbering = strEmail_day + StringTable.GetString(17313) +
                                           strEmail_month + StringTable.GetString(17313) +
                                           strEmail_year + StringTable.GetString(11366) +
                                           strEmailFrom + StringTable.GetString(11366) +
                                           strSubject;
                        }
                        else
                        {
                            // Option 4 is the only layout with seconds. It uses string 17316
                            // between the date and the hour, and string 11366 between the time
                            // parts.
                            if (iFileNamingOption == 4)
                            {
                                strNumbering = strEmail_year + StringTable.GetString(17313) +
                                               strEmail_month + StringTable.GetString(17313) +
                                               strEmail_day + StringTable.GetString(17316) +
                                               strEmail_hour + StringTable.GetString(11366) +
                                               strEmail_minute + StringTable.GetString(11366) +
                                               strEmail_second + StringTable.GetString(11366) +
                                               strEmailFrom + StringTable.GetString(11366) +
                                               strSubject;
                            }
                            else
                            {
                                // Option 5 joins hour and minute with no separator and no padding.
                                // Hour 9 and minute 7 give "97", and hour 21 and minute 5 give
                                // "215".
                                if (iFileNamingOption == 5)
                                {
                                    strNumbering = strEmail_year + StringTable.GetString(17313) +
                                                   strEmail_month + StringTable.GetString(17313) +
                                                   strEmail_day + StringTable.GetString(17313) +
                                                   strEmail_hour + strEmail_minute;
                                }
                                else
                                {
                                    // Option 6 is option 5 with the sender and string 11366 in
                                    // front.
                                    if (iFileNamingOption == 6)
                                    {
                                        strNumbering = strEmailFrom + StringTable.GetString(11366) +
                                                       strEmail_year + StringTable.GetString(17313) +
                                                       strEmail_month + StringTable.GetString(17313) +
                                                       strEmail_day + StringTable.GetString(17313) +
                                                       strEmail_hour + strEmail_minute;
                                    }
                                    else
                                    {
                                        // Option 7 uses month, day, year order, followed by the
                                        // subject and then the sender.
                                        if (iFileNamingOption == 7)
                                        {
                                            strNumbering = strEmail_month + StringTable.GetString(17313) +
                                                           strEmail_day + StringTable.GetString(17313) +
                                                           strEmail_year + StringTable.GetString(11366) +
                                                           strSubject + StringTable.GetString(11366) +
                                                           strEmailFrom;
                                        }
                                        else
                                        {
                                            // Option 8 uses year, month, day order, followed by
                                            // the sender and then the subject.
                                            if (iFileNamingOption == 8)
                                            {
                                                strNumbering = strEmail_year + StringTable.GetString(17313) +
                                                               strEmail_month + StringTable.GetString(17313) +
                                                               strEmail_day + StringTable.GetString(11366) +
                                                               strEmailFrom + StringTable.GetString(11366) +
                                                               strSubject;
                                            }
                                            else
                                            {
                                                // Option 9 ignores all message data and returns only
                                                // the number the caller passed in.
                                                if (iFileNamingOption == 9)
                                                {
                                                    strNumbering = iFileNumbering.ToString();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return strNumbering;
        }
        /// <summary>
        /// Builds a .tar.gz from each source through a staging folder named after the source under
        /// the destination. In source-directory mode, every source is staged into one folder named
        /// after the source directory, and that folder is packed once after the last source.
        /// Otherwise each source gets its own folder and archive. A staging folder is deleted after
        /// a successful write only if it did not exist before.
        /// </summary>
        private void ExportToTarGz()
        {
            try
            {
                // Holds whether the current staging folder exists. After the loop the variable is
                // reused to mean "not stopped".
                bool condition;
                int i = 0;
                // Keeps the latest packing exception so the loop can go on to the remaining
                // sources. It is rethrown only after the loop ends.
                Exception failure = null;
                bool bStagingExisted = false;
                // The stop flag is checked only between sources. A stop therefore still skips
                // packing for the current group, and in source-directory mode it leaves the shared
                // staging folder unpacked.
                while (i < srcMboxFiles.Count)
                {
                    if (isStopRequested)
                    {
                        break;
                    }
                    string strFileName = string.Empty;
                    if (useSourceDirectory)
                    {
                        // Trailing separators are trimmed before the search. "C:\Mail\" therefore
                        // gives "Mail" and not an empty name.
                        int iFindBackSlash = strSourceDirectory.TrimEnd(Path.DirectorySeparatorChar).LastIndexOf(Path.DirectorySeparatorChar);
                        if (iFindBackSlash != -1)
                        {
                            strFileName = strSourceDirectory.TrimEnd(Path.DirectorySeparatorChar).Substring(iFindBackSlash + 1);
                            strMBoxURLFilename = strFileName;
                        }
                    }
                    else
                    {
                        int iFindBackSlash = srcMboxFiles[i].ToString().LastIndexOf(Path.DirectorySeparatorChar);
                        if (iFindBackSlash != -1)
                        {
                            strFileName = srcMboxFiles[i].ToString().Substring(iFindBackSlash + 1);
                            strMBoxURLFilename = strFileName;
                        }
                    }
                    // A source path with no separator leaves the name empty, and string 7069 is
                    // used instead. This keeps Path.Combine from returning the destination root
                    // itself.
                    if (strFileName.Length == 0)
                        strFileName = StringTable.GetString(7069);
                    string strDestinationDir = Path.Combine(selectPathTextBox.Text,
                                               strFileName);
                    condition = Directory.Exists(strDestinationDir);
                    // In source-directory mode this is recorded only for the first source.
                    // Otherwise the folder created in that first pass would look pre-existing on
                    // later passes and would never be deleted. In per-file mode it is recorded for
                    // each file's own folder.
                    if (i == 0 || !useSourceDirectory)
                        bStagingExisted = condition;
                    if (!condition)
                    {
                        // A failure to create the folder is ignored, and ReadFolderStructure still
                        // receives the path.
                        try
                        {
                            Directory.CreateDirectory(strDestinationDir);
                        }
                        catch
                        {
                        }
                    }
                    // Passes the source path and staging folder to ReadFolderStructure with code
                    // 9.
                    ReadFolderStructure(9, null, strDestinationDir,
                        srcMboxFiles[i].ToString(), "", null, null);
                    // In source-directory mode, packing happens only on the last pass. Earlier
                    // passes just add to the shared staging folder.
                    if (useSourceDirectory && i == srcMboxFiles.Count - 1)
                    {
                        try
                        {
                            // Progress is set to -1 before packing and to -2 only after a
                            // successful write.
                            UpdateGenericProgress(-1);
                            Chilkat.Tar tar = new Chilkat.Tar();
                            // Each step's result goes into bIsUnlocked. If unlocking, adding the
                            // folder or writing returns false, the remaining steps are skipped and
                            // no failure is recorded, so the run still reports completion.
                            bool bIsUnlocked = tar.UnlockComponent(StringTable.GetString(19203));
                            if (bIsUnlocked)
                            {
                                tar.WriteFormat = StringTable.GetString(19258);
                                bIsUnlocked = tar.AddDirRoot(strDestinationDir);
                                if (bIsUnlocked)
                                {
                                    // Removes the last extension from the name, so "inbox.mbox"
                                    // becomes "inbox". The archive path is then the destination,
                                    // then "inbox", then string 3018.
                                    int iFindDotName = strFileName.LastIndexOf('.');
                                    if (iFindDotName != -1)
                                        strFileName = strFileName.Remove(iFindDotName,
                                            strFileName.Length - iFindDotName);
                                    iTrackFileMove = 0;
                                    string strDestinationTarGZFile = Path.Combine(selectPathTextBox.Text, strFileName) +
                                                                     StringTable.GetString(3018);
                                    bIsUnlocked = tar.WriteTarGz(strDestinationTarGZFile);
                                    if (bIsUnlocked)
                                    {
                                        UpdateGenericProgress(-2);
                                        // Deleting only when the folder did not exist before keeps
                                        // a folder the user already had.
                                        if (!bStagingExisted)
                                            Directory.Delete(strDestinationDir, true);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            failure = ex;
                        }
                    }
                    else
                    {
                        // Per-file mode packs each source's own staging folder right after that
                        // source is read, using the same steps as above.
                        if (!useSourceDirectory)
                        {
                            try
                            {
                                UpdateGenericProgress(-1);
                                Chilkat.Tar tar = new Chilkat.Tar();
                                bool bIsUnlocked = tar.UnlockComponent(StringTable.GetString(19203));
                                if (bIsUnlocked)
                                {
                                    tar.WriteFormat = StringTable.GetString(19258);
                                    bIsUnlocked = tar.AddDirRoot(strDestinationDir);
                                    if (bIsUnlocked)
                                    {
                                        int iFindDotName = strFileName.LastIndexOf('.');
                                        if (iFindDotName != -1)
                                            strFileName = strFileName.Remove(iFindDotName,
                                                strFileName.Length - iFindDotName);
                                        iTrackFileMove = 0;
                                        string strDestinationTarGZFile = Path.Combine(selectPathTextBox.Text, strFileName) +
                                                                         StringTable.GetString(3018);
                                        bIsUnlocked = tar.WriteTarGz(strDestinationTarGZFile);
                                        if (bIsUnlocked)
                                        {
                                            UpdateGenericProgress(-2);
                                            if (!bStagingExisted)
                                                Directory.Delete(strDestinationDir, true);
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                failure = ex;
                            }
                        }
                    }
                    i++;
                }
                // A stored packing failure goes to the outer catch here. That catch shows the
                // exception message and re-enables the controls, so the summary and folder opening
                // are skipped.
                if (failure != null)
                    throw failure;
                // The message is chosen by whether a stop was requested, and the destination path
                // is appended to it.
                condition = !isStopRequested;
                string strLine3;
                if (!condition)
                    strLine3 = StringTable.GetString(19265);
                else
                    strLine3 = StringTable.GetString(19304);
                strLine3 += String.Concat(StringTable.GetString(19373), selectPathTextBox.Text.Trim());
                string strExportLocation = selectPathTextBox.Text;
                EnableControlsAfterRun();
                TopMostMessageBox.Show(strLine3, dialogCaption);
                // A second message, string 19440, is shown only when showWarning is set.
                if (showWarning)
                {
                    strLine3 = StringTable.GetString(19440);
                    TopMostMessageBox.Show(strLine3, dialogCaption);
                }
                // Opens the destination with the process named by string 19666, but only if that
                // folder exists.
                if (Directory.Exists(strExportLocation))
                    Process.Start(StringTable.GetString(19666),
                        strExportLocation);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                EnableControlsAfterRun();
            }
        }
        /// <summary>
        /// Exports each source into its own Notes database, created from a template through a
        /// Domino session. The template name depends on the installed Notes version. A failure to
        /// start the session, or a failure during any source, shows a message, re-enables the
        /// controls and returns before the summary.
        /// </summary>
        private void ExportToNsf()
        {
            try
            {
                string clsName = string.Empty;
                string strNotesExe = string.Empty;
                string strLine3;
                int iReadInformation;
                string strFileName;
                int iFindSlashName;
                string strNSFFileToImport;
                string strLink;
                Domino.NotesDatabase noteDataBaseNeedToModify;
                string strLine31, strLine32, strExportLocation;
                string[] messageParts;
                try
                {
                    UpdateFetchingProgress(-1);
                    // The session is kept in the field objNotesSession for the whole run and is
                    // set to null after the loop.
                    objNotesSession = new Domino.NotesSession();
                    objNotesSession.Initialize("");
                    // The version string, with string 19691 removed, is cut to its first three
                    // characters, and strings 19708 and 5200 are removed from those. A version
                    // text shorter than three characters makes Substring throw, which is handled
                    // like a session failure.
                    strNotesExe = objNotesSession.NotesVersion;
                    strNotesExe = strNotesExe.Replace(StringTable.GetString(19691), "");
                    clsName = strNotesExe.Substring(0, 3);
                    if (clsName.Length > 0)
                    {
                        clsName = clsName.Replace(StringTable.GetString(19708), "");
                        clsName = clsName.Replace(StringTable.GetString(5200), "");
                    }
                }
                catch
                {
                    messageParts = new string[1];
                    messageParts[0] = StringTable.GetString(19711);
                    strLine31 = string.Concat(messageParts);
                    TopMostMessageBox.Show(strLine31, dialogCaption,
                        MessageBoxButtons.OK);
                    EnableControlsAfterRun();
                    return;
                }
                // blNsfURL is set to true before the first source and is not reset in this method.
                blNsfURL = true;
                iReadInformation = 0;
                while (iReadInformation < srcMboxFiles.Count)
                {
                    try
                    {
                        if (isStopRequested)
                        {
                            break;
                        }
                        strFileName = string.Empty;
                        if (useSourceDirectory)
                        {
                            // Here the name comes from strSourceDirectory with no trimming. A
                            // trailing separator, as in "C:\Mail\", gives an empty name. In this
                            // mode every source also targets the same database path.
                            iFindSlashName = strSourceDirectory.LastIndexOf(Path.DirectorySeparatorChar);
                            if (iFindSlashName != -1)
                            {
                                strFileName = strSourceDirectory.Substring(iFindSlashName + 1);
                            }
                        }
                        else
                        {
                            iFindSlashName = srcMboxFiles[iReadInformation].ToString().LastIndexOf(Path.DirectorySeparatorChar);
                            if (iFindSlashName != -1)
                            {
                                strFileName = srcMboxFiles[iReadInformation].ToString().Substring(iFindSlashName + 1);
                                // Removes the extension, so "inbox.mbox" gives "inbox".
                                strFileName = Path.GetFileNameWithoutExtension(strFileName);
                            }
                        }
                        try
                        {
                            // Both database fields are cleared before each source. notesDatabase
                            // then holds the new database while ReadFolderStructure runs with code
                            // 10, and is cleared again afterwards.
                            newNotesDatabase = null;
                            notesDatabase = null;
                            // strNSFFileToExport joins the destination, string 3015, the name and
                            // string 19859. strNSFFileToImport is destination/name + string 12200
                            // and is where the new database is created.
                            strNSFFileToExport = selectPathTextBox.Text +
                                StringTable.GetString(3015) + strFileName +
                                                 StringTable.GetString(19859);
                            strNSFFileToImport = Path.Combine(selectPathTextBox.Text,
                                                 strFileName + StringTable.GetString(12200));
                            // The template's path is built from the version fragment in clsName,
                            // placed between strings 19880 and 19889.
                            strLink = StringTable.GetString(19880) + clsName +
                                      StringTable.GetString(19889);
                            noteDataBaseNeedToModify =
                                objNotesSession.GetDatabase("", strLink,
                                    true);
                            notesDatabase =
                                noteDataBaseNeedToModify.CreateFromTemplate("",
                                    strNSFFileToImport, true, 0);
                            // Gives the entry named by string 19898 reader access to the new
                            // database before the source is read into it.
                            notesDatabase.GrantAccess(StringTable.GetString(19898),
                                Domino.ACLLEVEL.ACLLEVEL_READER);
                            ReadFolderStructure(10, null, "",
                                srcMboxFiles[iReadInformation].ToString(), "", null, null);
                            newNotesDatabase = null;
                            notesDatabase = null;
                            noteDataBaseNeedToModify = null;
                        }
                        catch
                        {
                            // Any exception while creating or filling a database ends the whole
                            // export. Sources after it are not processed, and no summary is shown.
                            messageParts = new string[1];
                            messageParts[0] = StringTable.GetString(19913);
                            strLine31 = string.Concat(messageParts);
                            TopMostMessageBox.Show(strLine31, dialogCaption, MessageBoxButtons.OK);
                            EnableControlsAfterRun();
                            return;
                        }
                    }
                    catch
                    {
                        // Rethrows to the outer catch, which shows the exception message and
                        // re-enables the controls.
                        throw;
                    }
                    iReadInformation++;
                }
                try
                {
                    objNotesSession = null;
                }
                catch
                {
                }
                // The summary text and folder opening follow the same steps as the tar.gz export.
                if (isStopRequested)
                    strLine3 = StringTable.GetString(19265);
                else
                    strLine3 = StringTable.GetString(19304);
                strLine32 = selectPathTextBox.Text.Trim();
                strLine3 += String.Concat(StringTable.GetString(19373), strLine32);
                strExportLocation = selectPathTextBox.Text;
                EnableControlsAfterRun();
                TopMostMessageBox.Show(strLine3, dialogCaption);
                if (showWarning)
                {
                    strLine3 = StringTable.GetString(19440);
                    TopMostMessageBox.Show(strLine3, dialogCaption);
                }
                if (Directory.Exists(strExportLocation))
                {
                    Process.Start(StringTable.GetString(19666), strExportLocation);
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
