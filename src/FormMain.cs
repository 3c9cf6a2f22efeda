using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;

using GenericManufacturingTest.Properties; // Our default application settings.
using BrateLor; // Our VNA program interface and COM connection functions.

namespace GenericManufacturingTest
{
    public partial class FormMain : Form
    {
        // The data in this particular test application represents a generic device to be tested during the final test phase on the production line.
        // This application will control VNA settings for selected RF frequencies and limits so the device can be tested.

        // Define the international structure for VNA connectivity status.
        private enum ComConnectionStateEnum
        {
            NOT_CONNECTED,
            CONNECTED_VNA_NOT_READY,
            CONNECTED_VNA_READY
        }
        private ComConnectionStateEnum comConnectionState = FormMain.ComConnectionStateEnum.NOT_CONNECTED;
        /// <summary>
        /// Starts at the enum default, NOT_CONNECTED, so it equals comConnectionState until the
        /// first tick. If the VNA is absent on startup, the first tick therefore looks like "no
        /// change" and the NOT CONNECTED indicators are never painted; only a later change triggers
        /// the update.
        /// </summary>
        private ComConnectionStateEnum previousComConnectionState;

        // Define the international structure for test result status.
        private enum TestResultStatusEnum
        {
            INITIALIZED,
            TESTING,
            PASS,
            FAIL,
        }
        private TestResultStatusEnum testResultStatus;

        // Define the international structure for test process status.
        // The test status flags determine whether or not a test can be executed yet.
        // Each step in the test process flips its corresponding flag. They are used as an interlock mechanism.
        // Testing the device cannot be performed unless all the step flags are flipped.
        private TestStatusEnum testStatus;

        /// <summary>
        /// Made by connectTcp. The constructor never assigns it, so it stays null until then.
        /// </summary>
        private AsyncTcpClient asyncTcpClient;

        // Test device specification vars.
        private string selectedDeviceSpecificationPath = "";
        /// <summary>
        /// Starts empty instead of null, so code that reads the specification before one is loaded
        /// sees an empty object rather than null.
        /// </summary>
        private DeviceSpecification deviceSpecification = new DeviceSpecification();

        // Work order vars.
        private WorkOrder workOrder = new WorkOrder();

        // Statistical vars.
        private uint deviceNumber;
        /// <summary>
        /// Tells a first test of a serial number apart from a retest, which decides whether the
        /// test or the retest counters are updated.
        /// </summary>
        private bool hasDeviceBeenTested;

        private UInt32 testAttempts;
        private UInt32 testsPassed;
        private UInt32 testsFailed;
        private UInt32 devicesTested;

        private UInt32 retestAttempts;
        private UInt32 retestsPassed;
        private UInt32 retestsFailed;
        private UInt32 devicesRetested;

        /// <summary>
        /// Fixed format with eight decimals, e.g. 1.5 is written as "1.50000000".
        /// </summary>
        private const string measValueStringFormat = "0.00000000";

        // Misc vars.
        private Bitmap screenImage;
        /// <summary>
        /// The VNA measurement channel index, which starts at 1.
        /// </summary>
        private int channel = 1;

