using Microsoft.Win32;
using SautinSoft;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net.Security;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace OLMConverterWizard
{
    public partial class MainWindow : Form
    {
        public MainWindow()
        {
            InitializeComponent();  

            logTextBox.Rtf = Resources.LicenseText;

            bool ret = getSettings();

            SetOption(optionIndex);

            detailGridView.Columns.AddRange(nameColumn, pathColumn, actionColumn);
        }

        public Aspose.Email.Clients.Exchange.WebService.IEWSClient Client { get; set; }

        #region Declaration and assignment of variables

        bool blIgnoreControls;
        Aspose.Email.PersonalInfo.Contact[] addressBookEntries;
        TreeNode selectedNode;
        int totalItems;
        string str_selectedOLM;
        int processedItems;
        private Domino.NotesSession objNotesSession = null;
        private Domino.NotesDatabase mailDb = null, nameDb = null, adminMailDb = null;
        string Domino_Server_Name;
        string Domino_Username;
        string Domino_Pwd;
        Aspose.Email.Clients.Exchange.ExchangeMailboxInfo mailboxInfo;
        Aspose.Email.Clients.Exchange.ExchangeMailboxInfo targetMailboxInfo;
        Aspose.Email.Clients.Exchange.ExchangeFolderInfo targetFolderInfo;
        public List<string> ListSelectedPath;
        int folderCount;
        int messageCount;
        public string strSourceDirectory;
        bool FlagFolderNotSelected = false, IsConnected = false;        
        Thread BackgroundDownloadOLMData = null;
        string strFileName;
        Thread BackgroundConvertData = null;
        TreeNode archiveRootNode;
        bool isTrial;
        bool isProEdition;

        private static RemoteCertificateValidationCallback validCertificateCallback;

        string outputDir = String.Empty;
        int popupNotifyCheck = 0;
        bool FileError = true;
        bool btnPathClicked = false;
        bool IsExchangeServer = false;
        string strMultipleMBOX = String.Empty;

        private SevenZipExtractor.ArchiveFile data_extractor = null;
        private string tempDir = string.Empty;
        private List<string> selectedFiles = new List<string>();
        private List<string> parsedFiles = new List<string>();
        bool isDataParsed = false;
        bool isBrowsedByButton = false;
        string baseDir = String.Empty;
        int AdminCredentialPort = 993;
        string l_strAdminCredentialEmail = String.Empty;
        string AdminCredentialServer = string.Empty;
        string l_strImportFilesPath = String.Empty;
        string Mapping_File_Path = String.Empty;
        string NSFfilePath = String.Empty, nsfFileName = String.Empty;

        private List<FolderInfoClass> myFolders = new List<FolderInfoClass>();
        public bool blFiltermsg = false;
        private int p_EmailMsgTotalBatch = 0;
        private int p_EmailBatchNo = 0;
        private int p_CurrentEmail = 0;
        Aspose.Email.Storage.Pst.PersonalStorage SrcPstData = null;
        string SrcPstPath = String.Empty;
        public ArrayList srcMboxFiles = new ArrayList();

        bool blwkMerge = false;

        public string strCommonNameFile = String.Empty;
        string emaDest = String.Empty;

        public bool blNsfURL = false;

        private string strHTTPURL = String.Empty;
        string gfilepath1 = String.Empty;
        private UseOffice wordConverter = null;
        string ExchangeURL = String.Empty;
        bool isEnterpriseEdition = false;

        bool blAttachReplace = false;

        string strTitle = String.Empty;
        string strRegistryKey = String.Empty;
        string dialogCaption = String.Empty;
        int optionIndex = 2;
        private Stopwatch stopwatch = new Stopwatch();

        #endregion

        #region Designer controls

        private TabControl mainTabControl;
        private TabPage settingPage;
        private Button backToSettingButton;
        private ImageList treeImageList;
        private ImageList iconImageList;
        private RichTextBox logTextBox;
        private Button selectFileFolderButton;
        private Panel topPanel;
        private Label titleLabel;
        private Panel minOptionIndicatorPanel;
        private Panel emlSettingPanel;
        private Label expansionSettingLabel;
        private Panel minIndexMaxAddressIndicatorPanel;
        private Label indexSettingLabel;
        private Panel minAddressIndicatorPanel;
        private Label settingAppOperationLabel;
        private Button startConversionButton;
        private Label toolSettingLabel;
        private Panel shortcutPanel;
        private ToolStripMenuItem moreActionMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem nonDeepMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem addIndexToolStripMenuItem;
        private ToolStripMenuItem addIndexMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem refreshMenuItem;
        private ToolStripMenuItem deleteMenuItem;
        private ContextMenuStrip contextMenuStrip2;
        private TabPage instructionsPage;
        private Label supportLabel;
        private LinkLabel supportLinkLabel;
        private Label relyFewPathCaptionLabel;
        private LinkLabel relyFewPathLinkLabel;
        private Label softwareLabel;
        private Label softwareWebSiteLabel;
        private Label productTitleLabel;
        private Label relyLibraryLabel;
        private LinkLabel libraryLinkLabel;
        private FolderBrowserDialog folderBrowserDialog;
        private SaveFileDialog saveFileDialog1;
        private OpenFileDialog openFileDialog1;
        private BackgroundWorker processWorker;
        private Panel convertSourceOptionPanel;
        private ComboBox mailLocationComboBox;
        private Label mailLocationLabel;
        private Label lblFileName;
        private TextBox txtFileName;
        private Label mailCursorUserNameLabel;
        private TextBox selectPathTextBox;
        private Button showPasswordButton;
        private Label lblSplit;
        private Label selectMailboxLabel;
        private ComboBox selectedMailboxComboBox;
        private TextBox txtStatus;
        private Label convertTimeLabel;
        private ProgressBar convertProgressBar;
        private Panel convertMailboxPanel;
        private Panel panelTree;
        private TextBox notesIdPathTextBox;
        private TreeView mailCursorTreeView;
        private Label selectIdFilePathLabel;
        private Label lblFolders;
        private Label lblSelectFile;
        private CheckBox chkSelectAll;
        private Button singleIndexButton;
        private Button multipleIndexButton;
        private BackgroundWorker mainWorker;
        private Button selectIdFileButton;
        private ImageList mainImageList;
        private OpenFileDialog openFileDialog2;
        private Label lblSplitSize;
        private ComboBox cmbSplitSize;
        private CheckBox chkSplit;
        private CheckBox chkDateFilter;
        private ComboBox cmbLanguage;
        private RadioButton autoFromDbRadioButton;
        private RadioButton manualRadioButton;
        private RadioButton selectMonthRadioButton;
        private GroupBox groupBoxOptions;
        private Button runAgainButton;
        private Label lblItemProgress;
        private ProgressBar mainProgressBar;
        private Label optionsLabel;
        private Label lblCurrentItem;
        private CheckBox chkLogin;
        private TextBox mailCursorUserNameTextBox;
        private Label mailCursorOnlineLabel;
        private TextBox mailCursorPasswordTextBox;
        private Label mailCursorPasswordLabel;
        private CheckBox chkAttachments;
        private Label lblTempPath;
        private Button btnBrowseTemp;
        private Label lblTemp;
        private TextBox txtTempPath;
        private PictureBox welcomePictureBox;
        private CheckBox chkSaveLog;
        private Label progressMessageLabel;
        private CheckBox chkRemoveDuplicates;
        private TabPage aboutTabPage;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn pathColumn;
        private DataGridViewButtonColumn actionColumn;
        private ContextMenuStrip contextMenuStrip1;
        private Panel aboutPanel;
        private Panel aboutBottomPanel;
        private Button backToMainButton;
        private Button updateVersionButton;
        private GroupBox systemDetailGroupBox;
        private DataGridView detailGridView;
        private CheckBox chkViewMessage;
        private IContainer components = null;

        #endregion

        #region Load Settings
        bool getSettings()
        {
            object objValue, objLicense;
            string strEdition;

            isTrial = true;
            isProEdition = true;
            isEnterpriseEdition = true;

            string strEncodedKey = "[encoded registry key]";
            byte[] arKey = Encoding.UTF8.GetBytes(strEncodedKey);
            byte[] arDecoded = GetBytes(arKey, 10);
            strRegistryKey = Encoding.UTF8.GetString(arDecoded);
            strRegistryKey = "[registry root]" + strRegistryKey;

            try
            {
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(strRegistryKey);
                if (regKey != null)
                {
                    try
                    {
                        objValue = regKey.GetValue("BasePath");
                        if ((objValue != null) && (objValue.ToString() != ""))
                        {
                            baseDir = objValue.ToString();
                        }
                    }
                    catch { }

                    try
                    {
                        objValue = regKey.GetValue("OutputPath");
                        if ((objValue != null) && (objValue.ToString() != ""))
                        {
                            outputDir = objValue.ToString();
                            if (!Directory.Exists(outputDir))
                            {
                                Directory.CreateDirectory(outputDir);
                            }
                        }
                    }
                    catch { }

                    try
                    {
                        if (outputDir.Length == 0)
                        {
                            outputDir = baseDir;
                        }
                    }
                    catch { }

                    objLicense = regKey.GetValue("[licence value]");
                    if ((objLicense != null) && (objLicense.ToString() != ""))
                    {
                        isTrial = false;
                        isProEdition = false;
                        isEnterpriseEdition = false;

                        objLicense = regKey.GetValue("[edition value]");
                        if ((objLicense != null) && (objLicense.ToString() != ""))
                        {
                            strEdition = string.Empty;
                            strEdition = objLicense.ToString();
                            if (strEdition == "[edition 1]")
                            {
                                isProEdition = false;
                            }
                            else if (strEdition == "[edition 2]")
                            {
                                isProEdition = true;
                            }
                            else if (strEdition == "[edition 3]")
                            {
                                isProEdition = true;
                                isEnterpriseEdition = true;
                            }
                        }
                    }
                }
            }
            catch (Exception) { }

            if (isTrial)
            {
                dialogCaption = "OLM Converter Wizard";
                strTitle = "OLM Converter Wizard - Trial Edition";
            }
            else
            {
                dialogCaption = "OLM Converter Wizard";
                if (isProEdition && isEnterpriseEdition)
                {
                    strTitle = "OLM Converter Wizard - Enterprise Edition";
                }
                else if (isProEdition)
                {
                    strTitle = "OLM Converter Wizard - Professional Edition";
                }
                else
                {
                    strTitle = "OLM Converter Wizard - Standard Edition";
                }

                singleIndexButton.Visible = false;
                multipleIndexButton.Visible = false;
            }

            this.Text = strTitle;

            try
            {
                tempDir = Path.GetTempPath();
                tempDir = tempDir[0].ToString() + "[temp folder]";
                if (!Directory.Exists(tempDir))
                {
                    Directory.CreateDirectory(tempDir);
                }
                tempDir += "[temp subfolder]";
                txtTempPath.Text = tempDir;
            }
            catch { }

            return true;
        }

        // Keeps the paths getSettings reads back at the next start (never a licence value).
        void saveSettings(string basePath, string outputPath)
        {
            try
            {
                RegistryKey regKey = Registry.CurrentUser.CreateSubKey(strRegistryKey);
                regKey.SetValue("BasePath", basePath);
                regKey.SetValue("OutputPath", outputPath);
                regKey.Close();
            }
            catch { }
        }
        #endregion

        public byte[] GetBytes(byte[] szData, int iValue)
        {
            byte[] arResult = new byte[szData.Length];
            for (int iLoop = 0; iLoop < szData.Length; iLoop++)
            {
                arResult[iLoop] = Convert.ToByte(szData[iLoop] ^ iValue);
            }
            return arResult;
        }
    }
}
