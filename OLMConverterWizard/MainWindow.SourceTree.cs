/*
 * Builds the mail-folder tree shown in mailCursorTreeView, either from a folder on disk or from
 * the zip entries of one or more selected archive files, and extracts an archive into a folder
 * before listing it. ExtractArchiveWork runs as a background DoWork handler: it either calls
 * FillTree directly, or extracts the first selected file with ArchiveFile, switches the form into
 * folder mode and calls FillTree again. Tree nodes, text boxes and the status label are changed
 * through Invoke so the work can run off the UI thread. The flags useSourceDirectory,
 * bExtractAttachMessage, blStopButton and bAttachArchiveIsExtracted are shared across these
 * methods and steer which branch runs. The remaining handlers switch panels and combo-box contents
 * for the export options.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using SevenZipExtractor;
using Resources;


namespace OLMConverterWizard
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Picks one of three paths. In folder mode, or when bExtractAttachMessage is false, the
        /// tree comes from the folder in notesIdPathTextBox. Otherwise each selected file is opened
        /// as a zip stream, and its directory entries become folder nodes under one mailbox node
        /// per file. It ends with RefreshTreeView on every path that reaches the end, including the
        /// outer catch.
        /// </summary>
        public void FillTree()
        {
            // The scratch folder lives under the system temp path. A folder name from the string
            // table is appended without a separator, so the result depends on the temp path ending
            // in one.
            string workFolder = System.IO.Path.GetTempPath() + StringTable.GetString(24477);
            TreeNode root;
            string olmFile;
            try
            {
                // An existing work folder is deleted recursively and recreated, so each run starts
                // empty. Any IO failure here is swallowed and the tree is still built.
                bool exists = System.IO.Directory.Exists(workFolder);

                if (!exists)
                {
                    System.IO.Directory.CreateDirectory(workFolder);
                }
                else
                {
                    System.IO.Directory.Delete(workFolder, true);
                    System.IO.Directory.CreateDirectory(workFolder);
                }
            }
            catch { }
            try
            {
                if (useSourceDirectory)
                {
                    nodeNumber = 0;
                    // Control.Invoke is synchronous, so AddTreeNode has finished on the UI thread
                    // before root_node is read into root on the next line. The null parent makes
                    // this a top-level node.
                    this.mailCursorTreeView.Invoke(
                        new Add(AddTreeNode), null, strSourceDirectory, 0, 0);
                    root = root_node;
                    AddSourceFolderNodes(this.notesIdPathTextBox.Text, root);
                    RefreshTreeView();
                }
                else
                {
                    if (!bExtractAttachMessage)
                    {
                        nodeNumber = 0;
                        this.mailCursorTreeView.Invoke(
                        new Add(AddTreeNode), null, strSourceDirectory, 0, 0);
                        root = root_node;
                        AddSourceFolderNodes(this.notesIdPathTextBox.Text, root);
                        RefreshTreeView();
                    }
                    else
                    {
                        // olmFile keeps the last processed path and is not used after the loop.
                        olmFile = string.Empty;
                        string[] files = this.openFileDialog2.FileNames;
                        // count1 is how many of the selected files are scanned. It starts at the
                        // full count and is only lowered by the license checks below.
                        int count1 = files.Length;
                        // When showWarning is set, the limits are skipped entirely. Without a
                        // license only the first file is scanned. A limited license scans at most
                        // the first 100; for example, 250 selected files gives count1 = 100 after
                        // one message.
                        if (!showWarning)
                        {
                            if (!isLicensed)
                            {
                                if (files.Length > 1)
                                {
                                    string strLimit = StringTable.GetString(45549);
                                    System.Windows.Forms.DialogResult resultLimit = MainWindow.TopMostMessageBox.Show(strLimit, dialogCaption);
                                    count1 = 1;
                                }
                            }
                            else if (!isUnlimitedLicense)
                            {
                                if (files.Length > 100)
                                {
                                    string strLimit = StringTable.GetString(45779);
                                    System.Windows.Forms.DialogResult resultLimit = MainWindow.TopMostMessageBox.Show(strLimit, dialogCaption);
                                    count1 = 100;
                                }
                            }
                        }
                        if (files.Length > 0)
                        {
                            // The folder of the first file becomes strSourceDirectory and the root
                            // node. If that path has no directory separator, nothing is added, but
                            // FileName and the refresh still run.
                            var folderEnd = files[0].LastIndexOf(Path.DirectorySeparatorChar);
                            if (folderEnd != -1)
                            {
                                strSourceDirectory = files[0].Substring(0, folderEnd);
                                this.mailCursorTreeView.Invoke(
                                new Add(AddTreeNode), null, strSourceDirectory, 0, 0);
                                root = root_node;

                                for (int i = 0; i < count1; i++)
                                {
                                    olmFile = files[i];
                                    string mailbox = string.Empty;

                                    // The mailbox name is the bare file name. It is left empty
                                    // when the path has no separator.
                                    var lastSeparator = olmFile.LastIndexOf(Path.DirectorySeparatorChar);
                                    if (lastSeparator != -1)
                                    {
                                        mailbox = olmFile.Substring(lastSeparator + 1);
                                    }

                                    // If the name's last five characters equal a string-table
                                    // suffix, Replace removes every occurrence of that text from
                                    // the name, not only the trailing one. Names of five
                                    // characters or fewer are kept as they are.
                                    if (mailbox.Length > 5)
                                    {
                                        string outlook = mailbox.Substring(mailbox.Length - 5, 5);
                                        if (outlook == StringTable.GetString(27987)) mailbox = mailbox.Replace(StringTable.GetString(27987), "");
                                    }

                                    // The mailbox node hangs under the root with image indices 19
                                    // and 20, and is read back from root_node after the
                                    // synchronous Invoke.
                                    this.mailCursorTreeView.Invoke(
                                    new Add(AddTreeNode), root, mailbox, 19, 20);
                                    TreeNode mailboxNode = root_node;


                                    using System.IO.Stream fileStreamIn = System.IO.File.OpenRead(olmFile);
                                    using ZipInputStream zipInStream = new ZipInputStream(fileStreamIn);
                                    // Entries are walked in archive order. GetNextEntry returns
                                    // null at the end of the stream, which ends the loop.
                                    ZipEntry entry = zipInStream.GetNextEntry();

                                    while (entry != null)
                                    {
                                        // The stop flag only leaves the entry loop for the current
                                        // file; the for loop still moves on to the next selected
                                        // file.
                                        if (blStopButton) break;
                                        try
                                        {
                                            string strName = entry.Name;

                                            // Only directory entries whose name does not contain a
                                            // string-table marker produce folder nodes. File
                                            // entries are skipped.
                                            if ((entry.IsDirectory) && (strName.IndexOf(StringTable.GetString(27361), 0) == -1))
                                            {
                                                AddFolderNodes(entry.Name, mailboxNode);
                                            }

                                            entry = zipInStream.GetNextEntry();
                                        }
                                        catch
                                        {
                                            // An error on one entry is handled by trying to move
                                            // past it. If even that fails, the archive is treated
                                            // as unreadable.
                                            try
                                            {
                                                entry = zipInStream.GetNextEntry();
                                            }
                                            catch
                                            {
                                                // An unreadable archive is marked in the tree by
                                                // drawing both the root and its mailbox node in bold
                                                // red. An error message is then shown and scanning
                                                // stops for this file only.
                                                root_node.ForeColor = Color.Red;
                                                mailboxNode.ForeColor = Color.Red;

                                                Font boldFont = new System.Drawing.Font(
                                                    mailCursorTreeView.Font, FontStyle.Bold);
                                                mailboxNode.NodeFont = boldFont;

                                                root_node.NodeFont = boldFont;

                                                string message = mailbox + StringTable.GetString(46003);
                                                System.Windows.Forms.MessageBox.Show(
                                                    message,
                                                    dialogCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                                break;
                                            }
                                        }
                                    }
                                    fileStreamIn.Close();


                                }
                            }

                            // FileName is reset to the first selected path and copied to
                            // sourcePath. RefreshTreeView then overwrites sourcePath with the
                            // first tree node's FullPath when the tree has any nodes.
                            this.openFileDialog2.FileName = files[0];
                            this.sourcePath = this.openFileDialog2.FileName;
                            RefreshTreeView();
                        }
                    }
                }
            }
            catch (Exception myError)
            {
                // Any other failure is reported, and the tree is still refreshed so the UI leaves
                // its welcome state.
                System.Windows.Forms.MessageBox.Show(myError.Message, dialogCaption);
                RefreshTreeView();
            }
        }
        /// <summary>
        /// Re-enters itself on the UI thread through Invoke when called from a worker. It hides the
        /// welcome and config panels, clears blStopButton for the next run, sorts and expands the
        /// tree, and sets sourcePath from the first node, or from strSourceDirectory when the tree
        /// is empty. Errors are swallowed.
        /// </summary>
        private void RefreshTreeView()
        {
            try
            {
                if (this.mailCursorTreeView.InvokeRequired)
                {
                    this.Invoke(new RefreshTreeDelegate(RefreshTreeView), new object[0]);
                }
                else
                {
                    this.welcomePictureBox.Visible = false;
                    this.initConfigGroupBox.Visible = false;
                    blStopButton = false;
                    this.runAgainButton.Visible = false;
                    this.mailCursorTreeView.Sort();
                    if (this.mailCursorTreeView.Nodes.Count > 0)
                    {
                        this.sourcePath = this.mailCursorTreeView.Nodes[0].FullPath;
                        this.mailCursorTreeView.ExpandAll();
                        this.mailCursorTreeView.SelectedNode = this.mailCursorTreeView.Nodes[0];
                        this.mailCursorTreeView.Focus();
                    }
                    else
                    {
                        this.sourcePath = strSourceDirectory;
                        this.mailCursorTreeView.ExpandAll();
                        this.mailCursorTreeView.Focus();
                    }
                }

            }
            catch { }
        }
        /// <summary>
        /// Marshals to the UI thread by checking runAgainButton. Any control created on the form's
        /// thread gives the same answer. ExtractArchiveWork relies on the synchronous Invoke so the
        /// text box already holds the new path when FillTree reads it.
        /// </summary>
        private void SetSourcePathText(string pathText)
        {
            try
            {
                if (this.runAgainButton.InvokeRequired)
                {
                    this.Invoke(new AppendLineHandler(SetSourcePathText),
                       new object[] { pathText });
                }
                else
                {
                    this.notesIdPathTextBox.Text = pathText;
                }


            }
            catch { }
        }
        /// <summary>
        /// Same marshalling pattern as SetSourcePathText, writing to progressMessageLabel. Failures
        /// are ignored.
        /// </summary>
        private void SetStatusText(string statusText)
        {
            try
            {
                if (this.runAgainButton.InvokeRequired)
                {
                    this.Invoke(new AppendDataHandler(SetStatusText),
                       new object[] { statusText });
                }
                else
                {
                    this.progressMessageLabel.Text = statusText;
                }

            }
            catch { }

        }
        /// <summary>
        /// BackgroundWorker DoWork handler, so it runs off the UI thread. Without
        /// rememberSettingCheckBox checked, or outside archive mode, it only builds the tree.
        /// Otherwise it extracts the first selected file into a subfolder of mailCursorPathTextBox
        /// named after the full file name, extension included, and then lists that folder.
        /// </summary>
        private void ExtractArchiveWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if ((!this.rememberSettingCheckBox.Checked) || (!bExtractAttachMessage))
                {
                    // OLMFilePath is cleared on the plain listing path and set to the archive path
                    // on the extraction path.
                    OLMFilePath = string.Empty;
                    FillTree();
                }
                else
                {
                    // Only the first selected file is extracted here, whatever the selection
                    // count.
                    string[] files = this.openFileDialog2.FileNames;
                    string olmFile = files[0];
                    OLMFilePath = olmFile;
                    string mailbox = string.Empty;
                    var lastSeparator = olmFile.LastIndexOf(Path.DirectorySeparatorChar);
                    if (lastSeparator != -1)
                    {
                        mailbox = olmFile.Substring(lastSeparator + 1);

                    }

                    try
                    {
                        string extractFolder = mailCursorPathTextBox.Text;
                        try
                        {
                            // On a first extraction the status is shown and the target folder is
                            // prepared. If it exists, only the mailbox subfolder from an earlier
                            // run is removed. A missing subfolder makes Delete throw, which is
                            // swallowed.
                            if (!bAttachArchiveIsExtracted)
                            {
                                SetStatusText(StringTable.GetString(46399));

                                try
                                {

                                    bool exists = System.IO.Directory.Exists(extractFolder);

                                    if (!exists)
                                    {
                                        System.IO.Directory.CreateDirectory(extractFolder);

                                    }
                                    else
                                    {
                                        System.IO.Directory.Delete(extractFolder + Path.DirectorySeparatorChar + mailbox, true);
                                        System.IO.Directory.CreateDirectory(extractFolder);
                                    }
                                }
                                catch { }

                            }
                            // From here on extractFolder points at the mailbox subfolder, which is
                            // also the path used in the catch below.
                            extractFolder = extractFolder + Path.DirectorySeparatorChar + mailbox;
                            // Extraction is skipped only when an earlier run extracted the archive
                            // and its folder is still present.
                            if ((!System.IO.Directory.Exists(extractFolder)) || (!bAttachArchiveIsExtracted))
                            {
                                try
                                {
                                    bool exists = System.IO.Directory.Exists(extractFolder);


                                    if (!exists)
                                    {
                                        System.IO.Directory.CreateDirectory(extractFolder);
                                    }
                                }
                                catch { }

                                if (System.IO.Directory.Exists(extractFolder))
                                {
                                    SetStatusText(StringTable.GetString(46480) + mailbox + StringTable.GetString(46503));

                                    // ArchiveFile is kept in data_extractor so
                                    // ConfirmStopExtraction can set its stop flag while Extract
                                    // runs. The using block disposes it after extraction or on an
                                    // exception.
                                    using (var archiveFile = new ArchiveFile(olmFile, null))
                                    {
                                        data_extractor = archiveFile;
                                        data_extractor.Extract(extractFolder, false);
                                    }

                                }
                            }
                            // After extraction the form switches to folder mode:
                            // useSourceDirectory true and bExtractAttachMessage false. This makes
                            // the second FillTree call take its folder branch on the extracted
                            // path.
                            if (System.IO.Directory.Exists(extractFolder))
                            {

                                bAttachArchiveIsExtracted = true;
                                UpdateFolderLabel(folderInfoPath);
                                newNodes.Clear();
                                useSourceDirectory = true;
                                SetSourcePathText(extractFolder);
                                bExtractAttachMessage = false;
                                strSourceDirectory = extractFolder;
                                FillTree();
                            }

                        }
                        catch (Exception myError)
                        {
                            // On an extraction error the same switch to folder mode is made, so
                            // the tree shows whatever was written to the mailbox subfolder before
                            // the failure.
                            System.Windows.Forms.MessageBox.Show(this,
                                myError.Message,
                                dialogCaption);
                            UpdateFolderLabel(folderInfoPath);
                            newNodes.Clear();
                            useSourceDirectory = true;
                            SetSourcePathText(extractFolder);
                            bExtractAttachMessage = false;
                            strSourceDirectory = extractFolder;
                            FillTree();

                        }
                    }
                    catch (Exception myError)
                    {
                        System.Windows.Forms.MessageBox.Show(myError.Message, dialogCaption);
                    }


                }
            }
            catch (Exception myError)
            {
                System.Windows.Forms.MessageBox.Show(myError.Message, dialogCaption);
            }
        }

        /// <summary>
        /// Clears newNodes before the dialog opens. A confirmed selection puts the form into
        /// archive mode. When rememberSettingCheckBox is checked, it shows the extraction target
        /// field and finish button. The folder of the first chosen file goes into
        /// notesIdPathTextBox. Cancel leaves all flags unchanged.
        /// </summary>
        private void OnBrowseClicked(object sender, EventArgs e)
        {
            try
            {
                this.newNodes.Clear();
                System.Windows.Forms.DialogResult result1 = this.openFileDialog2.ShowDialog();
                if (result1 != System.Windows.Forms.DialogResult.Cancel)
                {
                    useSourceDirectory = false;
                    bExtractAttachMessage = true;

                    if (this.rememberSettingCheckBox.Checked)
                    {
                        this.mailCursorMandatoryLabel.Visible = true;
                        this.mailCursorPathTextBox.Visible = true;
                        this.finishButton.Visible = true;
                    }

                    string[] files = this.openFileDialog2.FileNames;
                    int fileCount = files.Length;
                    if (fileCount > 0)
                    {
                        var lastSeparator = files[0].LastIndexOf(Path.DirectorySeparatorChar);
                        if (lastSeparator != -1)
                        {
                            string strPath = files[0].Substring(0, lastSeparator);
                            this.notesIdPathTextBox.Text = strPath;

                        }

                    }


                }
            }
            catch
            {
                this.runAgainButton.Visible = false;
            }
        }

        /// <summary>
        /// A Yes answer sets blStopButton, which the zip entry loop in FillTree checks. It also
        /// sets the stop flag on the active extractor, if one exists. No clears the flag.
        /// RefreshTreeView clears it again after each tree build.
        /// </summary>
        private void ConfirmStopExtraction(object sender, EventArgs e)
        {
            string msg = StringTable.GetString(2824);
            System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.YesNo;
            var result = System.Windows.Forms.MessageBox.Show(msg, dialogCaption, buttons, MessageBoxIcon.Question);
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                blStopButton = true;
                try
                {
                    if (data_extractor != null)
                    {
                        data_extractor.blStopButton = true;
                    }
                }
                catch { }
            }
            else blStopButton = false;
        }

        private void OnSourceIndexChanged(object sender, EventArgs e)
        {
            // stepIndex follows the combo box selection, so it is -1 when nothing is selected.
            stepIndex = monthAsPathComboBox.SelectedIndex;
        }

        private void OnModeIndexChanged(object sender, EventArgs e)
        {
            // The Exchange panel is shown only when its check box is ticked and the first entry
            // (index 0) is chosen.
            ExportFormat = typeOfPathComboBox.SelectedIndex;
            if ((checkBoxExportToExchange.Checked == true) && (ExportFormat == 0))
                this.panelExportToExchange.Visible = true;
            else this.panelExportToExchange.Visible = false;
        }

        /// <summary>
        /// Returns to the format-choice panel and hides the Exchange panel and the format combo
        /// box.
        /// </summary>
        private void ShowOptionsPanel(object sender, EventArgs e)
        {
            this.panelExportToExchange.Visible = false;
            this.panelSelectFormat.Visible = true;
            this.panelSelectFormat.Enabled = true;
            this.btnSelectFormat.Visible = true;
            this.btnSelectFormat.Enabled = true;
            this.mailLocationLabel.Visible = true;
            this.typeOfPathComboBox.Visible = false;
        }

        /// <summary>
        /// Hides the option controls and shows the destination path controls. It fills
        /// typeOfPathComboBox with six string-table entries, leaving index 0 selected. The Exchange
        /// panel is shown and the format panel disabled.
        /// </summary>
        private void ShowFormatSelection(object sender, EventArgs e)
        {
            this.panelSelectFormat.Visible = false;
            this.txtAttachmentsFolder.Visible = false;
            this.labelDirAttach.Visible = false;
            this.labelOutMailDirectory.Visible = false;
            this.txtMailOutputFolder.Visible = false;
            this.mailCursorUserNameLabel.Visible = true;
            this.selectPathTextBox.Visible = true;
            this.showPasswordButton.Visible = true;
            this.cbIncludeSpecialChar.Visible = false;
            this.cbRemoveDuplicateMails.Visible = false;
            this.labelExportMailFolders.Visible = false;
            this.labelOptions.Visible = false;
            this.indexPathCheckBox.Visible = false;
            this.monthAsPathComboBox.Visible = false;
            this.labelExportType.Visible = false;
            this.btnSelectFormat.Visible = false;
            this.mailLocationLabel.Visible = false;
            this.typeOfPathComboBox.Visible = true;
            this.typeOfPathComboBox.Items.Clear();
            this.typeOfPathComboBox.Items.Add(StringTable.GetString(46536));

            this.typeOfPathComboBox.Items.Add(StringTable.GetString(46561));

            this.typeOfPathComboBox.Items.Add(StringTable.GetString(46594));

            this.typeOfPathComboBox.Items.Add(StringTable.GetString(46635));

            this.typeOfPathComboBox.Items.Add(StringTable.GetString(46678));

            this.typeOfPathComboBox.Items.Add(StringTable.GetString(46709));

            this.typeOfPathComboBox.SelectedIndex = 0;
            //set directory to export
            string strDate, strOutputDirectory;
            // The default output folder is the Desktop, plus a string-table prefix, plus the
            // current local time formatted with a string-table format string. The prefix and date
            // are joined with no separator.
            DateTime localDate = DateTime.Now;

            strDate = localDate.ToString(StringTable.GetString(2935));
            strOutputDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            strOutputDirectory = strOutputDirectory + Path.DirectorySeparatorChar + StringTable.GetString(11378) + strDate;
            this.selectPathTextBox.Text = strOutputDirectory;
            this.destinationType = StringTable.GetString(2977);

            this.panelSelectFormat.Enabled = false;
            this.btnSelectFormat.Visible = false;
            this.typeOfPathComboBox.Visible = true;
            this.typeOfPathComboBox.Items.Clear();
            this.typeOfPathComboBox.Items.Add(StringTable.GetString(46536));
            this.typeOfPathComboBox.Items.Add(StringTable.GetString(46561));
            this.typeOfPathComboBox.Items.Add(StringTable.GetString(46594));
            this.typeOfPathComboBox.Items.Add(StringTable.GetString(46635));
            this.typeOfPathComboBox.Items.Add(StringTable.GetString(46678));
            this.typeOfPathComboBox.Items.Add(StringTable.GetString(46709));
            this.typeOfPathComboBox.SelectedIndex = 0;
            this.panelExportToExchange.Visible = true;
        }

        /// <summary>
        /// Same layout as ShowFormatSelection, but the combo box holds a single entry and the
        /// Exchange panel stays hidden. It uses the same Desktop-based default path.
        /// </summary>
        private void ShowSingleFormatView(object sender, EventArgs e)
        {
            this.panelExportToExchange.Visible = false;
            this.panelSelectFormat.Visible = false;
            this.txtAttachmentsFolder.Visible = false;
            this.labelDirAttach.Visible = false;
            this.labelOutMailDirectory.Visible = false;
            this.txtMailOutputFolder.Visible = false;
            this.mailCursorUserNameLabel.Visible = true;
            this.selectPathTextBox.Visible = true;
            this.showPasswordButton.Visible = true;
            this.cbIncludeSpecialChar.Visible = false;
            this.cbRemoveDuplicateMails.Visible = false;
            this.labelExportMailFolders.Visible = false;
            this.labelOptions.Visible = false;
            this.indexPathCheckBox.Visible = false;
            this.monthAsPathComboBox.Visible = false;
            this.labelExportType.Visible = false;
            this.btnSelectFormat.Visible = false;
            this.mailLocationLabel.Visible = false;
            this.typeOfPathComboBox.Items.Clear();
            this.typeOfPathComboBox.Items.Add(StringTable.GetString(46738));
            this.typeOfPathComboBox.SelectedIndex = 0;
            this.typeOfPathComboBox.Visible = true;

            string strDate, strOutputDirectory;
            DateTime localDate = DateTime.Now;

            strDate = localDate.ToString(StringTable.GetString(2935));
            strOutputDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            strOutputDirectory = strOutputDirectory + Path.DirectorySeparatorChar + StringTable.GetString(11378) + strDate;
            this.selectPathTextBox.Text = strOutputDirectory;
            this.destinationType = StringTable.GetString(2977);
        }

        private void OnOptionCheckedChanged(object sender, EventArgs e)
        {
            // The month combo box is usable only while indexPathCheckBox is checked.
            if (indexPathCheckBox.Checked) monthAsPathComboBox.Enabled = true; else monthAsPathComboBox.Enabled = false;
        }

        private void OnGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give RowIndex -1 and are ignored. Only column 2 opens the context menu
            // at the cursor. The row index is stored in the menu's Tag so the menu's handlers know
            // which row was clicked.
            if ((e.RowIndex >= 0) && (e.ColumnIndex == 2))
            {
                contextMenuStrip1.Tag = e.RowIndex;
                contextMenuStrip1.Show(Cursor.Position);
            }
        }
    }
}
