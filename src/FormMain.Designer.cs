namespace GenericManufacturingTest
{
    public partial class FormMain
    {
        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripDropDownButtonSettings = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItemWorkOrderDirectory = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemScreenshotDirectory = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemHideVnaSoftware = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemShowVnaSoftware = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.screenshotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPrintThisScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemSaveVnaScreenshot = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPrintVnaScreenshot = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemAdvanced = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripStatusDate = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelVnaInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelSpacer = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelVersion = new System.Windows.Forms.ToolStripStatusLabel();
            this.readyTimer = new System.Windows.Forms.Timer(this.components);
            this.updateTimer = new System.Windows.Forms.Timer(this.components);
            this.groupBoxWorkOrder = new System.Windows.Forms.GroupBox();
            this.checkBoxAutoPrintVnaScreenshots = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoIncrementDeviceSerialNumber = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoSaveVnaScreenshots = new System.Windows.Forms.CheckBox();
            this.checkBoxItar = new System.Windows.Forms.CheckBox();
            this.textBoxWorkOrderNumber = new System.Windows.Forms.TextBox();
            this.comboBoxPartNumber = new System.Windows.Forms.ComboBox();
            this.labelWorkOrder = new System.Windows.Forms.Label();
            this.labelOperatorId = new System.Windows.Forms.Label();
            this.labelPartNumber = new System.Windows.Forms.Label();
            this.textBoxOperatorId = new System.Windows.Forms.TextBox();
            this.buttonCalibrate = new System.Windows.Forms.Button();
            this.buttonOpenWorkOrder = new System.Windows.Forms.Button();
            this.buttonTestDevice = new System.Windows.Forms.Button();
            this.groupBoxTests = new System.Windows.Forms.GroupBox();
            this.labelTestsPassedHeading = new System.Windows.Forms.Label();
            this.labelRetestsPassedHeading = new System.Windows.Forms.Label();
            this.progressBarPercentRetestsPassed = new System.Windows.Forms.ProgressBar();
            this.labelSerialNumber = new System.Windows.Forms.Label();
            this.textBoxSerialNumber = new System.Windows.Forms.TextBox();
            this.progressBarPercentTestsPassed = new System.Windows.Forms.ProgressBar();
            this.labelPercentRetestsPassed = new System.Windows.Forms.Label();
            this.labelRetestsPassed = new System.Windows.Forms.Label();
            this.labelDevicesRetested = new System.Windows.Forms.Label();
            this.labelPercentageTestsPassed = new System.Windows.Forms.Label();
            this.labelTestsFailed = new System.Windows.Forms.Label();
            this.labelTestsPassed = new System.Windows.Forms.Label();
            this.labelRetestsFailed = new System.Windows.Forms.Label();
            this.labelDevicesTested = new System.Windows.Forms.Label();
            this.toolStripDate = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBoxIndicators = new System.Windows.Forms.GroupBox();
            this.labelWorkOrderOpened = new System.Windows.Forms.Label();
            this.pictureBoxWorkOrderOpened = new System.Windows.Forms.PictureBox();
            this.pictureBoxVnaCalibrated = new System.Windows.Forms.PictureBox();
            this.labelVnaCalibrated = new System.Windows.Forms.Label();
            this.labelDeviceSpecificationLoaded = new System.Windows.Forms.Label();
            this.labelVnaConfigured = new System.Windows.Forms.Label();
            this.pictureBoxDeviceSpecificationLoaded = new System.Windows.Forms.PictureBox();
            this.pictureBoxVnaConfigured = new System.Windows.Forms.PictureBox();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageTest = new System.Windows.Forms.TabPage();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBoxPage1 = new System.Windows.Forms.PictureBox();
            this.buttonCloseWorkOrder = new System.Windows.Forms.Button();
            this.groupBoxInstructions = new System.Windows.Forms.GroupBox();
            this.labelInstructions = new System.Windows.Forms.Label();
            this.textBoxInstructions = new System.Windows.Forms.TextBox();
            this.tabPageDeviceSpec = new System.Windows.Forms.TabPage();
            this.splitContainerDeviceSpec = new System.Windows.Forms.SplitContainer();
            this.dataGridViewDeviceSpec = new System.Windows.Forms.DataGridView();
            this.textBoxVnaConfigScpiCommands = new System.Windows.Forms.TextBox();
            this.tabPageResults = new System.Windows.Forms.TabPage();
            this.groupBoxResultsWorkOrder = new System.Windows.Forms.GroupBox();
            this.labelPathToWorkOrderDirectory = new System.Windows.Forms.Label();
            this.textWorkOrderFolderPath = new System.Windows.Forms.TextBox();
            this.buttonOpenWorkOrderDirectory = new System.Windows.Forms.Button();
            this.labelResultsFile = new System.Windows.Forms.Label();
            this.textBoxYieldFilePath = new System.Windows.Forms.TextBox();
            this.textBoxResultsFilePath = new System.Windows.Forms.TextBox();
            this.labelYieldFile = new System.Windows.Forms.Label();
            this.groupBoxResultsScreenshots = new System.Windows.Forms.GroupBox();
            this.buttonOpenScreenshotDirectory = new System.Windows.Forms.Button();
            this.labelScreenshotDirectory = new System.Windows.Forms.Label();
            this.textBoxScreenshotFolderPath = new System.Windows.Forms.TextBox();
            this.tabPageLog = new System.Windows.Forms.TabPage();
            this.buttonClearLog = new System.Windows.Forms.Button();
            this.buttonSaveLog = new System.Windows.Forms.Button();
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.tabPageSettings = new System.Windows.Forms.TabPage();
            this.groupBoxTestSettings = new System.Windows.Forms.GroupBox();
            this.checkBoxSaveTestResults = new System.Windows.Forms.CheckBox();
            this.groupBoxDirectoriesSettings = new System.Windows.Forms.GroupBox();
            this.textBoxItarResultsParentDirectory = new System.Windows.Forms.TextBox();
            this.buttonBrowseItarResultsParentDirectory = new System.Windows.Forms.Button();
            this.labelItarResultsParentDirectory = new System.Windows.Forms.Label();
            this.textBoxResultsParentDirectory = new System.Windows.Forms.TextBox();
            this.buttonBrowseResultsParentDirectory = new System.Windows.Forms.Button();
            this.labelResultsParentDirectory = new System.Windows.Forms.Label();
            this.textBoxSpecFileDirectory = new System.Windows.Forms.TextBox();
            this.textBoxCalibrationPhotosDirectory = new System.Windows.Forms.TextBox();
            this.buttonBrowseSpecFileDirectory = new System.Windows.Forms.Button();
            this.buttonBrowseCalibrationPhotosDirectory = new System.Windows.Forms.Button();
            this.labelSpecFileDirectory = new System.Windows.Forms.Label();
            this.labelCalibrationPhotosDirectory = new System.Windows.Forms.Label();
            this.groupBoxVnaNetworkSettings = new System.Windows.Forms.GroupBox();
            this.buttonDefaultTcpSettings = new System.Windows.Forms.Button();
            this.textBoxPort = new System.Windows.Forms.TextBox();
            this.labelIP = new System.Windows.Forms.Label();
            this.textBoxIP = new System.Windows.Forms.TextBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.folderBrowserDialogSpecFileDirectory = new System.Windows.Forms.FolderBrowserDialog();
            this.saveFileDialogVnaScreenshot = new System.Windows.Forms.SaveFileDialog();
            this.folderBrowserDialogCalPhotosDirectory = new System.Windows.Forms.FolderBrowserDialog();
            this.panelLogo = new System.Windows.Forms.Panel();
            this.labelPassFailResult = new System.Windows.Forms.Label();
            this.saveFileDialogLog = new System.Windows.Forms.SaveFileDialog();
            this.folderBrowserDialogResultsParentDirectory = new System.Windows.Forms.FolderBrowserDialog();
            this.folderBrowserDialogItarResultsParentDirectory = new System.Windows.Forms.FolderBrowserDialog();
            this.statusStrip.SuspendLayout();
            this.groupBoxWorkOrder.SuspendLayout();
            this.groupBoxTests.SuspendLayout();
            this.groupBoxIndicators.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWorkOrderOpened)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVnaCalibrated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDeviceSpecificationLoaded)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVnaConfigured)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPageTest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPage1)).BeginInit();
            this.groupBoxInstructions.SuspendLayout();
            this.tabPageDeviceSpec.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerDeviceSpec)).BeginInit();
            this.splitContainerDeviceSpec.Panel1.SuspendLayout();
            this.splitContainerDeviceSpec.Panel2.SuspendLayout();
            this.splitContainerDeviceSpec.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDeviceSpec)).BeginInit();
            this.tabPageResults.SuspendLayout();
            this.groupBoxResultsWorkOrder.SuspendLayout();
            this.groupBoxResultsScreenshots.SuspendLayout();
            this.tabPageLog.SuspendLayout();
            this.tabPageSettings.SuspendLayout();
            this.groupBoxTestSettings.SuspendLayout();
            this.groupBoxDirectoriesSettings.SuspendLayout();
            this.groupBoxVnaNetworkSettings.SuspendLayout();
            this.panelLogo.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButtonSettings,
            this.toolStripStatusDate,
            this.toolStripStatusTime,
            this.toolStripStatusLabelVnaInfo,
            this.toolStripStatusLabelSpacer,
            this.toolStripStatusLabelVersion});
            this.statusStrip.Location = new System.Drawing.Point(0, 627);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(844, 25);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.TabIndex = 26;
            // 
            // toolStripDropDownButtonSettings
            // 
            this.toolStripDropDownButtonSettings.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripDropDownButtonSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButtonSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemWorkOrderDirectory,
            this.toolStripMenuItemScreenshotDirectory,
            this.toolStripSeparator1,
            this.toolStripMenuItemHideVnaSoftware,
            this.toolStripMenuItemShowVnaSoftware,
            this.toolStripSeparator2,
            this.screenshotToolStripMenuItem,
            this.toolStripSeparator3,
            this.toolStripMenuItemAdvanced});
            this.toolStripDropDownButtonSettings.Image = global::GenericManufacturingTest.Properties.Resources.settings;
            this.toolStripDropDownButtonSettings.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripDropDownButtonSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButtonSettings.Name = "toolStripDropDownButtonSettings";
            this.toolStripDropDownButtonSettings.ShowDropDownArrow = false;
            this.toolStripDropDownButtonSettings.Size = new System.Drawing.Size(20, 23);
            this.toolStripDropDownButtonSettings.Text = "Settings";
            this.toolStripDropDownButtonSettings.ToolTipText = "Settings";
            this.toolStripDropDownButtonSettings.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripDropDownButtonSettings_DropDownItemClicked);
            // 
            // toolStripMenuItemWorkOrderDirectory
            // 
            this.toolStripMenuItemWorkOrderDirectory.Name = "toolStripMenuItemWorkOrderDirectory";
            this.toolStripMenuItemWorkOrderDirectory.Size = new System.Drawing.Size(218, 22);
            this.toolStripMenuItemWorkOrderDirectory.Text = "Open &Work Order Directory";
            // 
            // toolStripMenuItemScreenshotDirectory
            // 
            this.toolStripMenuItemScreenshotDirectory.Name = "toolStripMenuItemScreenshotDirectory";
            this.toolStripMenuItemScreenshotDirectory.Size = new System.Drawing.Size(218, 22);
            this.toolStripMenuItemScreenshotDirectory.Text = "Open &Screenshot Directory";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(215, 6);
            // 
            // toolStripMenuItemHideVnaSoftware
            // 
            this.toolStripMenuItemHideVnaSoftware.Name = "toolStripMenuItemHideVnaSoftware";
            this.toolStripMenuItemHideVnaSoftware.Size = new System.Drawing.Size(218, 22);
            this.toolStripMenuItemHideVnaSoftware.Text = "Hide &VNA Software";
            // 
            // toolStripMenuItemShowVnaSoftware
            // 
            this.toolStripMenuItemShowVnaSoftware.Name = "toolStripMenuItemShowVnaSoftware";
            this.toolStripMenuItemShowVnaSoftware.Size = new System.Drawing.Size(218, 22);
            this.toolStripMenuItemShowVnaSoftware.Text = "Show &VNA Software";
            this.toolStripMenuItemShowVnaSoftware.Visible = false;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(215, 6);
            // 
            // screenshotToolStripMenuItem
            // 
            this.screenshotToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemPrintThisScreen,
            this.toolStripSeparator4,
            this.toolStripMenuItemSaveVnaScreenshot,
            this.toolStripMenuItemPrintVnaScreenshot});
            this.screenshotToolStripMenuItem.Name = "screenshotToolStripMenuItem";
            this.screenshotToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.screenshotToolStripMenuItem.Text = "Screenshot";
            this.screenshotToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.screenshotToolStripMenuItem_DropDownItemClicked);
            // 
            // toolStripMenuItemPrintThisScreen
            // 
            this.toolStripMenuItemPrintThisScreen.Name = "toolStripMenuItemPrintThisScreen";
            this.toolStripMenuItemPrintThisScreen.Size = new System.Drawing.Size(187, 22);
            this.toolStripMenuItemPrintThisScreen.Text = "&Print This Screen";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(184, 6);
            // 
            // toolStripMenuItemSaveVnaScreenshot
            // 
            this.toolStripMenuItemSaveVnaScreenshot.Name = "toolStripMenuItemSaveVnaScreenshot";
            this.toolStripMenuItemSaveVnaScreenshot.Size = new System.Drawing.Size(187, 22);
            this.toolStripMenuItemSaveVnaScreenshot.Text = "Save V&NA Screenshot";
            // 
            // toolStripMenuItemPrintVnaScreenshot
            // 
            this.toolStripMenuItemPrintVnaScreenshot.Name = "toolStripMenuItemPrintVnaScreenshot";
            this.toolStripMenuItemPrintVnaScreenshot.Size = new System.Drawing.Size(187, 22);
            this.toolStripMenuItemPrintVnaScreenshot.Text = "Print VN&A Screenshot";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(215, 6);
            // 
            // toolStripMenuItemAdvanced
            // 
            this.toolStripMenuItemAdvanced.Name = "toolStripMenuItemAdvanced";
            this.toolStripMenuItemAdvanced.Size = new System.Drawing.Size(218, 22);
            this.toolStripMenuItemAdvanced.Text = "&Advanced ";
            // 
            // toolStripStatusDate
            // 
            this.toolStripStatusDate.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusDate.Margin = new System.Windows.Forms.Padding(5, 3, 0, 2);
            this.toolStripStatusDate.Name = "toolStripStatusDate";
            this.toolStripStatusDate.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.toolStripStatusDate.Size = new System.Drawing.Size(153, 20);
            this.toolStripStatusDate.Text = "Date: 2016-05-27 (May)";
            // 
            // toolStripStatusTime
            // 
            this.toolStripStatusTime.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusTime.Margin = new System.Windows.Forms.Padding(5, 3, 0, 2);
            this.toolStripStatusTime.Name = "toolStripStatusTime";
            this.toolStripStatusTime.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.toolStripStatusTime.Size = new System.Drawing.Size(133, 20);
            this.toolStripStatusTime.Text = "Time: 10:39:10 (AM)";
            // 
            // toolStripStatusLabelVnaInfo
            // 
            this.toolStripStatusLabelVnaInfo.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabelVnaInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabelVnaInfo.Margin = new System.Windows.Forms.Padding(5, 3, 0, 2);
            this.toolStripStatusLabelVnaInfo.Name = "toolStripStatusLabelVnaInfo";
            this.toolStripStatusLabelVnaInfo.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.toolStripStatusLabelVnaInfo.Size = new System.Drawing.Size(32, 20);
            this.toolStripStatusLabelVnaInfo.Text = "     ";
            // 
            // toolStripStatusLabelSpacer
            // 
            this.toolStripStatusLabelSpacer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabelSpacer.Name = "toolStripStatusLabelSpacer";
            this.toolStripStatusLabelSpacer.Size = new System.Drawing.Size(442, 20);
            this.toolStripStatusLabelSpacer.Spring = true;
            // 
            // toolStripStatusLabelVersion
            // 
            this.toolStripStatusLabelVersion.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabelVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabelVersion.ForeColor = System.Drawing.SystemColors.GrayText;
            this.toolStripStatusLabelVersion.Margin = new System.Windows.Forms.Padding(5, 3, 0, 2);
            this.toolStripStatusLabelVersion.Name = "toolStripStatusLabelVersion";
            this.toolStripStatusLabelVersion.Size = new System.Drawing.Size(29, 20);
            this.toolStripStatusLabelVersion.Text = "v ---";
            this.toolStripStatusLabelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // readyTimer
            // 
            this.readyTimer.Interval = 1000;
            this.readyTimer.Tick += new System.EventHandler(this.readyTimer_Tick);
            // 
            // updateTimer
            // 
            this.updateTimer.Interval = 1000;
            this.updateTimer.Tick += new System.EventHandler(this.updateTimer_Tick);
            // 
            // groupBoxWorkOrder
            // 
            this.groupBoxWorkOrder.Controls.Add(this.checkBoxAutoPrintVnaScreenshots);
            this.groupBoxWorkOrder.Controls.Add(this.checkBoxAutoIncrementDeviceSerialNumber);
            this.groupBoxWorkOrder.Controls.Add(this.checkBoxAutoSaveVnaScreenshots);
            this.groupBoxWorkOrder.Controls.Add(this.checkBoxItar);
            this.groupBoxWorkOrder.Controls.Add(this.textBoxWorkOrderNumber);
            this.groupBoxWorkOrder.Controls.Add(this.comboBoxPartNumber);
            this.groupBoxWorkOrder.Controls.Add(this.labelWorkOrder);
            this.groupBoxWorkOrder.Controls.Add(this.labelOperatorId);
            this.groupBoxWorkOrder.Controls.Add(this.labelPartNumber);
            this.groupBoxWorkOrder.Controls.Add(this.textBoxOperatorId);
            this.groupBoxWorkOrder.Location = new System.Drawing.Point(262, 3);
            this.groupBoxWorkOrder.Name = "groupBoxWorkOrder";
            this.groupBoxWorkOrder.Size = new System.Drawing.Size(312, 276);
            this.groupBoxWorkOrder.TabIndex = 0;
            this.groupBoxWorkOrder.TabStop = false;
            // 
            // checkBoxAutoPrintVnaScreenshots
            // 
            this.checkBoxAutoPrintVnaScreenshots.AutoSize = true;
            this.checkBoxAutoPrintVnaScreenshots.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAutoPrintVnaScreenshots.Location = new System.Drawing.Point(7, 230);
            this.checkBoxAutoPrintVnaScreenshots.Name = "checkBoxAutoPrintVnaScreenshots";
            this.checkBoxAutoPrintVnaScreenshots.Size = new System.Drawing.Size(192, 20);
            this.checkBoxAutoPrintVnaScreenshots.TabIndex = 6;
            this.checkBoxAutoPrintVnaScreenshots.Text = "Auto Print VNA Screenshots";
            this.checkBoxAutoPrintVnaScreenshots.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoIncrementDeviceSerialNumber
            // 
            this.checkBoxAutoIncrementDeviceSerialNumber.AutoSize = true;
            this.checkBoxAutoIncrementDeviceSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAutoIncrementDeviceSerialNumber.Location = new System.Drawing.Point(7, 188);
            this.checkBoxAutoIncrementDeviceSerialNumber.Name = "checkBoxAutoIncrementDeviceSerialNumber";
            this.checkBoxAutoIncrementDeviceSerialNumber.Size = new System.Drawing.Size(250, 20);
            this.checkBoxAutoIncrementDeviceSerialNumber.TabIndex = 4;
            this.checkBoxAutoIncrementDeviceSerialNumber.Text = "Auto Increment Device Serial Number";
            this.checkBoxAutoIncrementDeviceSerialNumber.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoSaveVnaScreenshots
            // 
            this.checkBoxAutoSaveVnaScreenshots.AutoSize = true;
            this.checkBoxAutoSaveVnaScreenshots.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAutoSaveVnaScreenshots.Location = new System.Drawing.Point(7, 209);
            this.checkBoxAutoSaveVnaScreenshots.Name = "checkBoxAutoSaveVnaScreenshots";
            this.checkBoxAutoSaveVnaScreenshots.Size = new System.Drawing.Size(198, 20);
            this.checkBoxAutoSaveVnaScreenshots.TabIndex = 5;
            this.checkBoxAutoSaveVnaScreenshots.Text = "Auto Save VNA Screenshots";
            this.checkBoxAutoSaveVnaScreenshots.UseVisualStyleBackColor = true;
            // 
            // checkBoxItar
            // 
            this.checkBoxItar.AutoSize = true;
            this.checkBoxItar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxItar.Location = new System.Drawing.Point(7, 251);
            this.checkBoxItar.Name = "checkBoxItar";
            this.checkBoxItar.Size = new System.Drawing.Size(58, 20);
            this.checkBoxItar.TabIndex = 7;
            this.checkBoxItar.Text = "ITAR";
            this.checkBoxItar.UseVisualStyleBackColor = true;
            // 
            // textBoxWorkOrderNumber
            // 
            this.textBoxWorkOrderNumber.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBoxWorkOrderNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxWorkOrderNumber.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxWorkOrderNumber.Location = new System.Drawing.Point(6, 37);
            this.textBoxWorkOrderNumber.Name = "textBoxWorkOrderNumber";
            this.textBoxWorkOrderNumber.Size = new System.Drawing.Size(300, 29);
            this.textBoxWorkOrderNumber.TabIndex = 1;
            this.textBoxWorkOrderNumber.TextChanged += new System.EventHandler(this.textBoxWorkOrder_TextChanged);
            this.textBoxWorkOrderNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxWorkOrder_KeyPress);
            this.textBoxWorkOrderNumber.Validated += new System.EventHandler(this.textBoxWorkOrder_Validated);
            // 
            // comboBoxPartNumber
            // 
            this.comboBoxPartNumber.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxPartNumber.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxPartNumber.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.comboBoxPartNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxPartNumber.FormattingEnabled = true;
            this.comboBoxPartNumber.Location = new System.Drawing.Point(6, 94);
            this.comboBoxPartNumber.Name = "comboBoxPartNumber";
            this.comboBoxPartNumber.Size = new System.Drawing.Size(300, 32);
            this.comboBoxPartNumber.TabIndex = 2;
            this.comboBoxPartNumber.SelectedIndexChanged += new System.EventHandler(this.comboBoxPartNumber_SelectedIndexChanged);
            this.comboBoxPartNumber.TextChanged += new System.EventHandler(this.comboBoxPartNumber_TextChanged);
            this.comboBoxPartNumber.Leave += new System.EventHandler(this.comboBoxPartNumber_Leave);
            // 
            // labelWorkOrder
            // 
            this.labelWorkOrder.AutoSize = true;
            this.labelWorkOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWorkOrder.Location = new System.Drawing.Point(6, 12);
            this.labelWorkOrder.Name = "labelWorkOrder";
            this.labelWorkOrder.Size = new System.Drawing.Size(113, 24);
            this.labelWorkOrder.TabIndex = 0;
            this.labelWorkOrder.Text = "Work Order:";
            // 
            // labelOperatorId
            // 
            this.labelOperatorId.AutoSize = true;
            this.labelOperatorId.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOperatorId.Location = new System.Drawing.Point(6, 129);
            this.labelOperatorId.Name = "labelOperatorId";
            this.labelOperatorId.Size = new System.Drawing.Size(111, 24);
            this.labelOperatorId.TabIndex = 0;
            this.labelOperatorId.Text = "Operator ID:";
            // 
            // labelPartNumber
            // 
            this.labelPartNumber.AutoSize = true;
            this.labelPartNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPartNumber.Location = new System.Drawing.Point(6, 69);
            this.labelPartNumber.Name = "labelPartNumber";
            this.labelPartNumber.Size = new System.Drawing.Size(121, 24);
            this.labelPartNumber.TabIndex = 0;
            this.labelPartNumber.Text = "Part Number:";
            // 
            // textBoxOperatorId
            // 
            this.textBoxOperatorId.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBoxOperatorId.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxOperatorId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxOperatorId.Location = new System.Drawing.Point(6, 154);
            this.textBoxOperatorId.Name = "textBoxOperatorId";
            this.textBoxOperatorId.Size = new System.Drawing.Size(300, 29);
            this.textBoxOperatorId.TabIndex = 3;
            this.textBoxOperatorId.TextChanged += new System.EventHandler(this.textBoxOperatorId_TextChanged);
            this.textBoxOperatorId.Validated += new System.EventHandler(this.textBoxOperatorId_Validated);
            // 
            // buttonCalibrate
            // 
            this.buttonCalibrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCalibrate.Location = new System.Drawing.Point(6, 370);
            this.buttonCalibrate.Name = "buttonCalibrate";
            this.buttonCalibrate.Size = new System.Drawing.Size(250, 55);
            this.buttonCalibrate.TabIndex = 10;
            this.buttonCalibrate.Text = "Calibrate &VNA";
            this.buttonCalibrate.UseVisualStyleBackColor = true;
            this.buttonCalibrate.Click += new System.EventHandler(this.buttonCalibrate_Click);
            // 
            // buttonOpenWorkOrder
            // 
            this.buttonOpenWorkOrder.Enabled = false;
            this.buttonOpenWorkOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOpenWorkOrder.Location = new System.Drawing.Point(6, 286);
            this.buttonOpenWorkOrder.Name = "buttonOpenWorkOrder";
            this.buttonOpenWorkOrder.Size = new System.Drawing.Size(250, 55);
            this.buttonOpenWorkOrder.TabIndex = 9;
            this.buttonOpenWorkOrder.Text = "&Open Work Order";
            this.buttonOpenWorkOrder.UseVisualStyleBackColor = true;
            this.buttonOpenWorkOrder.Click += new System.EventHandler(this.buttonOpenWorkOrder_Click);
            // 
            // buttonTestDevice
            // 
            this.buttonTestDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonTestDevice.Location = new System.Drawing.Point(6, 453);
            this.buttonTestDevice.Name = "buttonTestDevice";
            this.buttonTestDevice.Size = new System.Drawing.Size(250, 55);
            this.buttonTestDevice.TabIndex = 11;
            this.buttonTestDevice.Text = "&Test Device";
            this.buttonTestDevice.UseVisualStyleBackColor = true;
            this.buttonTestDevice.Click += new System.EventHandler(this.buttonTestDevice_Click);
            // 
            // groupBoxTests
            // 
            this.groupBoxTests.Controls.Add(this.labelTestsPassedHeading);
            this.groupBoxTests.Controls.Add(this.labelRetestsPassedHeading);
            this.groupBoxTests.Controls.Add(this.progressBarPercentRetestsPassed);
            this.groupBoxTests.Controls.Add(this.labelSerialNumber);
            this.groupBoxTests.Controls.Add(this.textBoxSerialNumber);
            this.groupBoxTests.Controls.Add(this.progressBarPercentTestsPassed);
            this.groupBoxTests.Controls.Add(this.labelPercentRetestsPassed);
            this.groupBoxTests.Controls.Add(this.labelRetestsPassed);
            this.groupBoxTests.Controls.Add(this.labelDevicesRetested);
            this.groupBoxTests.Controls.Add(this.labelPercentageTestsPassed);
            this.groupBoxTests.Controls.Add(this.labelTestsFailed);
            this.groupBoxTests.Controls.Add(this.labelTestsPassed);
            this.groupBoxTests.Controls.Add(this.labelRetestsFailed);
            this.groupBoxTests.Controls.Add(this.labelDevicesTested);
            this.groupBoxTests.Location = new System.Drawing.Point(262, 279);
            this.groupBoxTests.Name = "groupBoxTests";
            this.groupBoxTests.Size = new System.Drawing.Size(312, 229);
            this.groupBoxTests.TabIndex = 0;
            this.groupBoxTests.TabStop = false;
            // 
            // labelTestsPassedHeading
            // 
            this.labelTestsPassedHeading.AutoSize = true;
            this.labelTestsPassedHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTestsPassedHeading.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelTestsPassedHeading.Location = new System.Drawing.Point(10, 75);
            this.labelTestsPassedHeading.Name = "labelTestsPassedHeading";
            this.labelTestsPassedHeading.Size = new System.Drawing.Size(116, 18);
            this.labelTestsPassedHeading.TabIndex = 0;
            this.labelTestsPassedHeading.Text = "Tests Passed:";
            // 
            // labelRetestsPassedHeading
            // 
            this.labelRetestsPassedHeading.AutoSize = true;
            this.labelRetestsPassedHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRetestsPassedHeading.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelRetestsPassedHeading.Location = new System.Drawing.Point(162, 75);
            this.labelRetestsPassedHeading.Name = "labelRetestsPassedHeading";
            this.labelRetestsPassedHeading.Size = new System.Drawing.Size(132, 18);
            this.labelRetestsPassedHeading.TabIndex = 0;
            this.labelRetestsPassedHeading.Text = "Retests Passed:";
            // 
            // progressBarPercentRetestsPassed
            // 
            this.progressBarPercentRetestsPassed.Location = new System.Drawing.Point(164, 145);
            this.progressBarPercentRetestsPassed.Name = "progressBarPercentRetestsPassed";
            this.progressBarPercentRetestsPassed.Size = new System.Drawing.Size(140, 8);
            this.progressBarPercentRetestsPassed.Step = 1;
            this.progressBarPercentRetestsPassed.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarPercentRetestsPassed.TabIndex = 0;
            // 
            // labelSerialNumber
            // 
            this.labelSerialNumber.AutoSize = true;
            this.labelSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSerialNumber.Location = new System.Drawing.Point(6, 14);
            this.labelSerialNumber.Name = "labelSerialNumber";
            this.labelSerialNumber.Size = new System.Drawing.Size(199, 24);
            this.labelSerialNumber.TabIndex = 0;
            this.labelSerialNumber.Text = "Device Serial Number:";
            // 
            // textBoxSerialNumber
            // 
            this.textBoxSerialNumber.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSerialNumber.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxSerialNumber.Location = new System.Drawing.Point(6, 39);
            this.textBoxSerialNumber.Name = "textBoxSerialNumber";
            this.textBoxSerialNumber.ReadOnly = true;
            this.textBoxSerialNumber.Size = new System.Drawing.Size(300, 29);
            this.textBoxSerialNumber.TabIndex = 0;
            this.textBoxSerialNumber.TabStop = false;
            this.textBoxSerialNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxSerialNumber_KeyPress);
            this.textBoxSerialNumber.Validated += new System.EventHandler(this.textBoxSerialNumber_Validated);
            // 
            // progressBarPercentTestsPassed
            // 
            this.progressBarPercentTestsPassed.Location = new System.Drawing.Point(10, 145);
            this.progressBarPercentTestsPassed.Name = "progressBarPercentTestsPassed";
            this.progressBarPercentTestsPassed.Size = new System.Drawing.Size(140, 8);
            this.progressBarPercentTestsPassed.Step = 1;
            this.progressBarPercentTestsPassed.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarPercentTestsPassed.TabIndex = 0;
            // 
            // labelPercentRetestsPassed
            // 
            this.labelPercentRetestsPassed.AutoSize = true;
            this.labelPercentRetestsPassed.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPercentRetestsPassed.ForeColor = System.Drawing.Color.LimeGreen;
            this.labelPercentRetestsPassed.Location = new System.Drawing.Point(157, 90);
            this.labelPercentRetestsPassed.Name = "labelPercentRetestsPassed";
            this.labelPercentRetestsPassed.Size = new System.Drawing.Size(96, 55);
            this.labelPercentRetestsPassed.TabIndex = 0;
            this.labelPercentRetestsPassed.Text = "0%";
            // 
            // labelRetestsPassed
            // 
            this.labelRetestsPassed.AutoSize = true;
            this.labelRetestsPassed.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRetestsPassed.ForeColor = System.Drawing.Color.Green;
            this.labelRetestsPassed.Location = new System.Drawing.Point(161, 157);
            this.labelRetestsPassed.Name = "labelRetestsPassed";
            this.labelRetestsPassed.Size = new System.Drawing.Size(79, 20);
            this.labelRetestsPassed.TabIndex = 0;
            this.labelRetestsPassed.Text = "Passed: 0";
            // 
            // labelDevicesRetested
            // 
            this.labelDevicesRetested.AutoSize = true;
            this.labelDevicesRetested.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDevicesRetested.Location = new System.Drawing.Point(162, 198);
            this.labelDevicesRetested.Name = "labelDevicesRetested";
            this.labelDevicesRetested.Size = new System.Drawing.Size(115, 15);
            this.labelDevicesRetested.TabIndex = 0;
            this.labelDevicesRetested.Text = "Devices Retested: 0";
            // 
            // labelPercentageTestsPassed
            // 
            this.labelPercentageTestsPassed.AutoSize = true;
            this.labelPercentageTestsPassed.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPercentageTestsPassed.ForeColor = System.Drawing.Color.LimeGreen;
            this.labelPercentageTestsPassed.Location = new System.Drawing.Point(4, 90);
            this.labelPercentageTestsPassed.Name = "labelPercentageTestsPassed";
            this.labelPercentageTestsPassed.Size = new System.Drawing.Size(96, 55);
            this.labelPercentageTestsPassed.TabIndex = 0;
            this.labelPercentageTestsPassed.Text = "0%";
            // 
            // labelTestsFailed
            // 
            this.labelTestsFailed.AutoSize = true;
            this.labelTestsFailed.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTestsFailed.ForeColor = System.Drawing.Color.Red;
            this.labelTestsFailed.Location = new System.Drawing.Point(6, 176);
            this.labelTestsFailed.Name = "labelTestsFailed";
            this.labelTestsFailed.Size = new System.Drawing.Size(69, 20);
            this.labelTestsFailed.TabIndex = 0;
            this.labelTestsFailed.Text = "Failed: 0";
            // 
            // labelTestsPassed
            // 
            this.labelTestsPassed.AutoSize = true;
            this.labelTestsPassed.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTestsPassed.ForeColor = System.Drawing.Color.Green;
            this.labelTestsPassed.Location = new System.Drawing.Point(6, 157);
            this.labelTestsPassed.Name = "labelTestsPassed";
            this.labelTestsPassed.Size = new System.Drawing.Size(79, 20);
            this.labelTestsPassed.TabIndex = 0;
            this.labelTestsPassed.Text = "Passed: 0";
            // 
            // labelRetestsFailed
            // 
            this.labelRetestsFailed.AutoSize = true;
            this.labelRetestsFailed.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRetestsFailed.ForeColor = System.Drawing.Color.Red;
            this.labelRetestsFailed.Location = new System.Drawing.Point(161, 176);
            this.labelRetestsFailed.Name = "labelRetestsFailed";
            this.labelRetestsFailed.Size = new System.Drawing.Size(69, 20);
            this.labelRetestsFailed.TabIndex = 0;
            this.labelRetestsFailed.Text = "Failed: 0";
            // 
            // labelDevicesTested
            // 
            this.labelDevicesTested.AutoSize = true;
            this.labelDevicesTested.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDevicesTested.Location = new System.Drawing.Point(7, 198);
            this.labelDevicesTested.Name = "labelDevicesTested";
            this.labelDevicesTested.Size = new System.Drawing.Size(103, 15);
            this.labelDevicesTested.TabIndex = 0;
            this.labelDevicesTested.Text = "Devices Tested: 0";
            // 
            // toolStripDate
            // 
            this.toolStripDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripDate.Name = "toolStripDate";
            this.toolStripDate.Size = new System.Drawing.Size(257, 17);
            this.toolStripDate.Spring = true;
            this.toolStripDate.Text = "Date: 2016-05-27 (May)";
            this.toolStripDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxIndicators
            // 
            this.groupBoxIndicators.Controls.Add(this.labelWorkOrderOpened);
            this.groupBoxIndicators.Controls.Add(this.pictureBoxWorkOrderOpened);
            this.groupBoxIndicators.Controls.Add(this.pictureBoxVnaCalibrated);
            this.groupBoxIndicators.Controls.Add(this.labelVnaCalibrated);
            this.groupBoxIndicators.Controls.Add(this.labelDeviceSpecificationLoaded);
            this.groupBoxIndicators.Controls.Add(this.labelVnaConfigured);
            this.groupBoxIndicators.Controls.Add(this.pictureBoxDeviceSpecificationLoaded);
            this.groupBoxIndicators.Controls.Add(this.pictureBoxVnaConfigured);
            this.groupBoxIndicators.Location = new System.Drawing.Point(6, 3);
            this.groupBoxIndicators.Name = "groupBoxIndicators";
            this.groupBoxIndicators.Size = new System.Drawing.Size(250, 276);
            this.groupBoxIndicators.TabIndex = 0;
            this.groupBoxIndicators.TabStop = false;
            // 
            // labelWorkOrderOpened
            // 
            this.labelWorkOrderOpened.AutoSize = true;
            this.labelWorkOrderOpened.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWorkOrderOpened.Location = new System.Drawing.Point(32, 103);
            this.labelWorkOrderOpened.Name = "labelWorkOrderOpened";
            this.labelWorkOrderOpened.Size = new System.Drawing.Size(143, 18);
            this.labelWorkOrderOpened.TabIndex = 0;
            this.labelWorkOrderOpened.Text = "Work Order Opened";
            this.labelWorkOrderOpened.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBoxWorkOrderOpened
            // 
            this.pictureBoxWorkOrderOpened.BackColor = System.Drawing.Color.LightGray;
            this.pictureBoxWorkOrderOpened.Location = new System.Drawing.Point(13, 105);
            this.pictureBoxWorkOrderOpened.Name = "pictureBoxWorkOrderOpened";
            this.pictureBoxWorkOrderOpened.Size = new System.Drawing.Size(15, 15);
            this.pictureBoxWorkOrderOpened.TabIndex = 39;
            this.pictureBoxWorkOrderOpened.TabStop = false;
            // 
            // pictureBoxVnaCalibrated
            // 
            this.pictureBoxVnaCalibrated.BackColor = System.Drawing.Color.LightGray;
            this.pictureBoxVnaCalibrated.Location = new System.Drawing.Point(13, 221);
            this.pictureBoxVnaCalibrated.Name = "pictureBoxVnaCalibrated";
            this.pictureBoxVnaCalibrated.Size = new System.Drawing.Size(15, 15);
            this.pictureBoxVnaCalibrated.TabIndex = 38;
            this.pictureBoxVnaCalibrated.TabStop = false;
            // 
            // labelVnaCalibrated
            // 
            this.labelVnaCalibrated.AutoSize = true;
            this.labelVnaCalibrated.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVnaCalibrated.Location = new System.Drawing.Point(32, 220);
            this.labelVnaCalibrated.Name = "labelVnaCalibrated";
            this.labelVnaCalibrated.Size = new System.Drawing.Size(181, 18);
            this.labelVnaCalibrated.TabIndex = 0;
            this.labelVnaCalibrated.Text = "VNA Calibrated and Ready";
            this.labelVnaCalibrated.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelDeviceSpecificationLoaded
            // 
            this.labelDeviceSpecificationLoaded.AutoSize = true;
            this.labelDeviceSpecificationLoaded.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDeviceSpecificationLoaded.Location = new System.Drawing.Point(32, 45);
            this.labelDeviceSpecificationLoaded.Name = "labelDeviceSpecificationLoaded";
            this.labelDeviceSpecificationLoaded.Size = new System.Drawing.Size(194, 18);
            this.labelDeviceSpecificationLoaded.TabIndex = 0;
            this.labelDeviceSpecificationLoaded.Text = "Device Specification Loaded";
            this.labelDeviceSpecificationLoaded.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelVnaConfigured
            // 
            this.labelVnaConfigured.AutoSize = true;
            this.labelVnaConfigured.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVnaConfigured.Location = new System.Drawing.Point(32, 162);
            this.labelVnaConfigured.Name = "labelVnaConfigured";
            this.labelVnaConfigured.Size = new System.Drawing.Size(113, 18);
            this.labelVnaConfigured.TabIndex = 0;
            this.labelVnaConfigured.Text = "VNA Configured";
            this.labelVnaConfigured.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBoxDeviceSpecificationLoaded
            // 
            this.pictureBoxDeviceSpecificationLoaded.BackColor = System.Drawing.Color.LightGray;
            this.pictureBoxDeviceSpecificationLoaded.Location = new System.Drawing.Point(13, 47);
            this.pictureBoxDeviceSpecificationLoaded.Name = "pictureBoxDeviceSpecificationLoaded";
            this.pictureBoxDeviceSpecificationLoaded.Size = new System.Drawing.Size(15, 15);
            this.pictureBoxDeviceSpecificationLoaded.TabIndex = 35;
            this.pictureBoxDeviceSpecificationLoaded.TabStop = false;
            // 
            // pictureBoxVnaConfigured
            // 
            this.pictureBoxVnaConfigured.BackColor = System.Drawing.Color.LightGray;
            this.pictureBoxVnaConfigured.Location = new System.Drawing.Point(13, 163);
            this.pictureBoxVnaConfigured.Name = "pictureBoxVnaConfigured";
            this.pictureBoxVnaConfigured.Size = new System.Drawing.Size(15, 15);
            this.pictureBoxVnaConfigured.TabIndex = 37;
            this.pictureBoxVnaConfigured.TabStop = false;
            // 
            // printDialog
            // 
            this.printDialog.UseEXDialog = true;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageTest);
            this.tabControl.Controls.Add(this.tabPageDeviceSpec);
            this.tabControl.Controls.Add(this.tabPageResults);
            this.tabControl.Controls.Add(this.tabPageLog);
            this.tabControl.Controls.Add(this.tabPageSettings);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl.HotTrack = true;
            this.tabControl.ItemSize = new System.Drawing.Size(100, 21);
            this.tabControl.Location = new System.Drawing.Point(0, 65);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(844, 562);
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl.TabIndex = 0;
            // 
            // tabPageTest
            // 
            this.tabPageTest.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageTest.Controls.Add(this.groupBoxWorkOrder);
            this.tabPageTest.Controls.Add(this.labelCopyright);
            this.tabPageTest.Controls.Add(this.pictureBox3);
            this.tabPageTest.Controls.Add(this.pictureBox1);
            this.tabPageTest.Controls.Add(this.pictureBoxPage1);
            this.tabPageTest.Controls.Add(this.buttonCalibrate);
            this.tabPageTest.Controls.Add(this.buttonCloseWorkOrder);
            this.tabPageTest.Controls.Add(this.buttonOpenWorkOrder);
            this.tabPageTest.Controls.Add(this.buttonTestDevice);
            this.tabPageTest.Controls.Add(this.groupBoxInstructions);
            this.tabPageTest.Controls.Add(this.groupBoxTests);
            this.tabPageTest.Controls.Add(this.groupBoxIndicators);
            this.tabPageTest.Location = new System.Drawing.Point(4, 25);
            this.tabPageTest.Name = "tabPageTest";
            this.tabPageTest.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTest.Size = new System.Drawing.Size(836, 533);
            this.tabPageTest.TabIndex = 0;
            this.tabPageTest.Text = "Test";
            // 
            // labelCopyright
            // 
            this.labelCopyright.AutoSize = true;
            this.labelCopyright.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(115)))), ((int)(((byte)(51)))));
            this.labelCopyright.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCopyright.ForeColor = System.Drawing.Color.White;
            this.labelCopyright.Location = new System.Drawing.Point(7, 516);
            this.labelCopyright.Margin = new System.Windows.Forms.Padding(0);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new System.Drawing.Size(296, 12);
            this.labelCopyright.TabIndex = 0;
            this.labelCopyright.Text = "Copyright © 2016 Example Instruments Inc. All Rights Reserved.";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(115)))), ((int)(((byte)(51)))));
            this.pictureBox3.Location = new System.Drawing.Point(6, 515);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(824, 15);
            this.pictureBox3.TabIndex = 17;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.DarkGray;
            this.pictureBox1.Location = new System.Drawing.Point(6, 435);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(250, 10);
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBoxPage1
            // 
            this.pictureBoxPage1.BackColor = System.Drawing.Color.DarkGray;
            this.pictureBoxPage1.Location = new System.Drawing.Point(6, 351);
            this.pictureBoxPage1.Name = "pictureBoxPage1";
            this.pictureBoxPage1.Size = new System.Drawing.Size(250, 10);
            this.pictureBoxPage1.TabIndex = 14;
            this.pictureBoxPage1.TabStop = false;
            // 
            // buttonCloseWorkOrder
            // 
            this.buttonCloseWorkOrder.Enabled = false;
            this.buttonCloseWorkOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCloseWorkOrder.Location = new System.Drawing.Point(580, 453);
            this.buttonCloseWorkOrder.Name = "buttonCloseWorkOrder";
            this.buttonCloseWorkOrder.Size = new System.Drawing.Size(250, 55);
            this.buttonCloseWorkOrder.TabIndex = 12;
            this.buttonCloseWorkOrder.Text = "&Close Work Order";
            this.buttonCloseWorkOrder.UseVisualStyleBackColor = true;
            this.buttonCloseWorkOrder.Click += new System.EventHandler(this.buttonCloseWorkOrder_Click);
            // 
            // groupBoxInstructions
            // 
            this.groupBoxInstructions.Controls.Add(this.labelInstructions);
            this.groupBoxInstructions.Controls.Add(this.textBoxInstructions);
            this.groupBoxInstructions.Location = new System.Drawing.Point(580, 3);
            this.groupBoxInstructions.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxInstructions.Name = "groupBoxInstructions";
            this.groupBoxInstructions.Padding = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.groupBoxInstructions.Size = new System.Drawing.Size(250, 445);
            this.groupBoxInstructions.TabIndex = 0;
            this.groupBoxInstructions.TabStop = false;
            // 
            // labelInstructions
            // 
            this.labelInstructions.AutoSize = true;
            this.labelInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInstructions.Location = new System.Drawing.Point(3, 12);
            this.labelInstructions.Name = "labelInstructions";
            this.labelInstructions.Size = new System.Drawing.Size(90, 16);
            this.labelInstructions.TabIndex = 0;
            this.labelInstructions.Text = "Instructions:";
            // 
            // textBoxInstructions
            // 
            this.textBoxInstructions.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxInstructions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxInstructions.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.textBoxInstructions.Location = new System.Drawing.Point(5, 36);
            this.textBoxInstructions.Multiline = true;
            this.textBoxInstructions.Name = "textBoxInstructions";
            this.textBoxInstructions.ReadOnly = true;
            this.textBoxInstructions.Size = new System.Drawing.Size(237, 404);
            this.textBoxInstructions.TabIndex = 0;
            this.textBoxInstructions.TabStop = false;
            this.textBoxInstructions.Text = "< instructions go here >";
            // 
            // tabPageDeviceSpec
            // 
            this.tabPageDeviceSpec.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageDeviceSpec.Controls.Add(this.splitContainerDeviceSpec);
            this.tabPageDeviceSpec.Location = new System.Drawing.Point(4, 25);
            this.tabPageDeviceSpec.Name = "tabPageDeviceSpec";
            this.tabPageDeviceSpec.Size = new System.Drawing.Size(836, 533);
            this.tabPageDeviceSpec.TabIndex = 2;
            this.tabPageDeviceSpec.Text = "Specification";
            this.tabPageDeviceSpec.Enter += new System.EventHandler(this.tabPageDeviceSpec_Enter);
            // 
            // splitContainerDeviceSpec
            // 
            this.splitContainerDeviceSpec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainerDeviceSpec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerDeviceSpec.Location = new System.Drawing.Point(0, 0);
            this.splitContainerDeviceSpec.Name = "splitContainerDeviceSpec";
            this.splitContainerDeviceSpec.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerDeviceSpec.Panel1
            // 
            this.splitContainerDeviceSpec.Panel1.Controls.Add(this.dataGridViewDeviceSpec);
            // 
            // splitContainerDeviceSpec.Panel2
            // 
            this.splitContainerDeviceSpec.Panel2.Controls.Add(this.textBoxVnaConfigScpiCommands);
            this.splitContainerDeviceSpec.Size = new System.Drawing.Size(836, 533);
            this.splitContainerDeviceSpec.SplitterDistance = 251;
            this.splitContainerDeviceSpec.TabIndex = 4;
            // 
            // dataGridViewDeviceSpec
            // 
            this.dataGridViewDeviceSpec.AllowUserToAddRows = false;
            this.dataGridViewDeviceSpec.AllowUserToDeleteRows = false;
            this.dataGridViewDeviceSpec.AllowUserToResizeRows = false;
            this.dataGridViewDeviceSpec.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewDeviceSpec.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewDeviceSpec.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewDeviceSpec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDeviceSpec.GridColor = System.Drawing.SystemColors.Control;
            this.dataGridViewDeviceSpec.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dataGridViewDeviceSpec.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewDeviceSpec.MultiSelect = false;
            this.dataGridViewDeviceSpec.Name = "dataGridViewDeviceSpec";
            this.dataGridViewDeviceSpec.ReadOnly = true;
            this.dataGridViewDeviceSpec.RowHeadersVisible = false;
            this.dataGridViewDeviceSpec.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewDeviceSpec.Size = new System.Drawing.Size(834, 249);
            this.dataGridViewDeviceSpec.TabIndex = 1;
            this.dataGridViewDeviceSpec.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridViewDeviceSpec_RowsAdded);
            // 
            // textBoxVnaConfigScpiCommands
            // 
            this.textBoxVnaConfigScpiCommands.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxVnaConfigScpiCommands.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxVnaConfigScpiCommands.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxVnaConfigScpiCommands.Location = new System.Drawing.Point(0, 0);
            this.textBoxVnaConfigScpiCommands.Multiline = true;
            this.textBoxVnaConfigScpiCommands.Name = "textBoxVnaConfigScpiCommands";
            this.textBoxVnaConfigScpiCommands.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxVnaConfigScpiCommands.Size = new System.Drawing.Size(834, 276);
            this.textBoxVnaConfigScpiCommands.TabIndex = 2;
            // 
            // tabPageResults
            // 
            this.tabPageResults.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageResults.Controls.Add(this.groupBoxResultsWorkOrder);
            this.tabPageResults.Controls.Add(this.groupBoxResultsScreenshots);
            this.tabPageResults.Location = new System.Drawing.Point(4, 25);
            this.tabPageResults.Name = "tabPageResults";
            this.tabPageResults.Size = new System.Drawing.Size(836, 533);
            this.tabPageResults.TabIndex = 3;
            this.tabPageResults.Text = "Results";
            // 
            // groupBoxResultsWorkOrder
            // 
            this.groupBoxResultsWorkOrder.Controls.Add(this.labelPathToWorkOrderDirectory);
            this.groupBoxResultsWorkOrder.Controls.Add(this.textWorkOrderFolderPath);
            this.groupBoxResultsWorkOrder.Controls.Add(this.buttonOpenWorkOrderDirectory);
            this.groupBoxResultsWorkOrder.Controls.Add(this.labelResultsFile);
            this.groupBoxResultsWorkOrder.Controls.Add(this.textBoxYieldFilePath);
            this.groupBoxResultsWorkOrder.Controls.Add(this.textBoxResultsFilePath);
            this.groupBoxResultsWorkOrder.Controls.Add(this.labelYieldFile);
            this.groupBoxResultsWorkOrder.Location = new System.Drawing.Point(9, 4);
            this.groupBoxResultsWorkOrder.Name = "groupBoxResultsWorkOrder";
            this.groupBoxResultsWorkOrder.Size = new System.Drawing.Size(819, 246);
            this.groupBoxResultsWorkOrder.TabIndex = 0;
            this.groupBoxResultsWorkOrder.TabStop = false;
            // 
            // labelPathToWorkOrderDirectory
            // 
            this.labelPathToWorkOrderDirectory.AutoSize = true;
            this.labelPathToWorkOrderDirectory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPathToWorkOrderDirectory.Location = new System.Drawing.Point(6, 15);
            this.labelPathToWorkOrderDirectory.Name = "labelPathToWorkOrderDirectory";
            this.labelPathToWorkOrderDirectory.Size = new System.Drawing.Size(123, 15);
            this.labelPathToWorkOrderDirectory.TabIndex = 0;
            this.labelPathToWorkOrderDirectory.Text = "Work Order Directory:";
            // 
            // textWorkOrderFolderPath
            // 
            this.textWorkOrderFolderPath.BackColor = System.Drawing.SystemColors.Control;
            this.textWorkOrderFolderPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textWorkOrderFolderPath.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textWorkOrderFolderPath.Location = new System.Drawing.Point(8, 33);
            this.textWorkOrderFolderPath.Margin = new System.Windows.Forms.Padding(2);
            this.textWorkOrderFolderPath.Multiline = true;
            this.textWorkOrderFolderPath.Name = "textWorkOrderFolderPath";
            this.textWorkOrderFolderPath.ReadOnly = true;
            this.textWorkOrderFolderPath.Size = new System.Drawing.Size(806, 35);
            this.textWorkOrderFolderPath.TabIndex = 1;
            this.textWorkOrderFolderPath.TabStop = false;
            // 
            // buttonOpenWorkOrderDirectory
            // 
            this.buttonOpenWorkOrderDirectory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOpenWorkOrderDirectory.Location = new System.Drawing.Point(614, 204);
            this.buttonOpenWorkOrderDirectory.Margin = new System.Windows.Forms.Padding(2);
            this.buttonOpenWorkOrderDirectory.Name = "buttonOpenWorkOrderDirectory";
            this.buttonOpenWorkOrderDirectory.Size = new System.Drawing.Size(200, 26);
            this.buttonOpenWorkOrderDirectory.TabIndex = 2;
            this.buttonOpenWorkOrderDirectory.Text = "Open &Work Order Directory";
            this.buttonOpenWorkOrderDirectory.UseVisualStyleBackColor = true;
            this.buttonOpenWorkOrderDirectory.Click += new System.EventHandler(this.buttonOpenWorkOrderFolder_Click);
            // 
            // labelResultsFile
            // 
            this.labelResultsFile.AutoSize = true;
            this.labelResultsFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelResultsFile.Location = new System.Drawing.Point(6, 76);
            this.labelResultsFile.Name = "labelResultsFile";
            this.labelResultsFile.Size = new System.Drawing.Size(74, 15);
            this.labelResultsFile.TabIndex = 0;
            this.labelResultsFile.Text = "Results File:";
            // 
            // textBoxYieldFilePath
            // 
            this.textBoxYieldFilePath.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxYieldFilePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxYieldFilePath.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxYieldFilePath.Location = new System.Drawing.Point(8, 155);
            this.textBoxYieldFilePath.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxYieldFilePath.Multiline = true;
            this.textBoxYieldFilePath.Name = "textBoxYieldFilePath";
            this.textBoxYieldFilePath.ReadOnly = true;
            this.textBoxYieldFilePath.Size = new System.Drawing.Size(806, 35);
            this.textBoxYieldFilePath.TabIndex = 4;
            this.textBoxYieldFilePath.TabStop = false;
            // 
            // textBoxResultsFilePath
            // 
            this.textBoxResultsFilePath.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxResultsFilePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxResultsFilePath.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxResultsFilePath.Location = new System.Drawing.Point(8, 94);
            this.textBoxResultsFilePath.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxResultsFilePath.Multiline = true;
            this.textBoxResultsFilePath.Name = "textBoxResultsFilePath";
            this.textBoxResultsFilePath.ReadOnly = true;
            this.textBoxResultsFilePath.Size = new System.Drawing.Size(806, 35);
            this.textBoxResultsFilePath.TabIndex = 3;
            this.textBoxResultsFilePath.TabStop = false;
            // 
            // labelYieldFile
            // 
            this.labelYieldFile.AutoSize = true;
            this.labelYieldFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelYieldFile.Location = new System.Drawing.Point(6, 137);
            this.labelYieldFile.Name = "labelYieldFile";
            this.labelYieldFile.Size = new System.Drawing.Size(60, 15);
            this.labelYieldFile.TabIndex = 0;
            this.labelYieldFile.Text = "Yield File:";
            // 
            // groupBoxResultsScreenshots
            // 
            this.groupBoxResultsScreenshots.Controls.Add(this.buttonOpenScreenshotDirectory);
            this.groupBoxResultsScreenshots.Controls.Add(this.labelScreenshotDirectory);
            this.groupBoxResultsScreenshots.Controls.Add(this.textBoxScreenshotFolderPath);
            this.groupBoxResultsScreenshots.Location = new System.Drawing.Point(9, 266);
            this.groupBoxResultsScreenshots.Name = "groupBoxResultsScreenshots";
            this.groupBoxResultsScreenshots.Size = new System.Drawing.Size(819, 124);
            this.groupBoxResultsScreenshots.TabIndex = 0;
            this.groupBoxResultsScreenshots.TabStop = false;
            // 
            // buttonOpenScreenshotDirectory
            // 
            this.buttonOpenScreenshotDirectory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOpenScreenshotDirectory.Location = new System.Drawing.Point(614, 84);
            this.buttonOpenScreenshotDirectory.Margin = new System.Windows.Forms.Padding(2);
            this.buttonOpenScreenshotDirectory.Name = "buttonOpenScreenshotDirectory";
            this.buttonOpenScreenshotDirectory.Size = new System.Drawing.Size(200, 26);
            this.buttonOpenScreenshotDirectory.TabIndex = 3;
            this.buttonOpenScreenshotDirectory.Text = "Open &Screenshot Directory";
            this.buttonOpenScreenshotDirectory.UseVisualStyleBackColor = true;
            this.buttonOpenScreenshotDirectory.Click += new System.EventHandler(this.buttonOpenScreenshotFolder_Click);
            // 
            // labelScreenshotDirectory
            // 
            this.labelScreenshotDirectory.AutoSize = true;
            this.labelScreenshotDirectory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelScreenshotDirectory.Location = new System.Drawing.Point(6, 17);
            this.labelScreenshotDirectory.Name = "labelScreenshotDirectory";
            this.labelScreenshotDirectory.Size = new System.Drawing.Size(123, 15);
            this.labelScreenshotDirectory.TabIndex = 0;
            this.labelScreenshotDirectory.Text = "Screenshot Directory:";
            // 
            // textBoxScreenshotFolderPath
            // 
            this.textBoxScreenshotFolderPath.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxScreenshotFolderPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxScreenshotFolderPath.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxScreenshotFolderPath.Location = new System.Drawing.Point(8, 34);
            this.textBoxScreenshotFolderPath.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxScreenshotFolderPath.Multiline = true;
            this.textBoxScreenshotFolderPath.Name = "textBoxScreenshotFolderPath";
            this.textBoxScreenshotFolderPath.ReadOnly = true;
            this.textBoxScreenshotFolderPath.Size = new System.Drawing.Size(806, 35);
            this.textBoxScreenshotFolderPath.TabIndex = 5;
            this.textBoxScreenshotFolderPath.TabStop = false;
            // 
            // tabPageLog
            // 
            this.tabPageLog.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageLog.Controls.Add(this.buttonClearLog);
            this.tabPageLog.Controls.Add(this.buttonSaveLog);
            this.tabPageLog.Controls.Add(this.textBoxLog);
            this.tabPageLog.Location = new System.Drawing.Point(4, 25);
            this.tabPageLog.Name = "tabPageLog";
            this.tabPageLog.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLog.Size = new System.Drawing.Size(836, 533);
            this.tabPageLog.TabIndex = 1;
            this.tabPageLog.Text = "Log";
            // 
            // buttonClearLog
            // 
            this.buttonClearLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClearLog.Location = new System.Drawing.Point(107, 504);
            this.buttonClearLog.Margin = new System.Windows.Forms.Padding(2);
            this.buttonClearLog.Name = "buttonClearLog";
            this.buttonClearLog.Size = new System.Drawing.Size(100, 26);
            this.buttonClearLog.TabIndex = 3;
            this.buttonClearLog.Text = "&Clear Log";
            this.buttonClearLog.UseVisualStyleBackColor = true;
            this.buttonClearLog.Click += new System.EventHandler(this.buttonClearLog_Click);
            // 
            // buttonSaveLog
            // 
            this.buttonSaveLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSaveLog.Location = new System.Drawing.Point(3, 504);
            this.buttonSaveLog.Margin = new System.Windows.Forms.Padding(2);
            this.buttonSaveLog.Name = "buttonSaveLog";
            this.buttonSaveLog.Size = new System.Drawing.Size(100, 26);
            this.buttonSaveLog.TabIndex = 2;
            this.buttonSaveLog.Text = "&Save Log";
            this.buttonSaveLog.UseVisualStyleBackColor = true;
            this.buttonSaveLog.Click += new System.EventHandler(this.buttonSaveLog_Click);
            // 
            // textBoxLog
            // 
            this.textBoxLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxLog.Location = new System.Drawing.Point(3, 3);
            this.textBoxLog.Multiline = true;
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.ReadOnly = true;
            this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxLog.Size = new System.Drawing.Size(830, 496);
            this.textBoxLog.TabIndex = 1;
            this.textBoxLog.VisibleChanged += new System.EventHandler(this.textBoxLog_VisibleChanged);
            // 
            // tabPageSettings
            // 
            this.tabPageSettings.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageSettings.Controls.Add(this.groupBoxTestSettings);
            this.tabPageSettings.Controls.Add(this.groupBoxDirectoriesSettings);
            this.tabPageSettings.Controls.Add(this.groupBoxVnaNetworkSettings);
            this.tabPageSettings.Location = new System.Drawing.Point(4, 25);
            this.tabPageSettings.Margin = new System.Windows.Forms.Padding(2);
            this.tabPageSettings.Name = "tabPageSettings";
            this.tabPageSettings.Size = new System.Drawing.Size(836, 533);
            this.tabPageSettings.TabIndex = 4;
            this.tabPageSettings.Text = "Settings";
            // 
            // groupBoxTestSettings
            // 
            this.groupBoxTestSettings.Controls.Add(this.checkBoxSaveTestResults);
            this.groupBoxTestSettings.Location = new System.Drawing.Point(8, 26);
            this.groupBoxTestSettings.Name = "groupBoxTestSettings";
            this.groupBoxTestSettings.Size = new System.Drawing.Size(823, 62);
            this.groupBoxTestSettings.TabIndex = 1;
            this.groupBoxTestSettings.TabStop = false;
            this.groupBoxTestSettings.Text = "Test";
            // 
            // checkBoxSaveTestResults
            // 
            this.checkBoxSaveTestResults.AutoSize = true;
            this.checkBoxSaveTestResults.Checked = true;
            this.checkBoxSaveTestResults.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSaveTestResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxSaveTestResults.Location = new System.Drawing.Point(11, 28);
            this.checkBoxSaveTestResults.Name = "checkBoxSaveTestResults";
            this.checkBoxSaveTestResults.Size = new System.Drawing.Size(123, 19);
            this.checkBoxSaveTestResults.TabIndex = 1;
            this.checkBoxSaveTestResults.Text = "Save Test Results";
            this.checkBoxSaveTestResults.UseVisualStyleBackColor = true;
            // 
            // groupBoxDirectoriesSettings
            // 
            this.groupBoxDirectoriesSettings.Controls.Add(this.textBoxItarResultsParentDirectory);
            this.groupBoxDirectoriesSettings.Controls.Add(this.buttonBrowseItarResultsParentDirectory);
            this.groupBoxDirectoriesSettings.Controls.Add(this.labelItarResultsParentDirectory);
            this.groupBoxDirectoriesSettings.Controls.Add(this.textBoxResultsParentDirectory);
            this.groupBoxDirectoriesSettings.Controls.Add(this.buttonBrowseResultsParentDirectory);
            this.groupBoxDirectoriesSettings.Controls.Add(this.labelResultsParentDirectory);
            this.groupBoxDirectoriesSettings.Controls.Add(this.textBoxSpecFileDirectory);
            this.groupBoxDirectoriesSettings.Controls.Add(this.textBoxCalibrationPhotosDirectory);
            this.groupBoxDirectoriesSettings.Controls.Add(this.buttonBrowseSpecFileDirectory);
            this.groupBoxDirectoriesSettings.Controls.Add(this.buttonBrowseCalibrationPhotosDirectory);
            this.groupBoxDirectoriesSettings.Controls.Add(this.labelSpecFileDirectory);
            this.groupBoxDirectoriesSettings.Controls.Add(this.labelCalibrationPhotosDirectory);
            this.groupBoxDirectoriesSettings.Location = new System.Drawing.Point(8, 110);
            this.groupBoxDirectoriesSettings.Name = "groupBoxDirectoriesSettings";
            this.groupBoxDirectoriesSettings.Size = new System.Drawing.Size(823, 218);
            this.groupBoxDirectoriesSettings.TabIndex = 2;
            this.groupBoxDirectoriesSettings.TabStop = false;
            this.groupBoxDirectoriesSettings.Text = "Directories";
            // 
            // textBoxItarResultsParentDirectory
            // 
            this.textBoxItarResultsParentDirectory.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxItarResultsParentDirectory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxItarResultsParentDirectory.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxItarResultsParentDirectory.Location = new System.Drawing.Point(7, 185);
            this.textBoxItarResultsParentDirectory.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxItarResultsParentDirectory.Name = "textBoxItarResultsParentDirectory";
            this.textBoxItarResultsParentDirectory.ReadOnly = true;
            this.textBoxItarResultsParentDirectory.Size = new System.Drawing.Size(731, 20);
            this.textBoxItarResultsParentDirectory.TabIndex = 16;
            this.textBoxItarResultsParentDirectory.TabStop = false;
            // 
            // buttonBrowseItarResultsParentDirectory
            // 
            this.buttonBrowseItarResultsParentDirectory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonBrowseItarResultsParentDirectory.Location = new System.Drawing.Point(742, 185);
            this.buttonBrowseItarResultsParentDirectory.Margin = new System.Windows.Forms.Padding(2);
            this.buttonBrowseItarResultsParentDirectory.Name = "buttonBrowseItarResultsParentDirectory";
            this.buttonBrowseItarResultsParentDirectory.Size = new System.Drawing.Size(77, 21);
            this.buttonBrowseItarResultsParentDirectory.TabIndex = 5;
            this.buttonBrowseItarResultsParentDirectory.Text = "Browse...";
            this.buttonBrowseItarResultsParentDirectory.UseVisualStyleBackColor = true;
            this.buttonBrowseItarResultsParentDirectory.Click += new System.EventHandler(this.buttonBrowseItarResultsParentDirectory_Click);
            // 
            // labelItarResultsParentDirectory
            // 
            this.labelItarResultsParentDirectory.AutoSize = true;
            this.labelItarResultsParentDirectory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItarResultsParentDirectory.Location = new System.Drawing.Point(4, 167);
            this.labelItarResultsParentDirectory.Name = "labelItarResultsParentDirectory";
            this.labelItarResultsParentDirectory.Size = new System.Drawing.Size(170, 15);
            this.labelItarResultsParentDirectory.TabIndex = 17;
            this.labelItarResultsParentDirectory.Text = "ITAR Results Parent Directory:";
            // 
            // textBoxResultsParentDirectory
            // 
            this.textBoxResultsParentDirectory.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxResultsParentDirectory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxResultsParentDirectory.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxResultsParentDirectory.Location = new System.Drawing.Point(7, 138);
            this.textBoxResultsParentDirectory.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxResultsParentDirectory.Name = "textBoxResultsParentDirectory";
            this.textBoxResultsParentDirectory.ReadOnly = true;
            this.textBoxResultsParentDirectory.Size = new System.Drawing.Size(731, 20);
            this.textBoxResultsParentDirectory.TabIndex = 4;
            this.textBoxResultsParentDirectory.TabStop = false;
            // 
            // buttonBrowseResultsParentDirectory
            // 
            this.buttonBrowseResultsParentDirectory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonBrowseResultsParentDirectory.Location = new System.Drawing.Point(742, 138);
            this.buttonBrowseResultsParentDirectory.Margin = new System.Windows.Forms.Padding(2);
            this.buttonBrowseResultsParentDirectory.Name = "buttonBrowseResultsParentDirectory";
            this.buttonBrowseResultsParentDirectory.Size = new System.Drawing.Size(77, 21);
            this.buttonBrowseResultsParentDirectory.TabIndex = 4;
            this.buttonBrowseResultsParentDirectory.Text = "Browse...";
            this.buttonBrowseResultsParentDirectory.UseVisualStyleBackColor = true;
            this.buttonBrowseResultsParentDirectory.Click += new System.EventHandler(this.buttonBrowseResultsParentDirectory_Click);
            // 
            // labelResultsParentDirectory
            // 
            this.labelResultsParentDirectory.AutoSize = true;
            this.labelResultsParentDirectory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelResultsParentDirectory.Location = new System.Drawing.Point(4, 120);
            this.labelResultsParentDirectory.Name = "labelResultsParentDirectory";
            this.labelResultsParentDirectory.Size = new System.Drawing.Size(141, 15);
            this.labelResultsParentDirectory.TabIndex = 5;
            this.labelResultsParentDirectory.Text = "Results Parent Directory:";
            // 
            // textBoxSpecFileDirectory
            // 
            this.textBoxSpecFileDirectory.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxSpecFileDirectory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSpecFileDirectory.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxSpecFileDirectory.Location = new System.Drawing.Point(6, 44);
            this.textBoxSpecFileDirectory.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxSpecFileDirectory.Name = "textBoxSpecFileDirectory";
            this.textBoxSpecFileDirectory.ReadOnly = true;
            this.textBoxSpecFileDirectory.Size = new System.Drawing.Size(731, 20);
            this.textBoxSpecFileDirectory.TabIndex = 0;
            this.textBoxSpecFileDirectory.TabStop = false;
            // 
            // textBoxCalibrationPhotosDirectory
            // 
            this.textBoxCalibrationPhotosDirectory.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxCalibrationPhotosDirectory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCalibrationPhotosDirectory.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxCalibrationPhotosDirectory.Location = new System.Drawing.Point(6, 91);
            this.textBoxCalibrationPhotosDirectory.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxCalibrationPhotosDirectory.Name = "textBoxCalibrationPhotosDirectory";
            this.textBoxCalibrationPhotosDirectory.ReadOnly = true;
            this.textBoxCalibrationPhotosDirectory.Size = new System.Drawing.Size(731, 20);
            this.textBoxCalibrationPhotosDirectory.TabIndex = 0;
            this.textBoxCalibrationPhotosDirectory.TabStop = false;
            // 
            // buttonBrowseSpecFileDirectory
            // 
            this.buttonBrowseSpecFileDirectory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonBrowseSpecFileDirectory.Location = new System.Drawing.Point(741, 44);
            this.buttonBrowseSpecFileDirectory.Margin = new System.Windows.Forms.Padding(2);
            this.buttonBrowseSpecFileDirectory.Name = "buttonBrowseSpecFileDirectory";
            this.buttonBrowseSpecFileDirectory.Size = new System.Drawing.Size(77, 21);
            this.buttonBrowseSpecFileDirectory.TabIndex = 2;
            this.buttonBrowseSpecFileDirectory.Text = "Browse...";
            this.buttonBrowseSpecFileDirectory.UseVisualStyleBackColor = true;
            this.buttonBrowseSpecFileDirectory.Click += new System.EventHandler(this.buttonBrowseSpecFileDirectory_Click);
            // 
            // buttonBrowseCalibrationPhotosDirectory
            // 
            this.buttonBrowseCalibrationPhotosDirectory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonBrowseCalibrationPhotosDirectory.Location = new System.Drawing.Point(741, 91);
            this.buttonBrowseCalibrationPhotosDirectory.Margin = new System.Windows.Forms.Padding(2);
            this.buttonBrowseCalibrationPhotosDirectory.Name = "buttonBrowseCalibrationPhotosDirectory";
            this.buttonBrowseCalibrationPhotosDirectory.Size = new System.Drawing.Size(77, 21);
            this.buttonBrowseCalibrationPhotosDirectory.TabIndex = 3;
            this.buttonBrowseCalibrationPhotosDirectory.Text = "Browse...";
            this.buttonBrowseCalibrationPhotosDirectory.UseVisualStyleBackColor = true;
            this.buttonBrowseCalibrationPhotosDirectory.Click += new System.EventHandler(this.buttonBrowseCalibrationPhotosDirectory_Click);
            // 
            // labelSpecFileDirectory
            // 
            this.labelSpecFileDirectory.AutoSize = true;
            this.labelSpecFileDirectory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSpecFileDirectory.Location = new System.Drawing.Point(3, 26);
            this.labelSpecFileDirectory.Name = "labelSpecFileDirectory";
            this.labelSpecFileDirectory.Size = new System.Drawing.Size(154, 15);
            this.labelSpecFileDirectory.TabIndex = 0;
            this.labelSpecFileDirectory.Text = "Specification File Directory:";
            // 
            // labelCalibrationPhotosDirectory
            // 
            this.labelCalibrationPhotosDirectory.AutoSize = true;
            this.labelCalibrationPhotosDirectory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCalibrationPhotosDirectory.Location = new System.Drawing.Point(3, 73);
            this.labelCalibrationPhotosDirectory.Name = "labelCalibrationPhotosDirectory";
            this.labelCalibrationPhotosDirectory.Size = new System.Drawing.Size(161, 15);
            this.labelCalibrationPhotosDirectory.TabIndex = 0;
            this.labelCalibrationPhotosDirectory.Text = "Calibration Photos Directory:";
            // 
            // groupBoxVnaNetworkSettings
            // 
            this.groupBoxVnaNetworkSettings.Controls.Add(this.buttonDefaultTcpSettings);
            this.groupBoxVnaNetworkSettings.Controls.Add(this.textBoxPort);
            this.groupBoxVnaNetworkSettings.Controls.Add(this.labelIP);
            this.groupBoxVnaNetworkSettings.Controls.Add(this.textBoxIP);
            this.groupBoxVnaNetworkSettings.Controls.Add(this.labelPort);
            this.groupBoxVnaNetworkSettings.Location = new System.Drawing.Point(8, 348);
            this.groupBoxVnaNetworkSettings.Name = "groupBoxVnaNetworkSettings";
            this.groupBoxVnaNetworkSettings.Size = new System.Drawing.Size(823, 66);
            this.groupBoxVnaNetworkSettings.TabIndex = 5;
            this.groupBoxVnaNetworkSettings.TabStop = false;
            this.groupBoxVnaNetworkSettings.Text = "VNA Network";
            // 
            // buttonDefaultTcpSettings
            // 
            this.buttonDefaultTcpSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDefaultTcpSettings.Location = new System.Drawing.Point(166, 33);
            this.buttonDefaultTcpSettings.Margin = new System.Windows.Forms.Padding(2);
            this.buttonDefaultTcpSettings.Name = "buttonDefaultTcpSettings";
            this.buttonDefaultTcpSettings.Size = new System.Drawing.Size(77, 21);
            this.buttonDefaultTcpSettings.TabIndex = 8;
            this.buttonDefaultTcpSettings.Text = "Default";
            this.buttonDefaultTcpSettings.UseVisualStyleBackColor = true;
            this.buttonDefaultTcpSettings.Click += new System.EventHandler(this.buttonDefaultTcpSettings_Click);
            // 
            // textBoxPort
            // 
            this.textBoxPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPort.Location = new System.Drawing.Point(116, 33);
            this.textBoxPort.MaxLength = 5;
            this.textBoxPort.Name = "textBoxPort";
            this.textBoxPort.Size = new System.Drawing.Size(45, 20);
            this.textBoxPort.TabIndex = 7;
            this.textBoxPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxPort_KeyPress);
            this.textBoxPort.Validated += new System.EventHandler(this.textBoxPort_Validated);
            // 
            // labelIP
            // 
            this.labelIP.AutoSize = true;
            this.labelIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIP.Location = new System.Drawing.Point(7, 15);
            this.labelIP.Name = "labelIP";
            this.labelIP.Size = new System.Drawing.Size(21, 15);
            this.labelIP.TabIndex = 6;
            this.labelIP.Text = "&IP:";
            this.labelIP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxIP
            // 
            this.textBoxIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxIP.Location = new System.Drawing.Point(10, 33);
            this.textBoxIP.Name = "textBoxIP";
            this.textBoxIP.Size = new System.Drawing.Size(100, 20);
            this.textBoxIP.TabIndex = 6;
            this.textBoxIP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxIP_KeyPress);
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPort.Location = new System.Drawing.Point(113, 15);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(32, 15);
            this.labelPort.TabIndex = 7;
            this.labelPort.Text = "&Port:";
            this.labelPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelLogo
            // 
            this.panelLogo.BackColor = System.Drawing.Color.LimeGreen;
            this.panelLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelLogo.Controls.Add(this.labelPassFailResult);
            this.panelLogo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLogo.Location = new System.Drawing.Point(0, 0);
            this.panelLogo.Margin = new System.Windows.Forms.Padding(2);
            this.panelLogo.Name = "panelLogo";
            this.panelLogo.Size = new System.Drawing.Size(844, 65);
            this.panelLogo.TabIndex = 45;
            // 
            // labelPassFailResult
            // 
            this.labelPassFailResult.BackColor = System.Drawing.Color.LimeGreen;
            this.labelPassFailResult.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelPassFailResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPassFailResult.ForeColor = System.Drawing.Color.White;
            this.labelPassFailResult.Location = new System.Drawing.Point(652, 0);
            this.labelPassFailResult.Name = "labelPassFailResult";
            this.labelPassFailResult.Size = new System.Drawing.Size(192, 65);
            this.labelPassFailResult.TabIndex = 25;
            this.labelPassFailResult.Text = "PASS";
            this.labelPassFailResult.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(844, 652);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panelLogo);
            this.Controls.Add(this.statusStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMain";
            this.Text = "< application title goes here >";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.groupBoxWorkOrder.ResumeLayout(false);
            this.groupBoxWorkOrder.PerformLayout();
            this.groupBoxTests.ResumeLayout(false);
            this.groupBoxTests.PerformLayout();
            this.groupBoxIndicators.ResumeLayout(false);
            this.groupBoxIndicators.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWorkOrderOpened)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVnaCalibrated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDeviceSpecificationLoaded)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVnaConfigured)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPageTest.ResumeLayout(false);
            this.tabPageTest.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPage1)).EndInit();
            this.groupBoxInstructions.ResumeLayout(false);
            this.groupBoxInstructions.PerformLayout();
            this.tabPageDeviceSpec.ResumeLayout(false);
            this.splitContainerDeviceSpec.Panel1.ResumeLayout(false);
            this.splitContainerDeviceSpec.Panel2.ResumeLayout(false);
            this.splitContainerDeviceSpec.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerDeviceSpec)).EndInit();
            this.splitContainerDeviceSpec.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDeviceSpec)).EndInit();
            this.tabPageResults.ResumeLayout(false);
            this.groupBoxResultsWorkOrder.ResumeLayout(false);
            this.groupBoxResultsWorkOrder.PerformLayout();
            this.groupBoxResultsScreenshots.ResumeLayout(false);
            this.groupBoxResultsScreenshots.PerformLayout();
            this.tabPageLog.ResumeLayout(false);
            this.tabPageLog.PerformLayout();
            this.tabPageSettings.ResumeLayout(false);
            this.groupBoxTestSettings.ResumeLayout(false);
            this.groupBoxTestSettings.PerformLayout();
            this.groupBoxDirectoriesSettings.ResumeLayout(false);
            this.groupBoxDirectoriesSettings.PerformLayout();
            this.groupBoxVnaNetworkSettings.ResumeLayout(false);
            this.groupBoxVnaNetworkSettings.PerformLayout();
            this.panelLogo.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
