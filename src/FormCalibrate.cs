/*
 * Sets up a fixed-size, always-on-top calibration dialog with two tab pages, holding the work
 * order it is given and the state for stepping through a list of calibration steps. The
 * constructor builds the controls first, then stores the work order and applies the window
 * settings.
 */
using System.Windows.Forms;
using System.Collections.Generic;

namespace GenericManufacturingTest {
    public partial class FormCalibrate : System.Windows.Forms.Form {
        /// <summary>
        /// Set to false in the constructor and public, so the caller can read it.
        /// </summary>
        public bool IsCanceled;
        public BrateLor.WorkOrder WorkOrder;

        /// <summary>
        /// Indices of the two tab pages in the tab control.
        /// </summary>
        private const int page1Index = 0;
        private const int page2Index = 1;
        private long channel = 1;
        calibrationKitItem selectedCalibrationKit;
        List<calibrationStepEnum> calibrationStepList;
        /// <summary>
        /// Index of the current step in calibrationStepList.
        /// </summary>
        int calibrationStepIndex;
        bool isLastStep;
        const string calibrationImageFileTypeJpg = ".jpg";

        private System.ComponentModel.IContainer components;
        private TabControl tabControl;
        private TabPage tabPage1;
        private ComboBox comboBoxPage1_CalKit;
        private Label labelPage1_SelectCalKit;
        private PictureBox pictureBoxPage1;
        private Button buttonPage1_Cancel;
        private Button buttonPage1_Next;
        private TabPage tabPage2;
        private PictureBox pictureBoxPage2;
        private Button buttonPage2_Back;
        private Button buttonPage2_Cancel;
        private Button buttonPage2_Next;
        private PictureBox pictureBoxCalibrationImage;
        private Label labelCalibrationStep;
        private Label labelCalibrationType;
        private Label labelCalibrationInstructionLine2;
        private Label labelCalibrationInstructionLine1;

        public FormCalibrate(BrateLor.WorkOrder wo) {
            // Runs first so the controls exist before the window properties below are set.
            InitializeComponent();
            this.WorkOrder = wo;
            this.Text = Program.programName;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            // Hides the title-bar close, minimize and maximize buttons.
            this.ControlBox = false;
            this.CenterToParent();
            this.TopMost = true;
            this.IsCanceled = false;
            // Starts with an empty kit so the field is not null before a kit is chosen.
            selectedCalibrationKit = new calibrationKitItem();
        }
    }
}
