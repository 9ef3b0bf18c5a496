using System;
using System.Diagnostics;
using System.Drawing;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

using Resources;


namespace OLMConverterWizard
{


    public partial class MainWindow : Form

    {

        private void OnModeChanged(object sender, EventArgs e)
        {
            cbPivot.SelectedIndex = 0;
            cbPivot.Visible = true;
            cbPivot.Enabled = true;
            dodDominoFormat.Visible = true;
            dodDominoFormat.Enabled = true;
            cbCRLFS.Visible = true;
            cbFolders.Visible = false;
            cbNSF.Visible = true;
            cbNSFName.Visible = true;
            cbEmlFormat.Visible = true;
            valueSelected = cbPivot.SelectedIndex;


            if (valueSelected == 0)
            {
                dodDominoFormat.Visible = false;
                cbCRLFS.Visible = false;
                outputPathTextBox.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                ResultDialog.InitialDirectory = outputPathTextBox.Text;
                box = StringTable.GetString(3291);
                string CAlias = DateTime.Now.ToString("dd_MMM_yyyy_hhmm_ss");
                if (!cbEmlFormat.Checked)
                {
                    string CBOX = "TelvarenOLM_" + CAlias;
                    ResultDialog.FileName = CBOX;
                    outputPathTextBox.Text = ResultDialog.InitialDirectory + @"\" + CBOX + ".mbox";
                }
                else
                {
                    string CBOX = CAlias;
                    ResultDialog.FileName = CBOX;
                    outputPathTextBox.Text = ResultDialog.InitialDirectory + @"\" + CBOX + ".mbox";
                }

                cbEmlFormat.Visible = true;
            }
        }

        private void OpenHelpLink(object sender, EventArgs e)
        {
            Process PTest = System.Diagnostics.Process.Start(@"https://help.example/user-guide");
        }

        private void BrowseSourceFolder(object sender, EventArgs e)
        {
            try
            {
                txtSourceList.Clear();

                FolderSelect.FolderSelectDialog folderDialog = new FolderSelect.FolderSelectDialog();

                if (folderDialog.ShowDialog())
                {
                    useSourceDirectory = true;
                    txtSourceDirectory.Text = folderDialog.FileName;
                    boolFileSelected = false;
                    strSourceDirectory = folderDialog.FileName;
                }
            }
            catch
            {
                lblBrowseError.Visible = false;
            }
        }
        
        private void OpenReadme(object sender, EventArgs e)
        {
            string start = "https://www.vendor.example/github";
            Process.Start(new ProcessStartInfo(start));
        }

        private void UpdateConvertButtonState(object sender, EventArgs e)
        {
            lblOlmFileNotFound.Visible = false;
            txtDestinationDirectory.Visible = false;
            btnSourceFileBrowse.Visible = false;


            if (chkDirectory.Checked == true)
            {
                if (txtSourceDirectory.Text.Length > 0)
                {
                    if (boolFileSelected == false) { useSourceDirectory = true; } else { useSourceDirectory = false; }
                }

                if (boolFileSelected == true) { lblOlmFileNotFound.Visible = true; txtDestinationDirectory.Visible = true; btnSourceFileBrowse.Visible = true; }

            }

        }

        private void BrowseDestinationFolder(object sender, EventArgs e)
        {
            try
            {
                FolderSelect.FolderSelectDialog folderDialog = new FolderSelect.FolderSelectDialog();
                folderDialog.InitialDirectory = txtDestinationDirectory.Text;

                if (folderDialog.ShowDialog())
                {
                    if (folderDialog.FileName.Length > 3)
                        txtDestinationDirectory.Text = folderDialog.FileName + StringTable.GetString(2419);
                    else
                        txtDestinationDirectory.Text = folderDialog.FileName + StringTable.GetString(46919);
                }
            }
            catch
            {
            }
        }

        private void ResetToStart(object sender, EventArgs e)
        {
            cbCRLF.SelectedIndex = 0;
            lblDominoVersion.Visible = false;
            dodDominoVersion.Visible = false;
            dodDominoVersion.Text = "";
            box = StringTable.GetString(2977);
            dodDominoFormat.Enabled = false;
            dodDominoFormat.Visible = false;
            cbCRLFS.Visible = false;
            lblOutputPath.Visible = false;
            outputPathTextBox.Visible = false;
            btnOutputBrowse.Visible = false;
            lblSourceDirectory.Visible = true;
            rbPST.Visible = true;
            lblApp.Visible = true;
            cbPST.Visible = true;
            rbPST.Enabled = true;
            cbPST.Enabled = true;
            btnConvert.Enabled = true;
            btnBack.Enabled = true;
            chkConvertToPST.Text = "&Includes emails from sub-folders";
        }

