namespace OLMConverterWizard
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using Resources;

    public partial class MainWindow : Form
    {
        // Methods
        private void cmbOutputFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.btnConvert.Text = StringTable.GetString(0x9cf);
            this.lblExtraOption.Visible = false;
            this.txtExtraOption.Visible = false;
            this.lblExtraOption2.Visible = false;
            this.txtExtraOption2.Visible = false;
            this.lblAuthNote.Visible = false;
            this.chkAuthOption.Visible = false;
            this.txtDestinationPath.Text = "";
            this.btnBrowseDestination.Enabled = true;
            this.chkSaveInSourceFolder.Checked = false;
            this.lblAdvancedSettings.Visible = false;
            this.tabControlSettings.TabPages.Remove(this.tabPageAdvanced);
            this.chkAdditionalOption.Visible = false;
            this.txtAdditionalOption.Visible = false;
            this.chkAdditionalOption.Enabled = false;
            this.txtAdditionalOption.Enabled = false;
            this.selectedFormatIndex = this.cmbOutputFormat.SelectedIndex;
            if ((this.selectedFormatIndex != 11) && (this.selectedFormatIndex != 12))
            {
                this.rbDefaultMode.Checked = true;
            }
            if (this.selectedFormatIndex == 0)
            {
                this.lblDestinationPath.Visible = true;
                this.txtDestinationPath.Visible = true;
                this.btnBrowseDestination.Visible = true;
                this.lblAccountHeader.Visible = false;
                this.txtAccountUser.Visible = false;
                this.lblAccountPassword.Visible = false;
                this.txtAccountPassword.Visible = false;
                this.lblExtraOption.Visible = false;
                this.lblExtraOption2.Visible = false;
                this.txtExtraOption.Visible = false;
                this.txtExtraOption2.Visible = false;
                this.chkAdditionalOption.Visible = true;
                this.txtAdditionalOption.Visible = true;
                this.chkSaveInSourceFolder.Visible = false;
                this.cmbFileNaming.Visible = false;
                this.lblFileNaming.Visible = false;
                this.txtDestinationPath.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                this.saveFileDialog.InitialDirectory = this.txtDestinationPath.Text;
                this.destinationType = StringTable.GetString(0xcdb);
                this.saveFileDialog.Filter = StringTable.GetString(0x2b05);
                string timestamp = DateTime.Now.ToString(StringTable.GetString(0xb77));
                if (this.srcMboxFiles.Count == 1)
                {
                    string sourceName = string.Empty;
                    int index = this.srcMboxFiles[0].ToString().LastIndexOf('\\');
                    if (index != -1)
                    {
                        sourceName = this.srcMboxFiles[0].ToString().Substring(index + 1);
                        if (!keepSourceExtension)
                        {
                            sourceName = sourceName.Substring(0, sourceName.Length - 4);
                        }
                        string fileName = timestamp + StringTable.GetString(0x2c66) + sourceName;
                        this.saveFileDialog.FileName = fileName;
                        this.txtDestinationPath.Text = this.txtDestinationPath.Text + StringTable.GetString(0xbc7) + fileName + StringTable.GetString(0x2c69);
                    }
                }
                else if (!this.chkDateOnlyName.Checked)
                {
                    string fileName = StringTable.GetString(0x2c72) + timestamp;
                    this.saveFileDialog.FileName = fileName;
                    this.txtDestinationPath.Text = this.saveFileDialog.InitialDirectory + StringTable.GetString(0xbc7) + fileName + StringTable.GetString(0x2c69);
                }
                else
                {
                    string[] nameParts = new string[] { timestamp };
                    string fileName = string.Concat(nameParts);
                    this.saveFileDialog.FileName = fileName;
                    this.txtDestinationPath.Text = this.saveFileDialog.InitialDirectory + StringTable.GetString(0xbc7) + fileName + StringTable.GetString(0x2c69);
                }
                this.chkDateOnlyName.Visible = true;
            }
            else
            {
                this.chkAdditionalOption.Visible = false;
                this.txtAdditionalOption.Visible = false;
                this.chkDateOnlyName.Visible = false;
                if ((this.selectedFormatIndex == 0x12) || (this.selectedFormatIndex == 0x13) || (this.selectedFormatIndex == 20) || (this.selectedFormatIndex == 0x15) || (this.selectedFormatIndex == 0x16) || (this.selectedFormatIndex == 0x17) || (this.selectedFormatIndex == 0x18) || (this.selectedFormatIndex == 0x19) || (this.selectedFormatIndex == 0x1a) || (this.selectedFormatIndex == 0x1b) || (this.selectedFormatIndex == 0x1c))
                {
                    if (this.selectedFormatIndex == 0x16)
                    {
                        this.tabPageAdvanced.Text = StringTable.GetString(0x2c87);
                        this.lblAdvancedTitle.Text = StringTable.GetString(0x2ca6);
                        this.lblAccountHeader.Text = StringTable.GetString(0x2cd7);
                        this.lblAdvancedSettings.Visible = true;
                        this.chkAdditionalOption.Visible = true;
                        this.txtAdditionalOption.Visible = true;
                        this.chkAdditionalOption.Enabled = true;
                        if (this.chkAdditionalOption.Checked)
                        {
                            this.txtAdditionalOption.Enabled = true;
                        }
                        else
                        {
                            this.txtAdditionalOption.Enabled = false;
                        }
                        this.chkAuthOption.Visible = true;
                        this.lblAuthNote.Visible = true;
                        this.lblAuthNote.Text = StringTable.GetString(0x2d04);
                        if (this.chkAuthOption.Checked)
                        {
                            this.btnConvert.Text = StringTable.GetString(0x2d8a);
                        }
                    }
                    else if (this.selectedFormatIndex == 0x17)
                    {
                        this.tabPageAdvanced.Text = StringTable.GetString(0x2c87);
                        this.lblAdvancedTitle.Text = StringTable.GetString(0x2ca6);
                        this.lblAccountHeader.Text = StringTable.GetString(0x2d9b);
                        this.lblAdvancedSettings.Visible = true;
                        this.chkAdditionalOption.Visible = true;
                        this.txtAdditionalOption.Visible = true;
                        this.chkAdditionalOption.Enabled = true;
                        if (this.chkAdditionalOption.Checked)
                        {
                            this.txtAdditionalOption.Enabled = true;
                        }
                        else
                        {
                            this.txtAdditionalOption.Enabled = false;
                        }
                        this.chkAuthOption.Visible = true;
                        this.lblAuthNote.Visible = true;
                        this.lblAuthNote.Text = StringTable.GetString(0x11ee);
                        if (this.chkAuthOption.Checked)
                        {
                            this.btnConvert.Text = StringTable.GetString(0x2d8a);
                        }
                    }
                    else if (this.selectedFormatIndex == 0x18)
                    {
                        this.tabPageAdvanced.Text = StringTable.GetString(0x2c87);
                        this.lblAdvancedTitle.Text = StringTable.GetString(0x2ca6);
                        this.lblAccountHeader.Text = StringTable.GetString(0x2dc0);
                        this.lblAdvancedSettings.Visible = true;
                        this.chkAdditionalOption.Visible = true;
                        this.txtAdditionalOption.Visible = true;
                        this.chkAdditionalOption.Enabled = true;
                        if (this.chkAdditionalOption.Checked)
                        {
                            this.txtAdditionalOption.Enabled = true;
                        }
                        else
                        {
                            this.txtAdditionalOption.Enabled = false;
                        }
                        this.chkAuthOption.Visible = true;
                        this.lblAuthNote.Visible = true;
                        this.lblAuthNote.Text = StringTable.GetString(0x11ee);
                        if (this.chkAuthOption.Checked)
                        {
                            this.btnConvert.Text = StringTable.GetString(0x2d8a);
                        }
                    }
                    else if (this.selectedFormatIndex == 0x12)
                    {
                        this.lblAccountHeader.Text = StringTable.GetString(0x2def);
                    }
                    else if (this.selectedFormatIndex == 0x13)
                    {
                        this.lblAccountHeader.Text = StringTable.GetString(0x2e1e);
                    }
                    else if (this.selectedFormatIndex == 20)
                    {
                        this.lblAccountHeader.Text = StringTable.GetString(0x2e45);
                    }
                    else if (this.selectedFormatIndex == 0x15)
                    {
                        this.lblAccountHeader.Text = StringTable.GetString(0x2e72);
                    }
                    else if (this.selectedFormatIndex == 0x19)
                    {
                        this.lblAccountHeader.Text = StringTable.GetString(0x2e9f);
                    }
                    else if (this.selectedFormatIndex == 0x1a)
                    {
                        this.lblAccountHeader.Text = StringTable.GetString(0x2ed2);
                    }
                    else if (this.selectedFormatIndex == 0x1b)
                    {
                        this.lblAccountHeader.Text = StringTable.GetString(0x2eff);
                    }
                    else if (this.selectedFormatIndex == 0x1c)
                    {
                        this.lblAccountHeader.Text = StringTable.GetString(0x2f24);
                    }
                    this.destinationType = StringTable.GetString(0xba1);
                    this.cmbFileNaming.Visible = false;
                    this.lblFileNaming.Visible = false;
                    this.lblDestinationPath.Visible = false;
                    this.txtDestinationPath.Visible = false;
                    this.btnBrowseDestination.Visible = false;
                    this.lblAccountHeader.Visible = true;
                    this.txtAccountUser.Visible = true;
                    this.lblAccountPassword.Visible = true;
                    this.txtAccountPassword.Visible = true;
                    this.chkSaveInSourceFolder.Visible = false;
                    this.txtDestinationPath.Text = DateTime.Now.ToString(StringTable.GetString(0xb77));
                    if (!(this.selectedFormatIndex == 0x16))
                    {
                        if ((this.selectedFormatIndex == 0x17) || (this.selectedFormatIndex == 0x18))
                        {
                            this.lblExtraOption.Visible = true;
                            this.lblExtraOption.Text = StringTable.GetString(0x2f4f);
                            this.txtExtraOption.Visible = true;
                            this.lblExtraOption2.Visible = false;
                            this.txtExtraOption2.Visible = false;
                            this.chkAuthOption.Enabled = true;
                        }
                        else if (this.selectedFormatIndex == 0x1c)
                        {
                            this.lblExtraOption.Visible = true;
                            this.lblExtraOption.Text = StringTable.GetString(0x2f6a);
                            this.lblExtraOption2.Visible = true;
                            this.txtExtraOption.Visible = true;
                            this.txtExtraOption2.Visible = true;
                        }
                        else
                        {
                            this.lblExtraOption.Visible = false;
                            this.lblExtraOption2.Visible = false;
                            this.txtExtraOption.Visible = false;
                            this.txtExtraOption2.Visible = false;
                        }
                    }
                    else
                    {
                        this.chkAuthOption.Enabled = true;
                    }
                }
                else
                {
                    if (this.selectedFormatIndex == 11)
                    {
                        this.rbModeA.Checked = true;
                    }
                    else if (this.selectedFormatIndex == 12)
                    {
                        this.rbModeB.Checked = true;
                    }
                    else if (this.selectedFormatIndex == 15)
                    {
                        this.lblDestinationPath.Visible = true;
                        this.txtDestinationPath.Visible = true;
                        this.btnBrowseDestination.Visible = true;
                        this.lblAccountHeader.Visible = false;
                        this.txtAccountUser.Visible = false;
                        this.lblAccountPassword.Visible = false;
                        this.txtAccountPassword.Visible = false;
                        this.lblExtraOption.Visible = false;
                        this.lblExtraOption2.Visible = false;
                        this.txtExtraOption.Visible = false;
                        this.txtExtraOption2.Visible = false;
                        this.chkSaveInSourceFolder.Visible = false;
                        this.cmbFileNaming.Visible = false;
                        this.lblFileNaming.Visible = false;
                        this.txtDestinationPath.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                        this.saveFileDialog.InitialDirectory = this.txtDestinationPath.Text;
                        this.destinationType = StringTable.GetString(0xcdb);
                        string timestamp = DateTime.Now.ToString(StringTable.GetString(0xc9e));
                        string fileName = StringTable.GetString(0x2c72) + timestamp;
                        this.saveFileDialog.FileName = fileName;
                        this.saveFileDialog.Filter = StringTable.GetString(0x2f89);
                        this.txtDestinationPath.Text = this.txtDestinationPath.Text + StringTable.GetString(0xbc7) + fileName + StringTable.GetString(0x2fa8);
                    }
                    else
                    {
                        this.cmbFileNaming.Visible = true;
                        this.cmbFileNaming.Enabled = true;
                        this.lblFileNaming.Visible = true;
                        this.lblDestinationPath.Visible = true;
                        this.txtDestinationPath.Visible = true;
                        this.btnBrowseDestination.Visible = true;
                        this.lblAccountHeader.Visible = false;
                        this.txtAccountUser.Visible = false;
                        this.lblAccountPassword.Visible = false;
                        this.txtAccountPassword.Visible = false;
                        this.lblExtraOption.Visible = false;
                        this.lblExtraOption2.Visible = false;
                        this.txtExtraOption.Visible = false;
                        this.txtExtraOption2.Visible = false;
                        if (this.selectedFormatIndex == 0x11)
                        {
                            this.chkSaveInSourceFolder.Visible = false;
                            this.profileFound = false;
                            this.btnBrowseDestination.Visible = false;
                            this.cmbFileNaming.Visible = false;
                            this.lblFileNaming.Visible = false;
                            string profileRoot = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                            profileRoot = profileRoot + StringTable.GetString(0x2fb1);
                            if (!System.IO.Directory.Exists(profileRoot))
                            {
                                string message = StringTable.GetString(0xbe2);
                                MessageBoxButtons buttons = MessageBoxButtons.OK;
                                MessageBox.Show(message, this.messageTitle, buttons, MessageBoxIcon.Exclamation);
                                return;
                            }
                            this.destinationType = StringTable.GetString(0xba1);
                            DirectoryInfo rootDir = new DirectoryInfo(profileRoot);
                            string destFilename = string.Empty;
                            foreach (DirectoryInfo subDir in rootDir.EnumerateDirectories())
                            {
                                if (subDir.Name.EndsWith(StringTable.GetString(0x2fdc)))
                                {
                                    destFilename = subDir.FullName;
                                    break;
                                }
                            }
                            if (destFilename.Length > 0)
                            {
                                this.profileFound = true;
                                destFilename = destFilename + StringTable.GetString(0x2fed);
                                this.profilePath = destFilename;
                                this.txtDestinationPath.Text = this.profilePath;
                            }
                            else
                            {
                                string message = StringTable.GetString(0x3014);
                                MessageBoxButtons buttons = MessageBoxButtons.OK;
                                MessageBox.Show(message, this.messageTitle, buttons, MessageBoxIcon.Exclamation);
                            }
                        }
                        else
                        {
                            if ((this.selectedFormatIndex == 4) || (this.selectedFormatIndex == 0x10) || (this.selectedFormatIndex == 13))
                            {
                                this.cmbFileNaming.Visible = false;
                                this.chkSaveInSourceFolder.Visible = false;
                                this.lblFileNaming.Visible = false;
                            }
                            else
                            {
                                this.cmbFileNaming.Visible = true;
                                this.cmbFileNaming.Enabled = true;
                                if (!this.chkMultipleSources.Checked)
                                {
                                    this.chkSaveInSourceFolder.Visible = true;
                                }
                                this.lblFileNaming.Visible = true;
                            }
                            if (this.chkSaveInSourceFolder.Checked)
                            {
                                int separatorIndex = this.strSourceDirectory.ToString().LastIndexOf('\\');
                                if (separatorIndex != -1)
                                {
                                    this.txtDestinationPath.Text = this.strSourceDirectory.Substring(0, separatorIndex);
                                }
                                else
                                {
                                    this.txtDestinationPath.Text = this.strSourceDirectory;
                                }
                                this.destinationType = StringTable.GetString(0xba1);
                                this.btnBrowseDestination.Enabled = false;
                            }
                            else
                            {
                                string timestamp = DateTime.Now.ToString(StringTable.GetString(0xb77));
                                object[] pathParts = new object[] { Environment.GetFolderPath(Environment.SpecialFolder.Desktop), StringTable.GetString(0x30bc), timestamp };
                                this.txtDestinationPath.Text = string.Concat(pathParts);
                                this.destinationType = StringTable.GetString(0xba1);
                            }
                        }
                    }
                }
            }
        }

        private void cmbFileNaming_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.fileNamingIndex = this.cmbFileNaming.SelectedIndex;
        }
    }
}
