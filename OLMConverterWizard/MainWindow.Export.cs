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
        private bool SetDefaultExportSettings()
        {
            try
            {
                bool chkExportType3Checked;
                chkExportType3Checked = chkExportType1.Checked;
                if (!chkExportType3Checked)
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
                cmbSaveOption.SelectedIndex = 0;
                iFileNamingOption = 0;
                selectedMailboxComboBox.SelectedIndex = 0;
                mailLocationComboBox.SelectedIndex = 0;
                selectedFormatIndex = 0;
                selectedMailboxComboBox.Visible = false;
                selectMailboxLabel.Visible = false;
                selectPathTextBox.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                saveFileDialog1.InitialDirectory = selectPathTextBox.Text;
                destinationType =
                    StringTable.GetString(3291);
                DateTime dtCurrent = DateTime.Now;
                string strDate = dtCurrent.ToString(StringTable.GetString(2935));
                chkExportType3Checked = !useSourceDirectory;
                if (!chkExportType3Checked)
                {
                    string strFileName = String.Empty;
                    int iFindBackSlash = srcMboxFiles[0].ToString().LastIndexOf(Path.DirectorySeparatorChar);
                    chkExportType3Checked = iFindBackSlash == -1;
                    if (!chkExportType3Checked)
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
                    string suggestedFileName = strDate;
                    saveFileDialog1.FileName = suggestedFileName;
                    selectPathTextBox.Text = selectPathTextBox.Text +
                                              Path.DirectorySeparatorChar + suggestedFileName +
                                              StringTable.GetString(11369);
                }
                chkExportType3Checked = !blExtraFormats || blAllFormats;
                if (!chkExportType3Checked)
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
                    chkExportType3Checked = blExtraFormats;
                    if (!chkExportType3Checked)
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
                chkExportType3Checked = !useSourceDirectory;
                if (!chkExportType3Checked)
                {
                    doubleEscapeCheckBox.Enabled = false;
                    doubleEscapeCheckBox.Checked = false;
                }
                else
                {
                    chkExportType3Checked = srcMboxFiles.Count <= 1;
                    if (!chkExportType3Checked)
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
        private string GetFileNameByNamingOption(MapiMessage mapiMessage, Aspose.Email.MailMessage mailMessage,
            int iFileNumbering)
        {
            string strNumbering = string.Empty;
            string strClassName = string.Empty;
            string strEmailFrom = string.Empty;
            string strEmail_day = string.Empty;
            string strEmail_month = string.Empty;
            string strEmail_year = string.Empty;
            string strEmail_hour = string.Empty;
            string strEmail_minute = string.Empty;
            string strEmail_second = string.Empty;
            bool chkExportType3Checked;
            try
            {
                chkExportType3Checked = mailMessage.Subject.Length <= 0;
                if (!chkExportType3Checked)
                {
                    strClassName = mailMessage.Subject;
                    strClassName = strClassName.Trim();
                    strClassName = strClassName.Replace(':', '_');
                    strClassName = strClassName.Replace('*', '_');
                    strClassName = strClassName.Replace('?', '_');
                    strClassName = strClassName.Replace('>', '_');
                    strClassName = strClassName.Replace('<', '_');
                    strClassName = strClassName.Replace('|', '_');
                    strClassName = strClassName.Replace('"', '_');
                    strClassName = strClassName.Replace('\\', '_');
                    strClassName = strClassName.Replace('/', '_');
                    strClassName = strClassName.Replace('\t', '_');
                    strClassName = strClassName.Replace('\n', '_');
                }
            }
            catch
            {
            }
            try
            {
                chkExportType3Checked = mailMessage.From.ToString().Length <= 0;
                if (!chkExportType3Checked)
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
            chkExportType3Checked = !(iFileNamingOption == 0);
            if (!chkExportType3Checked)
            {
                strNumbering = strClassName + StringTable.GetString(11366) +
                               strEmail_day + StringTable.GetString(17313) +
                               strEmail_month + StringTable.GetString(17313) +
                               strEmail_year;
            }
            else
            {
                chkExportType3Checked = !(iFileNamingOption == 1);
                if (!chkExportType3Checked)
                {
                    strNumbering = strEmailFrom + StringTable.GetString(11366) +
                                   strClassName + StringTable.GetString(11366) +
                                   strEmail_year + StringTable.GetString(17313) +
                                   strEmail_month + StringTable.GetString(17313) +
                                   strEmail_day;
                }
                else
                {
                    chkExportType3Checked = !(iFileNamingOption == 2);
                    if (!chkExportType3Checked)
                    {
                        strNumbering = strEmailFrom + StringTable.GetString(11366) +
                                       strClassName + StringTable.GetString(11366) +
                                       strEmail_day + StringTable.GetString(17313) +
                                       strEmail_month + StringTable.GetString(17313) +
                                       strEmail_year;
                    }
                    else
                    {
                        chkExportType3Checked = !(iFileNamingOption == 3);
                        if (!chkExportType3Checked)
                        {
                            strNumbering = strEmail_day + StringTable.GetString(17313) +
                                           strEmail_month + StringTable.GetString(17313) +
                                           strEmail_year + StringTable.GetString(11366) +
                                           strEmailFrom + StringTable.GetString(11366) +
                                           strClassName;
                        }
                        else
                        {
                            chkExportType3Checked = !(iFileNamingOption == 4);
                            if (!chkExportType3Checked)
                            {
                                strNumbering = strEmail_year + StringTable.GetString(17313) +
                                               strEmail_month + StringTable.GetString(17313) +
                                               strEmail_day + StringTable.GetString(17316) +
                                               strEmail_hour + StringTable.GetString(11366) +
                                               strEmail_minute + StringTable.GetString(11366) +
                                               strEmail_second + StringTable.GetString(11366) +
                                               strEmailFrom + StringTable.GetString(11366) +
                                               strClassName;
                            }
                            else
                            {
                                chkExportType3Checked = !(iFileNamingOption == 5);
                                if (!chkExportType3Checked)
                                {
                                    strNumbering = strEmail_year + StringTable.GetString(17313) +
                                                   strEmail_month + StringTable.GetString(17313) +
                                                   strEmail_day + StringTable.GetString(17313) +
                                                   strEmail_hour + strEmail_minute;
                                }
                                else
                                {
                                    chkExportType3Checked = !(iFileNamingOption == 6);
                                    if (!chkExportType3Checked)
                                    {
                                        strNumbering = strEmailFrom + StringTable.GetString(11366) +
                                                       strEmail_year + StringTable.GetString(17313) +
                                                       strEmail_month + StringTable.GetString(17313) +
                                                       strEmail_day + StringTable.GetString(17313) +
                                                       strEmail_hour + strEmail_minute;
                                    }
                                    else
                                    {
                                        chkExportType3Checked = !(iFileNamingOption == 7);
                                        if (!chkExportType3Checked)
                                        {
                                            strNumbering = strEmail_month + StringTable.GetString(17313) +
                                                           strEmail_day + StringTable.GetString(17313) +
                                                           strEmail_year + StringTable.GetString(11366) +
                                                           strClassName + StringTable.GetString(11366) +
                                                           strEmailFrom;
                                        }
                                        else
                                        {
                                            chkExportType3Checked = !(iFileNamingOption == 8);
                                            if (!chkExportType3Checked)
                                            {
                                                strNumbering = strEmail_year + StringTable.GetString(17313) +
                                                               strEmail_month + StringTable.GetString(17313) +
                                                               strEmail_day + StringTable.GetString(11366) +
                                                               strEmailFrom + StringTable.GetString(11366) +
                                                               strClassName;
                                            }
                                            else
                                            {
                                                chkExportType3Checked = !(iFileNamingOption == 9);
                                                if (!chkExportType3Checked)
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
        private void ExportToTarGz()
        {
            try
            {
                bool chkExportType3Checked;
                int i = 0;
                Exception failure = null;
                bool bStagingExisted = false;
                while (i < srcMboxFiles.Count)
                {
                    chkExportType3Checked = !isStopRequested;
                    if (!chkExportType3Checked)
                    {
                        break;
                    }
                    string strFileName = string.Empty;
                    chkExportType3Checked = !useSourceDirectory;
                    if (!chkExportType3Checked)
                    {
                        int iFindBackSlash = strSourceDirectory.TrimEnd(Path.DirectorySeparatorChar).LastIndexOf(Path.DirectorySeparatorChar);
                        chkExportType3Checked = iFindBackSlash == -1;
                        if (!chkExportType3Checked)
                        {
                            strFileName = strSourceDirectory.TrimEnd(Path.DirectorySeparatorChar).Substring(iFindBackSlash + 1);
                            strMBoxURLFilename = strFileName;
                        }
                    }
                    else
                    {
                        int iFindBackSlash = srcMboxFiles[i].ToString().LastIndexOf(Path.DirectorySeparatorChar);
                        chkExportType3Checked = iFindBackSlash == -1;
                        if (!chkExportType3Checked)
                        {
                            strFileName = srcMboxFiles[i].ToString().Substring(iFindBackSlash + 1);
                            strMBoxURLFilename = strFileName;
                        }
                    }
                    if (strFileName.Length == 0)
                        strFileName = StringTable.GetString(7069);
                    string strDestinationDir = Path.Combine(selectPathTextBox.Text,
                                               strFileName);
                    chkExportType3Checked = Directory.Exists(strDestinationDir);
                    if (i == 0 || !useSourceDirectory)
                        bStagingExisted = chkExportType3Checked;
                    if (!chkExportType3Checked)
                    {
                        try
                        {
                            Directory.CreateDirectory(strDestinationDir);
                        }
                        catch
                        {
                        }
                    }
                    ReadFolderStructure(9, null, strDestinationDir,
                        srcMboxFiles[i].ToString(), "", null, null);
                    chkExportType3Checked = !useSourceDirectory || i != srcMboxFiles.Count - 1;
                    if (!chkExportType3Checked)
                    {
                        try
                        {
                            UpdateGenericProgress(-1);
                            Chilkat.Tar tar = new Chilkat.Tar();
                            bool bIsUnlocked = tar.UnlockComponent(StringTable.GetString(19203));
                            chkExportType3Checked = !bIsUnlocked;
                            if (!chkExportType3Checked)
                            {
                                tar.WriteFormat = StringTable.GetString(19258);
                                bIsUnlocked = tar.AddDirRoot(strDestinationDir);
                                chkExportType3Checked = !bIsUnlocked;
                                if (!chkExportType3Checked)
                                {
                                    int iFindDotName = strFileName.LastIndexOf('.');
                                    chkExportType3Checked = iFindDotName == -1;
                                    if (!chkExportType3Checked)
                                        strFileName = strFileName.Remove(iFindDotName,
                                            strFileName.Length - iFindDotName);
                                    iTrackFileMove = 0;
                                    string strDestinationTarGZFile = Path.Combine(selectPathTextBox.Text, strFileName) +
                                                                     StringTable.GetString(3018);
                                    bIsUnlocked = tar.WriteTarGz(strDestinationTarGZFile);
                                    chkExportType3Checked = !bIsUnlocked;
                                    if (!chkExportType3Checked)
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
                    else
                    {
                        chkExportType3Checked = useSourceDirectory;
                        if (!chkExportType3Checked)
                        {
                            try
                            {
                                UpdateGenericProgress(-1);
                                Chilkat.Tar tar = new Chilkat.Tar();
                                bool bIsUnlocked = tar.UnlockComponent(StringTable.GetString(19203));
                                chkExportType3Checked = !bIsUnlocked;
                                if (!chkExportType3Checked)
                                {
                                    tar.WriteFormat = StringTable.GetString(19258);
                                    bIsUnlocked = tar.AddDirRoot(strDestinationDir);
                                    chkExportType3Checked = !bIsUnlocked;
                                    if (!chkExportType3Checked)
                                    {
                                        int iFindDotName = strFileName.LastIndexOf('.');
                                        chkExportType3Checked = iFindDotName == -1;
                                        if (!chkExportType3Checked)
                                            strFileName = strFileName.Remove(iFindDotName,
                                                strFileName.Length - iFindDotName);
                                        iTrackFileMove = 0;
                                        string strDestinationTarGZFile = Path.Combine(selectPathTextBox.Text, strFileName) +
                                                                         StringTable.GetString(3018);
                                        bIsUnlocked = tar.WriteTarGz(strDestinationTarGZFile);
                                        chkExportType3Checked = !bIsUnlocked;
                                        if (!chkExportType3Checked)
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
                if (failure != null)
                    throw failure;
                chkExportType3Checked = !isStopRequested;
                string strLine3;
                if (!chkExportType3Checked)
                    strLine3 = StringTable.GetString(19265);
                else
                    strLine3 = StringTable.GetString(19304);
                strLine3 += String.Concat(StringTable.GetString(19373), selectPathTextBox.Text.Trim());
                string strExportLocation = selectPathTextBox.Text;
                EnableControlsAfterRun();
                TopMostMessageBox.Show(strLine3, dialogCaption);
                chkExportType3Checked = !showWarning;
                if (!chkExportType3Checked)
                {
                    strLine3 = StringTable.GetString(19440);
                    TopMostMessageBox.Show(strLine3, dialogCaption);
                }
                chkExportType3Checked = !Directory.Exists(strExportLocation);
                if (!chkExportType3Checked)
                    Process.Start(StringTable.GetString(19666),
                        strExportLocation);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                EnableControlsAfterRun();
            }
        }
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
                bool chkExportType3Checked;
                string[] s155;
                try
                {
                    UpdateFetchingProgress(-1);
                    objNotesSession = new Domino.NotesSession();
                    objNotesSession.Initialize("");
                    strNotesExe = objNotesSession.NotesVersion;
                    strNotesExe = strNotesExe.Replace(StringTable.GetString(19691), "");
                    clsName = strNotesExe.Substring(0, 3);
                    chkExportType3Checked = clsName.Length <= 0;
                    if (!chkExportType3Checked)
                    {
                        clsName = clsName.Replace(StringTable.GetString(19708), "");
                        clsName = clsName.Replace(StringTable.GetString(5200), "");
                    }
                }
                catch
                {
                    s155 = new string[1];
                    s155[0] = StringTable.GetString(19711);
                    strLine31 = string.Concat(s155);
                    TopMostMessageBox.Show(strLine31, dialogCaption,
                        MessageBoxButtons.OK);
                    EnableControlsAfterRun();
                    return;
                }
                blNsfURL = true;
                iReadInformation = 0;
                while (iReadInformation < srcMboxFiles.Count)
                {
                    try
                    {
                        chkExportType3Checked = !isStopRequested;
                        if (!chkExportType3Checked)
                        {
                            break;
                        }
                        strFileName = string.Empty;
                        chkExportType3Checked = !useSourceDirectory;
                        if (!chkExportType3Checked)
                        {
                            iFindSlashName = strSourceDirectory.LastIndexOf(Path.DirectorySeparatorChar);
                            chkExportType3Checked = iFindSlashName == -1;
                            if (!chkExportType3Checked)
                            {
                                strFileName = strSourceDirectory.Substring(iFindSlashName + 1);
                            }
                        }
                        else
                        {
                            iFindSlashName = srcMboxFiles[iReadInformation].ToString().LastIndexOf(Path.DirectorySeparatorChar);
                            chkExportType3Checked = iFindSlashName == -1;
                            if (!chkExportType3Checked)
                            {
                                strFileName = srcMboxFiles[iReadInformation].ToString().Substring(iFindSlashName + 1);
                                strFileName = Path.GetFileNameWithoutExtension(strFileName);
                            }
                        }
                        try
                        {
                            newNotesDatabase = null;
                            notesDatabase = null;
                            strNSFFileToExport = selectPathTextBox.Text +
                                StringTable.GetString(3015) + strFileName +
                                                 StringTable.GetString(19859);
                            strNSFFileToImport = Path.Combine(selectPathTextBox.Text,
                                                 strFileName + StringTable.GetString(12200));
                            strLink = StringTable.GetString(19880) + clsName +
                                      StringTable.GetString(19889);
                            noteDataBaseNeedToModify =
                                objNotesSession.GetDatabase("", strLink,
                                    true);
                            notesDatabase =
                                noteDataBaseNeedToModify.CreateFromTemplate("",
                                    strNSFFileToImport, true, 0);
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
                            s155 = new string[1];
                            s155[0] = StringTable.GetString(19913);
                            strLine31 = string.Concat(s155);
                            TopMostMessageBox.Show(strLine31, dialogCaption, MessageBoxButtons.OK);
                            EnableControlsAfterRun();
                            return;
                        }
                    }
                    catch
                    {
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
                chkExportType3Checked = !isStopRequested;
                if (!chkExportType3Checked)
                    strLine3 = StringTable.GetString(19265);
                else
                    strLine3 = StringTable.GetString(19304);
                strLine32 = selectPathTextBox.Text.Trim();
                strLine3 += String.Concat(StringTable.GetString(19373), strLine32);
                strExportLocation = selectPathTextBox.Text;
                EnableControlsAfterRun();
                TopMostMessageBox.Show(strLine3, dialogCaption);
                chkExportType3Checked = !showWarning;
                if (!chkExportType3Checked)
                {
                    strLine3 = StringTable.GetString(19440);
                    TopMostMessageBox.Show(strLine3, dialogCaption);
                }
                chkExportType3Checked = !Directory.Exists(strExportLocation);
                if (!chkExportType3Checked)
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
