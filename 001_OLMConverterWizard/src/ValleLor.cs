using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Collections.Generic;
namespace OLMConverterWizard
{
    public partial class MainWindow : System.Windows.Forms.Form
    {
        private void convert_emails()
        {
            try
            {
                int index = strSourceDirectory.Length;
                int i = 0;
                for (i = 0; i < srcMboxFiles.Count; i++)
                {
                    try
                    {
                        if (cd75169175bc1f8519f4cd2d349886dd7 == true)
                        { break; }
                        #region 2017 New Modifications
                        string strDirectoryName = string.Empty;
                        string Directory_name = string.Empty;
                        //Code to Store the Directory path in output folder
                        try
                        {
                            if (c9a6ca3300101bb08d0ea5d0905f4a7f4 == false)
                            {
                                int lastIndex = srcMboxFiles[i].ToString().LastIndexOf('\\');
                                if (lastIndex != -1)
                                {
                                    Directory_name = srcMboxFiles[i].ToString().Substring(lastIndex + 1 );
                                    strDirectoryName = this.c4ea954c60aa0934f12a4385b90e75bdf.Text + '\\' + Directory_name + ".pst";
                                    if (!(System.IO.Directory.Exists(strDirectoryName)))
                                    {
                                        DirectoryInfo dir = System.IO.Directory.CreateDirectory(strDirectoryName);
                                        c103ff4bf2433c8759c654f9e96f33ed7 = this.c4ea954c60aa0934f12a4385b90e75bdf.Text + '\\' + Directory_name;
                                        FileStream fs = File.Create(c103ff4bf2433c8759c654f9e96f33ed7);
                                    }
                                }
                            }
                            else
                            {
                                int lastIndex = strSourceDirectory.ToString().LastIndexOf('\\');
                                if (lastIndex != -1)
                                {
                                    Directory_name = strSourceDirectory.ToString().Substring(lastIndex + 1 );
                                    strDirectoryName = this.c4ea954c60aa0934f12a4385b90e75bdf.Text + '\\' + Directory_name + ".pst";
                                    if (!(System.IO.Directory.Exists(strDirectoryName)))
                                    {
                                        DirectoryInfo dir = System.IO.Directory.CreateDirectory(strDirectoryName);
                                        c103ff4bf2433c8759c654f9e96f33ed7 = this.c4ea954c60aa0934f12a4385b90e75bdf.Text + '\\' + Directory_name;
                                        FileStream fs = File.Create(c103ff4bf2433c8759c654f9e96f33ed7);
                                    }
                                }
                            }
                            ReadFolderStructure(12, null, strDirectoryName, srcMboxFiles[i].ToString(), "", null, null);
                        }
                        catch { }
                        #endregion 2017 New Modifications
                    }
                    catch { }
                }
                string Message = string.Empty;
                if (cd75169175bc1f8519f4cd2d349886dd7 == false)
                {
                    Message = "Migration Completed \n\nOLM files converted to EMLX Format \n\n\n";
                }
                else
                {
                    Message = "Migration Process has been stopped.\n\n\n\n";
                }
                Message += " EMLX Folder is located at " + c4ea954c60aa0934f12a4385b90e75bdf.Text.Trim();

                try
                {
                    string Destination_Folder = c4ea954c60aa0934f12a4385b90e75bdf.Text;
                    cc9f3fbd14583404a3e1591faa5d016b7();

                    DialogResult DLRslt = TopMostMessageBox.Show(Message, c2f681c87268684a98493c611a4f9f679);
                    if (cb65ca86b51a4a186603b1f567df0baa2 == true)
                    {
                        Message = "Migration completed.";
                        TopMostMessageBox.Show(Message, c2f681c87268684a98493c611a4f9f679);
                    }
                    if (System.IO.Directory.Exists(Destination_Folder))
                    {
                        Process.Start("explorer.exe", Destination_Folder);
                    }
                }
                catch (Exception exp)
                {
                    DialogResult result = System.Windows.Forms.MessageBox.Show(exp.Message);
                }
            }
            catch (Exception exp)
            {
                DialogResult result = System.Windows.Forms.MessageBox.Show(exp.Message);
            }
        }

        private string Parypath(string oldpath)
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

        private void new_MainWindow_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                if (c4647487efed9d593020c520830883c59 != null)
                {
                    if (c4647487efed9d593020c520830883c59 != null) { c4647487efed9d593020c520830883c59.Suspend(); }
                    string Message = "Closing the application will stop any further conversion. Do you really want to close this application?";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.MessageBox.Show(Message, c2f681c87268684a98493c611a4f9f679, buttons, System.Windows.Forms.MessageBoxIcon.Warning);
                    if (c4647487efed9d593020c520830883c59 != null) { c4647487efed9d593020c520830883c59.Resume(); }
                    e.Cancel = true;
                    return;
                }
                else
                {
                    string Message = "Are you sure, you want to close this application?";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.YesNo;
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Message, c2f681c87268684a98493c611a4f9f679, buttons, System.Windows.Forms.MessageBoxIcon.Question);
                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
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

