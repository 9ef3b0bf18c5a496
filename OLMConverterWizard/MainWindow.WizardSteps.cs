/*
 * Moves the main window between wizard screens by showing and hiding controls and relabelling the
 * first tab with text from StringTable for each step, and also looks up a drive's free space by
 * name. Each step sets only the controls it names, so the Output step keeps whatever visibility
 * the previous step left for the rest. If UpdateWizardStep is called off the thread that owns the
 * tab control, it re-enters itself on that thread through Invoke before any control is changed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using Microsoft.Win32;
using MailBee.Outlook;
using NReco.PdfGenerator;
using Resources;
using Aspose.Email.Mapi;
using Aspose.Email.Tools.Search;
using Aspose.Email.Tools.Verifications;
using Aspose.Email.Mime;
using Aspose.Email.Rtf;
using Aspose.Email;
using Type = System.Type;
using System.Collections.Generic;

namespace OLMConverterWizard
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// The step is compared with WizardStep values cast to int, so a number matching none of
        /// the four cases changes nothing.
        /// </summary>
        private void UpdateWizardStep(int step)
        {
            try
            {
                // Windows Forms controls may only be changed on the thread that created them, so a
                // call from any other thread goes to the else branch and runs again from the start
                // on the UI thread.
                if (!mainTabControl.InvokeRequired)
                {
                    switch (step)
                    {
                        // The Intro screen leaves the log box as the only visible input area and
                        // hides every source, folder and output control.
                        case (int)WizardStep.Intro:

                            mainTabControl.TabPages[0].Text = StringTable.GetString(2438);
                            mainTabControl.TabPages.Remove(aboutTabPage);
                            logTextBox.Visible = true;
                            startConversionButton.Visible = false;
                            moreInfoLabel.Visible = false;
                            notesIdPathTextBox.Visible = false;
                            selectIdFilePathLabel.Visible = false;
                            rememberSettingCheckBox.Visible = false;
                            mailCursorMandatoryLabel.Visible = false;
                            mailCursorPathTextBox.Visible = false;
                            finishButton.Visible = false;
                            authenticateNotesEnvButton.Visible = false;
                            accessNotesEnvLabel.Visible = false;
                            selectIdFileButton.Visible = false;
                            convertMailboxPanel.Visible = false;
                            mailCursorTreeView.Visible = false;
                            convertSourceOptionPanel.Visible = false;
                            initConfigGroupBox.Visible = false;
                            shortcutPanel.Visible = false;
                            break;
                        // Source-entry controls are shown here, and the mandatory label, cursor
                        // path box and finish button are hidden first so they reappear only when
                        // saved settings apply and a file has been selected.
                        case (int)WizardStep.Source:
                            mainTabControl.TabPages[0].Text = StringTable.GetString(2453);
                            mainTabControl.TabPages.Remove(aboutTabPage);
                            convertMailboxPanel.Visible = true;
                            notesIdPathTextBox.Visible = true;
                            selectIdFilePathLabel.Visible = true;
                            rememberSettingCheckBox.Visible = true;
                            mailCursorMandatoryLabel.Visible = false;
                            mailCursorPathTextBox.Visible = false;
                            finishButton.Visible = false;
                            startConversionButton.Visible = false;

                            if (rememberSettingCheckBox.Checked == true)
                            {
                                // Clearing useSourceDirectory means this block runs once each time
                                // that flag is set again. The folder of the first file chosen in
                                // openFileDialog2 fills the path box; for "C:\data\box.olm",
                                // LastIndexOf('\') gives 7 and Substring(0, 7) gives "C:\data".
                                if (useSourceDirectory == true && sourcePath.Length > 0)
                                {
                                    boolFileSelected = true;
                                    useSourceDirectory = false;
                                    string[] selectedFiles = openFileDialog2.FileNames;
                                    int fileCount = selectedFiles.Length;
                                    if (fileCount > 0)
                                    {
                                        int lastSlashIndex = selectedFiles[0].LastIndexOf(Path.DirectorySeparatorChar);
                                        // A file name with no separator leaves the path box
                                        // unchanged.
                                        if (lastSlashIndex != -1)
                                        {
                                            string folderPath = selectedFiles[0].Substring(0, lastSlashIndex);
                                            notesIdPathTextBox.Text = folderPath;
                                        }
                                    }
                                }

                                if (boolFileSelected == true)
                                {
                                    mailCursorMandatoryLabel.Visible = true;
                                    mailCursorPathTextBox.Visible = true;
                                    finishButton.Visible = true;
                                }
                            }

                            authenticateNotesEnvButton.Visible = true;
                            accessNotesEnvLabel.Visible = true;
                            selectIdFileButton.Visible = true;
                            moreInfoLabel.Visible = true;
                            logTextBox.Visible = false;
                            mailCursorTreeView.Visible = false;
                            convertSourceOptionPanel.Visible = false;
                            initConfigGroupBox.Visible = false;
                            shortcutPanel.Visible = false;
                            break;
                        // The Folders screen shows the folder tree and start button, hides the
                        // source-entry controls and relabels the back button.
                        case (int)WizardStep.Folders:
                            if (boolFileSelected == true)
                            {
                                mailCursorMandatoryLabel.Visible = true;
                                mailCursorPathTextBox.Visible = true;
                                finishButton.Visible = true;
                            }
                            mainTabControl.TabPages[0].Text = StringTable.GetString(2482);
                            mainTabControl.TabPages.Remove(aboutTabPage);
                            mailCursorTreeView.Visible = true;
                            startConversionButton.Visible = true;
                            convertMailboxPanel.Visible = true;
                            notesIdPathTextBox.Visible = false;
                            selectIdFilePathLabel.Visible = false;
                            rememberSettingCheckBox.Visible = false;
                            mailCursorMandatoryLabel.Visible = false;
                            mailCursorPathTextBox.Visible = false;
                            finishButton.Visible = false;
                            authenticateNotesEnvButton.Visible = false;
                            accessNotesEnvLabel.Visible = false;
                            selectIdFileButton.Visible = false;
                            logTextBox.Visible = false;
                            moreInfoLabel.Visible = false;
                            convertSourceOptionPanel.Visible = false;
                            backToSettingButton.Text = StringTable.GetString(2511);
                            break;
                        // Only the option panel, tree view, back button and tab text are set here.
                        // SetDefaultExportSettings runs after the output panel has been made
                        // visible.
                        case (int)WizardStep.Output:
                            mainTabControl.TabPages[0].Text = StringTable.GetString(2526);
                            convertSourceOptionPanel.Visible = true;
                            mailCursorTreeView.Visible = false;
                            backToSettingButton.Text = StringTable.GetString(2555);
                            SetDefaultExportSettings();
                            break;
                    }
                }
                else
                {
                    // Invoke blocks until the UI thread has run the delegate. The step is passed
                    // as a boxed int in the argument array to match the delegate's single
                    // parameter.
                    MainWindow.ScreenChangedHandler handler = new MainWindow.ScreenChangedHandler(this.UpdateWizardStep);
                    object[] args = { step };
                    this.Invoke(handler, args);
                }
            }
            catch { }
        }

        /// <summary>
        /// The name must match DriveInfo.Name exactly, such as "C:\" with its trailing separator,
        /// so "C:" finds no drive. TotalFreeSpace counts all free bytes on the volume, not the
        /// current user's quota.
        /// </summary>
        private long GetDriveFreeSpace(string driveName)
        {
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                // IsReady is checked first because reading TotalFreeSpace on a drive that is not
                // ready, such as an empty optical drive, throws an IOException.
                if (drive.IsReady && drive.Name == driveName)
                {
                    return drive.TotalFreeSpace;
                }
            }
            // -1 tells callers that no ready drive had this name, which keeps that case apart from
            // a ready drive with zero bytes free.
            return -1;
        }
    }
}
