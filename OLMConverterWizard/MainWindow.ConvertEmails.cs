/*
 * Runs the conversion and fills the source tree view. convert_emails works through srcMboxFiles.
 * For each entry it derives an output name from the file path, or from strSourceDirectory when
 * useSourceDirectory is set. It creates a "<name>.pst" folder and an empty file of the bare name,
 * then passes the source to ReadFolderStructure. AddSourceFolderNodes scans the source and opens
 * each matching file as a zip with SharpZipLib to list its directory entries, and AddFolderNodes
 * splits '/'-separated entry paths into nested nodes. Both add nodes through AddTreeNode,
 * marshalled to the tree view's thread, which leaves the new node in root_node for the caller to
 * read next as a parent.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Collections.Generic;
using Resources;
namespace OLMConverterWizard
{
    public partial class MainWindow : System.Windows.Forms.Form
    {
        /// <summary>
        /// Files run in list order. An exception from one file is kept in failure and the loop goes
        /// on to the next file. Only after the loop is the most recently kept exception rethrown to
        /// the outer handler, which shows its message and re-enables the controls, so the
        /// completion dialog is then skipped.
        /// </summary>
        private void convert_emails()
        {
            try
            {
                int index = strSourceDirectory.Length;
                int i = 0;
                Exception failure = null;
                for (i = 0; i < srcMboxFiles.Count; i++)
                {
                    try
                    {
                        // The stop flag is read only at the top of each iteration, so a file
                        // already handed to ReadFolderStructure runs to the end before the loop
                        // exits.
                        if (isStopRequested == true)
                        { break; }
                        #region 2017 New Modifications
                        string strDirectoryName = string.Empty;
                        string directoryName = string.Empty;
                        //Code to Store the Directory path in output folder
                        try
                        {
                            // In per-file mode the output name is the file name itself, extension
                            // included. For example, "C:\in\box.olm" gives directoryName "box.olm"
                            // and strDirectoryName "<output>\box.olm.pst".
                            if (useSourceDirectory == false)
                            {
                                int lastIndex = srcMboxFiles[i].ToString().LastIndexOf(Path.DirectorySeparatorChar);
                                if (lastIndex != -1)
                                {
                                    directoryName = srcMboxFiles[i].ToString().Substring(lastIndex + 1 );
                                    strDirectoryName = Path.Combine(this.selectPathTextBox.Text, directoryName + ".pst");
                                    // The folder and the empty companion file are created, and
                                    // outputFilePath is updated, only when the folder does not
                                    // exist yet. On a repeat run into the same output,
                                    // outputFilePath keeps whatever value it held before.
                                    if (!(System.IO.Directory.Exists(strDirectoryName)))
                                    {
                                        System.IO.Directory.CreateDirectory(strDirectoryName);
                                        outputFilePath = Path.Combine(this.selectPathTextBox.Text, directoryName);
                                        // File.Create opens a handle to the new empty file.
                                        // Closing it at once releases the file so later steps can
                                        // open it.
                                        FileStream fs = File.Create(outputFilePath);
                                        fs.Close();
                                    }
                                }
                            }
                            else
                            {
                                // In source-directory mode every file in the run maps to the same
                                // folder, named after the last segment of strSourceDirectory. For
                                // example, "D:\mail\archive" gives "<output>\archive.pst" for all
                                // files.
                                int lastIndex = strSourceDirectory.LastIndexOf(Path.DirectorySeparatorChar);
                                if (lastIndex != -1)
                                {
                                    directoryName = strSourceDirectory.Substring(lastIndex + 1 );
                                    strDirectoryName = Path.Combine(this.selectPathTextBox.Text, directoryName + ".pst");
                                    if (!(System.IO.Directory.Exists(strDirectoryName)))
                                    {
                                        System.IO.Directory.CreateDirectory(strDirectoryName);
                                        outputFilePath = Path.Combine(this.selectPathTextBox.Text, directoryName);
                                        FileStream fs = File.Create(outputFilePath);
                                        fs.Close();
                                    }
                                }
                            }
                            // If the path has no separator, strDirectoryName is still empty here,
                            // and that empty value is what ReadFolderStructure receives.
                            ReadFolderStructure(12, null, strDirectoryName, srcMboxFiles[i].ToString(), "", null, null);
                        }
                        catch (Exception ex) { failure = ex; }
                        #endregion 2017 New Modifications
                    }
                    catch { }
                }
                if (failure != null)
                    throw failure;
                string Message = string.Empty;
                // The message depends only on whether a stop was requested, not on how many files
                // succeeded.
                if (isStopRequested == false)
                {
                    Message = "Migration Completed \n\nOLM files converted to EMLX Format \n\n\n";
                }
                else
                {
                    Message = "Migration Process has been stopped.\n\n\n\n";
                }
                Message += " EMLX Folder is located at " + selectPathTextBox.Text.Trim();

                try
                {
                    string Destination_Folder = selectPathTextBox.Text;
                    // Controls are re-enabled before the modal dialogs open, so the window is
                    // usable again even if a dialog or the Explorer launch throws.
                    EnableControlsAfterRun();

                    TopMostMessageBox.Show(Message, dialogCaption);
                    if (showWarning == true)
                    {
                        Message = "Migration completed.";
                        TopMostMessageBox.Show(Message, dialogCaption);
                    }
                    // Explorer is opened on the output folder only if that path exists as a
                    // directory.
                    if (System.IO.Directory.Exists(Destination_Folder))
                    {
                        Process.Start("explorer.exe", Destination_Folder);
                    }
                }
                catch (Exception exp)
                {
                    System.Windows.Forms.MessageBox.Show(exp.Message);
                }
            }
            catch (Exception exp)
            {
                System.Windows.Forms.MessageBox.Show(exp.Message);
                EnableControlsAfterRun();
            }
        }

        /// <summary>
        /// Returns the text before the last backslash. For example, "C:\a\b" gives "C:\a", and
        /// "C:\a\" gives "C:\a" because the trailing backslash is the last one. A path with no
        /// backslash comes back unchanged. Only a literal backslash is searched for, not
        /// Path.DirectorySeparatorChar.
        /// </summary>
        private string GetParentPath(string oldpath)
        {
            string newpath;
            int lastindex = oldpath.LastIndexOf("\\");
            if (lastindex != -1)
            {
                newpath = oldpath.Substring(0 , lastindex);
            }
            else
                newpath = oldpath;
            return newpath;
        }

        /// <summary>
        /// While gThread is non-null, the worker is suspended during a warning that offers only OK,
        /// then resumed, and the close is cancelled. With no thread, Yes lets the close go ahead
        /// and No cancels it. Any exception is swallowed, and if it comes after Yes, the close
        /// still proceeds because e.Cancel was never set.
        /// </summary>
        private void MainWindow_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                if (gThread != null)
                {
                    if (gThread != null) { gThread.Suspend(); }
                    string Message = "Closing the application will stop any further conversion. Do you really want to close this application?";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.MessageBox.Show(Message, dialogCaption, buttons, System.Windows.Forms.MessageBoxIcon.Warning);
                    if (gThread != null) { gThread.Resume(); }
                    e.Cancel = true;
                    return;
                }
                else
                {
                    string Message = "Are you sure, you want to close this application?";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.YesNo;
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, dialogCaption, buttons, System.Windows.Forms.MessageBoxIcon.Question);
                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Every running process is checked. The name is lowercased before the
                        // substring test, so the match ignores case, and each matching process is
                        // killed before the form closes.
                        Process[] prs = Process.GetProcesses();

                        for (int counter = 0; counter < prs.Length; counter++)
                        {
                            Process pA = prs[counter];

                            string pN = pA.ProcessName.ToLower();

                            if (pN.Contains("vallelor"))
                            {
                                pA.Kill();
                            }
                        }
                    }
                    else

                        e.Cancel = true;
                }
            }
            catch { }

        }

        private void loadconfigbutton_Click(object sender, EventArgs e)
        {

        }

        private void addusersbtn_Click(object sender, EventArgs e)
        {

        }

        private void deleuserbtn_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Does anything only when the checkbox is visible. Checked sets the output to the parent
        /// of strSourceDirectory, for example "C:\data\olm" gives "C:\data". Unchecked sets a
        /// time-stamped Desktop subfolder.
        /// </summary>
        private void btnSourceDirectory_Click(object sender, EventArgs e)
        {
            int lastIndex;
            if (convertMailboxToPstCheckBox.Visible == true)
            {
                if (convertMailboxToPstCheckBox.Checked == true)
                {
                    lastIndex = strSourceDirectory.LastIndexOf('\\');
                    if (lastIndex != -1)
                    {
                        selectPathTextBox.Text = strSourceDirectory.Substring(0 , lastIndex);
                    }
                    else
                        selectPathTextBox.Text = strSourceDirectory;
                    destinationType = "_BandwidthReduced";
                    showPasswordButton.Enabled = false;
                }
                else
                {
                    // "hh-mm tt" is a 12-hour clock with an AM/PM marker. At 2:05 in the afternoon
                    // the folder ends "OLM_Converted_Emails_@@02-05 PM".
                    string CorrectTime = DateTime.Now.ToString("hh-mm tt");
                    string desktopPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                    desktopPath = desktopPath + "\\OLM_Converted_Emails_@@" + CorrectTime;
                    selectPathTextBox.Text = desktopPath;
                    // Both branches set the same destinationType. They differ only in whether
                    // showPasswordButton is enabled.
                    destinationType = "_BandwidthReduced";
                    showPasswordButton.Enabled = true;
                }
            }

        }

        /// <summary>
        /// The helper executable is looked up by a relative name, so it resolves against the
        /// current working directory. WaitForExit blocks the calling UI thread until the helper
        /// closes. Settings are then reloaded and export defaults reapplied, so changes made in the
        /// helper take effect. Errors are swallowed silently.
        /// </summary>
        private void LinkTextBox(object sender, System.EventArgs e)
        {
            try
            {
                // Begin the child process.
                if (File.Exists("LogsMigrationStats.exe") == true)
                {

                    System.Diagnostics.Process process = System.Diagnostics.Process.Start("LogsMigrationStats.exe", logsMigrationArguments);
                    process.WaitForExit();

                    bool b = getSettings();
                    SetDefaultExportSettings();
                }
            }
            catch { }
        }

        private void webSiteLink_Click(object sender, EventArgs e)
        {
            try
            {
                // The support address is handed to the shell so the default handler can open it.
                System.Diagnostics.Process.Start(new ProcessStartInfo("http://www.support.example/SupportCenter.aspx"));
            }
            catch { } // no browser to open it: the window stays up
        }
        /// <summary>
        /// Must run on the tree view's thread, which is why callers go through Invoke. The first
        /// node ever added becomes the top-level node and is selected, and that call ignores
        /// treeNodes. Later nodes go under treeNodes. Key and text are both strSource, which lets
        /// AddFolderNodes find existing nodes by name. Invoke is synchronous, so root_node already
        /// holds the new node when the caller reads it.
        /// </summary>
        public void AddTreeNode(System.Windows.Forms.TreeNode treeNodes, string strSource, int iImage, int yImage)
        {
            progressMessageLabel.Text = strSource + " for migration...";
            if (mailCursorTreeView.Nodes.Count == 0)
            {
                root_node = mailCursorTreeView.Nodes.Add(strSource, strSource, iImage, yImage);
                mailCursorTreeView.SelectedNode = mailCursorTreeView.Nodes[0];
                mailCursorTreeView.Focus();
            }
            else
            {
                root_node = treeNodes.Nodes.Add(strSource, strSource, iImage, yImage);
            }
            // The whole tree is expanded after every single addition, so newly added levels show
            // at once.
            mailCursorTreeView.ExpandAll();
        }

        /// <summary>
        /// Works in two modes. useSourceDirectory treats top-level folders as mail folders.
        /// Otherwise, matching files are opened as zip archives, and then subfolders holding
        /// matching files are scanned recursively. A stop request is checked per item.
        /// </summary>
        private void AddSourceFolderNodes(string strSource, System.Windows.Forms.TreeNode tnNode_parent)
        {
            #region converting olk folders
            try
            {
                string[] arrDirs = null;
                if (useSourceDirectory == true)
                {
                    // Each top-level subfolder that holds any file at any depth is added as a
                    // node, unless its name contains "Completed Meetings". The scan then recurses
                    // with root_node, the last node added, as the parent.
                    arrDirs = Directory.GetDirectories(strSource, "*.*", SearchOption.TopDirectoryOnly);
                    for (int iCount = 0; iCount < arrDirs.Length; iCount++)
                    {
                        if (blStopButton == true)
                        {
                            break;
                        }
                        string strSubSource = arrDirs[iCount];
                        string strFolderName = string.Empty;
                        int lastIndex = strSubSource.LastIndexOf(Path.DirectorySeparatorChar);
                        if (lastIndex != -1)
                        {
                            strFolderName = strSubSource.Substring(lastIndex + 1);
                        }
                        string[] subdirectory = Directory.GetFiles(strSubSource, "*.*",
                                                                   SearchOption.AllDirectories);
                        if (subdirectory.Length > 0)
                        {
                            if ((strFolderName.IndexOf("Completed Meetings", 0) == -1))
                            {
                                AddFolderNodes(strFolderName, tnNode_parent);
                            }
                            System.Windows.Forms.TreeNode tnChildNode = root_node;
                            AddSourceFolderNodes(strSubSource, tnChildNode);
                        }
                        else
                        {
                            // Subfolders with no files are still shown, as leaf nodes.
                            AddFolderNodes(strFolderName, tnNode_parent);
                        }
                    }
                }
                else
                {
                    // nodeNumber is a field and is not reset here, so it counts matching files
                    // across all recursive calls. When showWarning is false, an unlicensed run
                    // stops at the second file (nodeNumber 2 > 1). A licensed run without the
                    // unlimited flag stops at the 101st file. Each stop shows a message and
                    // returns.
                    arrDirs = Directory.GetFiles(strSource, "*.*", SearchOption.TopDirectoryOnly);
                    for (int iCount = 0; iCount < arrDirs.Length; iCount++)
                    {
                        if (blStopButton == true)
                            break;
                        string strSubSource = arrDirs[iCount];

                        // The path is lowercased before the EndsWith test, so a match happens only
                        // when strfiletype is itself lowercase.
                        if (strSubSource.ToLower().EndsWith(strfiletype))
                        {
                            nodeNumber++;
                            if (showWarning == false)
                            {
                                if (isLicensed == false)
                                {
                                    if (nodeNumber > 1)
                                    {
                                        string strLimitMessage = "This version converts only one file.";
                                        DialogResult limitResult = TopMostMessageBox.Show(strLimitMessage, dialogCaption);
                                        // This return ends the current call, including the
                                        // subfolder scan below, for this level.
                                        return;
                                    }
                                }
                                else if (isLicensed == true && isUnlimitedLicense == false)
                                {
                                    if (nodeNumber > 100)
                                    {
                                        string strLimitMessage = "This version converts only 100 files.";
                                        TopMostMessageBox.Show(strLimitMessage, dialogCaption);
                                        return;
                                    }
                                }
                            }
                            string strFolderName = string.Empty;
                            int lastIndex = strSubSource.LastIndexOf(Path.DirectorySeparatorChar);
                            if (lastIndex != -1)
                            {
                                strFolderName = strSubSource.Substring(lastIndex + 1);
                            }
                            // Icons 19 and 20 mark the file node. It is copied into tnFileNode
                            // right away because the AddFolderNodes calls below keep overwriting
                            // root_node.
                            mailCursorTreeView.Invoke(new Add(this.AddTreeNode), new object[] { tnNode_parent, strFolderName, 19, 20 });
                            System.Windows.Forms.TreeNode tnFileNode = root_node;

                            // The file is read as a zip stream. Each directory entry whose name
                            // lacks "Completed Meetings" becomes nested nodes under the file node.
                            // Entry names use '/', which AddFolderNodes splits on.
                            using (System.IO.Stream myStrm = System.IO.File.OpenRead(strSubSource))
                            {
                            ICSharpCode.SharpZipLib.Zip.ZipInputStream s = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(myStrm);
                            ICSharpCode.SharpZipLib.Zip.ZipEntry theEntry = s.GetNextEntry();
                            while (theEntry != null)
                            {
                                if (blStopButton == true)
                                    break;
                                // When an entry fails, the reader tries once to move to the next
                                // entry. If that also throws, the file node and the current
                                // root_node are drawn in bold red and reading of this archive
                                // stops.
                                try
                                {
                                    string strOutlookFolderName = theEntry.Name;
                                    if ((theEntry.IsDirectory) && (strOutlookFolderName.IndexOf("Completed Meetings", 0) == -1))
                                    {
                                        AddFolderNodes(theEntry.Name, tnFileNode);
                                    }
                                    theEntry = s.GetNextEntry();
                                }
                                catch
                                {
                                    try
                                    {
                                        theEntry = s.GetNextEntry();
                                    }
                                    catch
                                    {
                                        mailCursorTreeView.Invoke(new MethodInvoker(delegate
                                        {
                                        this.root_node.ForeColor = Color.Red;
                                        tnFileNode.ForeColor = Color.Red;
                                        Font redFont = new Font(this.mailCursorTreeView.Font, FontStyle.Bold);
                                        tnFileNode.NodeFont = redFont;
                                        this.root_node.NodeFont = redFont;
                                        }));
                                        break;
                                    }
                                }
                            }
                            myStrm.Close();
                            }
                        }
                    }
                    // After the files, each subfolder is added with icon 6 and scanned recursively
                    // only if some file at any depth ends with strfiletype. The search stops at
                    // the first match.
                    string strSourceOutlookDataDirectory = string.Empty;
                    arrDirs = Directory.GetDirectories(strSource, "*.*", SearchOption.TopDirectoryOnly);
                    for (int iCount = 0; iCount < arrDirs.Length; iCount++)
                    {
                        strSourceOutlookDataDirectory = arrDirs[iCount];
                        string strOutlookFolderName = string.Empty;
                        int lastIndex = strSourceOutlookDataDirectory.LastIndexOf(Path.DirectorySeparatorChar);
                        if (lastIndex != -1)
                        {
                            strOutlookFolderName = strSourceOutlookDataDirectory.Substring(lastIndex + 1);
                        }
                        string[] subdirectory = Directory.GetFiles(strSourceOutlookDataDirectory, "*.*",
                                                                   SearchOption.AllDirectories);
                        if (subdirectory.Length > 0)
                        {
                            bool flgFound = false;
                            foreach (string strfile in subdirectory)
                            {
                                if (strfile.ToLower().EndsWith(strfiletype))
                                {

                                    flgFound = true;
                                    break;
                                }

                            }
                            if (flgFound == true)
                            {
                                mailCursorTreeView.Invoke(new Add(this.AddTreeNode), new object[] { tnNode_parent, strOutlookFolderName, 6, 6 });
                                System.Windows.Forms.TreeNode tnChildNode = root_node;

                                AddSourceFolderNodes(strSourceOutlookDataDirectory, tnChildNode);
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception in the scan shows the source path followed by a string-table
                // message. The rest of this call is abandoned, but nodes already added stay in the
                // tree.
                TopMostMessageBox.Show(strSource + StringTable.GetString(46003), dialogCaption);
            }
            #endregion converting olk folders
        }

        /// <summary>
        /// Adds the folders of a '/' separated path below the given node, recursively
        /// </summary>
        /// <param name="folderPath"></param>
        /// <param name="parentNode"></param>
        private void AddFolderNodes(string folderPath, System.Windows.Forms.TreeNode parentNode)
        {
            try
            {
                string dirName = string.Empty;
                bool IsMore_dir_Root = true;
                while (IsMore_dir_Root == true)
                {
                    // lastIndex holds the first '/', not the last. "Inbox/Sub/" first yields
                    // "Inbox" and recurses with "Sub/" under that node. That call yields "Sub" and
                    // leaves an empty remainder, which ends the walk.
                    int lastIndex = folderPath.IndexOf('/', 0);
                    if (lastIndex != -1)
                    {
                        IsMore_dir_Root = true;
                        dirName = folderPath.Substring(0, lastIndex );
                    }
                    else
                    {
                        IsMore_dir_Root = false;
                        dirName = folderPath;
                    }
                    string strDisplayDirName = dirName;
                    // The icon defaults to 6. The keyword groups are tested in order, and the
                    // first group whose text appears in the lowercased, trimmed name decides the
                    // icon.
                    int iImage = 6;
                    string strLowerName = strDisplayDirName.ToLower().Trim();
                    if (strLowerName.Contains("folder_key_1") || strLowerName.Contains("folder_key_2") || strLowerName.Contains("folder_key_3") || strLowerName.Contains("folder_key_4") || strLowerName.Contains("folder_key_5"))
                    {
                        iImage = 3;
                    }
                    else if (strLowerName.Contains("folder_key_6") || strLowerName.Contains("folder_key_7"))
                    {
                        iImage = 2;
                    }
                    else if (strLowerName.Contains("folder_key_8"))
                    {
                        iImage = 4;
                    }
                    else if (strLowerName.Contains("folder_key_9"))
                    {
                        iImage = 5;
                    }
                    else if (strLowerName.Contains("folder_key_10"))
                    {
                        iImage = 8;
                    }
                    else if (strLowerName.Contains("folder_key_11"))
                    {
                        iImage = 17;
                    }
                    else if (strLowerName.Contains("folder_key_12"))
                    {
                        iImage = 13;
                    }
                    else if (strLowerName.Contains("folder_key_13"))
                    {
                        iImage = 18;
                    }
                    System.Windows.Forms.TreeNode childNode = null;
                    // Reusing a child found by key keeps zip entries that share a prefix, such as
                    // "A/" and "A/B/", from creating duplicate "A" nodes.
                    if (!parentNode.Nodes.ContainsKey(strDisplayDirName))
                    {
                        mailCursorTreeView.Invoke(new Add(this.AddTreeNode), new object[] { parentNode, strDisplayDirName, iImage, iImage });
                        childNode = root_node;
                    }
                    else
                        childNode = parentNode.Nodes[strDisplayDirName];
                    if (IsMore_dir_Root == true)
                    {
                        // The segment and its '/' are removed. A non-empty rest is handled by a
                        // recursive call under the child, and the return means each call places
                        // one level. An empty rest, left by a trailing '/', ends the loop.
                        folderPath = folderPath.Remove(0 , lastIndex + 1);
                        if (folderPath.Length > 0)
                        {
                            AddFolderNodes(folderPath, childNode);
                            return;
                        }
                        else
                            IsMore_dir_Root = false;
                    }
                }
            }
            catch
            {

            }
        }
    }

}
