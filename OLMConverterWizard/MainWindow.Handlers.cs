using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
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
            mailLocationComboBox.SelectedIndex = 0;
            mailLocationComboBox.Visible = true;
            mailLocationComboBox.Enabled = true;
            dodDominoFormat.Visible = true;
            dodDominoFormat.Enabled = true;
            cbCRLFS.Visible = true;
            cbFolders.Visible = false;
            cbNSF.Visible = true;
            cbNSFName.Visible = true;
            cbEmlFormat.Visible = true;
            selectedFormatIndex = mailLocationComboBox.SelectedIndex;


            if (selectedFormatIndex == 0)
            {
                dodDominoFormat.Visible = false;
                cbCRLFS.Visible = false;
                selectPathTextBox.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                saveFileDialog1.InitialDirectory = selectPathTextBox.Text;
                destinationType = StringTable.GetString(3291);
                string timeStamp = DateTime.Now.ToString("dd_MMM_yyyy_hhmm_ss");
                if (!cbEmlFormat.Checked)
                {
                    string fileName = "TelvarenOLM_" + timeStamp;
                    saveFileDialog1.FileName = fileName;
                    selectPathTextBox.Text = saveFileDialog1.InitialDirectory + @"\" + fileName + ".mbox";
                }
                else
                {
                    string fileName = timeStamp;
                    saveFileDialog1.FileName = fileName;
                    selectPathTextBox.Text = saveFileDialog1.InitialDirectory + @"\" + fileName + ".mbox";
                }

                cbEmlFormat.Visible = true;
            }
        }

        private void OpenHelpLink(object sender, EventArgs e)
        {
            try
            {
                Process.Start(@"https://help.example/user-guide");
            }
            catch { } // no browser to open it: the window stays up
        }

        private void BrowseSourceFolder(object sender, EventArgs e)
        {
            try
            {
                lstAllFolders.Clear();

                FolderSelect.FolderSelectDialog folderDialog = new FolderSelect.FolderSelectDialog();

                if (folderDialog.ShowDialog())
                {
                    useSourceDirectory = true;
                    notesIdPathTextBox.Text = folderDialog.FileName;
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
            string url = "https://www.vendor.example/github";
            try
            {
                Process.Start(new ProcessStartInfo(url));
            }
            catch { } // no browser to open it: the window stays up
        }

        private void UpdateConvertButtonState(object sender, EventArgs e)
        {
            mailCursorMandatoryLabel.Visible = false;
            mailCursorPathTextBox.Visible = false;
            finishButton.Visible = false;


            if (rememberSettingCheckBox.Checked == true)
            {
                if (notesIdPathTextBox.Text.Length > 0)
                {
                    if (boolFileSelected == false) { useSourceDirectory = true; } else { useSourceDirectory = false; }
                }

                if (boolFileSelected == true) { mailCursorMandatoryLabel.Visible = true; mailCursorPathTextBox.Visible = true; finishButton.Visible = true; }

            }

        }

        private void BrowseDestinationFolder(object sender, EventArgs e)
        {
            try
            {
                FolderSelect.FolderSelectDialog folderDialog = new FolderSelect.FolderSelectDialog();
                folderDialog.InitialDirectory = mailCursorPathTextBox.Text;

                if (folderDialog.ShowDialog())
                {
                    if (folderDialog.FileName.Length > 3)
                        mailCursorPathTextBox.Text = folderDialog.FileName + Path.DirectorySeparatorChar + StringTable.GetString(46919);
                    else
                        mailCursorPathTextBox.Text = folderDialog.FileName + StringTable.GetString(46919);
                    // The extract-first option's folder is remembered for the next start.
                    saveSettings(folderDialog.FileName, mailCursorPathTextBox.Text);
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
            destinationType = StringTable.GetString(2977);
            dodDominoFormat.Enabled = false;
            dodDominoFormat.Visible = false;
            cbCRLFS.Visible = false;
            mailCursorUserNameLabel.Visible = false;
            selectPathTextBox.Visible = false;
            showPasswordButton.Visible = false;
            selectIdFilePathLabel.Visible = true;
            rbPST.Visible = true;
            lblApp.Visible = true;
            cbPST.Visible = true;
            rbPST.Enabled = true;
            cbPST.Enabled = true;
            backToSettingButton.Enabled = true;
            startConversionButton.Enabled = true;
            mailPathCheckBox.Text = "&Includes emails from sub-folders";
        }

        private void ValidateRowsAndConvert(object sender, EventArgs e)
        {
            bool onlyAllPimObjects;

            onlyAllPimObjects = true;
            mappedMailboxes.Clear();



            foreach (DataGridViewRow row in detailGridView.Rows)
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


                    mappedMailboxes.Add(folderName);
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


                MessageBox.Show(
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
                // button1 of the code is this Import button: its certificate bypass is set before the import.
                button1_Click(sender, e);
                if (selectedFormatIndex == 22)
                {
                    StartOffice365Import();
                }
                else if (selectedFormatIndex == 23 || selectedFormatIndex == 24)
                {
                    StartExchangeImport();
                }

            }

        }

        private void UpdateStatusText(object sender, EventArgs e)
        {
            if (doubleEscapeCheckBox.Checked)
                mailPathCheckBox.Text = "&Includes emails from sub-folders";
            else
                mailPathCheckBox.Text = "&Converts emails from all subfolders";
        }

        private void OnTabSelected(object sender, EventArgs e)
        {
            string tabName = cbCRLF.SelectedTab.Text.Trim();

            if (tabName == "EML")
            {
                mailPathCheckBox.Text = "Check for  'Convert to one eml file'";
                if (selectedFormatIndex == 22 || selectedFormatIndex == 23 || selectedFormatIndex == 24)
                {
                    if (doubleEscapeCheckBox.Checked)
                        mailPathCheckBox.Text = "&Includes emails from sub-folders";

                }
            }

        }


        private void HandleNoOp(object sender, EventArgs e)
        {
        }

        private void AddPreviewTreeNode()
        {
            mailCursorTreeView.Nodes.Add(archiveRootNode);


            mailCursorTreeView.Nodes[0].Expand();
            // Expand the first child of the first parent added.
            mailCursorTreeView.Nodes[0].Nodes[0].Expand();
        }

        private static bool AcceptValidCertificate(object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors policyErrors)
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

        
        public delegate void Add(TreeNode parentNode, string text, int imageIndex, int selectedImageIndex);

        public delegate void _FillTree();

        private delegate void HideFetchingProgressBarCallback();

        private delegate void AppendLineHandler(string strData);

        private delegate void RefreshTreeDelegate();

        private delegate void RefreshAction();

        private delegate void UpdateFetchingProgressCallback(int Total);

        private delegate void UpdateServerFolderCallback(string strData);

        private delegate void CompleteAction();

        private delegate void UpdateGenericProgressCallback(int Total);

        private delegate void UpdateMailboxesFetchingCallback(int Total);

        private delegate void AppendDataHandler(string strData);

        private delegate void UpdateFolderLabelCallback(string strPath);

        private delegate void ScreenChangedHandler(int iScreenNo);

        private delegate void ClearAction();


    }
}
