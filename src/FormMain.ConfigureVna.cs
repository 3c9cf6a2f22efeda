/*
 * Configures the VNA for a work order from the loaded device specification. It sets remote mode,
 * loads an optional state file and sends an optional list of SCPI commands over a short TCP
 * session. It then records the outcome in the test status flags, creates the results file, titles
 * the VNA screen and refreshes the UI. A separate helper finds the first repeated value in a list
 * of doubles.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GenericManufacturingTest
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Returns true only when a device specification exists and neither the state file load nor
        /// the TCP connection failed; a failure to set remote mode does not affect the result.
        /// </summary>
        private bool configureVna()
        {
            bool isConfigured = true;
            if (deviceSpecification != null)
            {
                try
                {
                    // Remote lock takes precedence; when it is off, the R family gets no remote
                    // command at all.
                    if (deviceSpecification.IsRemoteLock)
                    {
                        _ = Program.vna.app.SCPI.SYSTem.RWLock;
                        appendToTextBoxLog("Set VNA to Remote Operation With Lock");
                    }
                    else if (Program.vna.family != BrateLor.VnaFamilyEnum.R)
                    {
                        _ = Program.vna.app.SCPI.SYSTem.REMote;
                        appendToTextBoxLog("Set VNA to Remote Operation");
                    }
                }
                catch
                {
                    // Any exception is swallowed here and isConfigured stays true, so
                    // configuration carries on.
                    appendToTextBoxLog("ERROR: VNA Could Not Be Set to Remote Operation");
                }
                if (!string.IsNullOrEmpty(deviceSpecification.StateFileName))
                {
                    try
                    {
                        // The path is plain concatenation, e.g. directory "C:\Specs" and state
                        // file "a.sta" give "C:\Specs\a.sta".
                        string fileName = textBoxSpecFileDirectory.Text + @"\" + deviceSpecification.StateFileName;
                        Program.vna.app.SCPI.MMEMory.LOAD.STATe = fileName;
                        appendToTextBoxLog("State File Loaded");
                    }
                    catch (COMException comException)
                    {
                        // Only COM exceptions are caught; any other exception from the load
                        // propagates out of configureVna.
                        appendToTextBoxLog("ERROR: State File Could Not Be Loaded");
                        ShowMessageBoxForComException(comException);
                        isConfigured = false;
                    }
                }
                // Skipped when the state file failed to load; a null or empty command list means
                // no TCP connection is opened.
                if (isConfigured && deviceSpecification.VnaInitializationScpiCommandList != null && deviceSpecification.VnaInitializationScpiCommandList.Count > 0)
                {
                    if (connectTcp())
                    {
                        appendToTextBoxLog("Connected thru TCP/IP to " + Program.vna.modelString + " SN " + Program.vna.serialNumberString + " " + Program.vna.versionString);
                        appendToTextBoxLog("Sending SCPI Configuration Commands to the VNA...");

                        // Write configuration commands to the VNA.
                        foreach (string configCommand in deviceSpecification.VnaInitializationScpiCommandList)
                        {
                            // Commands are sent one at a time in list order.
                            sendTcpData(configCommand);
                        }

                        // Disconnect TCP.
                        disconnectTcp();
                        appendToTextBoxLog("Disconnected TCP/IP from " + Program.vna.modelString + " SN " + Program.vna.serialNumberString + " " + Program.vna.versionString);
                    }
                    else
                    {
                        appendToTextBoxLog("ERROR: Could Not Connect to the VNA thru TCP");
                        isConfigured = false;
                    }
                }
            }
            else
            {
                // A missing specification counts as a failure and leads to the error message
                // below.
                isConfigured = false;
            }
            if (isConfigured)
            {
                testStatusSetFlag(TestStatusEnum.VNA_CONFIGURED);
                appendToTextBoxLog("VNA Configured");
                // Open the results file.
                createResultsFile(workOrder);
                // Errors setting the title are ignored and do not change the result.
                try
                {
                    // Set the screen title.
                    Program.vna.app.SCPI.DISPlay.WINDow[1].TITLe.DATA = "Part Number: " + workOrder.DeviceSpecification.PartNumber + "  Work Order: " + workOrder.WorkOrderNumber;
                    // Turn on the screen title.
                    Program.vna.app.SCPI.DISPlay.WINDow[1].TITLe.STATe = true;
                }
                catch
                {
                }
                // With no calibration type, the calibrated flag is set at once so the run does not
                // wait for a calibration.
                if (deviceSpecification.CalibrationType == BrateLor.DeviceSpecification.CalibrationTypesEnum.NONE)
                {
                    // If no calibration is required, set the calibrated flag.
                    testStatusSetFlag(TestStatusEnum.VNA_CALIBRATED);
                }
            }
            else
            {
                // Clear the status bit.
                testStatusClearFlag(TestStatusEnum.VNA_CONFIGURED);
                appendToTextBoxLog("ERROR: VNA Could Not Be Configured");
                MessageBox.Show("The VNA Could Not Be Configured", Program.programName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Update the UI.
            updateUi();
            // Return the status flag.
            return isConfigured;
        }

        /// <summary>
        /// Returns the index of the first duplicate value in the list,
        /// or -1 if no duplicates are found.
        /// </summary>
        private int findDuplicateIndex(List<double> data)
        {
            // HashSet uses double.Equals, so two NaN values also count as duplicates.
            HashSet<double> seen = new HashSet<double>();
            int index = 0;

            foreach (double value in data)
            {
                if (seen.Contains(value))
                {
                    // The index only advances past unique values, so it equals the position of the
                    // repeat; e.g. [1.0, 2.0, 1.0] returns 2.
                    return index;
                }
                else
                {
                    seen.Add(value);
                    index++;
                }
            }

            // No duplicates found.
            return -1;
        }
    }
}