        private void btnSourceDirectory_Click(object sender, EventArgs e)
        {
            int lastIndex;
            if (ca23882af6f31bcc4c340c8cb64bcad62.Visible == true)
            {
                if (ca23882af6f31bcc4c340c8cb64bcad62.Checked == true)
                {
                    lastIndex = strSourceDirectory.ToString().LastIndexOf('\\');
                    if (lastIndex != -1)
                    {
                        c4ea954c60aa0934f12a4385b90e75bdf.Text = strSourceDirectory.Substring(0 , lastIndex);
                    }
                    else
                        c4ea954c60aa0934f12a4385b90e75bdf.Text = strSourceDirectory;
                    c3de2910496916a17f6595cc40064e467 = "_BandwidthReduced";
                    c14c8035397392557ecb7495f8af1479f.Enabled = false;
                }
                else
                {
                    string CorrectTime = DateTime.Now.ToString("hh-mm tt");
                    string desktopPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                    desktopPath = desktopPath + "\\OLM_Converted_Emails_@@" + CorrectTime;
                    c4ea954c60aa0934f12a4385b90e75bdf.Text = desktopPath;
                    c3de2910496916a17f6595cc40064e467 = "_BandwidthReduced";
                    c14c8035397392557ecb7495f8af1479f.Enabled = true;
                }
            }

        }

        private void LinkTextBox(object sender, System.EventArgs e)
        {
            try
            {
                // Begin the child process.
                if (File.Exists("LogsMigrationStats.exe") == true)
                {

                    System.Diagnostics.Process process = System.Diagnostics.Process.Start("LogsMigrationStats.exe", cc3e17ec36087c57adcebac5ca47d2e36);
                    process.WaitForExit();

                    bool b = c50fb671de7548788291e53d29795ad5f();
                    bool a = ce65ea120e4a848cf2b71867873d57103();
                }
            }
            catch { }
        }

        private void webSiteLink_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(new ProcessStartInfo("http://www.support.example/SupportCenter.aspx"));
        }
        public void Add1(System.Windows.Forms.TreeNode treeNodes, string strSource, int iImage, int yImage)
        {
            ccb1c19c47e2f029fabe3e387c303c654.Text = strSource + " for migration...";
            if (c059f031cb8e5128620489630c0674841.Nodes.Count == 0)
            {
                ca0d35882601905a45a719bf6c2c2f650 = c059f031cb8e5128620489630c0674841.Nodes.Add(strSource, strSource, iImage, yImage);
                c059f031cb8e5128620489630c0674841.SelectedNode = c059f031cb8e5128620489630c0674841.Nodes[0];
                bool isFocus = c059f031cb8e5128620489630c0674841.Focus();
            }
            else
            {
                ca0d35882601905a45a719bf6c2c2f650 = treeNodes.Nodes.Add(strSource, strSource, iImage, yImage);
            }
            c059f031cb8e5128620489630c0674841.ExpandAll();
        }