        // Form components.
        private IContainer components;
        private Label labelPassFailResult;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripStatusTime;
        private ToolStripStatusLabel toolStripStatusLabelVersion;
        private System.Windows.Forms.Timer readyTimer;
        private System.Windows.Forms.Timer updateTimer;
        private GroupBox groupBoxWorkOrder;
        private ComboBox comboBoxPartNumber;
        private Button buttonOpenWorkOrder;
        private TextBox textBoxWorkOrderNumber;
        private Label labelWorkOrder;
        private Label labelOperatorId;
        private Label labelPartNumber;
        private TextBox textBoxOperatorId;
        private Button buttonCalibrate;
        private Button buttonTestDevice;
        private GroupBox groupBoxTests;
        private Label labelTestsPassedHeading;
        private Label labelTestsFailed;
        private Label labelTestsPassed;
        private Label labelDevicesTested;
        private TextBox textBoxSerialNumber;
        private Label labelSerialNumber;
        private ToolStripStatusLabel toolStripDate;
        private ToolStripStatusLabel toolStripStatusDate;
        private Label labelRetestsPassedHeading;
        private Label labelRetestsFailed;
        private Label labelRetestsPassed;
        private Label labelDevicesRetested;
        private GroupBox groupBoxIndicators;
        private Label labelWorkOrderOpened;
        private PictureBox pictureBoxWorkOrderOpened;
        private PictureBox pictureBoxVnaCalibrated;
        private Label labelVnaCalibrated;
        private Label labelDeviceSpecificationLoaded;
        private Label labelVnaConfigured;
        private PictureBox pictureBoxDeviceSpecificationLoaded;
        private PictureBox pictureBoxVnaConfigured;
        private PrintDialog printDialog;
        private Panel panelLogo;
        private ToolStripStatusLabel toolStripStatusLabelSpacer;
        private ToolStripStatusLabel toolStripStatusLabelVnaInfo;
        private Label labelPercentRetestsPassed;
        private Label labelPercentageTestsPassed;
        private ProgressBar progressBarPercentRetestsPassed;
        private ProgressBar progressBarPercentTestsPassed;
        private TabControl tabControl;
        private TabPage tabPageTest;
        private TabPage tabPageLog;
        private TextBox textBoxLog;
        private TabPage tabPageDeviceSpec;
        private SplitContainer splitContainerDeviceSpec;
        private DataGridView dataGridViewDeviceSpec;
        private TabPage tabPageResults;
        private FolderBrowserDialog folderBrowserDialogSpecFileDirectory;
        private GroupBox groupBoxInstructions;
        private TextBox textBoxInstructions;
        private TextBox textBoxScreenshotFolderPath;
        private Label labelScreenshotDirectory;
        private TextBox textBoxYieldFilePath;
        private Label labelYieldFile;
        private TextBox textBoxResultsFilePath;
        private Label labelResultsFile;
        private TextBox textWorkOrderFolderPath;
        private Label labelPathToWorkOrderDirectory;
        private TabPage tabPageSettings;
        private TextBox textBoxVnaConfigScpiCommands;
        private Label labelInstructions;
        private Label labelSpecFileDirectory;
        private Button buttonBrowseSpecFileDirectory;
        private TextBox textBoxSpecFileDirectory;
        private CheckBox checkBoxSaveTestResults;
        private Button buttonOpenScreenshotDirectory;
        private Button buttonOpenWorkOrderDirectory;
        private SaveFileDialog saveFileDialogVnaScreenshot;
        private GroupBox groupBoxDirectoriesSettings;
        private GroupBox groupBoxVnaNetworkSettings;
        private TextBox textBoxPort;
        private Label labelIP;
        private TextBox textBoxIP;
        private Label labelPort;
        private GroupBox groupBoxTestSettings;
        private TextBox textBoxCalibrationPhotosDirectory;
        private Button buttonBrowseCalibrationPhotosDirectory;
        private Label labelCalibrationPhotosDirectory;
        private FolderBrowserDialog folderBrowserDialogCalPhotosDirectory;
        private Label labelCopyright;
        private Button buttonCloseWorkOrder;
        private PictureBox pictureBox1;
        private PictureBox pictureBoxPage1;
        private PictureBox pictureBox3;
        private ToolStripDropDownButton toolStripDropDownButtonSettings;
        private ToolStripMenuItem toolStripMenuItemWorkOrderDirectory;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItemHideVnaSoftware;
        private ToolStripMenuItem toolStripMenuItemShowVnaSoftware;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItemAdvanced;
        private GroupBox groupBoxResultsWorkOrder;
        private GroupBox groupBoxResultsScreenshots;
        private ToolStripMenuItem toolStripMenuItemScreenshotDirectory;
        private Button buttonDefaultTcpSettings;
        private Button buttonClearLog;
        private Button buttonSaveLog;
        private SaveFileDialog saveFileDialogLog;
        private TextBox textBoxResultsParentDirectory;
        private Button buttonBrowseResultsParentDirectory;
        private Label labelResultsParentDirectory;
        private FolderBrowserDialog folderBrowserDialogResultsParentDirectory;
        private CheckBox checkBoxAutoIncrementDeviceSerialNumber;
        private CheckBox checkBoxAutoSaveVnaScreenshots;
        private CheckBox checkBoxItar;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem screenshotToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemPrintThisScreen;
        private ToolStripMenuItem toolStripMenuItemSaveVnaScreenshot;
        private ToolStripMenuItem toolStripMenuItemPrintVnaScreenshot;
        private ToolStripSeparator toolStripSeparator4;
        private CheckBox checkBoxAutoPrintVnaScreenshots;
        private TextBox textBoxItarResultsParentDirectory;
        private Button buttonBrowseItarResultsParentDirectory;
        private Label labelItarResultsParentDirectory;
        private FolderBrowserDialog folderBrowserDialogItarResultsParentDirectory;

