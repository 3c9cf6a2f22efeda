/*
 * Runs the operator workflow for a manufacturing test run on this form. It opens a work order from
 * the entered connection settings and device specification, calibrates the VNA, tests devices one
 * at a time with optional retests, and closes the work order after saving a yield file. These
 * handlers share the testStatus flag set, the workOrder and deviceSpecification fields, the
 * deviceNumber counter, the hasDeviceBeenTested field and the pass/fail counters. Each test result
 * goes from testDevice into updateTestStatistics and then to nextDevice.
 */
using BrateLor;
using System;
using System.Windows.Forms;
using System.Drawing;

namespace GenericManufacturingTest
{
    public partial class FormMain : Form
    {
        
        // *********************************************************************
        // ********************************** TEST STATUS **********************
        // *********************************************************************

        private void testStatusClearFlag(TestStatusEnum flag)
        {
            // AND-ing with the complement removes only the bits in flag and keeps every other bit.
            // For example, OPENED|CALIBRATED cleared of CALIBRATED leaves OPENED. The status
            // display is refreshed right after the change.
            testStatus &= ~flag;
            updateStatus();
        }

        private bool testStatusHasFlag(TestStatusEnum flag)
        {
            // Returns true only when every bit of flag is set, so a combined flag that matches
            // only partly gives false.
            return ((testStatus & flag) == flag);
        }


        // *********************************************************************
        // ********************************** EVENT HANDLERS *******************
        // *********************************************************************

        private void enableWorkOrderForm(bool enabled)
        {
            labelWorkOrder.Enabled = enabled;
            textBoxWorkOrderNumber.Enabled = enabled;
            labelPartNumber.Enabled = enabled;
            comboBoxPartNumber.Enabled = enabled;
            labelOperatorId.Enabled = enabled;
            textBoxOperatorId.Enabled = enabled;
        }

