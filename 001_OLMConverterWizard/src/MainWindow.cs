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

            rtfLicense.Rtf = Resources.LicenseText;

            bool ret = getSettings();

            SetOption(optionIndex);

            dgv_viewMsg.Columns.AddRange(txt_Attachment_View, col_Type, col_Attachment);
        }

        public Aspose.Email.Clients.Exchange.WebService.IEWSClient Client { get; set; }

        #region Declaration and assignment of variables

        bool blIgnoreControls;
        Aspose.Email.PersonalInfo.Contact[] contacts;
        TreeNode selectedNode;
        int totalItems;
        string str_selectedOLM;
        int processedItems;
        private Domino.NotesSession session = null;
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
        TreeNode rootNode;
        bool isTrial;
        bool isProEdition;

        private static RemoteCertificateValidationCallback bypassByValidatingAllCertificates;

        string outputDir = String.Empty;
        int popupNotifyCheck = 0;
        bool FileError = true;
        bool btnPathClicked = false;
        bool IsExchangeServer = false;
        string strMultipleMBOX = String.Empty;

        private SevenZipExtractor.ArchiveFile objExtractor = null;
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
        private UseOffice useOffice = null;
        string ExchangeURL = String.Empty;
        bool isEnterpriseEdition = false;

        bool blAttachReplace = false;

        string strTitle = String.Empty;
        string strRegistryKey = String.Empty;
        string strProductName = String.Empty;
        int optionIndex = 2;
        private Stopwatch stopwatch = new Stopwatch();

        #endregion

        #region Designer controls

        private TabControl tabControlMain;
        private TabPage tabPageConvert;
        private Button btnNext;
        private ImageList imageListTree;
        private ImageList imageListIcons;
        private RichTextBox rtfLicense;
        private Button btnAccept;
        private Panel panelHeader;
        private Label lblHeader;
        private Panel panelStep1;
        private Panel panelStep2;
        private Label lblStep2;
        private Panel panelStep3;
        private Label lblStep3;
        private Panel panelStep4;
        private Label lblStep4;
        private Button btnBack;
        private Label lblStep1;
        private Panel panelSteps;
        private ToolStripMenuItem menuItemCheckAll;
        private ToolStripSeparator menuSeparator1;
        private ToolStripMenuItem menuItemUncheckAll;
        private ToolStripSeparator menuSeparator2;
        private ToolStripMenuItem menuItemExpand;
        private ToolStripMenuItem menuItemCollapse;
        private ToolStripSeparator menuSeparator3;
        private ToolStripMenuItem menuItemExpandAll;
        private ToolStripMenuItem menuItemCollapseAll;
        private ContextMenuStrip contextMenuTree;
        private TabPage tabPageAbout;
        private Label lblSupport;
        private LinkLabel linkSupport;
        private Label lblWebsite;
        private LinkLabel linkWebsite;
        private Label lblVersion;
        private Label lblCopyright;
        private Label lblProductName;
        private Label lblBuy;
        private LinkLabel linkBuy;
        private FolderBrowserDialog folderBrowserDialog;
        private SaveFileDialog saveFileDialog;
        private OpenFileDialog openFileDialog;
        private BackgroundWorker backgroundWorkerConvert;
        private Panel panelOptions;
        private ComboBox cmbFormat;
        private Label lblFormat;
        private Label lblFileName;
        private TextBox txtFileName;
        private Label lblDestination;
        private TextBox txtDestination;
        private Button btnBrowseDestination;
        private Label lblSplit;
        private Label lblNaming;
        private ComboBox cmbNaming;
        private TextBox txtStatus;
        private Label lblProgress;
        private ProgressBar progressBarConvert;
        private Panel panelSource;
        private Panel panelTree;
        private TextBox txtSourcePath;
        private TreeView treeViewFolders;
        private Label lblSource;
        private Label lblFolders;
        private Label lblSelectFile;
        private CheckBox chkSelectAll;
        private Button btnBuyNow;
        private Button btnActivate;
        private Button btnConvert;
        private BackgroundWorker backgroundWorkerLoad;
        private Button btnBrowseSource;
        private ImageList imageListSmall;
        private OpenFileDialog openFileDialogOlm;
        private Label lblSplitSize;
        private ComboBox cmbSplitSize;
        private CheckBox chkSplit;
        private CheckBox chkDateFilter;
        private ComboBox cmbLanguage;
        private RadioButton rdoAllFolders;
        private RadioButton rdoSelectedFolders;
        private RadioButton rdoMailsOnly;
        private GroupBox groupBoxOptions;
        private Button btnStop;
        private Label lblItemProgress;
        private ProgressBar progressBarItem;
        private Label lblCurrentFolder;
        private Label lblCurrentItem;
        private CheckBox chkLogin;
        private TextBox txtUserName;
        private Label lblUserName;
        private TextBox txtPassword;
        private Label lblPassword;
        private CheckBox chkAttachments;
        private Label lblTempPath;
        private Button btnBrowseTemp;
        private Label lblTemp;
        private TextBox txtTempPath;
        private PictureBox pictureBoxLoading;
        private CheckBox chkSaveLog;
        private Label lblInfo;
        private CheckBox chkRemoveDuplicates;
        private TabPage tabPageView;
        private DataGridViewTextBoxColumn txt_Attachment_View;
        private DataGridViewTextBoxColumn col_Type;
        private DataGridViewButtonColumn col_Attachment;
        private ContextMenuStrip contextMenuGrid;
        private Panel panelView;
        private Panel panelViewButtons;
        private Button btnViewBack;
        private Button btnViewSave;
        private GroupBox groupBoxView;
        private DataGridView dgv_viewMsg;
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
                        objValue = regKey.GetValue("[base path value]");
                        if ((objValue != null) && (objValue.ToString() != ""))
                        {
                            baseDir = objValue.ToString();
                        }
                    }
                    catch { }

                    try
                    {
                        objValue = regKey.GetValue("[output path value]");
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
                strProductName = "[product name]";
                strTitle = "[trial title]";
            }
            else
            {
                strProductName = "[product name]";
                if (isProEdition && isEnterpriseEdition)
                {
                    strTitle = "[enterprise edition title]";
                }
                else if (isProEdition)
                {
                    strTitle = "[professional edition title]";
                }
                else
                {
                    strTitle = "[standard edition title]";
                }

                btnBuyNow.Visible = false;
                btnActivate.Visible = false;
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
