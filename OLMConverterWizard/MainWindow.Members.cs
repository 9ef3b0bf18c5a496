using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Resources;

namespace OLMConverterWizard
{
    public partial class MainWindow : Form
    {
        int selectedFormatIndex;
        int stepIndex;
        int iFileNamingOption;
        int currentStep = (int)WizardStep.Intro;
        int ExportFormat;
        int nodeNumber;
        int iTrackFileMove;
        int imapClientType;
        bool isStopRequested;
        bool useSourceDirectory;
        bool showWarning;
        bool blStopButton;
        bool boolFileSelected;
        bool bIsOutputAfterFeature;
        bool bExtractAttachMessage;
        bool bAttachArchiveIsExtracted;
        bool mTelvarenExtraction;
        bool profileFound;
        bool g_backup;
        bool bIsOutPutLocSame;
        bool mIsError;
        bool bRestoreFromArchive;
        bool bFetchingMailboxes;
        bool bExportRunning;
        bool isTransferFolderInInbox;
        bool isMailboxListFetched;
        bool isImapLogEnabled;
        string destinationType = String.Empty;
        string sourcePath = String.Empty;
        string OLMFilePath = String.Empty;
        string mySourcePath = String.Empty;
        string strTempWorkingFolder = String.Empty;
        string strBackupReportPath = String.Empty;
        string strfiletype = ".olm";
        string strMBoxURLFilename = String.Empty;
        string strCurrentMailbox = String.Empty;
        string strNSFFileToExport = String.Empty;
        string profilePath = String.Empty;
        string folderInfoPath = String.Empty;
        string outputFilePath = String.Empty;
        string imapLogFileName = String.Empty;
        string currentSourceFile = String.Empty;
        string logsMigrationArguments = String.Empty;
        string currentOutputFolder = String.Empty;
        string loginPassword = String.Empty;
        string currentMailboxFileName = String.Empty;
        Thread gThread;
        TreeNode root_node;
        List<TreeNode> newNodes = new List<TreeNode>();
        List<string> lstAllFolders = new List<string>();
        List<string> mailFileNames = new List<string>();
        List<string> mappedMailboxes = new List<string>();
        List<string> accountNames = new List<string>();
        Aspose.Email.Storage.Pst.PersonalStorage outputPst;
        Domino.NotesDatabase notesDatabase, newNotesDatabase;

        // Folders are taken as they are, not walked up to their OLM file, when the OLM was extracted first.
        bool ManuallySelectFilesChecked { get { return rememberSettingCheckBox.Checked; } }

        // There are logs to collect once WriteLog has made its folder.
        bool bLogsFound { get { return System.IO.Directory.Exists(LogFolder); } }

        // The edition limits, as getSettings() sets them.
        bool isLicensed { get { return !isTrial; } }
        bool isUnlimitedLicense { get { return !isTrial && isEnterpriseEdition; } }
        bool blExtraFormats { get { return isProEdition; } }
        bool blAllFormats { get { return isEnterpriseEdition; } }

        private void MainWindow_Load(object sender, EventArgs e)
        {
            UpdateWizardStep(currentStep);
            // The extract-first option's Save to folder, as getSettings read it back.
            mailCursorPathTextBox.Text = outputDir;
            // Mono stacks the buttons that overlap the bottom strip under it until their visibility changes.
            foreach (Control button in new Control[] { backToSettingButton, selectFileFolderButton })
            {
                button.Visible = false;
                button.Visible = true;
            }
        }

        // Selects the output format the wizard starts with.
        private void SetOption(int index)
        {
            mailLocationComboBox.SelectedIndex = index;
        }

        // The run of the chosen output format, on gThread: the worker each format index starts (see the map at the
        // top of MainWindow.ReadFolderStructure.cs).
        private void ConvertFiles()
        {
            switch (selectedFormatIndex)
            {
                case 0: ImportToPST(); return;
                case 3: convert_emails(); return;
                case 15: ExportToNsf(); return;
                case 16: ExportToTarGz(); return;
                case 1: ExportFoldersToMsg(); break;
                case 2: case 10: ExportFoldersToEml(); break;
                case 4: case 11: case 12: case 13: case 17: ExportFoldersToFolderFiles(); break;
                case 5: case 9: ExportFoldersToHtml(); break;
                case 6: ExportFoldersToPdf(); break;
                case 7: ExportFoldersToDoc(); break;
                case 8: ExportFoldersToRtf(); break;
                case 14: ExportFoldersToMht(); break;
            }
            // The workers above that return bring the controls back themselves; the ExportFoldersTo ones leave it to their caller.
            EnableControlsAfterRun();
        }