        public FormMain()
        {
            InitializeComponent();

            // Prepare the application.
            Program.programName = "Device Manufacturing Test";

            panelLogo.BackgroundImage = Resources.acmeSystems; // Company logo embedded as resource.
            this.Text = Program.programName; // Update Title Bar
            labelCopyright.Text = "Copyright © 2016 Example Instruments. All Rights Reserved.";

            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = true;
            this.CenterToScreen();

            // Set the status bar version text.
            toolStripStatusLabelVersion.Text = "v" + Assembly.GetExecutingAssembly().GetName().Version.ToString(3); // Grab the application version number.
            // Trial builds are marked only in the version label; nothing in this constructor
            // restricts features.
            if (Program.isTrial == true)
            {
                toolStripStatusLabelVersion.Text += " TRIAL";
            }
            // Everything that depends on a connected, ready VNA starts disabled. The first
            // readyTimer tick that sees a state change calls updateStatus, which enables the right
            // subset.
            checkBoxItar.Enabled = false;
            checkBoxAutoPrintVnaScreenshots.Enabled = false;
            checkBoxAutoSaveVnaScreenshots.Enabled = false;
            checkBoxAutoIncrementDeviceSerialNumber.Enabled = false;
            buttonOpenWorkOrder.Enabled = false;
            buttonCloseWorkOrder.Enabled = false;
            buttonCalibrate.Enabled = false;
            buttonTestDevice.Enabled = false;
            toolStripMenuItemPrintVnaScreenshot.Enabled = false;
            toolStripMenuItemSaveVnaScreenshot.Enabled = false;
            splitContainerDeviceSpec.Enabled = false;
            // Update indicators.
            updateUi();

            // Hide tabs that are for advanced features
            toolStripMenuItemAdvanced.Checked = false;
            // Advanced tabs start hidden to match the unchecked Advanced menu item; the two must
            // stay in step for showTabs and hideTabs to alternate.
            hideTabs();
            // Show the Hide VNA Software menu item and hide the Show VNA Software menu item
            toolStripMenuItemHideVnaSoftware.Visible = true;
            toolStripMenuItemShowVnaSoftware.Visible = false;
            // Enable test result saving by default
            checkBoxSaveTestResults.Checked = true;
            // Set folder browser description
            folderBrowserDialogSpecFileDirectory.Description = "Select the Specification File Directory";
            folderBrowserDialogCalPhotosDirectory.Description = "Select the Calibration Photos Directory";
            folderBrowserDialogResultsParentDirectory.Description = "Select the Results Parent Directory";
            folderBrowserDialogItarResultsParentDirectory.Description = "Select the ITAR Results Parent Directory";

            // Prepare the main form to prompt the operator.
            textBoxInstructions.Clear();

            clearResultsPaths();

            // The IP box is filled with this machine's address, not a saved VNA address. Only the
            // port persists in settings.
            textBoxIP.Text = getLocalIPAddress();
            // if portNumber is null, set a default value
            if (String.IsNullOrEmpty(Settings.Default.portNumber))
            {
                // 5025 is the conventional raw socket port for SCPI instruments. It is saved so
                // later launches read a non-empty value.
                Settings.Default.portNumber = "5025";
                Settings.Default.Save();
            }
            textBoxPort.Text = Settings.Default.portNumber;

            if (String.IsNullOrEmpty(Settings.Default.resultsParentDirectoryPath))
            {
                // Each empty directory setting falls back to the user's Documents folder and is
                // saved, so the fields below never start out empty.
                Settings.Default.resultsParentDirectoryPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                Settings.Default.Save();
            }
            textBoxResultsParentDirectory.Text = Settings.Default.resultsParentDirectoryPath;

            if (String.IsNullOrEmpty(Settings.Default.itarResultsParentDirectoryPath))
            {
                Settings.Default.itarResultsParentDirectoryPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                Settings.Default.Save();
            }
            textBoxItarResultsParentDirectory.Text = Settings.Default.itarResultsParentDirectoryPath;

            if (String.IsNullOrEmpty(Settings.Default.specificationFileDirectoryPath))
            {
                Settings.Default.specificationFileDirectoryPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                Settings.Default.Save();
            }
            // Goes through setSpecificationPath rather than a plain text assignment, since
            // choosing the spec directory may also refresh the available specifications.
            setSpecificationPath(Settings.Default.specificationFileDirectoryPath);


            if (String.IsNullOrEmpty(Settings.Default.calibrationPhotosDirectoryPath))
            {
                Settings.Default.calibrationPhotosDirectoryPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                Settings.Default.Save();
            }
            textBoxCalibrationPhotosDirectory.Text = Settings.Default.calibrationPhotosDirectoryPath;

            // Connection polling every 100 ms. Each tick makes a COM call to the VNA on the UI
            // thread.
            readyTimer.Interval = 100; // ms
            readyTimer.Enabled = true;
            readyTimer.Start();

            // A 5 ms interval only refreshes a clock that shows seconds. WinForms timers resolve
            // to about 15 ms, so in practice this runs near that rate.
            updateTimer.Interval = 5; // ms
            updateTimer.Enabled = true;
            updateTimer.Start();
        }

