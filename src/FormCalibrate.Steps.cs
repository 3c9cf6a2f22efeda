/*
 * Runs a two-page calibration wizard for the network analyzer. Page 1 takes a calibration kit from
 * the combo box and sends its index to the instrument on the form's channel. Page 2 walks through
 * calibrationStepList using calibrationStepIndex, showing a photo and instructions for each
 * standard. Each Next on page 2 runs completeStep, and the index advances only while the form is
 * still open. The wizard ends through finished or cancel, both of which set IsCanceled and close
 * the form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GenericManufacturingTest
{
    public partial class FormCalibrate : Form
    {
        /// <summary>
        /// IsCanceled is set before Close so that code reading it once the form closes sees a
        /// completed run.
        /// </summary>
        private void finished()
        {
            IsCanceled = false;
            Close();
        }
        private void cancel()
        {
            try
            {
                // The value of CLEar is discarded, so the access is made only for its effect on
                // the instrument for this channel. Any exception is swallowed, so cancel still
                // reaches Close.
                _ = Program.vna.app.SCPI.SENSe[channel].CORRection.COLLect.CLEar;
            }
            catch
            {
            }
            IsCanceled = true;
            Close();
        }
        private void buttonPage1_Next_Click(object sender, EventArgs e)
        {
            // With no kit chosen (an empty list) the operator stays on this page.
            calibrationKitItem calibrationKit = comboBoxPage1_CalKit.SelectedItem as calibrationKitItem;
            if (calibrationKit == null)
            {
                return;
            }
            selectedCalibrationKit = calibrationKit;
            try
            {
                // The kit is selected on the instrument before page 2 opens. On a COM failure the
                // operator sees the message and the wizard is cancelled, so no step begins without
                // a selected kit.
                Program.vna.app.SCPI.SENSe[channel].CORRection.COLLect.CKIT.SELect = selectedCalibrationKit.Index;
            }
            catch (COMException exc)
            {
                ShowMessageBoxForComException(exc);
                cancel();
                return;
            }
            // Changing the tab raises tabControl_SelectedIndexChanged, which moves focus to the
            // page 2 Next button.
            tabControl.SelectedIndex = page2Index;
            beginStep();
        }
        private void buttonPage2_Next_Click(object sender, EventArgs e)
        {
            completeStep();
            // completeStep closes the form through finished() or cancel(); a closed form moves on
            // no further (a modal one is hidden or has its DialogResult set, a modeless one is
            // disposed).
            if (!IsDisposed && Visible && DialogResult == DialogResult.None)
            {
                calibrationStepIndex++;
                beginStep();
            }
        }
        private void buttonPage2_Back_Click(object sender, EventArgs e)
        {
            // Only the tab changes here; calibrationStepIndex is kept. beginStep hides this button
            // once the index is past the first step.
            tabControl.SelectedIndex = page1Index;
        }
        private void buttonPage1_Cancel_Click(object sender, EventArgs e)
        {
            cancel();
        }
        private void buttonPage2_Cancel_Click(object sender, EventArgs e)
        {
            cancel();
        }
        /// <summary>
        /// Shows the step's photo from the calibration photos directory. The file is read into
        /// memory so it is not locked while shown; no name, no file or an unreadable one shows the
        /// placeholder instead.
        /// </summary>
        private void loadCalibrationImageFromFilename(string name)
        {
            // The placeholder is set first, so it stays in place whenever the lookup below finds
            // nothing or throws.
            pictureBoxCalibrationImage.BackgroundImage = GenericManufacturingTest.Properties.Resources.Info;
            try
            {
                // The path is built before the name is checked. A null or empty name concatenates
                // to the extension alone and is then rejected by the IsNullOrEmpty test.
                string path = Path.Combine(GenericManufacturingTest.Properties.Settings.Default.calibrationPhotosDirectoryPath, name + calibrationImageFileTypeJpg);
                if (!string.IsNullOrEmpty(name) && File.Exists(path))
                {
                    // Image.FromStream throws ArgumentException for data that is not an image,
                    // which the filter below catches.
                    pictureBoxCalibrationImage.BackgroundImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
                }
            }
            catch (Exception exc) when (exc is ArgumentException || exc is IOException || exc is UnauthorizedAccessException)
            {
            }
        }
        private void ShowMessageBoxForComException(COMException e)
        {
            // The wording comes from the instrument wrapper, and the box is titled with the
            // program name.
            MessageBox.Show(Program.vna.GetUserMessageForComException(e), Program.programName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tabControl.SelectedIndex)
            {
                case page1Index:
                // default shares the page 1 branch, so any unexpected tab index focuses the kit
                // combo box.
                default:
                    comboBoxPage1_CalKit.Focus();
                    break;
                case page2Index:
                    buttonPage2_Next.Focus();
                    break;
            }
        }
        private void beginStep()
        {
            // INIT is used when there is no list or the index has run past its end, and no switch
            // case handles it.
            calibrationStepEnum calibrationStep = calibrationStepEnum.INIT;
            if ((calibrationStepList != null) && (calibrationStepIndex < calibrationStepList.Count))
            {
                calibrationStep = calibrationStepList[calibrationStepIndex];
            }
            // For example, index 2 in a list of 7 shows "Step 3 of 7".
            labelCalibrationStep.Text = string.Format("Step {0} of {1}", calibrationStepIndex + 1, calibrationStepList.Count);
            // The final list entry never reaches the switch; it always becomes the Apply page and
            // sets isLastStep. With 7 entries, index 6 takes this branch.
            if (calibrationStepIndex >= calibrationStepList.Count - 1)
            {
                isLastStep = true;
                pictureBoxCalibrationImage.BackgroundImage = GenericManufacturingTest.Properties.Resources.Done;
                labelCalibrationInstructionLine1.Text = "";
                labelCalibrationInstructionLine2.Text = "Click 'Apply' to complete the calibration.";
                buttonPage2_Next.Text = "&Apply";
                return;
            }

            // From the second step onward Back stays hidden, because going back would only
            // re-select the kit while keeping the current index.
            if (calibrationStepIndex > 0)
            {
                buttonPage2_Back.Visible = false;
            }
            buttonPage2_Next.Text = "&Next >";
            // The '&' mnemonic marker is stripped, so the instruction quotes the visible text
            // "Next >".
            labelCalibrationInstructionLine2.Text = "Connect the Calibration Standard and Click '" + buttonPage2_Next.Text.Replace("&", "") + "'";

            switch (calibrationStep)
            {
                case calibrationStepEnum.PORT_1_OPEN:
                    loadCalibrationImageFromFilename(WorkOrder.DeviceSpecification.Photo_Port1_Open);
                    labelCalibrationInstructionLine1.Text = "OPEN to Port 1";
                    break;
                case calibrationStepEnum.PORT_1_SHORT:
                    loadCalibrationImageFromFilename(WorkOrder.DeviceSpecification.Photo_Port1_Short);
                    labelCalibrationInstructionLine1.Text = "SHORT to Port 1";
                    break;
                case calibrationStepEnum.PORT_1_LOAD:
                    loadCalibrationImageFromFilename(WorkOrder.DeviceSpecification.Photo_Port1_Load);
                    labelCalibrationInstructionLine1.Text = "LOAD to Port 1";
                    break;
                case calibrationStepEnum.PORT_1_TO_2_THRU:
                // Both thru kinds show the same Port 1 to Port 2 photo and instruction.
                case calibrationStepEnum.FULL_2_PORT_THRU:
                    loadCalibrationImageFromFilename(WorkOrder.DeviceSpecification.Photo_Port1to2_Thru);
                    labelCalibrationInstructionLine1.Text = "THRU from Port 1 to Port 2";
                    break;
                case calibrationStepEnum.PORT_2_OPEN:
                    loadCalibrationImageFromFilename(WorkOrder.DeviceSpecification.Photo_Port2_Open);
                    labelCalibrationInstructionLine1.Text = "OPEN to Port 2";
                    break;
                case calibrationStepEnum.PORT_2_SHORT:
                    loadCalibrationImageFromFilename(WorkOrder.DeviceSpecification.Photo_Port2_Short);
                    labelCalibrationInstructionLine1.Text = "SHORT to Port 2";
                    break;
                case calibrationStepEnum.PORT_2_LOAD:
                    loadCalibrationImageFromFilename(WorkOrder.DeviceSpecification.Photo_Port2_Load);
                    labelCalibrationInstructionLine1.Text = "LOAD to Port 2";
                    break;
                case calibrationStepEnum.PORT_2_TO_1_THRU:
                    loadCalibrationImageFromFilename(WorkOrder.DeviceSpecification.Photo_Port2to1_Thru);
                    labelCalibrationInstructionLine1.Text = "THRU from Port 2 to Port 1";
                    break;
                // A SAVE entry before the last one relabels the button as Apply but leaves
                // isLastStep unset, so the wizard carries on after it.
                case calibrationStepEnum.SAVE:
                    buttonPage2_Next.Text = "&Apply";
                    pictureBoxCalibrationImage.BackgroundImage = GenericManufacturingTest.Properties.Resources.Info;
                    labelCalibrationInstructionLine1.Text = "";
                    labelCalibrationInstructionLine2.Text = "Click '" + buttonPage2_Next.Text.Replace("&", "") + "' To Complete This Part of the Calibration";
                    break;
            }
        }
        /// <summary>
        /// Sets the acquisition subclass only for the S2 and S4 families; other families are left
        /// untouched. Port 2 uses the port 2 connector sex, and any other port number uses port 1.
        /// Female gives 1, and every other value gives 2.
        /// </summary>
        private void setAcquireSubclass(int portNumber)
        {
            if ((Program.vna.family == BrateLor.VnaFamilyEnum.S2) || (Program.vna.family == BrateLor.VnaFamilyEnum.S4))
            {
                var connectorSex = portNumber == 2 ? WorkOrder.DeviceSpecification.Port2ConnectorSex : WorkOrder.DeviceSpecification.Port1ConnectorSex;
                if (connectorSex == BrateLor.DeviceSpecification.ConnectorSexEnum.Female)
                {
                    Program.vna.app.SCPI.SENSe[channel].CORRection.COLLect.ACQuire.SUBClass = 1;
                }
                else
                {
                    Program.vna.app.SCPI.SENSe[channel].CORRection.COLLect.ACQuire.SUBClass = 2;
                }
            }
        }
    }
}
