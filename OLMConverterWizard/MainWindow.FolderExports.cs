/*
 * Turns each entry of srcMboxFiles into an output folder under the path typed in
 * selectPathTextBox. The nine methods differ only in the integer passed first to
 * ReadFolderStructure, plus a Word converter opened and closed around the loop in the Doc and Pdf
 * variants. Each iteration works out a destination subfolder, creates it if missing and hands
 * source and destination to ReadFolderStructure. Form fields shared across them are
 * isStopRequested, useSourceDirectory, strSourceDirectory, showWarning and dialogCaption. A failed
 * entry does not stop the rest. The last failure is rethrown after the loop; otherwise the work
 * folder is deleted, a summary shown and Explorer opened.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using SautinSoft;
using Chilkat;

namespace OLMConverterWizard
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Runs the shared loop with 14 as ReadFolderStructure's first argument. If any entry
        /// throws, the summary, DeleteWorkFolder and Explorer are skipped and only the exception
        /// message is shown. If no entry throws, the work folder is deleted, the completion text
        /// and an optional warning are shown, and the output folder is opened.
        /// </summary>
        private void ExportFoldersToMht()
        {
            // This outer try catches the exception rethrown after the loop, and anything thrown
            // while building messages, deleting the work folder or starting Explorer. It reports
            // each of these the same way, through ex.Message.
            try
            {
                // Holds only the most recent exception from the loop. If entries 2 and 5 both
                // fail, only entry 5's exception is rethrown, and entry 2's failure is not
                // reported anywhere in this method.
                Exception failure = null;
                // An empty srcMboxFiles skips the loop entirely, so the method goes straight to
                // the completion message and opens the output folder.
                for (int i = 0; i < srcMboxFiles.Count; i++)
                {
                    try
                    {
                        // The stop flag is read once, before each entry starts. The entry in
                        // progress when the flag is set still runs to the end of this iteration.
                        // The summary and cleanup still run after the break.
                        if (isStopRequested)
                            break;
                        // Stays empty when the chosen path has no directory separator.
                        // Path.Combine then returns selectPathTextBox.Text unchanged, so the
                        // output lands directly in the chosen folder.
                        string strRelDirInput = string.Empty;
                        // When useSourceDirectory is true, the subfolder name comes from
                        // strSourceDirectory, not from the entry. Every entry then writes into the
                        // same destination subfolder.
                        if (useSourceDirectory)
                        {
                            // For strSourceDirectory "C:\Mail\Archive" the last separator is at
                            // index 7, so the substring from index 8 gives "Archive".
                            int iIndexOfLastBackSlash = strSourceDirectory.LastIndexOf(Path.DirectorySeparatorChar);
                            if (-1 != iIndexOfLastBackSlash)
                            {
                                strRelDirInput = strSourceDirectory.Substring(iIndexOfLastBackSlash + 1);
                            }
                        }
                        else
                        {
                            // Uses the text after the entry's last separator as the subfolder
                            // name. An entry ending in a separator, such as "C:\Mail\Box\", yields
                            // an empty name, which maps to the output root.
                            int iIndexOfLastBackSlash = srcMboxFiles[i].ToString().LastIndexOf(Path.DirectorySeparatorChar);
                            if (-1 != iIndexOfLastBackSlash)
                            {
                                strRelDirInput = srcMboxFiles[i].ToString().Substring(iIndexOfLastBackSlash + 1);
                            }
                        }
                        // With selectPathTextBox.Text "D:\Out" and strRelDirInput "Archive", this
                        // gives "D:\Out\Archive". The box text is not trimmed here, unlike in the
                        // summary message.
                        string strDestinationDirectory = Path.Combine(selectPathTextBox.Text, strRelDirInput);
                        if (!Directory.Exists(strDestinationDirectory))
                        {
                            // A failed CreateDirectory is ignored. ReadFolderStructure is still
                            // called with a path that may not exist, and any error it then raises
                            // is caught by the per-entry catch.
                            try
                            {
                                Directory.CreateDirectory(strDestinationDirectory);
                            }
                            catch
                            {
                            }
                        }
                        // Passes 14, two nulls, the destination folder, the entry's text, an empty
                        // string and two more nulls. The other methods in this file pass the same
                        // arguments except for the leading number.
                        ReadFolderStructure(14, null, strDestinationDirectory, srcMboxFiles[i].ToString(), "", null, null);
                    }
                    catch (Exception ex)
                    {
                        // Recording the exception instead of rethrowing lets the loop go on to the
                        // remaining entries.
                        failure = ex;
                    }
                }
                // Rethrowing here hands the failure to the outer catch. That skips the completion
                // message, DeleteWorkFolder and the Explorer launch.
                if (failure != null)
                    throw failure;
                string strMessage;
                // Chooses the first line of the summary from the stop flag alone. When a stop was
                // requested, this first line is shown; otherwise the success line is shown.
                if (isStopRequested)
                    strMessage = "There are No OLM files to convert in the Selected Folder";
                else
                    strMessage = "Conversion Completed Successfully";
                strMessage += Environment.NewLine;
                strMessage += "Converted Files are located at ";
                // Appends the trimmed output path, so leading or trailing spaces typed in the box
                // do not appear in the dialog.
                strMessage += selectPathTextBox.Text.Trim();
                // Keeps the untrimmed box text, so the Directory.Exists check and the path passed
                // to Explorer use exactly what was typed.
                string destDir = selectPathTextBox.Text;
                // Runs before any dialog is shown, so the work folder is removed whether or not
                // the user reads the summary.
                DeleteWorkFolder();
                TopMostMessageBox.Show(strMessage, dialogCaption);
                // Adds a second dialog only when showWarning is true at this point. The log folder
                // path from LogFolder is embedded in the text.
                if (showWarning)
                {
                    strMessage = "Some Attachments are Too Long to be Exrtracted from OLM,It could be due to non-Unicode characters in file name.Please check logs under " + LogFolder + " for more info";
                    TopMostMessageBox.Show(strMessage, dialogCaption);
                }
                if (Directory.Exists(destDir))
                {
                    // Wraps the path in double quotes so a folder name with spaces reaches
                    // explorer.exe as one argument. Explorer is only launched if the folder
                    // exists.
                    Process.Start("explorer.exe", "\"" + destDir + "\"");
                }
            }
            catch (Exception ex)
            {
                // Shows only the message text, with no caption, unlike the TopMostMessageBox calls
                // that pass dialogCaption.
                MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Same loop, error handling and reporting as ExportFoldersToMht, with 2 as the leading
        /// argument to ReadFolderStructure.
        /// </summary>
        private void ExportFoldersToEml()
        {
            try
            {
                Exception failure = null;
                // Each entry is processed independently. Because of the per-entry try, a throw for
                // one entry leaves the next one to be attempted.
                for (int i = 0; i < srcMboxFiles.Count; i++)
                {
                    try
                    {
                        // Stop is honoured only between entries; the break still leads into the
                        // summary and work-folder cleanup.
                        if (isStopRequested)
                            break;
                        string strRelDirInput = string.Empty;
                        if (useSourceDirectory)
                        {
                            // For a strSourceDirectory with no separator, such as "Archive",
                            // LastIndexOf returns -1 and the subfolder name stays empty.
                            int iIndexOfLastBackSlash = strSourceDirectory.LastIndexOf(Path.DirectorySeparatorChar);
                            if (-1 != iIndexOfLastBackSlash)
                            {
                                strRelDirInput = strSourceDirectory.Substring(iIndexOfLastBackSlash + 1);
                            }
                        }
                        else
                        {
                            int iIndexOfLastBackSlash = srcMboxFiles[i].ToString().LastIndexOf(Path.DirectorySeparatorChar);
                            if (-1 != iIndexOfLastBackSlash)
                            {
                                strRelDirInput = srcMboxFiles[i].ToString().Substring(iIndexOfLastBackSlash + 1);
                            }
                        }
                        // An empty strRelDirInput makes the destination equal to the chosen output
                        // folder itself.
                        string strDestinationDirectory = Path.Combine(selectPathTextBox.Text, strRelDirInput);
                        if (!Directory.Exists(strDestinationDirectory))
                        {
                            try
                            {
                                Directory.CreateDirectory(strDestinationDirectory);
                            }
                            catch
                            {
                            }
                        }
                        // The only difference from the other loops in this file is the leading 2.
                        ReadFolderStructure(2, null, strDestinationDirectory, srcMboxFiles[i].ToString(), "", null, null);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }
                }
                // Rethrows only the last recorded exception, after every remaining entry has been
                // attempted.
                if (failure != null)
                    throw failure;
                string strMessage;
                if (isStopRequested)
                    strMessage = "There are No OLM files to convert in the Selected Folder";
                else
                    strMessage = "Conversion Completed Successfully";
                strMessage += Environment.NewLine;
                strMessage += "Converted Files are located at ";
                strMessage += selectPathTextBox.Text.Trim();
                string destDir = selectPathTextBox.Text;
                // Cleanup happens only on this path; a rethrown failure above bypasses it.
                DeleteWorkFolder();
                TopMostMessageBox.Show(strMessage, dialogCaption);
                if (showWarning)
                {
                    strMessage = "Some Attachments are Too Long to be Exrtracted from OLM,It could be due to non-Unicode characters in file name.Please check logs under " + LogFolder + " for more info";
                    TopMostMessageBox.Show(strMessage, dialogCaption);
                }
                if (Directory.Exists(destDir))
                {
                    // Opens the untrimmed output path in a separate Explorer process after the
                    // dialogs have been shown.
                    Process.Start("explorer.exe", "\"" + destDir + "\"");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Same structure as the other loops in this file, with 1 as the leading argument to
        /// ReadFolderStructure.
        /// </summary>
        private void ExportFoldersToMsg()
        {
            try
            {
                Exception failure = null;
                for (int i = 0; i < srcMboxFiles.Count; i++)
                {
                    try
                    {
                        // Checked at the top of each iteration, so at most the current entry
                        // finishes after a stop request.
                        if (isStopRequested)
                            break;
                        string strRelDirInput = string.Empty;
                        if (useSourceDirectory)
                        {
                            int iIndexOfLastBackSlash = strSourceDirectory.LastIndexOf(Path.DirectorySeparatorChar);
                            if (-1 != iIndexOfLastBackSlash)
                            {
                                strRelDirInput = strSourceDirectory.Substring(iIndexOfLastBackSlash + 1);
                            }
                        }
                        else
                        {
                            // For an entry "C:\Mail\Inbox", the last separator is at index 7,
                            // giving the subfolder name "Inbox".
                            int iIndexOfLastBackSlash = srcMboxFiles[i].ToString().LastIndexOf(Path.DirectorySeparatorChar);
                            if (-1 != iIndexOfLastBackSlash)
                            {
                                strRelDirInput = srcMboxFiles[i].ToString().Substring(iIndexOfLastBackSlash + 1);
                            }
                        }
                        // Entries with the same final path segment map to the same destination
                        // folder and write into it in turn.
                        string strDestinationDirectory = Path.Combine(selectPathTextBox.Text, strRelDirInput);
                        if (!Directory.Exists(strDestinationDirectory))
                        {
                            try
                            {
                                Directory.CreateDirectory(strDestinationDirectory);
                            }
                            catch
                            {
                            }
                        }
                        // Leading argument 1; the remaining arguments match the other methods.
                        ReadFolderStructure(1, null, strDestinationDirectory, srcMboxFiles[i].ToString(), "", null, null);
                    }
                    catch (Exception ex)
                    {
                        // Overwrites any earlier failure, so a later error hides an earlier one.
                        failure = ex;
                    }
                }
                if (failure != null)
                    throw failure;
                string strMessage;
                if (isStopRequested)
                    strMessage = "There are No OLM files to convert in the Selected Folder";
                else
                    strMessage = "Conversion Completed Successfully";
                strMessage += Environment.NewLine;
                strMessage += "Converted Files are located at ";
                strMessage += selectPathTextBox.Text.Trim();
                string destDir = selectPathTextBox.Text;
                // Deleting the work folder happens before the summary dialog, in every method of
                // this file.
                DeleteWorkFolder();
                TopMostMessageBox.Show(strMessage, dialogCaption);
                if (showWarning)
                {
                    strMessage = "Some Attachments are Too Long to be Exrtracted from OLM,It could be due to non-Unicode characters in file name.Please check logs under " + LogFolder + " for more info";
                    TopMostMessageBox.Show(strMessage, dialogCaption);
                }
                if (Directory.Exists(destDir))
                {
                    // Skipped when the output folder does not exist, for example when the box text
                    // names a path that was never created.
                    Process.Start("explorer.exe", "\"" + destDir + "\"");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Same loop and reporting as the other methods here, with 5 as the leading argument to
        /// ReadFolderStructure.
        /// </summary>
        private void ExportFoldersToHtml()
        {
            try
            {
                Exception failure = null;
                for (int i = 0; i < srcMboxFiles.Count; i++)
                {
                    try
                    {
                        // A stop request before the first entry skips all work but still shows the
                        // summary and opens the output folder.
                        if (isStopRequested)
                            break;
                        string strRelDirInput = string.Empty;
                        if (useSourceDirectory)
                        {
                            int iIndexOfLastBackSlash = strSourceDirectory.LastIndexOf(Path.DirectorySeparatorChar);
                            if (-1 != iIndexOfLastBackSlash)
                            {
                                strRelDirInput = strSourceDirectory.Substring(iIndexOfLastBackSlash + 1);
                            }
                        }
                        else
                        {
                            // Only the last segment of the entry path is used; intermediate
                            // folders of the source are not reproduced under the output path.
                            int iIndexOfLastBackSlash = srcMboxFiles[i].ToString().LastIndexOf(Path.DirectorySeparatorChar);
                            if (-1 != iIndexOfLastBackSlash)
                            {
                                strRelDirInput = srcMboxFiles[i].ToString().Substring(iIndexOfLastBackSlash + 1);
                            }
                        }
                        string strDestinationDirectory = Path.Combine(selectPathTextBox.Text, strRelDirInput);
                        if (!Directory.Exists(strDestinationDirectory))
                        {
                            try
                            {
                                // When this throws, the error is swallowed and ReadFolderStructure
                                // still runs against the target path.
                                Directory.CreateDirectory(strDestinationDirectory);
                            }
                            catch
                            {
                            }
                        }
                        // Leading argument 5.
                        ReadFolderStructure(5, null, strDestinationDirectory, srcMboxFiles[i].ToString(), "", null, null);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }
                }
                // Any loop failure ends the method here with the exception text in a MessageBox.
                if (failure != null)
                    throw failure;
                string strMessage;
                if (isStopRequested)
                    strMessage = "There are No OLM files to convert in the Selected Folder";
                else
                    strMessage = "Conversion Completed Successfully";
                strMessage += Environment.NewLine;
                strMessage += "Converted Files are located at ";
                strMessage += selectPathTextBox.Text.Trim();
                string destDir = selectPathTextBox.Text;
                DeleteWorkFolder();
                TopMostMessageBox.Show(strMessage, dialogCaption);
                // The warning dialog follows the summary and is shown only when showWarning is
                // true.
                if (showWarning)
                {
                    strMessage = "Some Attachments are Too Long to be Exrtracted from OLM,It could be due to non-Unicode characters in file name.Please check logs under " + LogFolder + " for more info";
                    TopMostMessageBox.Show(strMessage, dialogCaption);
                }
                if (Directory.Exists(destDir))
                {
                    Process.Start("explorer.exe", "\"" + destDir + "\"");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same loop and reporting as the other methods here, with 6 as the leading argument to
        /// ReadFolderStructure.
        /// </summary>
        private void ExportFoldersToRtf()
        {
            try
            {
                Exception failure = null;
                for (int i = 0; i < srcMboxFiles.Count; i++)
                {
                    try
                    {
                        // Same between-entries stop check as in the other loops.
                        if (isStopRequested)
                            break;
                        string strRelDirInput = string.Empty;
                        if (useSourceDirectory)
                        {
                            int iIndexOfLastBackSlash = strSourceDirectory.LastIndexOf(Path.DirectorySeparatorChar);
                            if (-1 != iIndexOfLastBackSlash)
                            {
                                // Taken from strSourceDirectory, so the name is the same for every
                                // iteration while useSourceDirectory is true.
                                strRelDirInput = strSourceDirectory.Substring(iIndexOfLastBackSlash + 1);
                            }
                        }
                        else
                        {
                            int iIndexOfLastBackSlash = srcMboxFiles[i].ToString().LastIndexOf(Path.DirectorySeparatorChar);
                            if (-1 != iIndexOfLastBackSlash)
                            {
                                strRelDirInput = srcMboxFiles[i].ToString().Substring(iIndexOfLastBackSlash + 1);
                            }
                        }
                        // Combines the raw box text with the derived name, without trimming.
                        string strDestinationDirectory = Path.Combine(selectPathTextBox.Text, strRelDirInput);
                        if (!Directory.Exists(strDestinationDirectory))
                        {
                            try
                            {
                                Directory.CreateDirectory(strDestinationDirectory);
                            }
                            catch
                            {
                            }
                        }
                        // Leading argument 6.
                        ReadFolderStructure(6, null, strDestinationDirectory, srcMboxFiles[i].ToString(), "", null, null);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }
                }
                // Rethrows after all entries have been attempted, so partially written output for
                // other entries stays on disk.
                if (failure != null)
                    throw failure;
                string strMessage;
                if (isStopRequested)
                    strMessage = "There are No OLM files to convert in the Selected Folder";
                else
                    strMessage = "Conversion Completed Successfully";
                strMessage += Environment.NewLine;
                strMessage += "Converted Files are located at ";
                strMessage += selectPathTextBox.Text.Trim();
                string destDir = selectPathTextBox.Text;
                // Runs only when no entry failed.
                DeleteWorkFolder();
                TopMostMessageBox.Show(strMessage, dialogCaption);
                if (showWarning)
                {
                    strMessage = "Some Attachments are Too Long to be Exrtracted from OLM,It could be due to non-Unicode characters in file name.Please check logs under " + LogFolder + " for more info";
                    TopMostMessageBox.Show(strMessage, dialogCaption);
                }
                if (Directory.Exists(destDir))
                {
                    Process.Start("explorer.exe", "\"" + destDir + "\"");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Sets up a UseOffice instance and calls InitWord before the shared loop, which passes 7
        /// as the leading argument to ReadFolderStructure. It calls CloseWord after the loop,
        /// before any recorded failure is rethrown.
        /// </summary>
        private void ExportFoldersToDoc()
        {
            try
            {
                // Errors from creating the converter or setting its serial are swallowed. If the
                // constructor throws, wordConverter keeps whatever value it held before.
                try
                {

                    // Assigns a new UseOffice to the shared wordConverter field on every call, and
                    // this method uses that field from InitWord to CloseWord.
                    wordConverter = new UseOffice();
                    wordConverter.Serial = "YOUR-USEOFFICE-SERIAL";
                }
                catch
                {
                }
                try
                {
                    int answer;
                    // Any exception from InitWord, including one caused by a null wordConverter,
                    // is swallowed and the loop still runs.
                    answer = wordConverter.InitWord();
                    // The code treats a return value of 4 as Word being absent. It shows that
                    // message and leaves before the loop.
                    if (answer == 4)
                    {
                        string strMsg = "MSWord is not installed";
                        TopMostMessageBox.Show(strMsg, dialogCaption);
                        // This early return skips CloseWord, DeleteWorkFolder and the summary.
                        return;
                    }
                }
                catch
                {
                }
                Exception failure = null;
                for (int i = 0; i < srcMboxFiles.Count; i++)
                {
                    try
                    {
                        // Stop is checked before each entry, as in the other loops.
                        if (isStopRequested)
                            break;
                        string strRelDirInput = string.Empty;
                        if (useSourceDirectory)
                        {
                            int iIndexOfLastBackSlash = strSourceDirectory.LastIndexOf(Path.DirectorySeparatorChar);
                            if (-1 != iIndexOfLastBackSlash)
                            {
                                strRelDirInput = strSourceDirectory.Substring(iIndexOfLastBackSlash + 1);
                            }
                        }
                        else
                        {
                            int iIndexOfLastBackSlash = srcMboxFiles[i].ToString().LastIndexOf(Path.DirectorySeparatorChar);
                            if (-1 != iIndexOfLastBackSlash)
                            {
                                // Same last-segment rule for naming the destination subfolder as
                                // in the other loops.
                                strRelDirInput = srcMboxFiles[i].ToString().Substring(iIndexOfLastBackSlash + 1);
                            }
                        }
                        string strDestinationDirectory = Path.Combine(selectPathTextBox.Text, strRelDirInput);
                        if (!Directory.Exists(strDestinationDirectory))
                        {
                            try
                            {
                                Directory.CreateDirectory(strDestinationDirectory);
                            }
                            catch
                            {
                            }
                        }
                        // Leading argument 7; this call runs while the converter initialised above
                        // is still open.
                        ReadFolderStructure(7, null, strDestinationDirectory, srcMboxFiles[i].ToString(), "", null, null);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }
                }
                // Placed before the rethrow so CloseWord is attempted whether or not an entry
                // failed. Errors from closing are ignored.
                try
                {
                    wordConverter.CloseWord();
                }
                catch
                {
                }
                // Rethrown only after Word has been closed.
                if (failure != null)
                    throw failure;
                string strMessage;
                if (isStopRequested)
                    strMessage = "There are No OLM files to convert in the Selected Folder";
                else
                    strMessage = "Conversion Completed Successfully";
                strMessage += Environment.NewLine;
                strMessage += "Converted Files are located at ";
                strMessage += selectPathTextBox.Text.Trim();
                string destDir = selectPathTextBox.Text;
                // Runs only after Word has been closed and no entry failed.
                DeleteWorkFolder();
                TopMostMessageBox.Show(strMessage, dialogCaption);
                if (showWarning)
                {
                    strMessage = "Some Attachments are Too Long to be Exrtracted from OLM,It could be due to non-Unicode characters in file name.Please check logs under " + LogFolder + " for more info";
                    TopMostMessageBox.Show(strMessage, dialogCaption);
                }
                if (Directory.Exists(destDir))
                {
                    // Launched only when the output folder exists.
                    Process.Start("explorer.exe", "\"" + destDir + "\"");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Same Word setup and teardown as ExportFoldersToDoc, with 8 as the leading argument to
        /// ReadFolderStructure.
        /// </summary>
        private void ExportFoldersToPdf()
        {
            try
            {
                try
                {

                    // Replaces the shared wordConverter with a new instance for this run;
                    // construction errors are swallowed.
                    wordConverter = new UseOffice();
                    wordConverter.Serial = "YOUR-USEOFFICE-SERIAL";

                }
                catch
                {
                }
                try
                {
                    int answer;
                    // InitWord must run before the loop; a throw here is ignored and processing
                    // continues.
                    answer = wordConverter.InitWord();
                    // A result of 4 shows the Word message and returns without converting anything
                    // or closing Word.
                    if (answer == 4)
                    {
                        string strMsg = "MSWord is not installed";
                        TopMostMessageBox.Show(strMsg, dialogCaption);
                        return;
                    }
                }
                catch
                {
                }
                Exception failure = null;
                for (int i = 0; i < srcMboxFiles.Count; i++)
                {
                    try
                    {
                        // Same between-entries stop check.
                        if (isStopRequested)
                            break;
                        string strRelDirInput = string.Empty;
                        if (useSourceDirectory)
                        {
                            int iIndexOfLastBackSlash = strSourceDirectory.LastIndexOf(Path.DirectorySeparatorChar);
                            if (-1 != iIndexOfLastBackSlash)
                            {
                                strRelDirInput = strSourceDirectory.Substring(iIndexOfLastBackSlash + 1);
                            }
                        }
                        else
                        {
                            int iIndexOfLastBackSlash = srcMboxFiles[i].ToString().LastIndexOf(Path.DirectorySeparatorChar);
                            if (-1 != iIndexOfLastBackSlash)
                            {
                                strRelDirInput = srcMboxFiles[i].ToString().Substring(iIndexOfLastBackSlash + 1);
                            }
                        }
                        string strDestinationDirectory = Path.Combine(selectPathTextBox.Text, strRelDirInput);
                        if (!Directory.Exists(strDestinationDirectory))
                        {
                            try
                            {
                                Directory.CreateDirectory(strDestinationDirectory);
                            }
                            catch
                            {
                            }
                        }
                        // Leading argument 8; this call runs while the converter initialised above
                        // is still open.
                        ReadFolderStructure(8, null, strDestinationDirectory, srcMboxFiles[i].ToString(), "", null, null);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }
                }
                // CloseWord runs after the loop ends, whether by completion, break or recorded
                // failure, and before any rethrow.
                try
                {
                    wordConverter.CloseWord();
                }
                catch
                {
                }
                // Failure is reported only after Word has been closed.
                if (failure != null)
                    throw failure;
                string strMessage;
                if (isStopRequested)
                    strMessage = "There are No OLM files to convert in the Selected Folder";
                else
                    strMessage = "Conversion Completed Successfully";
                strMessage += Environment.NewLine;
                strMessage += "Converted Files are located at ";
                strMessage += selectPathTextBox.Text.Trim();
                string destDir = selectPathTextBox.Text;
                DeleteWorkFolder();
                TopMostMessageBox.Show(strMessage, dialogCaption);
                if (showWarning)
                {
                    strMessage = "Some Attachments are Too Long to be Exrtracted from OLM,It could be due to non-Unicode characters in file name.Please check logs under " + LogFolder + " for more info";
                    TopMostMessageBox.Show(strMessage, dialogCaption);
                }
                if (Directory.Exists(destDir))
                {
                    Process.Start("explorer.exe", "\"" + destDir + "\"");
                }
            }
            catch (Exception ex)
            {
                // Fully qualified because the Chilkat namespace is also imported, though the call
                // is the same Windows Forms MessageBox.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Same loop and reporting as the other methods here, with 4 as the leading argument to
        /// ReadFolderStructure.
        /// </summary>
        private void ExportFoldersToFolderFiles()
        {
            try
            {
                Exception failure = null;
                for (int i = 0; i < srcMboxFiles.Count; i++)
                {
                    try
                    {
                        // Same between-entries stop check.
                        if (isStopRequested)
                            break;
                        string strRelDirInput = string.Empty;
                        if (useSourceDirectory)
                        {
                            int iIndexOfLastBackSlash = strSourceDirectory.LastIndexOf(Path.DirectorySeparatorChar);
                            if (-1 != iIndexOfLastBackSlash)
                            {
                                strRelDirInput = strSourceDirectory.Substring(iIndexOfLastBackSlash + 1);
                            }
                        }
                        else
                        {
                            int iIndexOfLastBackSlash = srcMboxFiles[i].ToString().LastIndexOf(Path.DirectorySeparatorChar);
                            if (-1 != iIndexOfLastBackSlash)
                            {
                                strRelDirInput = srcMboxFiles[i].ToString().Substring(iIndexOfLastBackSlash + 1);
                            }
                        }
                        // As elsewhere, an empty derived name puts the output straight into the
                        // chosen folder.
                        string strDestinationDirectory = Path.Combine(selectPathTextBox.Text, strRelDirInput);
                        if (!Directory.Exists(strDestinationDirectory))
                        {
                            try
                            {
                                Directory.CreateDirectory(strDestinationDirectory);
                            }
                            catch
                            {
                            }
                        }
                        // Leading argument 4.
                        ReadFolderStructure(4, null, strDestinationDirectory, srcMboxFiles[i].ToString(), "", null, null);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }
                }
                // Last recorded failure only.
                if (failure != null)
                    throw failure;
                string strMessage;
                if (isStopRequested)
                    strMessage = "There are No OLM files to convert in the Selected Folder";
                else
                    strMessage = "Conversion Completed Successfully";
                strMessage += Environment.NewLine;
                strMessage += "Converted Files are located at ";
                strMessage += selectPathTextBox.Text.Trim();
                string destDir = selectPathTextBox.Text;
                DeleteWorkFolder();
                TopMostMessageBox.Show(strMessage, dialogCaption);
                if (showWarning)
                {
                    strMessage = "Some Attachments are Too Long to be Exrtracted from OLM,It could be due to non-Unicode characters in file name.Please check logs under " + LogFolder + " for more info";
                    TopMostMessageBox.Show(strMessage, dialogCaption);
                }
                if (Directory.Exists(destDir))
                {
                    Process.Start("explorer.exe", "\"" + destDir + "\"");
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Same loop and reporting as the other methods here, with 3 as the leading argument to
        /// ReadFolderStructure.
        /// </summary>
        private void ExportFoldersToEmlx()
        {
            try
            {
                Exception failure = null;
                for (int i = 0; i < srcMboxFiles.Count; i++)
                {
                    try
                    {
                        // Same between-entries stop check.
                        if (isStopRequested)
                            break;
                        string strRelDirInput = string.Empty;
                        if (useSourceDirectory)
                        {
                            int iIndexOfLastBackSlash = strSourceDirectory.LastIndexOf(Path.DirectorySeparatorChar);
                            if (-1 != iIndexOfLastBackSlash)
                            {
                                strRelDirInput = strSourceDirectory.Substring(iIndexOfLastBackSlash + 1);
                            }
                        }
                        else
                        {
                            int iIndexOfLastBackSlash = srcMboxFiles[i].ToString().LastIndexOf(Path.DirectorySeparatorChar);
                            if (-1 != iIndexOfLastBackSlash)
                            {
                                strRelDirInput = srcMboxFiles[i].ToString().Substring(iIndexOfLastBackSlash + 1);
                            }
                        }
                        // Destination is the chosen folder plus the last path segment of either
                        // the source directory or the entry.
                        string strDestinationDirectory = Path.Combine(selectPathTextBox.Text, strRelDirInput);
                        if (!Directory.Exists(strDestinationDirectory))
                        {
                            try
                            {
                                Directory.CreateDirectory(strDestinationDirectory);
                            }
                            catch
                            {
                            }
                        }
                        // Leading argument 3.
                        ReadFolderStructure(3, null, strDestinationDirectory, srcMboxFiles[i].ToString(), "", null, null);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }
                }
                // Rethrows the last recorded failure and skips cleanup and the summary.
                if (failure != null)
                    throw failure;
                string strMessage;
                if (isStopRequested)
                    strMessage = "There are No OLM files to convert in the Selected Folder";
                else
                    strMessage = "Conversion Completed Successfully";
                strMessage += Environment.NewLine;
                strMessage += "Converted Files are located at ";
                strMessage += selectPathTextBox.Text.Trim();
                string destDir = selectPathTextBox.Text;
                // Work folder cleanup precedes the dialogs here, as in every other method.
                DeleteWorkFolder();
                TopMostMessageBox.Show(strMessage, dialogCaption);
                if (showWarning)
                {
                    strMessage = "Some Attachments are Too Long to be Exrtracted from OLM,It could be due to non-Unicode characters in file name.Please check logs under " + LogFolder + " for more info";
                    TopMostMessageBox.Show(strMessage, dialogCaption);
                }
                if (Directory.Exists(destDir))
                {
                    // Opens the output folder in Explorer after the dialogs have been shown.
                    Process.Start("explorer.exe", "\"" + destDir + "\"");
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
    }
}