        private void readyTimer_Tick(object sender, EventArgs e)
        {
            // Connect to the VNA.
            try
            {
                // Reading Ready goes through COM; a dead link surfaces as a COMException rather
                // than as false, which is why the catch below treats it as no connection.
                if (Program.vna.app.Ready)
                {
                    // Connection is good and the VNA module is ready for remote programming.
                    comConnectionState = ComConnectionStateEnum.CONNECTED_VNA_READY;
                }
                else
                {
                    // Connection is good, but the VNA module is busy being setup or another remote client is controlling it.
                    comConnectionState = ComConnectionStateEnum.CONNECTED_VNA_NOT_READY;
                }
            }
            catch(System.Runtime.InteropServices.COMException)
            {
                // Connection is bad, but not sure why.
                comConnectionState = ComConnectionStateEnum.NOT_CONNECTED;
                // No use going any further, so punt.
                Application.Exit();
                // Application.Exit only posts the shutdown, so this return keeps the rest of the
                // tick from running against a VNA that just threw.
                return;
            }

            /*
             * The VNA is surely connected if this point has been reached.
             * Any incomplete test process steps will cause problems.
             * The test process steps must be interlocked so as to be invulnerable to the vicissitudes of an unsafe connection.
             */

            // Exit the update logic right away if nothing has changed since the last time.
            if (comConnectionState == previousComConnectionState)
            {
                return;
            }
            else
            {
                // Record the new state before the switch so that an exception thrown while
                // updating the indicators still counts this transition as handled on the next
                // tick.
                previousComConnectionState = comConnectionState;
            }

            // Update the indicators with statuses.
            switch (comConnectionState)
            {
                case ComConnectionStateEnum.NOT_CONNECTED:
                    // No connection. The IP address may be wrong or the cable could be broken.
                    // Device test should stay disabled for safety.
                    toolStripStatusLabelVnaInfo.ForeColor = System.Drawing.Color.White;
                    toolStripStatusLabelVnaInfo.BackColor = System.Drawing.Color.Red;
                    // The spacer takes the same colour so the whole right side of the status strip
                    // reads as a single warning band.
                    toolStripStatusLabelSpacer.BackColor = toolStripStatusLabelVnaInfo.BackColor;
                    toolStripStatusLabelVnaInfo.Text = "VNA NOT CONNECTED";
                    appendToTextBoxLog("VNA NOT CONNECTED");
                    // The setup test steps are no longer valid.
                    if (testStatusHasFlag(TestStatusEnum.WORK_ORDER_OPENED))
                    {
                        // Losing readiness invalidates every setup step at once, so the work order
                        // is closed and its fields cleared instead of leaving VNA_CONFIGURED or
                        // VNA_CALIBRATED set for a VNA that may have been reset.
                        closeWorkOrder();
                        clearWorkOrder();
                    }
                    break;
                case ComConnectionStateEnum.CONNECTED_VNA_NOT_READY:
                    // There is a hardware connection, but the VNA module is not ready yet or someone else is controlling it.
                    // Make sure no other remote clients are connected to the VNA at this time.
                    // Device test should stay disabled for safety.
                    toolStripStatusLabelVnaInfo.ForeColor = System.Drawing.Color.White;
                    toolStripStatusLabelVnaInfo.BackColor = System.Drawing.Color.Red;
                    toolStripStatusLabelSpacer.BackColor = toolStripStatusLabelVnaInfo.BackColor;
                    toolStripStatusLabelVnaInfo.Text = "VNA NOT READY";
                    appendToTextBoxLog("VNA NOT READY");
                    // The setup test steps are no longer valid.
                    if (testStatusHasFlag(TestStatusEnum.WORK_ORDER_OPENED))
                    {
                        // Same teardown as the NOT_CONNECTED case. A VNA taken over by another
                        // remote client cannot be trusted to keep this session's configuration or
                        // calibration.
                        closeWorkOrder();
                        clearWorkOrder();
                    }
                    break;
                case ComConnectionStateEnum.CONNECTED_VNA_READY:
                    // There is a good hardware connection and the VNA module is ready to receive remote commands.
                    Program.vna.PopulateInfo(Program.vna.app.NAME);
                    toolStripStatusLabelVnaInfo.ForeColor = System.Drawing.SystemColors.ControlText;
                    toolStripStatusLabelVnaInfo.BackColor = System.Drawing.SystemColors.Control;
                    toolStripStatusLabelSpacer.BackColor = toolStripStatusLabelVnaInfo.BackColor;
                    toolStripStatusLabelVnaInfo.Text = Program.vna.modelString + " READY SN " + Program.vna.serialNumberString + " " + Program.vna.versionString;
                    appendToTextBoxLog(Program.vna.modelString + " READY SN " + Program.vna.serialNumberString + " " + Program.vna.versionString);
                    break;
            }

            // updateStatus enables and disables controls from the flags and connection state, and
            // updateUi then repaints the indicators, so this order keeps the two views agreeing.
            updateStatus();
            updateUi();
        }

