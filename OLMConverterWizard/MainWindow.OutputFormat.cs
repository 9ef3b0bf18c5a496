/*
 * Rebuilds the converter window's destination settings whenever a format is picked in
 * mailLocationComboBox, and records the file-naming choice when selectedMailboxComboBox changes.
 * The format handler first hides and resets a shared group of controls, then branches on the
 * selected index to show the controls that format needs. Each branch may also set destinationType,
 * a suggested destination in selectPathTextBox and, for file outputs, the name, folder and filter
 * of saveFileDialog1. Indexes 18 to 28 switch to user-name and password fields, 0 and 15 build a
 * timestamped file path on the desktop, 17 searches the application-data folder for a profile
 * directory, and the rest point at a desktop folder or at the parent of the source directory.
 */
namespace OLMConverterWizard
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using Resources;

    public partial class MainWindow : Form
    {
        /// <summary>
        /// Runs on every selection change, so the layout is rebuilt from scratch each time: a reset
        /// block first, then one branch per index. The warning-and-return path for index 17 leaves
        /// the form in its reset state. destinationType is not cleared in the reset block, so
        /// branches that never assign it (11, 12, and index 17 when its folder is missing) keep the
        /// value from the previous selection.
        /// </summary>
        private void cmbOutputFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Restores the default caption on every change; only indexes 22 to 24 replace it, and
            // only when sourceNsfExtractedCheckBox is already checked.
            this.backToSettingButton.Text = StringTable.GetString(0x9cf);
            this.passwordLabel.Visible = false;
            this.notesPathTextBox.Visible = false;
            this.selectPathTextLabel.Visible = false;
            this.notesPasswordFileTextBox.Visible = false;
            this.selectPathLabel.Visible = false;
            this.sourceNsfExtractedCheckBox.Visible = false;
            // Cleared here so that branches which never assign a path (11, 12, and index 17 when
            // no profile folder is found) leave the box empty rather than showing a stale path.
            this.selectPathTextBox.Text = "";
            this.showPasswordButton.Enabled = true;
            this.convertMailboxToPstCheckBox.Checked = false;
            this.lblAdvancedSettings.Visible = false;
            // The about page is taken out of the tab control on every format change, and this
            // handler never adds it back; indexes 22 to 24 still rename it below.
            this.mainTabControl.TabPages.Remove(this.aboutTabPage);
            this.indexPathCheckBox.Visible = false;
            this.monthAsPathComboBox.Visible = false;
            // Both index controls start disabled. Index 0 only makes them visible. Indexes 22 to
            // 24 enable the check box, and the combo box follows the check box's current state.
            this.indexPathCheckBox.Enabled = false;
            this.monthAsPathComboBox.Enabled = false;
            // SelectedIndex is -1 when nothing is selected. A value of -1 matches none of the
            // tested indexes, so it falls through to the final branch that builds a desktop folder
            // path.
            this.selectedFormatIndex = this.mailLocationComboBox.SelectedIndex;
            // Every index except 11 and 12 selects autoFromDbRadioButton; those two pick
            // manualRadioButton or selectMonthRadioButton further down.
            if ((this.selectedFormatIndex != 11) && (this.selectedFormatIndex != 12))
            {
                this.autoFromDbRadioButton.Checked = true;
            }
            // Index 0: a single output file on the desktop, chosen through saveFileDialog1.
            if (this.selectedFormatIndex == 0)
            {
                this.mailCursorUserNameLabel.Visible = true;
                this.selectPathTextBox.Visible = true;
                this.showPasswordButton.Visible = true;
                this.mailCursorOnlineLabel.Visible = false;
                this.mailCursorUserNameTextBox.Visible = false;
                this.mailCursorPasswordLabel.Visible = false;
                this.mailCursorPasswordTextBox.Visible = false;
                this.passwordLabel.Visible = false;
                this.selectPathTextLabel.Visible = false;
                this.notesPathTextBox.Visible = false;
                this.notesPasswordFileTextBox.Visible = false;
                this.indexPathCheckBox.Visible = true;
                this.monthAsPathComboBox.Visible = true;
                this.convertMailboxToPstCheckBox.Visible = false;
                this.selectedMailboxComboBox.Visible = false;
                this.selectMailboxLabel.Visible = false;
                // The desktop folder is copied into InitialDirectory before any file name is
                // appended to the text box, so the multi-file branches below can rebuild the full
                // path from InitialDirectory.
                this.selectPathTextBox.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                this.saveFileDialog1.InitialDirectory = this.selectPathTextBox.Text;
                this.destinationType = StringTable.GetString(0xcdb);
                this.saveFileDialog1.Filter = StringTable.GetString(0x2b05);
                // One timestamp, formatted with a pattern from the string table, is shared by all
                // three naming cases below.
                string timestamp = DateTime.Now.ToString(StringTable.GetString(0xb77));
                // With exactly one source, the output is named after it; with zero or several
                // sources, one of the two generic names below is used.
                if (this.srcMboxFiles.Count == 1)
                {
                    string sourceName = string.Empty;
                    // The name starts after the last platform separator. For example,
                    // "C:\mail\inbox.mbox" gives "inbox.mbox", or "inbox" when useSourceDirectory
                    // is false. If the entry has no separator, no file name is set and the text
                    // box keeps the bare desktop folder.
                    int index = this.srcMboxFiles[0].ToString().LastIndexOf(Path.DirectorySeparatorChar);
                    if (index != -1)
                    {
                        sourceName = this.srcMboxFiles[0].ToString().Substring(index + 1);
                        if (!useSourceDirectory)
                        {
                            sourceName = Path.GetFileNameWithoutExtension(sourceName);
                        }
                        // The file name is the timestamp, a joiner string, then the source name.
                        // The text box gets the desktop folder, a separator, that name and a
                        // suffix from the string table.
                        string fileName = timestamp + StringTable.GetString(0x2c66) + sourceName;
                        this.saveFileDialog1.FileName = fileName;
                        this.selectPathTextBox.Text = this.selectPathTextBox.Text + Path.DirectorySeparatorChar + fileName + StringTable.GetString(0x2c69);
                    }
                }
                else if (!this.extractedCheckBox.Checked)
                {
                    // Several or no sources with extractedCheckBox unchecked: a fixed prefix
                    // followed by the timestamp.
                    string fileName = StringTable.GetString(0x2c72) + timestamp;
                    this.saveFileDialog1.FileName = fileName;
                    this.selectPathTextBox.Text = this.saveFileDialog1.InitialDirectory + Path.DirectorySeparatorChar + fileName + StringTable.GetString(0x2c69);
                }
                else
                {
                    // With extractedCheckBox checked, the timestamp alone is the file name.
                    string fileName = timestamp;
                    this.saveFileDialog1.FileName = fileName;
                    this.selectPathTextBox.Text = this.saveFileDialog1.InitialDirectory + Path.DirectorySeparatorChar + fileName + StringTable.GetString(0x2c69);
                }
                // extractedCheckBox is shown only for index 0; every other index hides it at the
                // start of the else branch.
                this.extractedCheckBox.Visible = true;
            }
            else
            {
                this.indexPathCheckBox.Visible = false;
                this.monthAsPathComboBox.Visible = false;
                this.extractedCheckBox.Visible = false;
                // Indexes 18 to 28 inclusive share one layout: user-name and password fields
                // instead of a path box. Only the label texts and a few extra controls differ
                // between them.
                if ((this.selectedFormatIndex == 0x12) || (this.selectedFormatIndex == 0x13) || (this.selectedFormatIndex == 20) || (this.selectedFormatIndex == 0x15) || (this.selectedFormatIndex == 0x16) || (this.selectedFormatIndex == 0x17) || (this.selectedFormatIndex == 0x18) || (this.selectedFormatIndex == 0x19) || (this.selectedFormatIndex == 0x1a) || (this.selectedFormatIndex == 0x1b) || (this.selectedFormatIndex == 0x1c))
                {
                    // Indexes 22, 23 and 24 also show the advanced-settings and index-path
                    // controls. They differ only in mailCursorOnlineLabel text and selectPathLabel
                    // text; 23 and 24 share the same path label.
                    if (this.selectedFormatIndex == 0x16)
                    {
                        this.aboutTabPage.Text = StringTable.GetString(0x2c87);
                        this.lblAdvancedTitle.Text = StringTable.GetString(0x2ca6);
                        this.mailCursorOnlineLabel.Text = StringTable.GetString(0x2cd7);
                        this.lblAdvancedSettings.Visible = true;
                        this.indexPathCheckBox.Visible = true;
                        this.monthAsPathComboBox.Visible = true;
                        this.indexPathCheckBox.Enabled = true;
                        // The combo box copies the check box state as it stands when the format is
                        // picked. Toggling the check box afterwards is not handled in this method.
                        if (this.indexPathCheckBox.Checked)
                        {
                            this.monthAsPathComboBox.Enabled = true;
                        }
                        else
                        {
                            this.monthAsPathComboBox.Enabled = false;
                        }
                        this.sourceNsfExtractedCheckBox.Visible = true;
                        this.selectPathLabel.Visible = true;
                        this.selectPathLabel.Text = StringTable.GetString(0x2d04);
                        // The alternate button caption applies only if the extracted option was
                        // already checked when the format was chosen.
                        if (this.sourceNsfExtractedCheckBox.Checked)
                        {
                            this.backToSettingButton.Text = StringTable.GetString(0x2d8a);
                        }
                    }
                    else if (this.selectedFormatIndex == 0x17)
                    {
                        this.aboutTabPage.Text = StringTable.GetString(0x2c87);
                        this.lblAdvancedTitle.Text = StringTable.GetString(0x2ca6);
                        this.mailCursorOnlineLabel.Text = StringTable.GetString(0x2d9b);
                        this.lblAdvancedSettings.Visible = true;
                        this.indexPathCheckBox.Visible = true;
                        this.monthAsPathComboBox.Visible = true;
                        this.indexPathCheckBox.Enabled = true;
                        if (this.indexPathCheckBox.Checked)
                        {
                            this.monthAsPathComboBox.Enabled = true;
                        }
                        else
                        {
                            this.monthAsPathComboBox.Enabled = false;
                        }
                        this.sourceNsfExtractedCheckBox.Visible = true;
                        this.selectPathLabel.Visible = true;
                        this.selectPathLabel.Text = StringTable.GetString(0x11ee);
                        if (this.sourceNsfExtractedCheckBox.Checked)
                        {
                            this.backToSettingButton.Text = StringTable.GetString(0x2d8a);
                        }
                    }
                    else if (this.selectedFormatIndex == 0x18)
                    {
                        this.aboutTabPage.Text = StringTable.GetString(0x2c87);
                        this.lblAdvancedTitle.Text = StringTable.GetString(0x2ca6);
                        this.mailCursorOnlineLabel.Text = StringTable.GetString(0x2dc0);
                        this.lblAdvancedSettings.Visible = true;
                        this.indexPathCheckBox.Visible = true;
                        this.monthAsPathComboBox.Visible = true;
                        this.indexPathCheckBox.Enabled = true;
                        if (this.indexPathCheckBox.Checked)
                        {
                            this.monthAsPathComboBox.Enabled = true;
                        }
                        else
                        {
                            this.monthAsPathComboBox.Enabled = false;
                        }
                        this.sourceNsfExtractedCheckBox.Visible = true;
                        this.selectPathLabel.Visible = true;
                        this.selectPathLabel.Text = StringTable.GetString(0x11ee);
                        if (this.sourceNsfExtractedCheckBox.Checked)
                        {
                            this.backToSettingButton.Text = StringTable.GetString(0x2d8a);
                        }
                    }
                    else if (this.selectedFormatIndex == 0x12)
                    {
                        // Indexes 18 to 21 and 25 to 28 change only the online label text before
                        // the shared settings below.
                        this.mailCursorOnlineLabel.Text = StringTable.GetString(0x2def);
                    }
                    else if (this.selectedFormatIndex == 0x13)
                    {
                        this.mailCursorOnlineLabel.Text = StringTable.GetString(0x2e1e);
                    }
                    else if (this.selectedFormatIndex == 20)
                    {
                        this.mailCursorOnlineLabel.Text = StringTable.GetString(0x2e45);
                    }
                    else if (this.selectedFormatIndex == 0x15)
                    {
                        this.mailCursorOnlineLabel.Text = StringTable.GetString(0x2e72);
                    }
                    else if (this.selectedFormatIndex == 0x19)
                    {
                        this.mailCursorOnlineLabel.Text = StringTable.GetString(0x2e9f);
                    }
                    else if (this.selectedFormatIndex == 0x1a)
                    {
                        this.mailCursorOnlineLabel.Text = StringTable.GetString(0x2ed2);
                    }
                    else if (this.selectedFormatIndex == 0x1b)
                    {
                        this.mailCursorOnlineLabel.Text = StringTable.GetString(0x2eff);
                    }
                    else if (this.selectedFormatIndex == 0x1c)
                    {
                        this.mailCursorOnlineLabel.Text = StringTable.GetString(0x2f24);
                    }
                    // Settings shared by all of indexes 18 to 28, applied after the per-index
                    // label texts.
                    this.destinationType = StringTable.GetString(0xba1);
                    this.selectedMailboxComboBox.Visible = false;
                    this.selectMailboxLabel.Visible = false;
                    this.mailCursorUserNameLabel.Visible = false;
                    this.selectPathTextBox.Visible = false;
                    this.showPasswordButton.Visible = false;
                    this.mailCursorOnlineLabel.Visible = true;
                    this.mailCursorUserNameTextBox.Visible = true;
                    this.mailCursorPasswordLabel.Visible = true;
                    this.mailCursorPasswordTextBox.Visible = true;
                    this.convertMailboxToPstCheckBox.Visible = false;
                    // The path box is hidden for these formats, but it is still filled with a
                    // timestamp, so its text is a timestamp rather than a folder.
                    this.selectPathTextBox.Text = DateTime.Now.ToString(StringTable.GetString(0xb77));
                    // Index 22 only enables sourceNsfExtractedCheckBox. Indexes 23 and 24 add a
                    // password label and notesPathTextBox. Index 28 shows the path label and both
                    // text boxes. The rest keep all four hidden.
                    if (!(this.selectedFormatIndex == 0x16))
                    {
                        if ((this.selectedFormatIndex == 0x17) || (this.selectedFormatIndex == 0x18))
                        {
                            this.passwordLabel.Visible = true;
                            this.passwordLabel.Text = StringTable.GetString(0x2f4f);
                            this.notesPathTextBox.Visible = true;
                            this.selectPathTextLabel.Visible = false;
                            this.notesPasswordFileTextBox.Visible = false;
                            this.sourceNsfExtractedCheckBox.Enabled = true;
                        }
                        else if (this.selectedFormatIndex == 0x1c)
                        {
                            this.passwordLabel.Visible = true;
                            this.passwordLabel.Text = StringTable.GetString(0x2f6a);
                            this.selectPathTextLabel.Visible = true;
                            this.notesPathTextBox.Visible = true;
                            this.notesPasswordFileTextBox.Visible = true;
                        }
                        else
                        {
                            this.passwordLabel.Visible = false;
                            this.selectPathTextLabel.Visible = false;
                            this.notesPathTextBox.Visible = false;
                            this.notesPasswordFileTextBox.Visible = false;
                        }
                    }
                    else
                    {
                        this.sourceNsfExtractedCheckBox.Enabled = true;
                    }
                }
                else
                {
                    // Indexes 11 and 12 only switch the radio selection. Every other control stays
                    // as the reset block left it, and the path box stays empty.
                    if (this.selectedFormatIndex == 11)
                    {
                        this.manualRadioButton.Checked = true;
                    }
                    else if (this.selectedFormatIndex == 12)
                    {
                        this.selectMonthRadioButton.Checked = true;
                    }
                    else if (this.selectedFormatIndex == 15)
                    {
                        // Index 15 repeats index 0's desktop file layout, with its own timestamp
                        // pattern, filter and suffix. It always uses the prefix-plus-timestamp
                        // name, whatever the number of sources, and it keeps the index-path and
                        // extracted controls hidden.
                        this.mailCursorUserNameLabel.Visible = true;
                        this.selectPathTextBox.Visible = true;
                        this.showPasswordButton.Visible = true;
                        this.mailCursorOnlineLabel.Visible = false;
                        this.mailCursorUserNameTextBox.Visible = false;
                        this.mailCursorPasswordLabel.Visible = false;
                        this.mailCursorPasswordTextBox.Visible = false;
                        this.passwordLabel.Visible = false;
                        this.selectPathTextLabel.Visible = false;
                        this.notesPathTextBox.Visible = false;
                        this.notesPasswordFileTextBox.Visible = false;
                        this.convertMailboxToPstCheckBox.Visible = false;
                        this.selectedMailboxComboBox.Visible = false;
                        this.selectMailboxLabel.Visible = false;
                        this.selectPathTextBox.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                        this.saveFileDialog1.InitialDirectory = this.selectPathTextBox.Text;
                        this.destinationType = StringTable.GetString(0xcdb);
                        string timestamp = DateTime.Now.ToString(StringTable.GetString(0xc9e));
                        string fileName = StringTable.GetString(0x2c72) + timestamp;
                        this.saveFileDialog1.FileName = fileName;
                        this.saveFileDialog1.Filter = StringTable.GetString(0x2f89);
                        this.selectPathTextBox.Text = this.selectPathTextBox.Text + Path.DirectorySeparatorChar + fileName + StringTable.GetString(0x2fa8);
                    }
                    else
                    {
                        // All remaining indexes start with the mailbox picker visible and the
                        // credential fields hidden; the branches below narrow this further.
                        this.selectedMailboxComboBox.Visible = true;
                        this.selectedMailboxComboBox.Enabled = true;
                        this.selectMailboxLabel.Visible = true;
                        this.mailCursorUserNameLabel.Visible = true;
                        this.selectPathTextBox.Visible = true;
                        this.showPasswordButton.Visible = true;
                        this.mailCursorOnlineLabel.Visible = false;
                        this.mailCursorUserNameTextBox.Visible = false;
                        this.mailCursorPasswordLabel.Visible = false;
                        this.mailCursorPasswordTextBox.Visible = false;
                        this.passwordLabel.Visible = false;
                        this.selectPathTextLabel.Visible = false;
                        this.notesPathTextBox.Visible = false;
                        this.notesPasswordFileTextBox.Visible = false;
                        // Index 17 writes into an existing profile folder found under the user's
                        // application-data directory, instead of a chosen path.
                        if (this.selectedFormatIndex == 0x11)
                        {
                            this.convertMailboxToPstCheckBox.Visible = false;
                            // Reset first, so a profile found for an earlier selection cannot
                            // carry over when this search fails.
                            this.profileFound = false;
                            this.showPasswordButton.Visible = false;
                            this.selectedMailboxComboBox.Visible = false;
                            this.selectMailboxLabel.Visible = false;
                            string profileRoot = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                            // The subpath in the string table uses backslashes. Replace turns them
                            // into the platform separator, which leaves them unchanged on Windows.
                            profileRoot = profileRoot + StringTable.GetString(0x2fb1).Replace('\\', Path.DirectorySeparatorChar);
                            // With no root folder, the method warns and returns before
                            // destinationType is assigned, leaving the path box empty.
                            if (!System.IO.Directory.Exists(profileRoot))
                            {
                                string message = StringTable.GetString(0xbe2);
                                MessageBoxButtons buttons = MessageBoxButtons.OK;
                                MessageBox.Show(message, this.dialogCaption, buttons, MessageBoxIcon.Exclamation);
                                return;
                            }
                            this.destinationType = StringTable.GetString(0xba1);
                            DirectoryInfo rootDir = new DirectoryInfo(profileRoot);
                            string destFilename = string.Empty;
                            // The first subdirectory whose name ends with the table string is
                            // used. Which one is first, among several matches, depends on the
                            // order the file system returns them in.
                            foreach (DirectoryInfo subDir in rootDir.EnumerateDirectories())
                            {
                                if (subDir.Name.EndsWith(StringTable.GetString(0x2fdc)))
                                {
                                    destFilename = subDir.FullName;
                                    break;
                                }
                            }
                            // An empty string means no subdirectory matched the required ending.
                            if (destFilename.Length > 0)
                            {
                                this.profileFound = true;
                                // The profile directory plus a fixed subpath becomes profilePath,
                                // and it is shown in the path box.
                                destFilename = destFilename + StringTable.GetString(0x2fed).Replace('\\', Path.DirectorySeparatorChar);
                                this.profilePath = destFilename;
                                this.selectPathTextBox.Text = this.profilePath;
                            }
                            else
                            {
                                // When no profile folder is found, the method warns, profileFound
                                // stays false and the path stays empty, although destinationType
                                // has already been set above.
                                string message = StringTable.GetString(0x3014);
                                MessageBoxButtons buttons = MessageBoxButtons.OK;
                                MessageBox.Show(message, this.dialogCaption, buttons, MessageBoxIcon.Exclamation);
                            }
                        }
                        else
                        {
                            // Indexes 4, 13 and 16 hide the mailbox picker. The others show it,
                            // and show convertMailboxToPstCheckBox only while fileNameCheckBox is
                            // unchecked.
                            if ((this.selectedFormatIndex == 4) || (this.selectedFormatIndex == 0x10) || (this.selectedFormatIndex == 13))
                            {
                                this.selectedMailboxComboBox.Visible = false;
                                this.convertMailboxToPstCheckBox.Visible = false;
                                this.selectMailboxLabel.Visible = false;
                            }
                            else
                            {
                                this.selectedMailboxComboBox.Visible = true;
                                this.selectedMailboxComboBox.Enabled = true;
                                if (!this.fileNameCheckBox.Checked)
                                {
                                    this.convertMailboxToPstCheckBox.Visible = true;
                                }
                                this.selectMailboxLabel.Visible = true;
                            }
                            // When checked, the destination is the parent of strSourceDirectory,
                            // for example "C:\data\src" gives "C:\data". A source with no
                            // separator is used whole, and showPasswordButton is disabled.
                            if (this.convertMailboxToPstCheckBox.Checked)
                            {
                                int separatorIndex = this.strSourceDirectory.LastIndexOf(Path.DirectorySeparatorChar);
                                if (separatorIndex != -1)
                                {
                                    this.selectPathTextBox.Text = this.strSourceDirectory.Substring(0, separatorIndex);
                                }
                                else
                                {
                                    this.selectPathTextBox.Text = this.strSourceDirectory;
                                }
                                this.destinationType = StringTable.GetString(0xba1);
                                this.showPasswordButton.Enabled = false;
                            }
                            else
                            {
                                // Otherwise the path is the desktop folder, a separator, a fixed
                                // folder name from the string table and the timestamp, joined by
                                // string.Concat.
                                string timestamp = DateTime.Now.ToString(StringTable.GetString(0xb77));
                                object[] pathParts = new object[] { Environment.GetFolderPath(Environment.SpecialFolder.Desktop), Path.DirectorySeparatorChar + StringTable.GetString(11378), timestamp };
                                this.selectPathTextBox.Text = string.Concat(pathParts);
                                this.destinationType = StringTable.GetString(0xba1);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the file-naming choice as the raw index of selectedMailboxComboBox, which is -1
        /// when nothing is selected; the value is not checked here.
        /// </summary>
        private void cmbFileNaming_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.iFileNamingOption = this.selectedMailboxComboBox.SelectedIndex;
        }
    }
}