        private void ValidateRowsAndConvert(object sender, EventArgs e)
        {
            bool onlyAllPimObjects;

            onlyAllPimObjects = true;
            treeView1.Clear();



            foreach (DataGridViewRow row in DaGridView.Rows)
            {
                try
                {
                    string folderName = row.Cells[1].Value.ToString();

                    try
                    {
                        int i = folderName.IndexOf("[", 0);
                        if (i != -1)
                        {
                            folderName = folderName.Remove(0, i + 1);
                            folderName = folderName.Replace(@"items)", "");
                            folderName = folderName.Replace("]", "");
                        }
                    }
                    catch
                    {
                    }


                    treeView1.Add(folderName);
                    if (folderName != "&All Pim Objects")
                    {
                        onlyAllPimObjects = false;
                    }
                }
                catch
                {
                }
            }
            if (onlyAllPimObjects == true)
            {
                string message = "Sorry You Can Not Export All PIM Folders, Please Export Individual Folders";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;


                result = MessageBox.Show(
                       message,
                       dialogCaption,
                       buttons,
                       MessageBoxIcon.Warning
                       );
            }
            else
            {
                cbLogin.Enabled = false;
                cbCRLF.SelectedIndex = 0;
                if (valueSelected == 22)
                {
                    notesTree();
                }
                else if (valueSelected == 23 || valueSelected == 24)
                {
                    lotusTree();
                }

            }

        }

        private void UpdateStatusText(object sender, EventArgs e)
        {
            if (chkIncludesubfolders.Checked)
                chkConvertToPST.Text = "&Includes emails from sub-folders";
            else
                chkConvertToPST.Text = "&Converts emails from all subfolders";
        }

        private void OnTabSelected(object sender, EventArgs e)
        {
            string tabName = cbCRLF.SelectedTab.Text.Trim();

            if (tabName == "EML")
            {
                chkConvertToPST.Text = "Check for  'Convert to one eml file'";
                if (valueSelected == 22 || valueSelected == 23 || valueSelected == 24)
                {
                    if (chkIncludesubfolders.Checked)
                        chkConvertToPST.Text = "&Includes emails from sub-folders";

                }
            }

        }


        private void HandleNoOp(object sender, EventArgs e)
        {
        }

        private void AddPreviewTreeNode()
        {
            ultimateTreeView1.Nodes.Add(node);


            ultimateTreeView1.Nodes[0].Expand();
            // Expand the first child of the first parent added.
            ultimateTreeView1.Nodes[0].Nodes[0].Expand();
        }

        private static bool AcceptAnyCertificate(object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors policyErrors)
        {
            return policyErrors == SslPolicyErrors.None;
        }



        public static class TopMostMessageBox
        {
            public static DialogResult Show(string message)
            {
                return Show(message, String.Empty, MessageBoxButtons.OK);
            }
            public static DialogResult Show(string message, string title)
            {
                return Show(message, title, MessageBoxButtons.OK);
            }
            public static DialogResult Show(string message, string title, MessageBoxButtons buttons)
            {
                Form topmostForm = new Form();
                topmostForm.Size = new Size(1, 1);
                topmostForm.StartPosition = FormStartPosition.Manual;
                Rectangle rect = SystemInformation.VirtualScreen;
                topmostForm.Location = new Point(rect.Bottom + 10, rect.Right + 10);
                topmostForm.Show();
                topmostForm.Focus();
                topmostForm.BringToFront();
                topmostForm.TopMost = true;
                DialogResult result = MessageBox.Show(topmostForm, message, title, buttons);
                topmostForm.Dispose();
                return result;
            }

        }

        
        public delegate void Add(TreeNode treeNodes, string strSource, int iImage, int yImage);

        public delegate void _FillTree();

        private delegate void FinishHandler();

        private delegate void AppendLineHandler(string strData);

        private delegate void RefreshTreeDelegate();

        private delegate void RefreshAction();

        private delegate void UpdateTotalCount(int Total);

        private delegate void StatusHandler(string strData);

        private delegate void CompleteAction();

        private delegate void ReportTotal(int Total);

        private delegate void SetProgressTotal(int Total);

        private delegate void AppendDataHandler(string strData);

        private delegate void SetPathHandler(string strPath);

        private delegate void ScreenChangedHandler(int iScreenNo);

        private delegate void ClearAction();


    }
}