        private void outlook_to_sym(string strSource, System.Windows.Forms.TreeNode tnNode_parent)
        {
            #region converting olk folders
            try
            {
                string[] arrDirs = null;
                if (c9a6ca3300101bb08d0ea5d0905f4a7f4 == true)
                {
                    arrDirs = Directory.GetDirectories(strSource, "*.*", SearchOption.TopDirectoryOnly);
                    for (int iCount = 0; iCount < arrDirs.Length; iCount++)
                    {
                        if (ce6494e723fe62d6145caa6db4022782d == true)
                        {
                            break;
                        }
                        string strSubSource = arrDirs[iCount];
                        string strFolderName = string.Empty;
                        int lastIndex = strSubSource.ToString().LastIndexOf('\\');
                        if (lastIndex != -1)
                        {
                            strFolderName = strSubSource.ToString().Substring(lastIndex + 1);
                        }
                        //Directory
                        string[] subdirectory = Directory.GetFiles(strSubSource, "*.*",
                                                                   SearchOption.AllDirectories);
                        if (subdirectory.Length > 0)
                        {
                            if ((strFolderName.IndexOf("Completed Meetings", 0) == -1))
                            {
                                AddFolderNodes(strFolderName, tnNode_parent);
                            }
                            System.Windows.Forms.TreeNode tnChildNode = ca0d35882601905a45a719bf6c2c2f650;
                            outlook_to_sym(strSubSource, tnChildNode);
                        }
                        else
                        {
                            AddFolderNodes(strFolderName, tnNode_parent);
                        }
                    }
                }
                else
                {
                    arrDirs = Directory.GetFiles(strSource, "*.*", SearchOption.TopDirectoryOnly);
                    for (int iCount = 0; iCount < arrDirs.Length; iCount++)
                    {
                        if (ce6494e723fe62d6145caa6db4022782d == true)
                            break;
                        string strSubSource = arrDirs[iCount];

                        if (strSubSource.ToLower().EndsWith(strfiletype))
                        {
                            c995bfe6f90e5069507e63a7a1d3f1e76++;
                            if (cb65ca86b51a4a186603b1f567df0baa2 == false)
                            {
                                if (c31b9d501d9ce4750bf50a907b671ad10 == false)
                                {
                                    if (c995bfe6f90e5069507e63a7a1d3f1e76 > 1)
                                    {
                                        string strLimitMessage = "This version converts only one file.";
                                        DialogResult limitResult = TopMostMessageBox.Show(strLimitMessage, c2f681c87268684a98493c611a4f9f679);
                                        return;
                                    }
                                }
                                else if (c31b9d501d9ce4750bf50a907b671ad10 == true && cee91afda349ceab1a1ae1249e7c409bb == false)
                                {
                                    if (c995bfe6f90e5069507e63a7a1d3f1e76 > 100)
                                    {
                                        string strLimitMessage = "This version converts only 100 files.";
                                        TopMostMessageBox.Show(strLimitMessage, c2f681c87268684a98493c611a4f9f679);
                                        return;
                                    }
                                }
                            }
                            string strFolderName = string.Empty;
                            int lastIndex = strSubSource.ToString().LastIndexOf('\\');
                            if (lastIndex != -1)
                            {
                                strFolderName = strSubSource.ToString().Substring(lastIndex + 1);
                            }
                            c059f031cb8e5128620489630c0674841.Invoke(new Add(this.Add1), new object[] { tnNode_parent, strFolderName, 19, 20 });
                            System.Windows.Forms.TreeNode tnFileNode = ca0d35882601905a45a719bf6c2c2f650;

                            System.IO.Stream myStrm = System.IO.File.OpenRead(strSubSource);
                            ICSharpCode.SharpZipLib.Zip.ZipInputStream s = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(myStrm);
                            ICSharpCode.SharpZipLib.Zip.ZipEntry theEntry = s.GetNextEntry();
                            while (theEntry != null)
                            {
                                if (ce6494e723fe62d6145caa6db4022782d == true)
                                    break;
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
                                        this.ca0d35882601905a45a719bf6c2c2f650.ForeColor = Color.Red;
                                        tnFileNode.ForeColor = Color.Red;
                                        Font redFont = new Font(this.c059f031cb8e5128620489630c0674841.Font, FontStyle.Bold);
                                        tnFileNode.NodeFont = redFont;
                                        this.ca0d35882601905a45a719bf6c2c2f650.NodeFont = redFont;
                                        break;
                                    }
                                }
                            }
                            myStrm.Close();
                        }
                    }
                    string strSrouceOutlookDataDirectory = string.Empty;
                    arrDirs = Directory.GetDirectories(strSource, "*.*", SearchOption.TopDirectoryOnly);
                    for (int iCount = 0; iCount < arrDirs.Length; iCount++)
                    {
                        strSrouceOutlookDataDirectory = arrDirs[iCount];
                        string strOutlookFolderName = string.Empty;
                        int lastIndex = strSrouceOutlookDataDirectory.ToString().LastIndexOf('\\');
                        if (lastIndex != -1)
                        {
                            strOutlookFolderName = strSrouceOutlookDataDirectory.ToString().Substring(lastIndex + 1);
                        }
                        string[] subdirectory = Directory.GetFiles(strSrouceOutlookDataDirectory, "*.*",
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
                                c059f031cb8e5128620489630c0674841.Invoke(new Add(this.Add1), new object[] { tnNode_parent, strOutlookFolderName, 6, 6 });
                                System.Windows.Forms.TreeNode tnChildNode = ca0d35882601905a45a719bf6c2c2f650;

                                outlook_to_sym(strSrouceOutlookDataDirectory, tnChildNode);
                            }
                        }
                    }
                }
            }
            catch
            {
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
                    if (!parentNode.Nodes.ContainsKey(strDisplayDirName))
                    {
                        c059f031cb8e5128620489630c0674841.Invoke(new Add(this.Add1), new object[] { parentNode, strDisplayDirName, iImage, iImage });
                        childNode = ca0d35882601905a45a719bf6c2c2f650;
                    }
                    else
                        childNode = parentNode.Nodes[strDisplayDirName];
                    if (IsMore_dir_Root == true)
                    {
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