        private void updateTimer_Tick(object sender, EventArgs e)
        {
            DateTime datetime = DateTime.Now;
            toolStripStatusDate.Text = "Date: " + datetime.ToString("yyyy-MM-dd (MMMM)");
            toolStripStatusTime.Text = "Time: " + datetime.ToString("HH:mm:ss (tt)");
        }

        /// <summary>
        /// Remove does not dispose the pages, so showTabs can add the same instances back later.
        /// Tabs come back in this fixed order whatever order they had before.
        /// </summary>
        private void hideTabs()
        {
            tabControl.TabPages.Remove(tabPageDeviceSpec);
            tabControl.TabPages.Remove(tabPageResults);
            tabControl.TabPages.Remove(tabPageLog);
            tabControl.TabPages.Remove(tabPageSettings);
        }

        /// <summary>
        /// Calling this twice without hideTabs in between would add the pages a second time; the
        /// Advanced menu check state is expected to keep calls alternating.
        /// </summary>
        private void showTabs()
        {
            tabControl.TabPages.Add(tabPageDeviceSpec);
            tabControl.TabPages.Add(tabPageResults);
            tabControl.TabPages.Add(tabPageLog);
            tabControl.TabPages.Add(tabPageSettings);
        }

        /// <summary>
        /// DoEvents pumps pending messages so repaints appear during long synchronous VNA calls. It
        /// can also re-enter tick and click handlers while the caller is still running.
        /// </summary>
        private void updateUi()
        {
            updateTestResultStatusIndicator();
            updateStatusIndicators();
            updateStatisticsDisplay();
            // Because of this re-entrancy, handlers that call updateUi in the middle of a step can
            // see their own timers fire before they return.
            Application.DoEvents(); // Force the form to update.
        }