        private void buttonOpenWorkOrder_Click(object sender, EventArgs e)
        {
            // A blank IP or port stops the open before anything is built and switches to the
            // settings tab so the operator can fill them in.
            if ((textBoxIP.Text == "") || (textBoxPort.Text == ""))
            {
                MessageBox.Show("Please enter the VNA IP Address and Port Number.", Program.programName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                tabControl.SelectedTab = tabPageSettings;
                return;
            }

            // Without a device specification no work order can be built, so the else branch closes
            // and clears any work order and logs an error.
            if (deviceSpecification != null)
            {
                // The checkbox options are copied into the specification before it is attached to
                // the new work order, so later steps see the current choices.
                deviceSpecification.IsItar = checkBoxItar.Checked;
                deviceSpecification.IsAutoPrintVnaScreenshot = checkBoxAutoPrintVnaScreenshots.Checked;
                deviceSpecification.IsAutoSaveVnaScreenshot = checkBoxAutoSaveVnaScreenshots.Checked;
                if (checkBoxAutoIncrementDeviceSerialNumber.Checked)
                    deviceSpecification.SerialNumberMode = DeviceSpecification.SerialNumberModesEnum.AUTO_INCREMENT;
                else
                    deviceSpecification.SerialNumberMode = DeviceSpecification.SerialNumberModesEnum.MANUAL;

                workOrder = new WorkOrder();
                workOrder.WorkOrderNumber = textBoxWorkOrderNumber.Text;
                workOrder.OperatorId = textBoxOperatorId.Text;
                // The starting serial number defaults to 1. It is read back from the work order
                // after the dialog when auto-increment mode is used.
                workOrder.StartingSerialNumber = 1;
                workOrder.DeviceSpecification = deviceSpecification;

                FormOpenWorkOrder formOpenWorkOrder = new FormOpenWorkOrder(workOrder);
                formOpenWorkOrder.Owner = this;
                formOpenWorkOrder.StartPosition = FormStartPosition.CenterParent;
                formOpenWorkOrder.ShowDialog();

                // The workOrder field has already been replaced at this point. The open continues
                // only if the dialog was not canceled and the VNA application reports ready.
                if (formOpenWorkOrder.IsCanceled == false && Program.vna.app.Ready)
                {
                    // Auto-increment mode counts from the work order's starting serial number,
                    // while manual mode keeps an internal count from 1.
                    if (workOrder.DeviceSpecification.SerialNumberMode == DeviceSpecification.SerialNumberModesEnum.AUTO_INCREMENT)      
                        deviceNumber = workOrder.StartingSerialNumber;
                    else
                        deviceNumber = 1;

                    openWorkOrder();

                    // If VNA configuration fails, the work order that was just opened is rolled
                    // back by closing and then clearing it.
                    if (!configureVna())
                    {
                        closeWorkOrder();
                        clearWorkOrder();
                        appendToTextBoxLog("ERROR: Work Order Could Not Be Opened"); 
                    }
                }
            }
            else
            {
                closeWorkOrder();
                clearWorkOrder();
                appendToTextBoxLog("ERROR: Work Order Could Not Be Opened");
            }

            // The UI is refreshed on every path that gets past the IP/port check.
            updateUi();
        }

        private void buttonCloseWorkOrder_Click(object sender, EventArgs e)
        {
            // Does nothing unless a work order is open, and acts only after the operator confirms.
            if (testStatusHasFlag(TestStatusEnum.WORK_ORDER_OPENED))
            {
                if (MessageBox.Show("Are you sure you want to close the Work Order?", Program.programName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // The yield file is written from workOrder before closeWorkOrder and
                    // clearWorkOrder run.
                    saveYieldFile(workOrder);

                    closeWorkOrder();
                    clearWorkOrder();
                    updateUi();
                }
            }
        }

        private void buttonCalibrate_Click(object sender, EventArgs e)
        {
            if (workOrder != null)
            {
                FormCalibrate formCalibrate = new FormCalibrate(workOrder);
                formCalibrate.Owner = this;
                formCalibrate.StartPosition = FormStartPosition.CenterParent;
                formCalibrate.ShowDialog();

                // VNA_CALIBRATED is set only when the calibration dialog finished without
                // canceling and the VNA is ready.
                if ((formCalibrate.IsCanceled == false) && Program.vna.app.Ready)
                {
                    // Everything's Okay: VNA Calibrated - UI Updated
                    testStatusSetFlag(TestStatusEnum.VNA_CALIBRATED);
                    updateUi();
                    appendToTextBoxLog("VNA Calibrated and Ready");
                }
            }
        }

        private void buttonTestDevice_Click(object sender, EventArgs e)
        {
            if (Program.isTrial)
            {
                // Testing is blocked once either counter reaches 3. For example, three first-pass
                // tests block further tests even if no retest has been done.
                if (devicesTested >= 3 || devicesRetested >= 3)
                {
                    MessageBox.Show("The Trial version is limited to a maximum of three tests per Work Order.\n\nPlease contact support@vendor.example for more information.", Program.programName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            // Test Device....
            bool isPassed = testDevice(false);
            // A pass is counted as a first-pass test. A failure goes to the retest prompt, which
            // does its own counting and moves on to the next device.
            if (isPassed)
            {
                // Update Stats
                updateTestStatistics(isPassed, false);

                // Next Device 
                nextDevice();
            }
            else
            {
                // Retest?
                showRetestUserMessage();
            }
        }

        /// <summary>
        /// Each failed retest asks the operator again by calling this method recursively. Declining
        /// records a failure, and nextDevice runs exactly once when the loop ends.
        /// </summary>
        private void showRetestUserMessage()
        {
            if (MessageBox.Show("The Device failed. Do you want to retest?", Program.programName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Re-Test
                bool isRetestPassed = testDevice(true);
                // After any retest this field is true, so the result, or a later decline, is
                // counted under the retest counters. A decline at the very first prompt uses
                // whatever value the field already holds.
                hasDeviceBeenTested = true;

                if (isRetestPassed)
                {
                    // Update Stats
                    updateTestStatistics(isRetestPassed, hasDeviceBeenTested);

                    // Next Device 
                    nextDevice();
                }
                else
                {
                    // Loop
                    showRetestUserMessage();
                }
            }
            else
            {
                // Update Stats
                updateTestStatistics(false, hasDeviceBeenTested);

                // Next Device 
                nextDevice();
            }
        }

        /// <summary>
        /// Each call changes exactly one outcome counter and one device counter. For example, a
        /// pass on retest adds 1 to retestsPassed and 1 to devicesRetested, and testsPassed stays
        /// the same.
        /// </summary>
        private void updateTestStatistics(bool isPassed, bool isRetest)
        {
            if (!isRetest)
            {
                if (isPassed)
                    testsPassed++;
                else
                    testsFailed++;
                devicesTested++;
            }
            else
            {
                if (isPassed)
                    retestsPassed++;
                else
                    retestsFailed++;
                devicesRetested++;
            }
        }

        // *********************************************************************
        // ********************************** YIELD ****************************
        // *********************************************************************

        private void openWorkOrder()
        {
            testStatusSetFlag(TestStatusEnum.WORK_ORDER_OPENED);

            // Setup the Results folder
            clearResultsPaths();
            // Old result paths are cleared first. ITAR work orders take their parent directory
            // from a separate setting.
            if (deviceSpecification.IsItar == false)
                setResultFolderPaths(Properties.Settings.Default.resultsParentDirectoryPath, workOrder);
            else
                setResultFolderPaths(Properties.Settings.Default.itarResultsParentDirectoryPath, workOrder);

            // Setup the Serial Number textbox
            if (workOrder.DeviceSpecification.SerialNumberMode == DeviceSpecification.SerialNumberModesEnum.AUTO_INCREMENT)
            {
                textBoxSerialNumber.ReadOnly = true;
                textBoxSerialNumber.BackColor = SystemColors.Control;
                // Auto-increment mode shows the serial number zero-padded to four digits, so 7
                // becomes "0007". The box is read-only because the program sets the number.
                textBoxSerialNumber.Text = deviceNumber.ToString("D4");
            }
            else
            {
                // In manual mode the box is editable and blank so the operator can type each
                // serial number.
                textBoxSerialNumber.ReadOnly = false;
                textBoxSerialNumber.BackColor = Color.Empty;
                textBoxSerialNumber.Text = "";
            }

            initStatistics();
            updateUi();
            appendToTextBoxLog("Work Order Opened");
        }
    }
}
