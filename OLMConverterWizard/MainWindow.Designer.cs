using System;
using System.Windows.Forms;
using Resources;

namespace OLMConverterWizard
{
    public partial class MainWindow : Form
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            mainTabControl = new System.Windows.Forms.TabControl();
            settingPage = new System.Windows.Forms.TabPage();
            backToSettingButton = new System.Windows.Forms.Button();
            mainImageList = new System.Windows.Forms.ImageList(components);
            startConversionButton = new System.Windows.Forms.Button();
            convertMailboxPanel = new System.Windows.Forms.Panel();
            convertSourceOptionPanel = new System.Windows.Forms.Panel();
            extractedCheckBox = new System.Windows.Forms.CheckBox();
            selectPathLabel = new System.Windows.Forms.Label();
            sourceNsfExtractedCheckBox = new System.Windows.Forms.CheckBox();
            doubleEscapeCheckBox = new System.Windows.Forms.CheckBox();
            notesPasswordFileTextBox = new System.Windows.Forms.TextBox();
            selectPathTextLabel = new System.Windows.Forms.Label();
            notesPathTextBox = new System.Windows.Forms.TextBox();
            passwordLabel = new System.Windows.Forms.Label();
            fileNameQualifyLabel = new System.Windows.Forms.Label();
            fileNameCheckBox = new System.Windows.Forms.CheckBox();
            optionsLabel = new System.Windows.Forms.Label();
            monthAsPathComboBox = new System.Windows.Forms.ComboBox();
            typeOfPathComboBox = new System.Windows.Forms.ComboBox();
            selectMonthRadioButton = new System.Windows.Forms.RadioButton();
            manualRadioButton = new System.Windows.Forms.RadioButton();
            autoFromDbRadioButton = new System.Windows.Forms.RadioButton();
            indexPathCheckBox = new System.Windows.Forms.CheckBox();
            mailPathCheckBox = new System.Windows.Forms.CheckBox();
            convertMailboxToPstCheckBox = new System.Windows.Forms.CheckBox();
            selectedMailboxComboBox = new System.Windows.Forms.ComboBox();
            selectMailboxLabel = new System.Windows.Forms.Label();
            mailCursorOnlineLabel = new System.Windows.Forms.Label();
            mailCursorUserNameTextBox = new System.Windows.Forms.TextBox();
            mailCursorPasswordLabel = new System.Windows.Forms.Label();
            mailCursorPasswordTextBox = new System.Windows.Forms.TextBox();
            showPasswordButton = new System.Windows.Forms.Button();
            mailCursorUserNameLabel = new System.Windows.Forms.Label();
            mailLocationLabel = new System.Windows.Forms.Label();
            mailLocationComboBox = new System.Windows.Forms.ComboBox();
            selectPathTextBox = new System.Windows.Forms.TextBox();
            convertTimeLabel = new System.Windows.Forms.Label();
            convertProgressBar = new System.Windows.Forms.ProgressBar();
            initConfigGroupBox = new System.Windows.Forms.GroupBox();
            welcomePictureBox = new System.Windows.Forms.PictureBox();
            runAgainButton = new System.Windows.Forms.Button();
            progressMessageLabel = new System.Windows.Forms.Label();
            mainProgressBar = new System.Windows.Forms.ProgressBar();
            finishButton = new System.Windows.Forms.Button();
            mailCursorMandatoryLabel = new System.Windows.Forms.Label();
            mailCursorPathTextBox = new System.Windows.Forms.TextBox();
            moreInfoLabel = new System.Windows.Forms.Label();
            rememberSettingCheckBox = new System.Windows.Forms.CheckBox();
            accessNotesEnvLabel = new System.Windows.Forms.Label();
            authenticateNotesEnvButton = new System.Windows.Forms.Button();
            selectIdFileButton = new System.Windows.Forms.Button();
            notesIdPathTextBox = new System.Windows.Forms.TextBox();
            selectIdFilePathLabel = new System.Windows.Forms.Label();
            mailCursorTreeView = new System.Windows.Forms.TreeView();
            treeImageList = new System.Windows.Forms.ImageList(components);
            logTextBox = new System.Windows.Forms.RichTextBox();
            selectFileFolderButton = new System.Windows.Forms.Button();
            shortcutPanel = new System.Windows.Forms.Panel();
            settingAppOperationLabel = new System.Windows.Forms.Label();
            minOptionIndicatorPanel = new System.Windows.Forms.Panel();
            emlSettingPanel = new System.Windows.Forms.Panel();
            indexSettingLabel = new System.Windows.Forms.Label();
            minIndexMaxAddressIndicatorPanel = new System.Windows.Forms.Panel();
            expansionSettingLabel = new System.Windows.Forms.Label();
            minAddressIndicatorPanel = new System.Windows.Forms.Panel();
            toolSettingLabel = new System.Windows.Forms.Label();
            sideLabel = new System.Windows.Forms.Label();
            bottomPanel = new System.Windows.Forms.Panel();
            multipleIndexButton = new System.Windows.Forms.Button();
            singleIndexButton = new System.Windows.Forms.Button();
            aboutTabPage = new System.Windows.Forms.TabPage();
            aboutPanel = new System.Windows.Forms.Panel();
            aboutBottomPanel = new System.Windows.Forms.Panel();
            updateVersionButton = new System.Windows.Forms.Button();
            backToMainButton = new System.Windows.Forms.Button();
            systemDetailGroupBox = new System.Windows.Forms.GroupBox();
            detailGridView = new System.Windows.Forms.DataGridView();
            instructionsPage = new System.Windows.Forms.TabPage();
            relyFewPathCaptionLabel = new System.Windows.Forms.Label();
            relyFewPathLinkLabel = new System.Windows.Forms.LinkLabel();
            supportLabel = new System.Windows.Forms.Label();
            supportLinkLabel = new System.Windows.Forms.LinkLabel();
            relyLibraryLabel = new System.Windows.Forms.Label();
            libraryLinkLabel = new System.Windows.Forms.LinkLabel();
            softwareWebSiteLabel = new System.Windows.Forms.Label();
            softwareLabel = new System.Windows.Forms.Label();
            productTitleLabel = new System.Windows.Forms.Label();
            iconImageList = new System.Windows.Forms.ImageList(components);
            topPanel = new System.Windows.Forms.Panel();
            subTitleLabel = new System.Windows.Forms.Label();
            titleLabel = new System.Windows.Forms.Label();
            moreActionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            nonDeepMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            addIndexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            addIndexMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            refreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
            folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            mainWorker = new System.ComponentModel.BackgroundWorker();
            processWorker = new System.ComponentModel.BackgroundWorker();
            openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            pathColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            actionColumn = new System.Windows.Forms.DataGridViewButtonColumn();
            contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(components);
            btnSelectFormat = new System.Windows.Forms.Button();
            button10 = new System.Windows.Forms.Button();
            mrgnxt = new System.Windows.Forms.Button();
            mrgprev = new System.Windows.Forms.Button();
            prevbutton = new System.Windows.Forms.Button();
            importToRootFolderCheckBox = new System.Windows.Forms.CheckBox();
            cbEmlFormat = new System.Windows.Forms.CheckBox();
            cbFolders = new System.Windows.Forms.CheckBox();
            cbIncludeSpecialChar = new System.Windows.Forms.CheckBox();
            cbLogin = new System.Windows.Forms.CheckBox();
            cbNSF = new System.Windows.Forms.CheckBox();
            cbNSFName = new System.Windows.Forms.CheckBox();
            cbPST = new System.Windows.Forms.CheckBox();
            cbRemoveDuplicateMails = new System.Windows.Forms.CheckBox();
            checkBoxAdvancedOptions = new System.Windows.Forms.CheckBox();
            checkBoxExportToExchange = new System.Windows.Forms.CheckBox();
            checkbox1 = new System.Windows.Forms.CheckBox();
            chkExportType1 = new System.Windows.Forms.CheckBox();
            cmbSaveOption = new System.Windows.Forms.ComboBox();
            dodDominoFormat = new System.Windows.Forms.ComboBox();
            cbCRLF = new System.Windows.Forms.TabControl();
            cbCRLFS = new System.Windows.Forms.Panel();
            panelExportToExchange = new System.Windows.Forms.Panel();
            panelSelectFormat = new System.Windows.Forms.Panel();
            groupBox3 = new System.Windows.Forms.GroupBox();
            grpAdvancedOptions = new System.Windows.Forms.GroupBox();
            labCopyingFolder = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            labelDirAttach = new System.Windows.Forms.Label();
            labelExportMailFolders = new System.Windows.Forms.Label();
            labelExportType = new System.Windows.Forms.Label();
            labelOptions = new System.Windows.Forms.Label();
            labelOutMailDirectory = new System.Windows.Forms.Label();
            lblAdvancedSettings = new System.Windows.Forms.Label();
            lblAdvancedTitle = new System.Windows.Forms.Label();
            lblApp = new System.Windows.Forms.Label();
            lblBrowseError = new System.Windows.Forms.Label();
            lblDominoVersion = new System.Windows.Forms.Label();
            lblSaveOption = new System.Windows.Forms.Label();
            line = new System.Windows.Forms.Label();
            mrgLabel = new System.Windows.Forms.Label();
            pictureBox2 = new System.Windows.Forms.PictureBox();
            pictureBox4 = new System.Windows.Forms.PictureBox();
            pictureBox6 = new System.Windows.Forms.PictureBox();
            pictureBox13 = new System.Windows.Forms.PictureBox();
            pictureBox18 = new System.Windows.Forms.PictureBox();
            pictureBox22 = new System.Windows.Forms.PictureBox();
            rbPST = new System.Windows.Forms.RadioButton();
            rdbTargetFile = new System.Windows.Forms.RadioButton();
            rdbTargetFolder = new System.Windows.Forms.RadioButton();
            dodDominoVersion = new System.Windows.Forms.TextBox();
            textBox1 = new System.Windows.Forms.TextBox();
            textbox1 = new System.Windows.Forms.TextBox();
            txtAttachmentsFolder = new System.Windows.Forms.TextBox();
            txtMailOutputFolder = new System.Windows.Forms.TextBox();
            mainTabControl.SuspendLayout();
            settingPage.SuspendLayout();
            convertMailboxPanel.SuspendLayout();
            convertSourceOptionPanel.SuspendLayout();
            initConfigGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)welcomePictureBox).BeginInit();
            shortcutPanel.SuspendLayout();
            bottomPanel.SuspendLayout();
            aboutTabPage.SuspendLayout();
            aboutPanel.SuspendLayout();
            aboutBottomPanel.SuspendLayout();
            systemDetailGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)detailGridView).BeginInit();
            instructionsPage.SuspendLayout();
            topPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTabControl
            // 
            mainTabControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            mainTabControl.Controls.Add(this.settingPage);
            mainTabControl.Controls.Add(this.aboutTabPage);
            mainTabControl.Controls.Add(this.instructionsPage);
            mainTabControl.Font = new System.Drawing.Font(
            StringTable.GetString(4191), 
            9.75f, 
            System.Drawing.FontStyle.Regular, 
            System.Drawing.GraphicsUnit.Point, 
            (byte)(0));
            mainTabControl.ImageList = mainImageList;
            mainTabControl.ItemSize = new System.Drawing.Size(94, 21);
            mainTabControl.Location = new System.Drawing.Point(9, 122);
            mainTabControl.Margin = new System.Windows.Forms.Padding(4);
            mainTabControl.Multiline = true;
            mainTabControl.Name = StringTable.GetString(4206);
            mainTabControl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            mainTabControl.SelectedIndex = 0;
            mainTabControl.ShowToolTips = true;
            mainTabControl.Size = new System.Drawing.Size(910, 548);
            mainTabControl.TabIndex = 18;
            mainTabControl.SelectedIndexChanged += new System.EventHandler(this.MainTabControl_SelectedIndexChanged);
            mainTabControl.Click += new System.EventHandler(this.MainTabControl_Click);
            // 
            // settingPage
            // 
            settingPage.Controls.Add(this.backToSettingButton);
            settingPage.Controls.Add(this.startConversionButton);
            settingPage.Controls.Add(this.convertMailboxPanel);
            settingPage.Controls.Add(this.logTextBox);
            settingPage.Controls.Add(this.selectFileFolderButton);
            settingPage.Controls.Add(this.shortcutPanel);
            settingPage.Controls.Add(this.sideLabel);
            settingPage.Controls.Add(this.bottomPanel);
            settingPage.ImageKey = StringTable.GetString(4219);
            settingPage.Location = new System.Drawing.Point(4, 25);
            settingPage.Margin = new System.Windows.Forms.Padding(4);
            settingPage.Name = StringTable.GetString(4232);
            settingPage.Padding = new System.Windows.Forms.Padding(4);
            settingPage.Size = new System.Drawing.Size(902, 519);
            settingPage.TabIndex = 0;
            settingPage.Text = StringTable.GetString(2438);
            settingPage.ToolTipText = StringTable.GetString(4251);
            settingPage.UseVisualStyleBackColor = true;
            settingPage.Click += new System.EventHandler(this.SettingPage_Click);
            // 
            // backToSettingButton
            // 
            backToSettingButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            backToSettingButton.BackColor = System.Drawing.Color.Transparent;
            backToSettingButton.Font = new System.Drawing.Font(
            StringTable.GetString(4191), 
            9.75f, 
            System.Drawing.FontStyle.Bold);
            backToSettingButton.ImageKey = StringTable.GetString(4308);
            backToSettingButton.ImageList = mainImageList;
            backToSettingButton.Location = new System.Drawing.Point(754, 456);
            backToSettingButton.Margin = new System.Windows.Forms.Padding(4);
            backToSettingButton.Name = StringTable.GetString(4317);
            backToSettingButton.Size = new System.Drawing.Size(131, 39);
            backToSettingButton.TabIndex = 7;
            backToSettingButton.Text = StringTable.GetString(2511);
            backToSettingButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            backToSettingButton.UseVisualStyleBackColor = false;
            backToSettingButton.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // mainImageList
            // 
            mainImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            mainImageList.ImageSize = new System.Drawing.Size(16, 16);
            mainImageList.TransparentColor = System.Drawing.Color.White;
            // 
            // startConversionButton
            // 
            startConversionButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            startConversionButton.BackColor = System.Drawing.Color.Transparent;
            startConversionButton.Font = new System.Drawing.Font(
            StringTable.GetString(4191), 
            9.75f, 
            System.Drawing.FontStyle.Regular, 
            System.Drawing.GraphicsUnit.Point, 
            (byte)(0));
            startConversionButton.ForeColor = System.Drawing.Color.Black;
            startConversionButton.ImageKey = StringTable.GetString(4308);
            startConversionButton.ImageList = mainImageList;
            startConversionButton.Location = new System.Drawing.Point(611, 456);
            startConversionButton.Margin = new System.Windows.Forms.Padding(4);
            startConversionButton.Name = StringTable.GetString(4338);
            startConversionButton.Size = new System.Drawing.Size(131, 39);
            startConversionButton.TabIndex = 23;
            startConversionButton.Text = StringTable.GetString(4367);
            startConversionButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            startConversionButton.UseVisualStyleBackColor = false;
            startConversionButton.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // convertMailboxPanel
            // 
            convertMailboxPanel.BackColor = System.Drawing.Color.White;
            convertMailboxPanel.Controls.Add(this.convertSourceOptionPanel);
            convertMailboxPanel.Controls.Add(this.initConfigGroupBox);
            convertMailboxPanel.Controls.Add(this.finishButton);
            convertMailboxPanel.Controls.Add(this.mailCursorMandatoryLabel);
            convertMailboxPanel.Controls.Add(this.mailCursorPathTextBox);
            convertMailboxPanel.Controls.Add(this.moreInfoLabel);
            convertMailboxPanel.Controls.Add(this.rememberSettingCheckBox);
            convertMailboxPanel.Controls.Add(this.accessNotesEnvLabel);
            convertMailboxPanel.Controls.Add(this.authenticateNotesEnvButton);
            convertMailboxPanel.Controls.Add(this.selectIdFileButton);
            convertMailboxPanel.Controls.Add(this.notesIdPathTextBox);
            convertMailboxPanel.Controls.Add(this.selectIdFilePathLabel);
            convertMailboxPanel.Controls.Add(this.mailCursorTreeView);
            convertMailboxPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            convertMailboxPanel.Location = new System.Drawing.Point(4, 4);
            convertMailboxPanel.Margin = new System.Windows.Forms.Padding(4);
            convertMailboxPanel.Name = StringTable.GetString(4392);
            convertMailboxPanel.Size = new System.Drawing.Size(894, 435);
            convertMailboxPanel.TabIndex = 22;
            convertMailboxPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.ConvertMailboxPanel_Paint);
            //
            // convertSourceOptionPanel
            //
            convertSourceOptionPanel.BackColor = System.Drawing.Color.White;
            convertSourceOptionPanel.Controls.Add(this.extractedCheckBox);
            convertSourceOptionPanel.Controls.Add(this.selectPathLabel);
            convertSourceOptionPanel.Controls.Add(this.sourceNsfExtractedCheckBox);
            convertSourceOptionPanel.Controls.Add(this.doubleEscapeCheckBox);
            convertSourceOptionPanel.Controls.Add(this.notesPasswordFileTextBox);
            convertSourceOptionPanel.Controls.Add(this.selectPathTextLabel);
            convertSourceOptionPanel.Controls.Add(this.notesPathTextBox);
            convertSourceOptionPanel.Controls.Add(this.passwordLabel);
            convertSourceOptionPanel.Controls.Add(this.fileNameQualifyLabel);
            convertSourceOptionPanel.Controls.Add(this.fileNameCheckBox);
            convertSourceOptionPanel.Controls.Add(this.optionsLabel);
            convertSourceOptionPanel.Controls.Add(this.monthAsPathComboBox);
            convertSourceOptionPanel.Controls.Add(this.typeOfPathComboBox);
            convertSourceOptionPanel.Controls.Add(this.selectMonthRadioButton);
            convertSourceOptionPanel.Controls.Add(this.manualRadioButton);
            convertSourceOptionPanel.Controls.Add(this.autoFromDbRadioButton);
            convertSourceOptionPanel.Controls.Add(this.indexPathCheckBox);
            convertSourceOptionPanel.Controls.Add(this.mailPathCheckBox);
            convertSourceOptionPanel.Controls.Add(this.convertMailboxToPstCheckBox);
            convertSourceOptionPanel.Controls.Add(this.selectedMailboxComboBox);
            convertSourceOptionPanel.Controls.Add(this.selectMailboxLabel);
            convertSourceOptionPanel.Controls.Add(this.mailCursorOnlineLabel);
            convertSourceOptionPanel.Controls.Add(this.mailCursorUserNameTextBox);
            convertSourceOptionPanel.Controls.Add(this.mailCursorPasswordLabel);
            convertSourceOptionPanel.Controls.Add(this.mailCursorPasswordTextBox);
            convertSourceOptionPanel.Controls.Add(this.showPasswordButton);
            convertSourceOptionPanel.Controls.Add(this.mailCursorUserNameLabel);
            convertSourceOptionPanel.Controls.Add(this.mailLocationLabel);
            convertSourceOptionPanel.Controls.Add(this.mailLocationComboBox);
            convertSourceOptionPanel.Controls.Add(this.selectPathTextBox);
            convertSourceOptionPanel.Controls.Add(this.convertTimeLabel);
            convertSourceOptionPanel.Controls.Add(this.convertProgressBar);
            convertSourceOptionPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            convertSourceOptionPanel.Location = new System.Drawing.Point(0, 0);
            convertSourceOptionPanel.Margin = new System.Windows.Forms.Padding(4);
            convertSourceOptionPanel.Name = StringTable.GetString(4425);
            convertSourceOptionPanel.Size = new System.Drawing.Size(894, 435);
            convertSourceOptionPanel.TabIndex = 91;
            //
            // extractedCheckBox
            //
            extractedCheckBox.AutoSize = true;
            extractedCheckBox.Font = new System.Drawing.Font(
            StringTable.GetString(4191), 
            9f, 
            System.Drawing.FontStyle.Regular, 
            System.Drawing.GraphicsUnit.Point, 
            (byte)(0));
            extractedCheckBox.ForeColor = System.Drawing.Color.DarkGreen;
            extractedCheckBox.Location = new System.Drawing.Point(251, 260);
            extractedCheckBox.Name = StringTable.GetString(4448);
            extractedCheckBox.Size = new System.Drawing.Size(200, 22);
            extractedCheckBox.TabIndex = 200;
            extractedCheckBox.Text = StringTable.GetString(4493);
            extractedCheckBox.UseVisualStyleBackColor = true;
            extractedCheckBox.Visible = false;
            extractedCheckBox.CheckedChanged += new System.EventHandler(this.UpdateStatusText);
            // 
            // selectPathLabel
            // 
            selectPathLabel.Font = new System.Drawing.Font(StringTable.GetString(4540), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            selectPathLabel.ForeColor = System.Drawing.Color.Black;
            selectPathLabel.Location = new System.Drawing.Point(246, 146);
            selectPathLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            selectPathLabel.Name = StringTable.GetString(4553);
            selectPathLabel.Size = new System.Drawing.Size(561, 22);
            selectPathLabel.TabIndex = 199;
            selectPathLabel.Text = StringTable.GetString(4590);
            selectPathLabel.Visible = false;
            // 
            // sourceNsfExtractedCheckBox
            // 
            sourceNsfExtractedCheckBox.AutoSize = true;
            sourceNsfExtractedCheckBox.Enabled = false;
            sourceNsfExtractedCheckBox.Font = new System.Drawing.Font(StringTable.GetString(4191), 10.2f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            sourceNsfExtractedCheckBox.ForeColor = System.Drawing.Color.Blue;
            sourceNsfExtractedCheckBox.Location = new System.Drawing.Point(251, 124);
            sourceNsfExtractedCheckBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            sourceNsfExtractedCheckBox.Name = StringTable.GetString(4734);
            sourceNsfExtractedCheckBox.Size = new System.Drawing.Size(142, 24);
            sourceNsfExtractedCheckBox.TabIndex = 198;
            sourceNsfExtractedCheckBox.Text = StringTable.GetString(4761);
            sourceNsfExtractedCheckBox.UseVisualStyleBackColor = true;
            sourceNsfExtractedCheckBox.Visible = false;
            sourceNsfExtractedCheckBox.CheckedChanged += new System.EventHandler(this.SourceNsfExtractedCheckBox_CheckedChanged);
            // 
            // doubleEscapeCheckBox
            // 
            doubleEscapeCheckBox.AutoSize = true;
            doubleEscapeCheckBox.Checked = true;
            doubleEscapeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            doubleEscapeCheckBox.Font = new System.Drawing.Font(StringTable.GetString(4191), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            doubleEscapeCheckBox.Location = new System.Drawing.Point(251, 90);
            doubleEscapeCheckBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            doubleEscapeCheckBox.Name = StringTable.GetString(4782);
            doubleEscapeCheckBox.Size = new System.Drawing.Size(177, 22);
            doubleEscapeCheckBox.TabIndex = 143;
            doubleEscapeCheckBox.Text = StringTable.GetString(4821);
            doubleEscapeCheckBox.UseVisualStyleBackColor = true;
            doubleEscapeCheckBox.Visible = false;
            // 
            // notesPasswordFileTextBox
            // 
            notesPasswordFileTextBox.BackColor = System.Drawing.Color.White;
            notesPasswordFileTextBox.Font = new System.Drawing.Font(
            StringTable.GetString(4191), 
            9.75f, 
            System.Drawing.FontStyle.Regular, 
            System.Drawing.GraphicsUnit.Point, 
            (byte)(0));
            notesPasswordFileTextBox.Location = new System.Drawing.Point(668, 287);
            notesPasswordFileTextBox.Margin = new System.Windows.Forms.Padding(4);
            notesPasswordFileTextBox.Name = StringTable.GetString(4860);
            notesPasswordFileTextBox.Size = new System.Drawing.Size(86, 27);
            notesPasswordFileTextBox.TabIndex = 140;
            notesPasswordFileTextBox.Text = StringTable.GetString(4887);
            notesPasswordFileTextBox.Visible = false;
            //
            // selectPathTextLabel
            //
            selectPathTextLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            selectPathTextLabel.AutoSize = true;
            selectPathTextLabel.BackColor = System.Drawing.Color.Transparent;
            selectPathTextLabel.Font = new System.Drawing.Font(StringTable.GetString(4191), 11.25f);
            selectPathTextLabel.ForeColor = System.Drawing.Color.Black;
            selectPathTextLabel.Location = new System.Drawing.Point(505, 291);
            selectPathTextLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            selectPathTextLabel.Name = StringTable.GetString(4894);
            selectPathTextLabel.Size = new System.Drawing.Size(152, 23);
            selectPathTextLabel.TabIndex = 142;
            selectPathTextLabel.Text = StringTable.GetString(4917);
            selectPathTextLabel.Visible = false;
            // 
            // notesPathTextBox
            // 
            notesPathTextBox.BackColor = System.Drawing.Color.White;
            notesPathTextBox.Font = new System.Drawing.Font(
            StringTable.GetString(4191), 
            9.75f, 
            System.Drawing.FontStyle.Regular, 
            System.Drawing.GraphicsUnit.Point, 
            (byte)(0));
            notesPathTextBox.Location = new System.Drawing.Point(251, 287);
            notesPathTextBox.Margin = new System.Windows.Forms.Padding(4);
            notesPathTextBox.Name = StringTable.GetString(4946);
            notesPathTextBox.Size = new System.Drawing.Size(222, 27);
            notesPathTextBox.TabIndex = 139;
            notesPathTextBox.Visible = false;
            // 
            // passwordLabel
            // 
            passwordLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            passwordLabel.AutoSize = true;
            passwordLabel.BackColor = System.Drawing.Color.Transparent;
            passwordLabel.Font = new System.Drawing.Font(StringTable.GetString(4191), 11.25f);
            passwordLabel.ForeColor = System.Drawing.Color.Black;
            passwordLabel.Location = new System.Drawing.Point(79, 291);
            passwordLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            passwordLabel.Name = StringTable.GetString(4969);
            passwordLabel.Size = new System.Drawing.Size(124, 23);
            passwordLabel.TabIndex = 141;
            passwordLabel.Text = StringTable.GetString(4988);
            passwordLabel.Visible = false;
            // 
            // fileNameQualifyLabel
            // 
            fileNameQualifyLabel.AutoSize = true;
            fileNameQualifyLabel.BackColor = System.Drawing.Color.Transparent;
            fileNameQualifyLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            fileNameQualifyLabel.Font = new System.Drawing.Font(
            StringTable.GetString(4191), 
            9f, 
            System.Drawing.FontStyle.Regular, 
            System.Drawing.GraphicsUnit.Point, 
            (byte)(0));
            fileNameQualifyLabel.ForeColor = System.Drawing.Color.Blue;
            fileNameQualifyLabel.Location = new System.Drawing.Point(441, 329);
            fileNameQualifyLabel.Name = StringTable.GetString(5011);
            fileNameQualifyLabel.Size = new System.Drawing.Size(40, 18);
            fileNameQualifyLabel.TabIndex = 133;
            fileNameQualifyLabel.Tag = StringTable.GetString(5040);
            fileNameQualifyLabel.Text = StringTable.GetString(5073);
            fileNameQualifyLabel.Visible = false;
            fileNameQualifyLabel.Click += new System.EventHandler(this.FileNameQualifyLabel_Click);
            // 
            // fileNameCheckBox
            // 
            fileNameCheckBox.AutoSize = true;
            fileNameCheckBox.Font = new System.Drawing.Font(StringTable.GetString(4191), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            fileNameCheckBox.Location = new System.Drawing.Point(251, 329);
            fileNameCheckBox.Name = StringTable.GetString(5084);
            fileNameCheckBox.Size = new System.Drawing.Size(179, 22);
            fileNameCheckBox.TabIndex = 132;
            fileNameCheckBox.Text = StringTable.GetString(5115);
            fileNameCheckBox.UseVisualStyleBackColor = true;
            fileNameCheckBox.Visible = false;
            // 
            // optionsLabel
            // 
            optionsLabel.AutoSize = true;
            optionsLabel.BackColor = System.Drawing.Color.Transparent;
            optionsLabel.Font = new System.Drawing.Font(StringTable.GetString(4191), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            optionsLabel.ForeColor = System.Drawing.Color.Black;
            optionsLabel.Location = new System.Drawing.Point(44, 398);
            optionsLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            optionsLabel.Name = StringTable.GetString(5148);
            optionsLabel.Size = new System.Drawing.Size(106, 18);
            optionsLabel.TabIndex = 131;
            optionsLabel.Text = StringTable.GetString(5171);
            optionsLabel.Visible = false;
            //
            // monthAsPathComboBox
            //
            monthAsPathComboBox.DisplayMember = StringTable.GetString(5200);
            monthAsPathComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            monthAsPathComboBox.Enabled = false;
            monthAsPathComboBox.Font = new System.Drawing.Font(
            StringTable.GetString(4191), 
            9.75f, 
            System.Drawing.FontStyle.Bold, 
            System.Drawing.GraphicsUnit.Point, 
            (byte)(0));
            monthAsPathComboBox.FormattingEnabled = true;
            monthAsPathComboBox.Items.AddRange(new object[] {
            StringTable.GetString(5203), 
            StringTable.GetString(5214), 
            StringTable.GetString(5227), 
            StringTable.GetString(5240), 
            StringTable.GetString(5255), 
            StringTable.GetString(5270)});
            monthAsPathComboBox.Location = new System.Drawing.Point(464, 106);
            monthAsPathComboBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            monthAsPathComboBox.Name = StringTable.GetString(5289);
            monthAsPathComboBox.Size = new System.Drawing.Size(183, 26);
            monthAsPathComboBox.TabIndex = 126;
            monthAsPathComboBox.SelectedIndexChanged += new System.EventHandler(this.OnSourceIndexChanged);
            // 
            // typeOfPathComboBox
            // 
            typeOfPathComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            typeOfPathComboBox.Font = new System.Drawing.Font(
            StringTable.GetString(4191), 
            9.75f, 
            System.Drawing.FontStyle.Bold, 
            System.Drawing.GraphicsUnit.Point, 
            (byte)(0));
            typeOfPathComboBox.FormattingEnabled = true;
            typeOfPathComboBox.Items.AddRange(new object[] {
            StringTable.GetString(5322), 
            StringTable.GetString(5377), 
            StringTable.GetString(5446), 
            StringTable.GetString(5515), 
            StringTable.GetString(5584), 
            StringTable.GetString(5671), 
            StringTable.GetString(5716), 
            StringTable.GetString(5773), 
            StringTable.GetString(5842), 
            StringTable.GetString(5911)});
            typeOfPathComboBox.Location = new System.Drawing.Point(251, 48);
            typeOfPathComboBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            typeOfPathComboBox.Name = StringTable.GetString(5940);
            typeOfPathComboBox.Size = new System.Drawing.Size(339, 26);
            typeOfPathComboBox.TabIndex = 130;
            typeOfPathComboBox.Visible = false;
            typeOfPathComboBox.SelectedIndexChanged += new System.EventHandler(this.OnModeIndexChanged);
            // 
            // selectMonthRadioButton
            // 
            selectMonthRadioButton.AutoSize = true;
            selectMonthRadioButton.Font = new System.Drawing.Font(
            StringTable.GetString(4191), 
            9.75f, 
            System.Drawing.FontStyle.Bold, 
            System.Drawing.GraphicsUnit.Point, 
            (byte)(0));
            selectMonthRadioButton.Location = new System.Drawing.Point(476, 10);
            selectMonthRadioButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            selectMonthRadioButton.Name = StringTable.GetString(5959);
            selectMonthRadioButton.Size = new System.Drawing.Size(123, 24);
            selectMonthRadioButton.TabIndex = 129;
            selectMonthRadioButton.Text = StringTable.GetString(5984);
            selectMonthRadioButton.UseVisualStyleBackColor = true;
            selectMonthRadioButton.CheckedChanged += new System.EventHandler(this.ShowSingleFormatView);
            // 
            // manualRadioButton
            // 
            manualRadioButton.AutoSize = true;
            manualRadioButton.Font = new System.Drawing.Font(
            StringTable.GetString(4191), 
            9.75f, 
            System.Drawing.FontStyle.Bold, 
            System.Drawing.GraphicsUnit.Point, 
            (byte)(0));
            manualRadioButton.Location = new System.Drawing.Point(284, 10);
            manualRadioButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            manualRadioButton.Name = StringTable.GetString(6003);
            manualRadioButton.Size = new System.Drawing.Size(113, 24);
            manualRadioButton.TabIndex = 128;
            manualRadioButton.Text = StringTable.GetString(6028);
            manualRadioButton.UseVisualStyleBackColor = true;
            manualRadioButton.CheckedChanged += new System.EventHandler(this.ShowFormatSelection);
            // 
            // autoFromDbRadioButton
            // 
            autoFromDbRadioButton.AutoSize = true;
            autoFromDbRadioButton.Checked = true;
            autoFromDbRadioButton.Font = new System.Drawing.Font(
            StringTable.GetString(4191), 
            9.75f, 
            System.Drawing.FontStyle.Bold, 
            System.Drawing.GraphicsUnit.Point, 
            (byte)(0));
            autoFromDbRadioButton.Location = new System.Drawing.Point(21, 10);
            autoFromDbRadioButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            autoFromDbRadioButton.Name = StringTable.GetString(6045);
            autoFromDbRadioButton.Size = new System.Drawing.Size(183, 24);
            autoFromDbRadioButton.TabIndex = 127;
            autoFromDbRadioButton.TabStop = true;
            autoFromDbRadioButton.Text = StringTable.GetString(6070);
            autoFromDbRadioButton.UseVisualStyleBackColor = true;
            autoFromDbRadioButton.CheckedChanged += new System.EventHandler(this.ShowOptionsPanel);
            autoFromDbRadioButton.Click += new System.EventHandler(this.AutoFromDbRadioButton_Click);
            // 
            // indexPathCheckBox
            // 
            indexPathCheckBox.AutoSize = true;
            indexPathCheckBox.Font = new System.Drawing.Font(StringTable.GetString(4191), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            indexPathCheckBox.Location = new System.Drawing.Point(251, 106);
            indexPathCheckBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            indexPathCheckBox.Name = StringTable.GetString(6103);
            indexPathCheckBox.Size = new System.Drawing.Size(162, 22);
            indexPathCheckBox.TabIndex = 125;
            indexPathCheckBox.Text = StringTable.GetString(6136);
            indexPathCheckBox.UseVisualStyleBackColor = true;
            indexPathCheckBox.CheckedChanged += new System.EventHandler(this.OnOptionCheckedChanged);
            // 
            // mailPathCheckBox
            // 
            mailPathCheckBox.AutoSize = true;
            mailPathCheckBox.Font = new System.Drawing.Font(StringTable.GetString(4191), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            mailPathCheckBox.Location = new System.Drawing.Point(251, 79);
            mailPathCheckBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            mailPathCheckBox.Name = StringTable.GetString(6167);
            mailPathCheckBox.Size = new System.Drawing.Size(296, 22);
            mailPathCheckBox.TabIndex = 124;
            mailPathCheckBox.Text = StringTable.GetString(6190);
            mailPathCheckBox.UseVisualStyleBackColor = true;
            // 
            // convertMailboxToPstCheckBox
            // 
            convertMailboxToPstCheckBox.AutoSize = true;
            convertMailboxToPstCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            convertMailboxToPstCheckBox.Font = new System.Drawing.Font(StringTable.GetString(4191), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            convertMailboxToPstCheckBox.ForeColor = System.Drawing.Color.DarkGreen;
            convertMailboxToPstCheckBox.Location = new System.Drawing.Point(251, 219);
            convertMailboxToPstCheckBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            convertMailboxToPstCheckBox.Name = StringTable.GetString(6257);
            convertMailboxToPstCheckBox.Size = new System.Drawing.Size(401, 22);
            convertMailboxToPstCheckBox.TabIndex = 123;
            convertMailboxToPstCheckBox.Text = StringTable.GetString(6294);
            convertMailboxToPstCheckBox.UseVisualStyleBackColor = true;
            convertMailboxToPstCheckBox.CheckedChanged += new System.EventHandler(this.btnSourceDirectory_Click);
            // 
            // selectedMailboxComboBox
            // 
            selectedMailboxComboBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            selectedMailboxComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            selectedMailboxComboBox.Font = new System.Drawing.Font(
            StringTable.GetString(4191), 
            9.75f, 
            System.Drawing.FontStyle.Bold, 
            System.Drawing.GraphicsUnit.Point, 
            (byte)(0));
            selectedMailboxComboBox.FormattingEnabled = true;
            selectedMailboxComboBox.Items.AddRange(new object[] {
            StringTable.GetString(5322), 
            StringTable.GetString(5377), 
            StringTable.GetString(5446), 
            StringTable.GetString(5515), 
            StringTable.GetString(5584), 
            StringTable.GetString(5671), 
            StringTable.GetString(5716), 
            StringTable.GetString(5773), 
            StringTable.GetString(5842), 
            StringTable.GetString(5911)});
            selectedMailboxComboBox.Location = new System.Drawing.Point(251, 294);
            selectedMailboxComboBox.Margin = new System.Windows.Forms.Padding(4);
            selectedMailboxComboBox.Name = StringTable.GetString(6385);
            selectedMailboxComboBox.Size = new System.Drawing.Size(587, 26);
            selectedMailboxComboBox.TabIndex = 122;
            selectedMailboxComboBox.SelectedIndexChanged += new System.EventHandler(this.cmbFileNaming_SelectedIndexChanged);
            // 
            // selectMailboxLabel
            // 
            selectMailboxLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            selectMailboxLabel.AutoSize = true;
            selectMailboxLabel.BackColor = System.Drawing.Color.Transparent;
            selectMailboxLabel.Font = new System.Drawing.Font(StringTable.GetString(4191), 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            selectMailboxLabel.ForeColor = System.Drawing.Color.Black;
            selectMailboxLabel.Location = new System.Drawing.Point(24, 297);
            selectMailboxLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            selectMailboxLabel.Name = StringTable.GetString(6422);
            selectMailboxLabel.Size = new System.Drawing.Size(211, 23);
            selectMailboxLabel.TabIndex = 121;
            selectMailboxLabel.Text = StringTable.GetString(6453);
            //
            // mailCursorOnlineLabel
            //
            mailCursorOnlineLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            mailCursorOnlineLabel.AutoSize = true;
            mailCursorOnlineLabel.BackColor = System.Drawing.Color.Transparent;
            mailCursorOnlineLabel.Font = new System.Drawing.Font(StringTable.GetString(4191), 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            mailCursorOnlineLabel.ForeColor = System.Drawing.Color.Black;
            mailCursorOnlineLabel.Location = new System.Drawing.Point(27, 170);
            mailCursorOnlineLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            mailCursorOnlineLabel.Name = StringTable.GetString(6494);
            mailCursorOnlineLabel.Size = new System.Drawing.Size(185, 23);
            mailCursorOnlineLabel.TabIndex = 120;
            mailCursorOnlineLabel.Text = StringTable.GetString(6533);
            mailCursorOnlineLabel.Visible = false;
            // 
            // mailCursorUserNameTextBox
            // 
            mailCursorUserNameTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            mailCursorUserNameTextBox.BackColor = System.Drawing.Color.White;
            mailCursorUserNameTextBox.Font = new System.Drawing.Font(StringTable.GetString(4191), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            mailCursorUserNameTextBox.Location = new System.Drawing.Point(251, 172);
            mailCursorUserNameTextBox.Margin = new System.Windows.Forms.Padding(4);
            mailCursorUserNameTextBox.Name = StringTable.GetString(6570);
            mailCursorUserNameTextBox.Size = new System.Drawing.Size(587, 27);
            mailCursorUserNameTextBox.TabIndex = 117;
            mailCursorUserNameTextBox.Visible = false;
            // 
            // mailCursorPasswordLabel
            // 
            mailCursorPasswordLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            mailCursorPasswordLabel.AutoSize = true;
            mailCursorPasswordLabel.BackColor = System.Drawing.Color.Transparent;
            mailCursorPasswordLabel.Font = new System.Drawing.Font(StringTable.GetString(4191), 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            mailCursorPasswordLabel.ForeColor = System.Drawing.Color.Black;
            mailCursorPasswordLabel.Location = new System.Drawing.Point(113, 227);
            mailCursorPasswordLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            mailCursorPasswordLabel.Name = StringTable.GetString(6613);
            mailCursorPasswordLabel.Size = new System.Drawing.Size(116, 23);
            mailCursorPasswordLabel.TabIndex = 118;
            mailCursorPasswordLabel.Text = StringTable.GetString(6648);
            mailCursorPasswordLabel.Visible = false;
            // 
            // mailCursorPasswordTextBox
            // 
            mailCursorPasswordTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            mailCursorPasswordTextBox.BackColor = System.Drawing.Color.White;
            mailCursorPasswordTextBox.Font = new System.Drawing.Font(StringTable.GetString(4191), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            mailCursorPasswordTextBox.Location = new System.Drawing.Point(251, 226);
            mailCursorPasswordTextBox.Margin = new System.Windows.Forms.Padding(4);
            mailCursorPasswordTextBox.Name = StringTable.GetString(6669);
            mailCursorPasswordTextBox.Size = new System.Drawing.Size(587, 27);
            mailCursorPasswordTextBox.TabIndex = 119;
            mailCursorPasswordTextBox.UseSystemPasswordChar = true;
            mailCursorPasswordTextBox.Visible = false;
            // 
            // showPasswordButton
            // 
            showPasswordButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            showPasswordButton.BackColor = System.Drawing.Color.Transparent;
            showPasswordButton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            showPasswordButton.FlatAppearance.BorderSize = 0;
            showPasswordButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            showPasswordButton.Font = new System.Drawing.Font(StringTable.GetString(6708), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            showPasswordButton.ForeColor = System.Drawing.Color.White;
            showPasswordButton.Image = (System.Drawing.Image)(resources.GetObject(StringTable.GetString(6751)));
            showPasswordButton.Location = new System.Drawing.Point(850, 181);
            showPasswordButton.Margin = new System.Windows.Forms.Padding(4);
            showPasswordButton.Name = StringTable.GetString(6778);
            showPasswordButton.Size = new System.Drawing.Size(37, 36);
            showPasswordButton.TabIndex = 116;
            showPasswordButton.UseVisualStyleBackColor = false;
            showPasswordButton.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // mailCursorUserNameLabel
            // 
            mailCursorUserNameLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            mailCursorUserNameLabel.AutoSize = true;
            mailCursorUserNameLabel.BackColor = System.Drawing.Color.Transparent;
            mailCursorUserNameLabel.Font = new System.Drawing.Font(StringTable.GetString(4191), 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            mailCursorUserNameLabel.ForeColor = System.Drawing.Color.Black;
            mailCursorUserNameLabel.Location = new System.Drawing.Point(48, 188);
            mailCursorUserNameLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            mailCursorUserNameLabel.Name = StringTable.GetString(6793);
            mailCursorUserNameLabel.Size = new System.Drawing.Size(183, 23);
            mailCursorUserNameLabel.TabIndex = 115;
            mailCursorUserNameLabel.Text = StringTable.GetString(6806);
            // 
            // mailLocationLabel
            // 
            mailLocationLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            mailLocationLabel.AutoSize = true;
            mailLocationLabel.BackColor = System.Drawing.Color.Transparent;
            mailLocationLabel.Font = new System.Drawing.Font(StringTable.GetString(4191), 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            mailLocationLabel.ForeColor = System.Drawing.Color.Black;
            mailLocationLabel.Location = new System.Drawing.Point(4, 48);
            mailLocationLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            mailLocationLabel.Name = StringTable.GetString(6843);
            mailLocationLabel.Size = new System.Drawing.Size(234, 23);
            mailLocationLabel.TabIndex = 114;
            mailLocationLabel.Text = StringTable.GetString(6856);
            // 
            // mailLocationComboBox
            // 
            mailLocationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            mailLocationComboBox.Font = new System.Drawing.Font(
            StringTable.GetString(4191), 
            9.75f, 
            System.Drawing.FontStyle.Bold, 
            System.Drawing.GraphicsUnit.Point, 
            (byte)(0));
            mailLocationComboBox.FormattingEnabled = true;
            mailLocationComboBox.Items.AddRange(new object[] {
            StringTable.GetString(6903), 
            StringTable.GetString(6910), 
            StringTable.GetString(6917), 
            StringTable.GetString(6924), 
            StringTable.GetString(6933), 
            StringTable.GetString(6942), 
            StringTable.GetString(6951), 
            StringTable.GetString(6958), 
            StringTable.GetString(6965), 
            StringTable.GetString(6972), 
            StringTable.GetString(6979), 
            StringTable.GetString(7014), 
            StringTable.GetString(7025), 
            StringTable.GetString(7032), 
            StringTable.GetString(7039), 
            StringTable.GetString(7046), 
            StringTable.GetString(7069), 
            StringTable.GetString(7082), 
            StringTable.GetString(7105), 
            StringTable.GetString(7116), 
            StringTable.GetString(7139), 
            StringTable.GetString(7150), 
            StringTable.GetString(7171), 
            StringTable.GetString(7192), 
            StringTable.GetString(7223), 
            StringTable.GetString(7268), 
            StringTable.GetString(7283), 
            StringTable.GetString(7302), 
            StringTable.GetString(7333)});
            mailLocationComboBox.Location = new System.Drawing.Point(251, 49);
            mailLocationComboBox.Margin = new System.Windows.Forms.Padding(4);
            mailLocationComboBox.Name = StringTable.GetString(7342);
            mailLocationComboBox.Size = new System.Drawing.Size(339, 26);
            mailLocationComboBox.TabIndex = 113;
            mailLocationComboBox.SelectedIndexChanged += new System.EventHandler(this.cmbOutputFormat_SelectedIndexChanged);
            // 
            // selectPathTextBox
            // 
            selectPathTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            selectPathTextBox.BackColor = System.Drawing.Color.White;
            selectPathTextBox.Font = new System.Drawing.Font(StringTable.GetString(4191), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            selectPathTextBox.Location = new System.Drawing.Point(251, 186);
            selectPathTextBox.Margin = new System.Windows.Forms.Padding(4);
            selectPathTextBox.Name = StringTable.GetString(7379);
            selectPathTextBox.ReadOnly = true;
            selectPathTextBox.Size = new System.Drawing.Size(587, 27);
            selectPathTextBox.TabIndex = 110;
            // 
            // convertTimeLabel
            // 
            convertTimeLabel.AutoSize = true;
            convertTimeLabel.BackColor = System.Drawing.Color.Transparent;
            convertTimeLabel.Font = new System.Drawing.Font(StringTable.GetString(4191), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            convertTimeLabel.ForeColor = System.Drawing.Color.Black;
            convertTimeLabel.Location = new System.Drawing.Point(44, 361);
            convertTimeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            convertTimeLabel.Name = StringTable.GetString(7394);
            convertTimeLabel.Size = new System.Drawing.Size(262, 18);
            convertTimeLabel.TabIndex = 112;
            convertTimeLabel.Text = StringTable.GetString(7433);
            convertTimeLabel.Visible = false;
            // 
            // convertProgressBar
            // 
            convertProgressBar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            convertProgressBar.BackColor = System.Drawing.Color.Red;
            convertProgressBar.ForeColor = System.Drawing.Color.Red;
            convertProgressBar.Location = new System.Drawing.Point(45, 383);
            convertProgressBar.Margin = new System.Windows.Forms.Padding(4);
            convertProgressBar.Name = StringTable.GetString(7506);
            convertProgressBar.Size = new System.Drawing.Size(809, 10);
            convertProgressBar.Step = 1;
            convertProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            convertProgressBar.TabIndex = 111;
            convertProgressBar.Visible = false;
            // 
            // initConfigGroupBox
            // 
            initConfigGroupBox.BackColor = System.Drawing.Color.AliceBlue;
            initConfigGroupBox.Controls.Add(this.welcomePictureBox);
            initConfigGroupBox.Controls.Add(this.runAgainButton);
            initConfigGroupBox.Controls.Add(this.progressMessageLabel);
            initConfigGroupBox.Controls.Add(this.mainProgressBar);
            initConfigGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            initConfigGroupBox.Font = new System.Drawing.Font(
            StringTable.GetString(4191), 
            9.75f, 
            System.Drawing.FontStyle.Bold, 
            System.Drawing.GraphicsUnit.Point, 
            (byte)(0));
            initConfigGroupBox.Location = new System.Drawing.Point(103, 120);
            initConfigGroupBox.Margin = new System.Windows.Forms.Padding(4);
            initConfigGroupBox.Name = StringTable.GetString(7543);
            initConfigGroupBox.Padding = new System.Windows.Forms.Padding(4);
            initConfigGroupBox.Size = new System.Drawing.Size(668, 232);
            initConfigGroupBox.TabIndex = 93;
            initConfigGroupBox.TabStop = false;
            initConfigGroupBox.Text = StringTable.GetString(7562);
            initConfigGroupBox.Visible = false;
            // 
            // welcomePictureBox
            // 
            welcomePictureBox.Image = (System.Drawing.Image)(resources.GetObject(StringTable.GetString(7629)));
            welcomePictureBox.Location = new System.Drawing.Point(7, 38);
            welcomePictureBox.Name = StringTable.GetString(7664);
            welcomePictureBox.Size = new System.Drawing.Size(165, 114);
            welcomePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            welcomePictureBox.TabIndex = 86;
            welcomePictureBox.TabStop = false;
            // 
            // runAgainButton
            // 
            runAgainButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            runAgainButton.BackColor = System.Drawing.Color.FromArgb(
            ((int)(((byte)(56)))), 
            ((int)(((byte)(79)))), 
            ((int)(((byte)(117)))));
            runAgainButton.Cursor = System.Windows.Forms.Cursors.Hand;
            runAgainButton.FlatAppearance.BorderSize = 0;
            runAgainButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            runAgainButton.Font = new System.Drawing.Font(StringTable.GetString(6708), 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            runAgainButton.ForeColor = System.Drawing.Color.White;
            runAgainButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            runAgainButton.Location = new System.Drawing.Point(240, 168);
            runAgainButton.Margin = new System.Windows.Forms.Padding(5);
            runAgainButton.Name = StringTable.GetString(7687);
            runAgainButton.Size = new System.Drawing.Size(188, 37);
            runAgainButton.TabIndex = 84;
            runAgainButton.Text = StringTable.GetString(2815);
            runAgainButton.UseVisualStyleBackColor = false;
            runAgainButton.Visible = false;
            runAgainButton.Click += new System.EventHandler(this.ConfirmStopExtraction);
            // 
            // progressMessageLabel
            // 
            progressMessageLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            progressMessageLabel.Font = new System.Drawing.Font(StringTable.GetString(4540), 10.2f);
            progressMessageLabel.Location = new System.Drawing.Point(188, 53);
            progressMessageLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            progressMessageLabel.Name = StringTable.GetString(7708);
            progressMessageLabel.Size = new System.Drawing.Size(472, 57);
            progressMessageLabel.TabIndex = 83;
            progressMessageLabel.Text = StringTable.GetString(7727);
            // 
            // mainProgressBar
            // 
            mainProgressBar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            mainProgressBar.BackColor = System.Drawing.Color.Red;
            mainProgressBar.ForeColor = System.Drawing.Color.Red;
            mainProgressBar.Location = new System.Drawing.Point(188, 113);
            mainProgressBar.Margin = new System.Windows.Forms.Padding(4);
            mainProgressBar.Name = StringTable.GetString(7746);
            mainProgressBar.Size = new System.Drawing.Size(472, 10);
            mainProgressBar.Step = 1;
            mainProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            mainProgressBar.TabIndex = 60;
            // 
            // finishButton
            // 
            finishButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            finishButton.BackColor = System.Drawing.Color.Transparent;
            finishButton.Font = new System.Drawing.Font(StringTable.GetString(4191), 9.75f, System.Drawing.FontStyle.Bold);
            finishButton.ImageKey = StringTable.GetString(4308);
            finishButton.ImageList = mainImageList;
            finishButton.Location = new System.Drawing.Point(755, 314);
            finishButton.Margin = new System.Windows.Forms.Padding(4);
            finishButton.Name = StringTable.GetString(7771);
            finishButton.Size = new System.Drawing.Size(131, 39);
            finishButton.TabIndex = 28;
            finishButton.Text = StringTable.GetString(7800);
            finishButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            finishButton.UseVisualStyleBackColor = false;
            finishButton.Visible = false;
            finishButton.Click += new System.EventHandler(this.BrowseDestinationFolder);
            // 
            // mailCursorMandatoryLabel
            // 
            mailCursorMandatoryLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            mailCursorMandatoryLabel.AutoSize = true;
            mailCursorMandatoryLabel.Font = new System.Drawing.Font(StringTable.GetString(4191), 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            mailCursorMandatoryLabel.Location = new System.Drawing.Point(9, 276);
            mailCursorMandatoryLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            mailCursorMandatoryLabel.Name = StringTable.GetString(7815);
            mailCursorMandatoryLabel.Size = new System.Drawing.Size(99, 20);
            mailCursorMandatoryLabel.TabIndex = 100;
            mailCursorMandatoryLabel.Text = StringTable.GetString(7842);
            mailCursorMandatoryLabel.Visible = false;
            // 
            // mailCursorPathTextBox
            // 
            mailCursorPathTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            mailCursorPathTextBox.Font = new System.Drawing.Font(StringTable.GetString(4191), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            mailCursorPathTextBox.Location = new System.Drawing.Point(131, 271);
            mailCursorPathTextBox.Margin = new System.Windows.Forms.Padding(4);
            mailCursorPathTextBox.Multiline = true;
            mailCursorPathTextBox.Name = StringTable.GetString(7861);
            mailCursorPathTextBox.ReadOnly = true;
            mailCursorPathTextBox.Size = new System.Drawing.Size(755, 32);
            mailCursorPathTextBox.TabIndex = 99;
            mailCursorPathTextBox.Visible = false;
            // 
            // moreInfoLabel
            // 
            moreInfoLabel.AutoSize = true;
            moreInfoLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            moreInfoLabel.Font = new System.Drawing.Font(StringTable.GetString(4191), 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            moreInfoLabel.ForeColor = System.Drawing.Color.Blue;
            moreInfoLabel.Location = new System.Drawing.Point(447, 235);
            moreInfoLabel.Name = StringTable.GetString(7892);
            moreInfoLabel.Size = new System.Drawing.Size(46, 20);
            moreInfoLabel.TabIndex = 98;
            moreInfoLabel.Text = StringTable.GetString(5073);
            moreInfoLabel.Click += new System.EventHandler(this.OpenHelpLink);
            // 
            // rememberSettingCheckBox
            // 
            rememberSettingCheckBox.AutoSize = true;
            rememberSettingCheckBox.Font = new System.Drawing.Font(StringTable.GetString(4191), 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            rememberSettingCheckBox.ForeColor = System.Drawing.Color.Navy;
            rememberSettingCheckBox.Location = new System.Drawing.Point(13, 236);
            rememberSettingCheckBox.Name = StringTable.GetString(7925);
            rememberSettingCheckBox.Size = new System.Drawing.Size(384, 24);
            rememberSettingCheckBox.TabIndex = 96;
            rememberSettingCheckBox.Text = StringTable.GetString(7968);
            rememberSettingCheckBox.UseVisualStyleBackColor = true;
            rememberSettingCheckBox.CheckedChanged += new System.EventHandler(this.UpdateConvertButtonState);
            // 
            // accessNotesEnvLabel
            // 
            accessNotesEnvLabel.AutoSize = true;
            accessNotesEnvLabel.Location = new System.Drawing.Point(206, 153);
            accessNotesEnvLabel.Name = StringTable.GetString(8049);
            accessNotesEnvLabel.Size = new System.Drawing.Size(26, 20);
            accessNotesEnvLabel.TabIndex = 90;
            accessNotesEnvLabel.Text = StringTable.GetString(8064);
            // 
            // authenticateNotesEnvButton
            // 
            authenticateNotesEnvButton.Font = new System.Drawing.Font(
            StringTable.GetString(4191), 
            9f, 
            System.Drawing.FontStyle.Bold, 
            System.Drawing.GraphicsUnit.Point, 
            (byte)(0));
            authenticateNotesEnvButton.Image = (System.Drawing.Image)(resources.GetObject(StringTable.GetString(8069)));
            authenticateNotesEnvButton.Location = new System.Drawing.Point(11, 148);
            authenticateNotesEnvButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            authenticateNotesEnvButton.Name = StringTable.GetString(8104);
            authenticateNotesEnvButton.Size = new System.Drawing.Size(176, 34);
            authenticateNotesEnvButton.TabIndex = 28;
            authenticateNotesEnvButton.Text = StringTable.GetString(8127);
            authenticateNotesEnvButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            authenticateNotesEnvButton.UseVisualStyleBackColor = true;
            authenticateNotesEnvButton.Click += new System.EventHandler(this.OnBrowseClicked);
            // 
            // selectIdFileButton
            // 
            selectIdFileButton.Font = new System.Drawing.Font(
            StringTable.GetString(4191), 
            9f, 
            System.Drawing.FontStyle.Bold, 
            System.Drawing.GraphicsUnit.Point, 
            (byte)(0));
            selectIdFileButton.Image = (System.Drawing.Image)(resources.GetObject(StringTable.GetString(8162)));
            selectIdFileButton.Location = new System.Drawing.Point(247, 148);
            selectIdFileButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            selectIdFileButton.Name = StringTable.GetString(8211);
            selectIdFileButton.Size = new System.Drawing.Size(205, 34);
            selectIdFileButton.TabIndex = 27;
            selectIdFileButton.Text = StringTable.GetString(8248);
            selectIdFileButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            selectIdFileButton.UseVisualStyleBackColor = true;
            selectIdFileButton.Click += new System.EventHandler(this.selectSourceBrowseButton_Click);
            // 
            // notesIdPathTextBox
            // 
            notesIdPathTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            notesIdPathTextBox.Font = new System.Drawing.Font(StringTable.GetString(4191), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            notesIdPathTextBox.Location = new System.Drawing.Point(12, 192);
            notesIdPathTextBox.Margin = new System.Windows.Forms.Padding(4);
            notesIdPathTextBox.Multiline = true;
            notesIdPathTextBox.Name = StringTable.GetString(8287);
            notesIdPathTextBox.ReadOnly = true;
            notesIdPathTextBox.Size = new System.Drawing.Size(874, 32);
            notesIdPathTextBox.TabIndex = 25;
            // 
            // selectIdFilePathLabel
            // 
            selectIdFilePathLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            selectIdFilePathLabel.AutoSize = true;
            selectIdFilePathLabel.Font = new System.Drawing.Font(
            StringTable.GetString(4191), 
            9.75f, 
            System.Drawing.FontStyle.Bold, 
            System.Drawing.GraphicsUnit.Point, 
            (byte)(0));
            selectIdFilePathLabel.Location = new System.Drawing.Point(11, 112);
            selectIdFilePathLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            selectIdFilePathLabel.Name = StringTable.GetString(8322);
            selectIdFilePathLabel.Size = new System.Drawing.Size(459, 20);
            selectIdFilePathLabel.TabIndex = 20;
            selectIdFilePathLabel.Text = StringTable.GetString(8347);
            selectIdFilePathLabel.Click += new System.EventHandler(this.SelectIdFilePathLabel_Click);
            // 
            // mailCursorTreeView
            // 
            mailCursorTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            mailCursorTreeView.CheckBoxes = true;
            mailCursorTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            mailCursorTreeView.Font = new System.Drawing.Font(
            StringTable.GetString(4191), 
            10.2f, 
            System.Drawing.FontStyle.Regular, 
            System.Drawing.GraphicsUnit.Point, 
            (byte)(0));
            mailCursorTreeView.FullRowSelect = true;
            mailCursorTreeView.ImageIndex = 0;
            mailCursorTreeView.ImageList = treeImageList;
            mailCursorTreeView.ImeMode = System.Windows.Forms.ImeMode.On;
            mailCursorTreeView.Indent = 15;
            mailCursorTreeView.Location = new System.Drawing.Point(0, 0);
            mailCursorTreeView.Margin = new System.Windows.Forms.Padding(4);
            mailCursorTreeView.Name = StringTable.GetString(8446);
            mailCursorTreeView.PathSeparator = System.IO.Path.DirectorySeparatorChar.ToString();
            mailCursorTreeView.SelectedImageIndex = 0;
            mailCursorTreeView.Size = new System.Drawing.Size(894, 435);
            mailCursorTreeView.TabIndex = 24;
            mailCursorTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewWhat_AfterCheck);
            //
            // treeImageList
            // 
            treeImageList.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetString(8471)));
            treeImageList.TransparentColor = System.Drawing.Color.Transparent;
            treeImageList.Images.SetKeyName(0, StringTable.GetString(8516));
            treeImageList.Images.SetKeyName(1, StringTable.GetString(8535));
            treeImageList.Images.SetKeyName(2, StringTable.GetString(8564));
            treeImageList.Images.SetKeyName(3, StringTable.GetString(8589));
            treeImageList.Images.SetKeyName(4, StringTable.GetString(8612));
            treeImageList.Images.SetKeyName(5, StringTable.GetString(8645));
            treeImageList.Images.SetKeyName(6, StringTable.GetString(8666));
            treeImageList.Images.SetKeyName(7, StringTable.GetString(8687));
            treeImageList.Images.SetKeyName(8, StringTable.GetString(8708));
            treeImageList.Images.SetKeyName(9, StringTable.GetString(8727));
            treeImageList.Images.SetKeyName(10, StringTable.GetString(8750));
            treeImageList.Images.SetKeyName(11, StringTable.GetString(8767));
            treeImageList.Images.SetKeyName(12, StringTable.GetString(8784));
            treeImageList.Images.SetKeyName(13, StringTable.GetString(8811));
            treeImageList.Images.SetKeyName(14, StringTable.GetString(8830));
            treeImageList.Images.SetKeyName(15, StringTable.GetString(8851));
            treeImageList.Images.SetKeyName(16, StringTable.GetString(8874));
            treeImageList.Images.SetKeyName(17, StringTable.GetString(8895));
            treeImageList.Images.SetKeyName(18, StringTable.GetString(8924));
            treeImageList.Images.SetKeyName(19, StringTable.GetString(8943));
            treeImageList.Images.SetKeyName(20, StringTable.GetString(8964));
            // 
            // logTextBox
            // 
            logTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            logTextBox.BackColor = System.Drawing.SystemColors.Info;
            logTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            logTextBox.Font = new System.Drawing.Font(StringTable.GetString(4191), 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            logTextBox.Location = new System.Drawing.Point(21, 16);
            logTextBox.Margin = new System.Windows.Forms.Padding(4);
            logTextBox.Name = StringTable.GetString(8985);
            logTextBox.ReadOnly = true;
            logTextBox.Size = new System.Drawing.Size(862, 319);
            logTextBox.TabIndex = 21;
            logTextBox.Text = "";
            logTextBox.TextChanged += new System.EventHandler(this.richTextBox1_TextChanged);
            // 
            // selectFileFolderButton
            // 
            selectFileFolderButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            selectFileFolderButton.BackColor = System.Drawing.Color.Transparent;
            selectFileFolderButton.Font = new System.Drawing.Font(
            StringTable.GetString(4191), 
            9.75f, 
            System.Drawing.FontStyle.Regular, 
            System.Drawing.GraphicsUnit.Point, 
            (byte)(0));
            selectFileFolderButton.ImageKey = StringTable.GetString(4219);
            selectFileFolderButton.ImageList = mainImageList;
            selectFileFolderButton.Location = new System.Drawing.Point(19, 460);
            selectFileFolderButton.Margin = new System.Windows.Forms.Padding(4);
            selectFileFolderButton.Name = StringTable.GetString(9010);
            selectFileFolderButton.Size = new System.Drawing.Size(56, 39);
            selectFileFolderButton.TabIndex = 4;
            selectFileFolderButton.Text = StringTable.GetString(9031);
            selectFileFolderButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            selectFileFolderButton.UseVisualStyleBackColor = false;
            selectFileFolderButton.Click += new System.EventHandler(this.OpenHelpLink);
            // 
            // shortcutPanel
            // 
            shortcutPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            shortcutPanel.BackColor = System.Drawing.SystemColors.Info;
            shortcutPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            shortcutPanel.Controls.Add(this.settingAppOperationLabel);
            shortcutPanel.Controls.Add(this.minOptionIndicatorPanel);
            shortcutPanel.Controls.Add(this.emlSettingPanel);
            shortcutPanel.Controls.Add(this.indexSettingLabel);
            shortcutPanel.Controls.Add(this.minIndexMaxAddressIndicatorPanel);
            shortcutPanel.Controls.Add(this.expansionSettingLabel);
            shortcutPanel.Controls.Add(this.minAddressIndicatorPanel);
            shortcutPanel.Controls.Add(this.toolSettingLabel);
            shortcutPanel.Location = new System.Drawing.Point(875, 71);
            shortcutPanel.Margin = new System.Windows.Forms.Padding(4);
            shortcutPanel.Name = StringTable.GetString(9036);
            shortcutPanel.Size = new System.Drawing.Size(13, 347);
            shortcutPanel.TabIndex = 16;
            shortcutPanel.Visible = false;
            shortcutPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.ShortcutPanel_Paint);
            // 
            // settingAppOperationLabel
            // 
            settingAppOperationLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            settingAppOperationLabel.AutoSize = true;
            settingAppOperationLabel.Location = new System.Drawing.Point(33, 318);
            settingAppOperationLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            settingAppOperationLabel.Name = StringTable.GetString(9053);
            settingAppOperationLabel.Size = new System.Drawing.Size(90, 20);
            settingAppOperationLabel.TabIndex = 22;
            settingAppOperationLabel.Text = StringTable.GetString(9066);
            settingAppOperationLabel.Click += new System.EventHandler(this.SettingAppOperationLabel_Click);
            // 
            // minOptionIndicatorPanel
            // 
            minOptionIndicatorPanel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            minOptionIndicatorPanel.BackColor = System.Drawing.Color.Blue;
            minOptionIndicatorPanel.Location = new System.Drawing.Point(11, 317);
            minOptionIndicatorPanel.Margin = new System.Windows.Forms.Padding(4);
            minOptionIndicatorPanel.Name = StringTable.GetString(9085);
            minOptionIndicatorPanel.Size = new System.Drawing.Size(20, 18);
            minOptionIndicatorPanel.TabIndex = 21;
            minOptionIndicatorPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.MinOptionIndicatorPanel_Paint);
            // 
            // emlSettingPanel
            // 
            emlSettingPanel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            emlSettingPanel.BackColor = System.Drawing.SystemColors.Control;
            emlSettingPanel.Location = new System.Drawing.Point(11, 248);
            emlSettingPanel.Margin = new System.Windows.Forms.Padding(4);
            emlSettingPanel.Name = StringTable.GetString(9098);
            emlSettingPanel.Size = new System.Drawing.Size(5, 2);
            emlSettingPanel.TabIndex = 18;
            emlSettingPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.EmlSettingPanel_Paint);
            // 
            // indexSettingLabel
            // 
            indexSettingLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            indexSettingLabel.AutoSize = true;
            indexSettingLabel.Location = new System.Drawing.Point(33, 290);
            indexSettingLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            indexSettingLabel.Name = StringTable.GetString(9111);
            indexSettingLabel.Size = new System.Drawing.Size(138, 20);
            indexSettingLabel.TabIndex = 20;
            indexSettingLabel.Text = StringTable.GetString(9126);
            indexSettingLabel.Click += new System.EventHandler(this.IndexSettingLabel_Click);
            // 
            // minIndexMaxAddressIndicatorPanel
            // 
            minIndexMaxAddressIndicatorPanel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            minIndexMaxAddressIndicatorPanel.BackColor = System.Drawing.Color.Red;
            minIndexMaxAddressIndicatorPanel.Location = new System.Drawing.Point(11, 289);
            minIndexMaxAddressIndicatorPanel.Margin = new System.Windows.Forms.Padding(4);
            minIndexMaxAddressIndicatorPanel.Name = StringTable.GetString(9157);
            minIndexMaxAddressIndicatorPanel.Size = new System.Drawing.Size(20, 18);
            minIndexMaxAddressIndicatorPanel.TabIndex = 19;
            minIndexMaxAddressIndicatorPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.MinIndexMaxAddressIndicatorPanel_Paint);
            // 
            // expansionSettingLabel
            // 
            expansionSettingLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            expansionSettingLabel.AutoSize = true;
            expansionSettingLabel.Location = new System.Drawing.Point(32, 260);
            expansionSettingLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            expansionSettingLabel.Name = StringTable.GetString(9170);
            expansionSettingLabel.Size = new System.Drawing.Size(177, 20);
            expansionSettingLabel.TabIndex = 18;
            expansionSettingLabel.Text = StringTable.GetString(9185);
            expansionSettingLabel.Click += new System.EventHandler(this.ExpansionSettingLabel_Click);
            // 
            // minAddressIndicatorPanel
            // 
            minAddressIndicatorPanel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            minAddressIndicatorPanel.BackColor = System.Drawing.Color.Gray;
            minAddressIndicatorPanel.Location = new System.Drawing.Point(11, 260);
            minAddressIndicatorPanel.Margin = new System.Windows.Forms.Padding(4);
            minAddressIndicatorPanel.Name = StringTable.GetString(9224);
            minAddressIndicatorPanel.Size = new System.Drawing.Size(20, 18);
            minAddressIndicatorPanel.TabIndex = 17;
            minAddressIndicatorPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.MinAddressIndicatorPanel_Paint);
            // 
            // toolSettingLabel
            // 
            toolSettingLabel.AutoSize = true;
            toolSettingLabel.Font = new System.Drawing.Font(StringTable.GetString(9237), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            toolSettingLabel.Location = new System.Drawing.Point(5, 7);
            toolSettingLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            toolSettingLabel.Name = StringTable.GetString(9278);
            toolSettingLabel.Size = new System.Drawing.Size(123, 17);
            toolSettingLabel.TabIndex = 0;
            toolSettingLabel.Text = StringTable.GetString(9293);
            toolSettingLabel.Click += new System.EventHandler(this.ToolSettingLabel_Click);
            // 
            // sideLabel
            // 
            sideLabel.AutoSize = true;
            sideLabel.Location = new System.Drawing.Point(13, 16);
            sideLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            sideLabel.Name = StringTable.GetString(9326);
            sideLabel.Size = new System.Drawing.Size(0, 20);
            sideLabel.TabIndex = 3;
            sideLabel.Click += new System.EventHandler(this.SideLabel_Click);
            // 
            // bottomPanel
            // 
            bottomPanel.BackColor = System.Drawing.Color.OldLace;
            bottomPanel.Controls.Add(this.multipleIndexButton);
            bottomPanel.Controls.Add(this.singleIndexButton);
            bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            bottomPanel.Location = new System.Drawing.Point(4, 439);
            bottomPanel.Margin = new System.Windows.Forms.Padding(4);
            bottomPanel.Name = StringTable.GetString(9355);
            bottomPanel.Size = new System.Drawing.Size(894, 76);
            bottomPanel.TabIndex = 27;
            // 
            // multipleIndexButton
            // 
            multipleIndexButton.Image = (System.Drawing.Image)(resources.GetObject(StringTable.GetString(9368)));
            multipleIndexButton.Location = new System.Drawing.Point(195, 21);
            multipleIndexButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            multipleIndexButton.Name = StringTable.GetString(9395);
            multipleIndexButton.Size = new System.Drawing.Size(196, 38);
            multipleIndexButton.TabIndex = 29;
            multipleIndexButton.Text = StringTable.GetString(9410);
            multipleIndexButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            multipleIndexButton.UseVisualStyleBackColor = true;
            multipleIndexButton.Click += new System.EventHandler(this.MultipleIndexButton_Click);
            // 
            // singleIndexButton
            // 
            singleIndexButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            singleIndexButton.BackColor = System.Drawing.Color.Transparent;
            singleIndexButton.Font = new System.Drawing.Font(
            StringTable.GetString(4191), 
            9.75f, 
            System.Drawing.FontStyle.Regular, 
            System.Drawing.GraphicsUnit.Point, 
            (byte)(0));
            singleIndexButton.ImageKey = StringTable.GetString(4219);
            singleIndexButton.Location = new System.Drawing.Point(79, 20);
            singleIndexButton.Margin = new System.Windows.Forms.Padding(4);
            singleIndexButton.Name = StringTable.GetString(9445);
            singleIndexButton.Size = new System.Drawing.Size(104, 39);
            singleIndexButton.TabIndex = 28;
            singleIndexButton.Text = StringTable.GetString(9460);
            singleIndexButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            singleIndexButton.UseVisualStyleBackColor = false;
            singleIndexButton.Click += new System.EventHandler(this.lnkWebsite_Click);
            // 
            // aboutTabPage
            // 
            aboutTabPage.Controls.Add(this.aboutPanel);
            aboutTabPage.Location = new System.Drawing.Point(4, 25);
            aboutTabPage.Name = StringTable.GetString(9477);
            aboutTabPage.Padding = new System.Windows.Forms.Padding(3);
            aboutTabPage.Size = new System.Drawing.Size(902, 519);
            aboutTabPage.TabIndex = 3;
            aboutTabPage.Text = StringTable.GetString(9510);
            aboutTabPage.UseVisualStyleBackColor = true;
            //
            // aboutPanel
            // 
            aboutPanel.Controls.Add(this.aboutBottomPanel);
            aboutPanel.Controls.Add(this.systemDetailGroupBox);
            aboutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            aboutPanel.Location = new System.Drawing.Point(3, 3);
            aboutPanel.Margin = new System.Windows.Forms.Padding(4);
            aboutPanel.Name = StringTable.GetString(9551);
            aboutPanel.Size = new System.Drawing.Size(896, 513);
            aboutPanel.TabIndex = 31;
            //
            // aboutBottomPanel
            // 
            aboutBottomPanel.BackColor = System.Drawing.Color.OldLace;
            aboutBottomPanel.Controls.Add(this.updateVersionButton);
            aboutBottomPanel.Controls.Add(this.backToMainButton);
            aboutBottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            aboutBottomPanel.Location = new System.Drawing.Point(0, 437);
            aboutBottomPanel.Margin = new System.Windows.Forms.Padding(4);
            aboutBottomPanel.Name = StringTable.GetString(9588);
            aboutBottomPanel.Size = new System.Drawing.Size(896, 76);
            aboutBottomPanel.TabIndex = 31;
            //
            // updateVersionButton
            // 
            updateVersionButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            updateVersionButton.BackColor = System.Drawing.Color.Transparent;
            updateVersionButton.Enabled = false;
            updateVersionButton.Font = new System.Drawing.Font(
            StringTable.GetString(4191), 
            9.75f, 
            System.Drawing.FontStyle.Bold);
            updateVersionButton.ImageKey = StringTable.GetString(4308);
            updateVersionButton.ImageList = mainImageList;
            updateVersionButton.Location = new System.Drawing.Point(750, 17);
            updateVersionButton.Margin = new System.Windows.Forms.Padding(4);
            updateVersionButton.Name = StringTable.GetString(9601);
            updateVersionButton.Size = new System.Drawing.Size(131, 39);
            updateVersionButton.TabIndex = 31;
            updateVersionButton.Text = StringTable.GetString(9628);
            updateVersionButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            updateVersionButton.UseVisualStyleBackColor = false;
            updateVersionButton.Click += new System.EventHandler(this.ValidateRowsAndConvert);
            // 
            // backToMainButton
            // 
            backToMainButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            backToMainButton.BackColor = System.Drawing.Color.Transparent;
            backToMainButton.Font = new System.Drawing.Font(StringTable.GetString(4191), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            backToMainButton.ForeColor = System.Drawing.Color.Black;
            backToMainButton.ImageKey = StringTable.GetString(4308);
            backToMainButton.ImageList = mainImageList;
            backToMainButton.Location = new System.Drawing.Point(607, 17);
            backToMainButton.Margin = new System.Windows.Forms.Padding(4);
            backToMainButton.Name = StringTable.GetString(9643);
            backToMainButton.Size = new System.Drawing.Size(131, 39);
            backToMainButton.TabIndex = 32;
            backToMainButton.Text = StringTable.GetString(4367);
            backToMainButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            backToMainButton.UseVisualStyleBackColor = false;
            backToMainButton.Click += new System.EventHandler(this.BackToMainButton_Click);
            // 
            // systemDetailGroupBox
            // 
            systemDetailGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            systemDetailGroupBox.Controls.Add(this.detailGridView);
            systemDetailGroupBox.Location = new System.Drawing.Point(6, 36);
            systemDetailGroupBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            systemDetailGroupBox.Name = StringTable.GetString(9678);
            systemDetailGroupBox.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            systemDetailGroupBox.Size = new System.Drawing.Size(885, 297);
            systemDetailGroupBox.TabIndex = 7;
            systemDetailGroupBox.TabStop = false;
            systemDetailGroupBox.Text = StringTable.GetString(9715);
            // 
            // detailGridView
            // 
            detailGridView.AllowUserToAddRows = false;
            detailGridView.AllowUserToDeleteRows = false;
            detailGridView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            detailGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            detailGridView.BackgroundColor = System.Drawing.SystemColors.Control;
            detailGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            detailGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            detailGridView.Location = new System.Drawing.Point(19, 27);
            detailGridView.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            detailGridView.MultiSelect = false;
            detailGridView.Name = StringTable.GetString(9788);
            detailGridView.ReadOnly = true;
            detailGridView.RowHeadersVisible = false;
            detailGridView.RowTemplate.Height = 23;
            detailGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            detailGridView.Size = new System.Drawing.Size(846, 255);
            detailGridView.TabIndex = 1;
            detailGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridCellClick);
            // 
            // instructionsPage
            // 
            instructionsPage.Controls.Add(this.relyFewPathCaptionLabel);
            instructionsPage.Controls.Add(this.relyFewPathLinkLabel);
            instructionsPage.Controls.Add(this.supportLabel);
            instructionsPage.Controls.Add(this.supportLinkLabel);
            instructionsPage.Controls.Add(this.relyLibraryLabel);
            instructionsPage.Controls.Add(this.libraryLinkLabel);
            instructionsPage.Controls.Add(this.softwareWebSiteLabel);
            instructionsPage.Controls.Add(this.softwareLabel);
            instructionsPage.Controls.Add(this.productTitleLabel);
            instructionsPage.ImageKey = StringTable.GetString(9813);
            instructionsPage.Location = new System.Drawing.Point(4, 25);
            instructionsPage.Margin = new System.Windows.Forms.Padding(4);
            instructionsPage.Name = StringTable.GetString(9822);
            instructionsPage.Size = new System.Drawing.Size(902, 519);
            instructionsPage.TabIndex = 2;
            instructionsPage.Text = StringTable.GetString(9839);
            instructionsPage.ToolTipText = StringTable.GetString(9850);
            instructionsPage.UseVisualStyleBackColor = true;
            instructionsPage.Click += new System.EventHandler(this.InstructionsPage_Click);
            // 
            // relyFewPathCaptionLabel
            // 
            relyFewPathCaptionLabel.AutoSize = true;
            relyFewPathCaptionLabel.Font = new System.Drawing.Font(StringTable.GetString(4191), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            relyFewPathCaptionLabel.Location = new System.Drawing.Point(39, 191);
            relyFewPathCaptionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            relyFewPathCaptionLabel.Name = StringTable.GetString(9913);
            relyFewPathCaptionLabel.Size = new System.Drawing.Size(68, 17);
            relyFewPathCaptionLabel.TabIndex = 22;
            relyFewPathCaptionLabel.Text = StringTable.GetString(9926);
            // 
            // relyFewPathLinkLabel
            // 
            relyFewPathLinkLabel.AutoSize = true;
            relyFewPathLinkLabel.Font = new System.Drawing.Font(StringTable.GetString(4191), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            relyFewPathLinkLabel.Location = new System.Drawing.Point(141, 190);
            relyFewPathLinkLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            relyFewPathLinkLabel.Name = StringTable.GetString(9943);
            relyFewPathLinkLabel.Size = new System.Drawing.Size(356, 18);
            relyFewPathLinkLabel.TabIndex = 21;
            relyFewPathLinkLabel.TabStop = true;
            relyFewPathLinkLabel.Text = StringTable.GetString(4125);
            relyFewPathLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkWebsite_Click);
            // 
            // supportLabel
            // 
            supportLabel.AutoSize = true;
            supportLabel.Font = new System.Drawing.Font(StringTable.GetString(4191), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            supportLabel.Location = new System.Drawing.Point(39, 233);
            supportLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            supportLabel.Name = StringTable.GetString(9964);
            supportLabel.Size = new System.Drawing.Size(87, 17);
            supportLabel.TabIndex = 20;
            supportLabel.Text = StringTable.GetString(9977);
            // 
            // supportLinkLabel
            // 
            supportLinkLabel.AutoSize = true;
            supportLinkLabel.Font = new System.Drawing.Font(StringTable.GetString(4191), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            supportLinkLabel.Location = new System.Drawing.Point(141, 231);
            supportLinkLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            supportLinkLabel.Name = StringTable.GetString(9998);
            supportLinkLabel.Size = new System.Drawing.Size(221, 18);
            supportLinkLabel.TabIndex = 19;
            supportLinkLabel.TabStop = true;
            supportLinkLabel.Text = StringTable.GetString(10019);
            supportLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.webSiteLink_Click);
            // 
            // relyLibraryLabel
            // 
            relyLibraryLabel.AutoSize = true;
            relyLibraryLabel.Font = new System.Drawing.Font(StringTable.GetString(4191), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            relyLibraryLabel.Location = new System.Drawing.Point(39, 212);
            relyLibraryLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            relyLibraryLabel.Name = StringTable.GetString(10062);
            relyLibraryLabel.Size = new System.Drawing.Size(86, 17);
            relyLibraryLabel.TabIndex = 18;
            relyLibraryLabel.Text = StringTable.GetString(10075);
            // 
            // libraryLinkLabel
            // 
            libraryLinkLabel.AutoSize = true;
            libraryLinkLabel.Font = new System.Drawing.Font(StringTable.GetString(4191), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            libraryLinkLabel.Location = new System.Drawing.Point(141, 210);
            libraryLinkLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            libraryLinkLabel.Name = StringTable.GetString(10096);
            libraryLinkLabel.Size = new System.Drawing.Size(243, 18);
            libraryLinkLabel.TabIndex = 15;
            libraryLinkLabel.TabStop = true;
            libraryLinkLabel.Text = StringTable.GetString(10117);
            libraryLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OpenReadme);
            // 
            // softwareWebSiteLabel
            // 
            softwareWebSiteLabel.AutoSize = true;
            softwareWebSiteLabel.Font = new System.Drawing.Font(StringTable.GetString(4191), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            softwareWebSiteLabel.Location = new System.Drawing.Point(39, 130);
            softwareWebSiteLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            softwareWebSiteLabel.Name = StringTable.GetString(10166);
            softwareWebSiteLabel.Size = new System.Drawing.Size(407, 20);
            softwareWebSiteLabel.TabIndex = 17;
            softwareWebSiteLabel.Text = StringTable.GetString(10179);
            // 
            // softwareLabel
            // 
            softwareLabel.AutoSize = true;
            softwareLabel.Font = new System.Drawing.Font(StringTable.GetString(4191), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            softwareLabel.Location = new System.Drawing.Point(40, 105);
            softwareLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            softwareLabel.Name = StringTable.GetString(10304);
            softwareLabel.Size = new System.Drawing.Size(120, 20);
            softwareLabel.TabIndex = 16;
            softwareLabel.Text = StringTable.GetString(10317);
            softwareLabel.Click += new System.EventHandler(this.SoftwareLabel_Click);
            // 
            // productTitleLabel
            // 
            productTitleLabel.AutoSize = true;
            productTitleLabel.Font = new System.Drawing.Font(StringTable.GetString(4191), 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            productTitleLabel.ForeColor = System.Drawing.Color.FromArgb(
            ((int)(((byte)(56)))), 
            ((int)(((byte)(79)))), 
            ((int)(((byte)(117)))));
            productTitleLabel.Location = new System.Drawing.Point(37, 78);
            productTitleLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            productTitleLabel.Name = StringTable.GetString(10346);
            productTitleLabel.Size = new System.Drawing.Size(336, 25);
            productTitleLabel.TabIndex = 14;
            productTitleLabel.Text = StringTable.GetString(2017);
            // 
            // iconImageList
            // 
            iconImageList.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetString(10359)));
            iconImageList.TransparentColor = System.Drawing.Color.Transparent;
            iconImageList.Images.SetKeyName(0, StringTable.GetString(10410));
            iconImageList.Images.SetKeyName(1, StringTable.GetString(8535));
            iconImageList.Images.SetKeyName(2, StringTable.GetString(10435));
            iconImageList.Images.SetKeyName(3, StringTable.GetString(8589));
            iconImageList.Images.SetKeyName(4, StringTable.GetString(8612));
            iconImageList.Images.SetKeyName(5, StringTable.GetString(8645));
            iconImageList.Images.SetKeyName(6, StringTable.GetString(8666));
            iconImageList.Images.SetKeyName(7, StringTable.GetString(8687));
            iconImageList.Images.SetKeyName(8, StringTable.GetString(8708));
            iconImageList.Images.SetKeyName(9, StringTable.GetString(8727));
            iconImageList.Images.SetKeyName(10, StringTable.GetString(8750));
            iconImageList.Images.SetKeyName(11, StringTable.GetString(8767));
            iconImageList.Images.SetKeyName(12, StringTable.GetString(8784));
            iconImageList.Images.SetKeyName(13, StringTable.GetString(8811));
            iconImageList.Images.SetKeyName(14, StringTable.GetString(8830));
            iconImageList.Images.SetKeyName(15, StringTable.GetString(8851));
            iconImageList.Images.SetKeyName(16, StringTable.GetString(8874));
            iconImageList.Images.SetKeyName(17, StringTable.GetString(8895));
            iconImageList.Images.SetKeyName(18, StringTable.GetString(8924));
            iconImageList.Images.SetKeyName(19, StringTable.GetString(8943));
            iconImageList.Images.SetKeyName(20, StringTable.GetString(8964));
            iconImageList.Images.SetKeyName(21, StringTable.GetString(10477));
            iconImageList.Images.SetKeyName(22, StringTable.GetString(10518));
            // 
            // topPanel
            // 
            topPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            topPanel.AutoSize = true;
            topPanel.BackColor = System.Drawing.Color.Orange;
            topPanel.Controls.Add(this.subTitleLabel);
            topPanel.Controls.Add(this.titleLabel);
            topPanel.Location = new System.Drawing.Point(1, 2);
            topPanel.Margin = new System.Windows.Forms.Padding(4);
            topPanel.Name = StringTable.GetString(10460);
            topPanel.Size = new System.Drawing.Size(932, 112);
            topPanel.TabIndex = 19;
            topPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.TopPanel_Paint);
            // 
            // subTitleLabel
            // 
            subTitleLabel.AutoSize = true;
            subTitleLabel.Font = new System.Drawing.Font(StringTable.GetString(4191), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            subTitleLabel.ForeColor = System.Drawing.Color.White;
            subTitleLabel.Location = new System.Drawing.Point(23, 64);
            subTitleLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            subTitleLabel.Name = StringTable.GetString(10473);
            subTitleLabel.Size = new System.Drawing.Size(526, 20);
            subTitleLabel.TabIndex = 1;
            subTitleLabel.Text = StringTable.GetString(10179);
            // 
            // titleLabel
            // 
            titleLabel.AutoSize = true;
            titleLabel.Font = new System.Drawing.Font(StringTable.GetString(4191), 20.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            titleLabel.ForeColor = System.Drawing.Color.White;
            titleLabel.Location = new System.Drawing.Point(17, 25);
            titleLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            titleLabel.Name = StringTable.GetString(10488);
            titleLabel.Size = new System.Drawing.Size(502, 41);
            titleLabel.TabIndex = 0;
            titleLabel.Text = StringTable.GetString(2017);
            // 
            // moreActionMenuItem
            // 
            moreActionMenuItem.Name = StringTable.GetString(10503);
            moreActionMenuItem.Size = new System.Drawing.Size(32, 19);
            moreActionMenuItem.Click += new System.EventHandler(this.MoreActionMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = StringTable.GetString(10550);
            toolStripSeparator3.Size = new System.Drawing.Size(210, 6);
            toolStripSeparator3.Click += new System.EventHandler(this.ToolStripSeparator3_Click);
            // 
            // nonDeepMenuItem
            // 
            nonDeepMenuItem.Name = StringTable.GetString(10589);
            nonDeepMenuItem.Size = new System.Drawing.Size(32, 19);
            nonDeepMenuItem.Click += new System.EventHandler(this.NonDeepMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = StringTable.GetString(10630);
            toolStripSeparator4.Size = new System.Drawing.Size(210, 6);
            toolStripSeparator4.Click += new System.EventHandler(this.ToolStripSeparator4_Click);
            // 
            // addIndexToolStripMenuItem
            // 
            addIndexToolStripMenuItem.Name = StringTable.GetString(10669);
            addIndexToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            addIndexToolStripMenuItem.Click += new System.EventHandler(this.AddIndexToolStripMenuItem_Click);
            // 
            // addIndexMenuItem
            // 
            addIndexMenuItem.Name = StringTable.GetString(10734);
            addIndexMenuItem.Size = new System.Drawing.Size(32, 19);
            addIndexMenuItem.Click += new System.EventHandler(this.AddIndexMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = StringTable.GetString(10827);
            toolStripSeparator1.Size = new System.Drawing.Size(210, 6);
            toolStripSeparator1.Click += new System.EventHandler(this.ToolStripSeparator1_Click);
            // 
            // refreshMenuItem
            // 
            refreshMenuItem.Name = StringTable.GetString(10866);
            refreshMenuItem.Size = new System.Drawing.Size(32, 19);
            refreshMenuItem.Click += new System.EventHandler(this.RefreshMenuItem_Click);
            // 
            // deleteMenuItem
            // 
            deleteMenuItem.Name = StringTable.GetString(10943);
            deleteMenuItem.Size = new System.Drawing.Size(32, 19);
            deleteMenuItem.Click += new System.EventHandler(this.DeleteMenuItem_Click);
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Name = StringTable.GetString(10998);
            contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            contextMenuStrip1.ShowImageMargin = false;
            contextMenuStrip1.Size = new System.Drawing.Size(36, 4);
            contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // saveFileDialog1
            // 
            saveFileDialog1.Filter = StringTable.GetString(11013);
            // 
            // openFileDialog1
            // 
            openFileDialog1.FileName = StringTable.GetString(11044);
            // 
            // mainWorker
            // 
            mainWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ExtractArchiveWork);
            // 
            // processWorker
            // 
            processWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ConvertWorker_DoWork);
            // 
            // openFileDialog2
            // 
            openFileDialog2.Filter = StringTable.GetString(11075);
            openFileDialog2.Multiselect = true;
            // 
            // nameColumn
            // 
            nameColumn.HeaderText = StringTable.GetString(11106);
            nameColumn.Name = StringTable.GetString(11125);
            nameColumn.ReadOnly = true;
            nameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            nameColumn.Width = 180;
            // 
            // pathColumn
            // 
            pathColumn.HeaderText = StringTable.GetString(11144);
            pathColumn.Name = StringTable.GetString(11173);
            pathColumn.ReadOnly = true;
            pathColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            pathColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            pathColumn.Width = 450;
            // 
            // actionColumn
            // 
            actionColumn.HeaderText = StringTable.GetString(11196);
            actionColumn.Name = StringTable.GetString(11209);
            actionColumn.ReadOnly = true;
            actionColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            actionColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // contextMenuStrip2
            // 
            contextMenuStrip2.Name = StringTable.GetString(11234);
            contextMenuStrip2.Size = new System.Drawing.Size(61, 4);
            // 
            // btnSelectFormat
            // 
            btnSelectFormat.Name = "btnSelectFormat";
            btnSelectFormat.Visible = false;
            // 
            // button10
            // 
            button10.Name = "button10";
            button10.Visible = false;
            // 
            // mrgnxt
            // 
            mrgnxt.Name = "mrgnxt";
            mrgnxt.Visible = false;
            // 
            // mrgprev
            // 
            mrgprev.Name = "mrgprev";
            mrgprev.Visible = false;
            // 
            // prevbutton
            // 
            prevbutton.Name = "prevbutton";
            prevbutton.Visible = false;
            // 
            // importToRootFolderCheckBox
            // 
            importToRootFolderCheckBox.Name = "importToRootFolderCheckBox";
            importToRootFolderCheckBox.Visible = false;
            // 
            // cbEmlFormat
            // 
            cbEmlFormat.Name = "cbEmlFormat";
            cbEmlFormat.Visible = false;
            // 
            // cbFolders
            // 
            cbFolders.Name = "cbFolders";
            cbFolders.Visible = false;
            // 
            // cbIncludeSpecialChar
            // 
            cbIncludeSpecialChar.Name = "cbIncludeSpecialChar";
            cbIncludeSpecialChar.Visible = false;
            // 
            // cbLogin
            // 
            cbLogin.Name = "cbLogin";
            cbLogin.Visible = false;
            // 
            // cbNSF
            // 
            cbNSF.Name = "cbNSF";
            cbNSF.Visible = false;
            // 
            // cbNSFName
            // 
            cbNSFName.Name = "cbNSFName";
            cbNSFName.Visible = false;
            // 
            // cbPST
            // 
            cbPST.Name = "cbPST";
            cbPST.Visible = false;
            // 
            // cbRemoveDuplicateMails
            // 
            cbRemoveDuplicateMails.Name = "cbRemoveDuplicateMails";
            cbRemoveDuplicateMails.Visible = false;
            // 
            // checkBoxAdvancedOptions
            // 
            checkBoxAdvancedOptions.Name = "checkBoxAdvancedOptions";
            checkBoxAdvancedOptions.Visible = false;
            // 
            // checkBoxExportToExchange
            // 
            checkBoxExportToExchange.Name = "checkBoxExportToExchange";
            checkBoxExportToExchange.Visible = false;
            // 
            // checkbox1
            // 
            checkbox1.Name = "checkbox1";
            checkbox1.Visible = false;
            // 
            // chkExportType1
            // 
            chkExportType1.Name = "chkExportType1";
            chkExportType1.Visible = false;
            // 
            // cmbSaveOption
            // 
            cmbSaveOption.Name = "cmbSaveOption";
            cmbSaveOption.Visible = false;
            // 
            // dodDominoFormat
            // 
            dodDominoFormat.Name = "dodDominoFormat";
            dodDominoFormat.Visible = false;
            // 
            // cbCRLF
            // 
            cbCRLF.Name = "cbCRLF";
            cbCRLF.Visible = false;
            // 
            // cbCRLFS
            // 
            cbCRLFS.Name = "cbCRLFS";
            cbCRLFS.Visible = false;
            // 
            // panelExportToExchange
            // 
            panelExportToExchange.Name = "panelExportToExchange";
            panelExportToExchange.Visible = false;
            // 
            // panelSelectFormat
            // 
            panelSelectFormat.Name = "panelSelectFormat";
            panelSelectFormat.Visible = false;
            // 
            // groupBox3
            // 
            groupBox3.Name = "groupBox3";
            groupBox3.Visible = false;
            // 
            // grpAdvancedOptions
            // 
            grpAdvancedOptions.Name = "grpAdvancedOptions";
            grpAdvancedOptions.Visible = false;
            // 
            // labCopyingFolder
            // 
            labCopyingFolder.Name = "labCopyingFolder";
            labCopyingFolder.Visible = false;
            // 
            // label8
            // 
            label8.Name = "label8";
            label8.Visible = false;
            // 
            // label11
            // 
            label11.Name = "label11";
            label11.Visible = false;
            // 
            // label13
            // 
            label13.Name = "label13";
            label13.Visible = false;
            // 
            // label14
            // 
            label14.Name = "label14";
            label14.Visible = false;
            // 
            // label15
            // 
            label15.Name = "label15";
            label15.Visible = false;
            // 
            // label16
            // 
            label16.Name = "label16";
            label16.Visible = false;
            // 
            // labelDirAttach
            // 
            labelDirAttach.Name = "labelDirAttach";
            labelDirAttach.Visible = false;
            // 
            // labelExportMailFolders
            // 
            labelExportMailFolders.Name = "labelExportMailFolders";
            labelExportMailFolders.Visible = false;
            // 
            // labelExportType
            // 
            labelExportType.Name = "labelExportType";
            labelExportType.Visible = false;
            // 
            // labelOptions
            // 
            labelOptions.Name = "labelOptions";
            labelOptions.Visible = false;
            // 
            // labelOutMailDirectory
            // 
            labelOutMailDirectory.Name = "labelOutMailDirectory";
            labelOutMailDirectory.Visible = false;
            // 
            // lblAdvancedSettings
            // 
            lblAdvancedSettings.Name = "lblAdvancedSettings";
            lblAdvancedSettings.Visible = false;
            // 
            // lblAdvancedTitle
            // 
            lblAdvancedTitle.Name = "lblAdvancedTitle";
            lblAdvancedTitle.Visible = false;
            // 
            // lblApp
            // 
            lblApp.Name = "lblApp";
            lblApp.Visible = false;
            // 
            // lblBrowseError
            // 
            lblBrowseError.Name = "lblBrowseError";
            lblBrowseError.Visible = false;
            // 
            // lblDominoVersion
            // 
            lblDominoVersion.Name = "lblDominoVersion";
            lblDominoVersion.Visible = false;
            // 
            // lblSaveOption
            // 
            lblSaveOption.Name = "lblSaveOption";
            lblSaveOption.Visible = false;
            // 
            // line
            // 
            line.Name = "line";
            line.Visible = false;
            // 
            // mrgLabel
            // 
            mrgLabel.Name = "mrgLabel";
            mrgLabel.Visible = false;
            // 
            // pictureBox2
            // 
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Visible = false;
            // 
            // pictureBox4
            // 
            pictureBox4.Name = "pictureBox4";
            pictureBox4.Visible = false;
            // 
            // pictureBox6
            // 
            pictureBox6.Name = "pictureBox6";
            pictureBox6.Visible = false;
            // 
            // pictureBox13
            // 
            pictureBox13.Name = "pictureBox13";
            pictureBox13.Visible = false;
            // 
            // pictureBox18
            // 
            pictureBox18.Name = "pictureBox18";
            pictureBox18.Visible = false;
            // 
            // pictureBox22
            // 
            pictureBox22.Name = "pictureBox22";
            pictureBox22.Visible = false;
            // 
            // rbPST
            // 
            rbPST.Name = "rbPST";
            rbPST.Visible = false;
            // 
            // rdbTargetFile
            // 
            rdbTargetFile.Name = "rdbTargetFile";
            rdbTargetFile.Visible = false;
            // 
            // rdbTargetFolder
            // 
            rdbTargetFolder.Name = "rdbTargetFolder";
            rdbTargetFolder.Checked = true;
            rdbTargetFolder.Visible = false;
            // 
            // dodDominoVersion
            // 
            dodDominoVersion.Name = "dodDominoVersion";
            dodDominoVersion.Visible = false;
            // 
            // textBox1
            // 
            textBox1.Name = "textBox1";
            textBox1.Visible = false;
            // 
            // textbox1
            // 
            textbox1.Name = "textbox1";
            textbox1.Visible = false;
            // 
            // txtAttachmentsFolder
            // 
            txtAttachmentsFolder.Name = "txtAttachmentsFolder";
            txtAttachmentsFolder.Visible = false;
            // 
            // txtMailOutputFolder
            // 
            txtMailOutputFolder.Name = "txtMailOutputFolder";
            txtMailOutputFolder.Visible = false;
            // 
            // MainWindow
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(928, 683);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.mainTabControl);
            this.Icon = (System.Drawing.Icon)(resources.GetObject(StringTable.GetString(11267)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(861, 702);
            this.Name = StringTable.GetString(11288);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringTable.GetString(9839);
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.MainWindow_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_FormClosing);
            this.Load += new System.EventHandler(this.MainWindow_Load);
            this.ResizeBegin += new System.EventHandler(this.MainWindow_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.MainWindow_ResizeEnd);
            this.SizeChanged += new System.EventHandler(this.MainWindow_SizeChanged);
            mainTabControl.ResumeLayout(false);
            settingPage.ResumeLayout(false);
            settingPage.PerformLayout();
            convertMailboxPanel.ResumeLayout(false);
            convertMailboxPanel.PerformLayout();
            convertSourceOptionPanel.ResumeLayout(false);
            convertSourceOptionPanel.PerformLayout();
            initConfigGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.welcomePictureBox)).EndInit();
            shortcutPanel.ResumeLayout(false);
            shortcutPanel.PerformLayout();
            bottomPanel.ResumeLayout(false);
            aboutTabPage.ResumeLayout(false);
            aboutPanel.ResumeLayout(false);
            aboutBottomPanel.ResumeLayout(false);
            systemDetailGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.detailGridView)).EndInit();
            instructionsPage.ResumeLayout(false);
            instructionsPage.PerformLayout();
            topPanel.ResumeLayout(false);
            topPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox extractedCheckBox;
        private System.Windows.Forms.Label selectPathLabel;
        private System.Windows.Forms.CheckBox sourceNsfExtractedCheckBox;
        private System.Windows.Forms.CheckBox doubleEscapeCheckBox;
        private System.Windows.Forms.TextBox notesPasswordFileTextBox;
        private System.Windows.Forms.Label selectPathTextLabel;
        private System.Windows.Forms.TextBox notesPathTextBox;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.Label fileNameQualifyLabel;
        private System.Windows.Forms.CheckBox fileNameCheckBox;
        private System.Windows.Forms.ComboBox monthAsPathComboBox;
        private System.Windows.Forms.ComboBox typeOfPathComboBox;
        private System.Windows.Forms.CheckBox indexPathCheckBox;
        private System.Windows.Forms.CheckBox mailPathCheckBox;
        private System.Windows.Forms.CheckBox convertMailboxToPstCheckBox;
        private System.Windows.Forms.GroupBox initConfigGroupBox;
        private System.Windows.Forms.Button finishButton;
        private System.Windows.Forms.Label mailCursorMandatoryLabel;
        private System.Windows.Forms.TextBox mailCursorPathTextBox;
        private System.Windows.Forms.Label moreInfoLabel;
        private System.Windows.Forms.CheckBox rememberSettingCheckBox;
        private System.Windows.Forms.Label accessNotesEnvLabel;
        private System.Windows.Forms.Button authenticateNotesEnvButton;
        private System.Windows.Forms.Label sideLabel;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Label subTitleLabel;
        private System.Windows.Forms.Button btnSelectFormat;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button mrgnxt;
        private System.Windows.Forms.Button mrgprev;
        private System.Windows.Forms.Button prevbutton;
        private System.Windows.Forms.CheckBox importToRootFolderCheckBox;
        private System.Windows.Forms.CheckBox cbEmlFormat;
        private System.Windows.Forms.CheckBox cbFolders;
        private System.Windows.Forms.CheckBox cbIncludeSpecialChar;
        private System.Windows.Forms.CheckBox cbLogin;
        private System.Windows.Forms.CheckBox cbNSF;
        private System.Windows.Forms.CheckBox cbNSFName;
        private System.Windows.Forms.CheckBox cbPST;
        private System.Windows.Forms.CheckBox cbRemoveDuplicateMails;
        private System.Windows.Forms.CheckBox checkBoxAdvancedOptions;
        private System.Windows.Forms.CheckBox checkBoxExportToExchange;
        private System.Windows.Forms.CheckBox checkbox1;
        private System.Windows.Forms.CheckBox chkExportType1;
        private System.Windows.Forms.ComboBox cmbSaveOption;
        private System.Windows.Forms.ComboBox dodDominoFormat;
        private System.Windows.Forms.TabControl cbCRLF;
        private System.Windows.Forms.Panel cbCRLFS;
        private System.Windows.Forms.Panel panelExportToExchange;
        private System.Windows.Forms.Panel panelSelectFormat;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox grpAdvancedOptions;
        private System.Windows.Forms.Label labCopyingFolder;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label labelDirAttach;
        private System.Windows.Forms.Label labelExportMailFolders;
        private System.Windows.Forms.Label labelExportType;
        private System.Windows.Forms.Label labelOptions;
        private System.Windows.Forms.Label labelOutMailDirectory;
        private System.Windows.Forms.Label lblAdvancedSettings;
        private System.Windows.Forms.Label lblAdvancedTitle;
        private System.Windows.Forms.Label lblApp;
        private System.Windows.Forms.Label lblBrowseError;
        private System.Windows.Forms.Label lblDominoVersion;
        private System.Windows.Forms.Label lblSaveOption;
        private System.Windows.Forms.Label line;
        private System.Windows.Forms.Label mrgLabel;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox13;
        private System.Windows.Forms.PictureBox pictureBox18;
        private System.Windows.Forms.PictureBox pictureBox22;
        private System.Windows.Forms.RadioButton rbPST;
        private System.Windows.Forms.RadioButton rdbTargetFile;
        private System.Windows.Forms.RadioButton rdbTargetFolder;
        private System.Windows.Forms.TextBox dodDominoVersion;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textbox1;
        private System.Windows.Forms.TextBox txtAttachmentsFolder;
        private System.Windows.Forms.TextBox txtMailOutputFolder;
    }
}