        /// <summary>
        /// A new Font is built on every call, and the one it replaces is disposed.
        /// </summary>
        private void updateTestResultStatusIndicator()
        {
            Font previousFont = labelPassFailResult.Font;
            switch (testResultStatus)
            {
                // default shares the INITIALIZED branch, so any unlisted status shows as blank
                // white instead of throwing.
                default:
                case TestResultStatusEnum.INITIALIZED:
                    labelPassFailResult.Font = new Font(labelPassFailResult.Font, FontStyle.Regular);
                    labelPassFailResult.ForeColor = System.Drawing.Color.White;
                    // White text on a white background hides the label entirely in the initial
                    // state, and getStringFromTestResultStatus returns an empty string for it
                    // anyway.
                    labelPassFailResult.BackColor = System.Drawing.Color.White;
                    panelLogo.BackColor = System.Drawing.Color.White;
                    break;
                case TestResultStatusEnum.TESTING:
                    labelPassFailResult.Font = new Font(labelPassFailResult.Font, FontStyle.Regular);
                    labelPassFailResult.ForeColor = System.Drawing.Color.White;
                    labelPassFailResult.BackColor = System.Drawing.Color.DeepSkyBlue;
                    panelLogo.BackColor = System.Drawing.Color.DeepSkyBlue;
                    break;
                case TestResultStatusEnum.PASS:
                    labelPassFailResult.Font = new Font(labelPassFailResult.Font, FontStyle.Bold);
                    labelPassFailResult.ForeColor = System.Drawing.Color.White;
                    labelPassFailResult.BackColor = System.Drawing.Color.LimeGreen;
                    panelLogo.BackColor = System.Drawing.Color.LimeGreen;
                    break;
                case TestResultStatusEnum.FAIL:
                    labelPassFailResult.Font = new Font(labelPassFailResult.Font, FontStyle.Bold);
                    labelPassFailResult.ForeColor = System.Drawing.Color.White;
                    labelPassFailResult.BackColor = System.Drawing.Color.Red;
                    panelLogo.BackColor = System.Drawing.Color.Red;
                    break;
            }
            previousFont.Dispose();
            labelPassFailResult.Text = getStringFromTestResultStatus(testResultStatus).ToUpper();
        }

        private String getStringFromTestResultStatus(TestResultStatusEnum result)
        {
            String resultString;
            switch (result)
            {
                // Any unlisted status maps to an empty string, in line with the indicator above.
                default:
                case TestResultStatusEnum.INITIALIZED:
                    resultString = "";
                    break;
                case TestResultStatusEnum.TESTING:
                    resultString = "Testing";
                    break;
                case TestResultStatusEnum.PASS:
                    resultString = "Pass";
                    break;
                case TestResultStatusEnum.FAIL:
                    resultString = "Fail";
                    break;
            }
            return resultString;
        }