        // Brings the controls back after a run, a stop or a failed login.
        private void EnableControlsAfterRun()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(EnableControlsAfterRun));
                return;
            }
            backToSettingButton.Text = StringTable.GetString(2555);
            startConversionButton.Text = StringTable.GetString(4367);
            backToSettingButton.Enabled = true;
            startConversionButton.Enabled = true;
            showPasswordButton.Enabled = true;
            mailCursorUserNameTextBox.Enabled = true;
            mailCursorPasswordTextBox.Enabled = true;
            notesPathTextBox.Enabled = true;
            notesPasswordFileTextBox.Enabled = true;
            isStopRequested = false;
            gThread = null;
        }

        private void SourceNsfExtractedCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            backToSettingButton.Text = sourceNsfExtractedCheckBox.Checked ? StringTable.GetString(0x2d8a) : StringTable.GetString(2511);
        }

        private void BackToMainButton_Click(object sender, EventArgs e)
        {
            mainTabControl.SelectedTab = settingPage;
        }

        private void MultipleIndexButton_Click(object sender, EventArgs e)
        {
            LoadLicense();
        }

        private void MoreActionMenuItem_Click(object sender, EventArgs e)
        {
            foreach (TreeNode node in mailCursorTreeView.Nodes)
                node.Checked = true;
        }

        private void NonDeepMenuItem_Click(object sender, EventArgs e)
        {
            foreach (TreeNode node in mailCursorTreeView.Nodes)
                node.Checked = false;
        }

        private void AddIndexToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (mailCursorTreeView.SelectedNode != null)
                mailCursorTreeView.SelectedNode.Expand();
        }

        private void AddIndexMenuItem_Click(object sender, EventArgs e)
        {
            if (mailCursorTreeView.SelectedNode != null)
                mailCursorTreeView.SelectedNode.Collapse();
        }

        private void RefreshMenuItem_Click(object sender, EventArgs e)
        {
            mailCursorTreeView.ExpandAll();
        }

        private void DeleteMenuItem_Click(object sender, EventArgs e)
        {
            mailCursorTreeView.CollapseAll();
        }

        // Designer leftovers.
        private void MainTabControl_SelectedIndexChanged(object sender, EventArgs e) { }
        private void MainTabControl_Click(object sender, EventArgs e) { }
        private void SettingPage_Click(object sender, EventArgs e) { }
        private void InstructionsPage_Click(object sender, EventArgs e) { }
        private void SoftwareLabel_Click(object sender, EventArgs e) { }
        private void SelectIdFilePathLabel_Click(object sender, EventArgs e) { }
        private void FileNameQualifyLabel_Click(object sender, EventArgs e) { }
        private void AutoFromDbRadioButton_Click(object sender, EventArgs e) { }
        private void SettingAppOperationLabel_Click(object sender, EventArgs e) { }
        private void IndexSettingLabel_Click(object sender, EventArgs e) { }
        private void ExpansionSettingLabel_Click(object sender, EventArgs e) { }
        private void ToolSettingLabel_Click(object sender, EventArgs e) { }
        private void SideLabel_Click(object sender, EventArgs e) { }
        private void ToolStripSeparator1_Click(object sender, EventArgs e) { }
        private void ToolStripSeparator3_Click(object sender, EventArgs e) { }
        private void ToolStripSeparator4_Click(object sender, EventArgs e) { }
        private void ConvertMailboxPanel_Paint(object sender, PaintEventArgs e) { }
        private void ShortcutPanel_Paint(object sender, PaintEventArgs e) { }
        private void MinOptionIndicatorPanel_Paint(object sender, PaintEventArgs e) { }
        private void EmlSettingPanel_Paint(object sender, PaintEventArgs e) { }
        private void MinIndexMaxAddressIndicatorPanel_Paint(object sender, PaintEventArgs e) { }
        private void MinAddressIndicatorPanel_Paint(object sender, PaintEventArgs e) { }
        private void TopPanel_Paint(object sender, PaintEventArgs e) { }
        private void MainWindow_Activated(object sender, EventArgs e) { }
        private void MainWindow_ResizeBegin(object sender, EventArgs e) { }
        private void MainWindow_ResizeEnd(object sender, EventArgs e) { }
        private void MainWindow_SizeChanged(object sender, EventArgs e) { }

        // The IMAP target folder was made under another name ("INBOX." + the name): the upload goes there and the final
        // message names it.
        private void SetTransferFolderName(string folderName)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(SetTransferFolderName), folderName);
                return;
            }
            selectPathTextBox.Text = folderName;
        }

        // Called with -1 before a log-in to a mail account: shows the progress bar and its label, as
        // UpdateMailboxesFetching does before the admin log-in.
        private void ShowProgressBar(int state)
        {
            if (!IsHandleCreated)
                return;
            if (InvokeRequired)
            {
                BeginInvoke(new Action<int>(ShowProgressBar), state);
                return;
            }
            convertProgressBar.Visible = true;
            convertTimeLabel.Visible = true;
        }

        // The mapping is checked: import each OLM into its mailbox (Office 365, then Exchange).
        private void StartOffice365Import()
        {
            mainTabControl.SelectedTab = settingPage;
            AzureImportOptions();
        }

        private void StartExchangeImport()
        {
            mainTabControl.SelectedTab = settingPage;
            ExchangeImportOptions();
        }

        // My Documents is left out where the host has none.
        private bool IgnoreMyDocs()
        {
            return !System.IO.Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments));
        }

        // Readies an import: no stop asked and no error left from a run before.
        private void PrepareConversion()
        {
            isStopRequested = false;
            mIsError = false;
        }

        // The wizard's steps, as UpdateWizardStep switches on them.
        enum WizardStep
        {
            Intro = 1,
            Source = 2,
            Folders = 3,
            Output = 4
        }

        // The form's resources: the text shown on the first step of the wizard.
        static class Resources
        {
            internal const string LicenseText =
                @"{\rtf1\ansi\deff0{\fonttbl{\f0 Segoe UI;}}\fs20 " +
                @"{\b OLM Converter Wizard}\par\par " +
                @"This wizard reads Outlook for Mac archives (.olm) and converts the folders you choose to other mail formats or mailboxes.\par\par " +
                @"Step 2: choose one or more .olm files, or a folder that holds them.\par " +
                @"Step 3: check the folders to convert.\par " +
                @"Step 4: choose the output format and the destination, then start the conversion.\par\par " +
                @"The trial edition converts one OLM file per run.\par}";
        }
    }

    // The conversion types btnNext_Click dispatches on, as output format indexes: the eleven it hands to the
    // server worker are the server formats 18 to 28; the others belong to other products and match no format.
    enum CONTENTS_INFO
    {
        CONTENTS_CONVERT_MBOX2NSF_WITHOUT_EXTN = 18,
        CONTENTS_CONVERT_UXMSG2NSF_WITHOUT_EXTN,
        CONTENTS_CONVERT_MBOX2PST,
        CONTENTS_CONVERT_MBOX2PST_WITHOUT_EXTN,
        CONTENTS_CONVERT_MSG2NSF_WITHOUT_TYPE,
        CONTENTS_CONVERT_MSG2ODB_WITHOUT_TYPE,
        CONTENTS_CONVERT_MSG2PST_WITHOUT_TYPE,
        CONTENTS_CONVERT_UXMSG2ODB_WITHOUT_EXTN,
        CONTENTS_CONVERT_UXMSG2PST_WITHOUT_EXTN,
        CONTENTS_CONVERT_MBOX2ODB,
        CONTENTS_CONVERT_MBOX2ODB_WITHOUT_EXTN,
        CONTENTS_CONVERT_MBOX2NSF = 100,
        CONTENTS_CONVERT_UXMSG2NSF,
        CONTENTS_CONVERT_MBOX2UXMSG,
        CONTENTS_CONVERT_MBOX2EML,
        CONTENTS_CONVERT_MBOX2HTML,
        CONTENTS_CONVERT_UXMSG2HTML,
        CONTENTS_CONVERT_METAOUTLOOKMAILBOX2NSF,
        CONTENTS_CONVERT_HTML2NSF,
        CONTENTS_CONVERT_NSF2MBOX,
        CONTENTS_CONVERT_NSF2NSF,
        CONTENTS_CONVERT_NSF2ODB,
        CONTENTS_CONVERT_NSF2PST,
        CONTENTS_CONVERT_BACKUP,
        CONTENTS_CONVERT_CUBEXLOGS,
        CONTENTS_CONVERT_MBOX,
        CONTENTS_CONVERT_DOMINO
    }

    class FolderInfoClass
    {
    }
}