        private void updateStatusIndicators()
        {
            if(testStatusHasFlag(TestStatusEnum.DEVICE_SPECIFICATION_LOADED))
            {
                pictureBoxDeviceSpecificationLoaded.BackColor = System.Drawing.Color.LimeGreen;
                labelDeviceSpecificationLoaded.Enabled = true;
            }
            else
            {
                pictureBoxDeviceSpecificationLoaded.BackColor = System.Drawing.Color.LightGray;
                labelDeviceSpecificationLoaded.Enabled = false;
            }

            if (testStatusHasFlag(TestStatusEnum.WORK_ORDER_OPENED))
            {
                pictureBoxWorkOrderOpened.BackColor = System.Drawing.Color.LimeGreen;
                labelWorkOrderOpened.Enabled = true;
            }
            else
            {
                pictureBoxWorkOrderOpened.BackColor = System.Drawing.Color.LightGray;
                labelWorkOrderOpened.Enabled = false;
            }

            if (testStatusHasFlag(TestStatusEnum.VNA_CONFIGURED))
            {
                pictureBoxVnaConfigured.BackColor = System.Drawing.Color.LimeGreen;
                labelVnaConfigured.Enabled = true;
            }
            else
            {
                pictureBoxVnaConfigured.BackColor = System.Drawing.Color.LightGray;
                labelVnaConfigured.Enabled = false;
            }

            if (testStatusHasFlag(TestStatusEnum.VNA_CALIBRATED))
            {
                pictureBoxVnaCalibrated.BackColor = System.Drawing.Color.LimeGreen;
                labelVnaCalibrated.Enabled = true;
            }
            else
            {
                pictureBoxVnaCalibrated.BackColor = System.Drawing.Color.LightGray;
                labelVnaCalibrated.Enabled = false;
            }
        }

        private void updateStatus()
        {
            // This is the main sequential test process sequence.
            // For any legitimate test to be enabled, the appropriate test status flags must first be flipped.

            if (comConnectionState == ComConnectionStateEnum.CONNECTED_VNA_READY)
            {
                groupBoxIndicators.Enabled = true;
                groupBoxWorkOrder.Enabled = true;
                textBoxLog.Enabled = true;
                toolStripMenuItemPrintVnaScreenshot.Enabled = true;
                toolStripMenuItemSaveVnaScreenshot.Enabled = true;

                // Prepare the main form to prompt the operator.
                textBoxInstructions.Clear();

                // Test process begins here.
                if (testStatusHasFlag(TestStatusEnum.WORK_ORDER_OPENED))
                {
                    // The currently opened work order information is no longer changeable and is the basis for the current test session.
                    // The test operator must close the current work order to change any information.
                    buttonOpenWorkOrder.Enabled = false;
                    enableWorkOrderForm(false);
                    checkBoxItar.Enabled = false;
                    checkBoxAutoPrintVnaScreenshots.Enabled = false;
                    checkBoxAutoSaveVnaScreenshots.Enabled = false;
                    checkBoxAutoIncrementDeviceSerialNumber.Enabled = false;
                    // Settings are locked while a work order is open so that paths and network
                    // settings cannot change under an active session. They are unlocked again in
                    // the else branch below.
                    enableSettingsUi(false);

                    // In the meantime, configure the VNA with settings which should not need to be changed during the test session operation.
                    // i.e. IF-BW, trace setup, formats, points, start/stop, segments, etc..
                    textBoxInstructions.Text = "Please Wait..." + Environment.NewLine + Environment.NewLine + "Configuring the VNA.";

                    if (testStatusHasFlag(TestStatusEnum.VNA_CONFIGURED))
                    {

                        // The VNA should be ready to be calibrated.
                        buttonCloseWorkOrder.Enabled = true;
                        buttonCalibrate.Enabled = true;
                        buttonCalibrate.Focus();
                        textBoxInstructions.Text = "Now we're ready to calibrate the VNA." + System.Environment.NewLine + System.Environment.NewLine +
                                                    "Click the '" + buttonCalibrate.Text.Replace("&", "") + "' button.";

                        // Calibration is offered once only: after VNA_CALIBRATED is set, the
                        // button is disabled and recalibrating needs the work order closed and
                        // reopened.
                        if (testStatusHasFlag(TestStatusEnum.VNA_CALIBRATED))
                        {
                            // The VNA is calibrated by the user at this point. We're almost ready to test now.
                            buttonCalibrate.Enabled = false;
                            groupBoxTests.Enabled = true;
                            buttonTestDevice.Enabled = true;

                            // TESTING_DEVICE disables the test button while a measurement runs, so
                            // the same device cannot be started twice.
                            if (testStatusHasFlag(TestStatusEnum.TESTING_DEVICE))
                            {
                                buttonTestDevice.Enabled = false;
                                textBoxInstructions.Text = "Please Wait..." + Environment.NewLine + Environment.NewLine + "The Device is being tested.";
                            }
                            else
                            {
                                // Connect the VNA ports to the device and see how the RF measurements compare with specification.
                                buttonTestDevice.Enabled = true;
                                // INITIALIZED here means no device has been tested in this session
                                // yet. PASS, and any state not listed, falls to default and
                                // prompts for the next device.
                                switch (testResultStatus)
                                {
                                    case TestResultStatusEnum.INITIALIZED:
                                        // Ready to test the first device.
                                        buttonTestDevice.Focus();
                                        textBoxInstructions.Text = "Okay. We're ready to test the first Device." + Environment.NewLine + Environment.NewLine +
                                                                    "Click the '" + buttonTestDevice.Text.Replace("&", "") + "' button.";
                                        break;
                                    case TestResultStatusEnum.FAIL:
                                        // User should mark the device somehow to take to the reject bin.
                                        buttonTestDevice.Focus();
                                        textBoxInstructions.Text = "The Device failed.";
                                        break;
                                    default:
                                        // Prompt the operator for the next DUT and prepare to test. Operator should close the work order when the production run is complete.
                                        buttonTestDevice.Focus();
                                        textBoxInstructions.Text = "Okay. Ready to test the next Device." + Environment.NewLine + Environment.NewLine +
                                                                    "Close the work order when all the Devices are tested by clicking the '" + buttonCloseWorkOrder.Text.Replace("&", "") + "' button.";
                                        break;
                                }
                            }
                        }
                        else
                        {
                            buttonCalibrate.Enabled = true;
                            groupBoxTests.Enabled = false;
                            buttonTestDevice.Enabled = false;
                        }
                    }
                    else
                    {
                        // Configuration still running: calibration stays unavailable, and the
                        // instructions keep the "Configuring the VNA" text set above.
                        buttonCalibrate.Enabled = false;
                    }
                }
                else
                {
                    buttonCloseWorkOrder.Enabled = false;
                    enableWorkOrderForm(true);
                    buttonCalibrate.Enabled = false;
                    groupBoxTests.Enabled = false;
                    buttonTestDevice.Enabled = false;
                    enableSettingsUi(true);

                    textBoxInstructions.Text = "Ready? Let's get started." + Environment.NewLine + Environment.NewLine + "First enter the work order information.";
                }
            }
            else
            {
                groupBoxWorkOrder.Enabled = false;
                groupBoxTests.Enabled = false;
                buttonTestDevice.Enabled = false;
                groupBoxIndicators.Enabled = false;
                textBoxLog.Enabled = false;
                toolStripMenuItemPrintVnaScreenshot.Enabled = false;
                toolStripMenuItemSaveVnaScreenshot.Enabled = false;

                textBoxInstructions.Text = "Waiting for the VNA..." + Environment.NewLine + Environment.NewLine + "It is either not ready or not connected.";
            }
        }

        /// <summary>
        /// Flags only accumulate here, and setting one re-runs updateStatus straight away so the
        /// buttons follow the new flag without waiting for a connection change.
        /// </summary>
        private void testStatusSetFlag(TestStatusEnum flag)
        {
            testStatus |= flag;
            updateStatus();
        }
    }
}
