/*
 * Runs the file and settings side of the manufacturing test form. When a work order opens, folders
 * are made per part number and work order. An empty tab-separated results file is then created
 * there, and each tested device appends one row to it, with a header line when the caller supplies
 * marker headers. When the order closes, a yield file is written from the pass and attempt
 * counters. The file also loads XML device specifications into a grid and enables the
 * open-work-order button only when a number, an operator and a specification are present. Shared
 * state includes the statistics counters, deviceNumber, the testStatus flags and the path text
 * boxes. Because createResultsFile builds its path from textWorkOrderFolderPath.Text,
 * setResultFolderPaths has to run before it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace GenericManufacturingTest
{
    public partial class FormMain : Form
    {
        #region Event Functions
        /// <summary>
        /// Moves on to the next device by clearing hasDeviceBeenTested and incrementing
        /// deviceNumber. In auto-increment mode the number is written as a four-digit serial, so
        /// deviceNumber 7 becomes "0007".
        /// </summary>
        private void nextDevice()
        {
            hasDeviceBeenTested = false;
            ++deviceNumber;

            if ((workOrder != null) && (workOrder.DeviceSpecification.SerialNumberMode == BrateLor.DeviceSpecification.SerialNumberModesEnum.AUTO_INCREMENT))
            {
                textBoxSerialNumber.Text = deviceNumber.ToString("D4");
            }

            textBoxInstructions.Text  = "Okay. Ready to test the next Device." + Environment.NewLine + Environment.NewLine;
            // Removing "&" drops the mnemonic marker from the button caption, so a caption of
            // "&Close" is shown to the operator as "Close".
            textBoxInstructions.Text += "Close the work order when all the Devices are tested by clicking the '" + buttonCloseWorkOrder.Text.Replace("&", "") + "' button.";            
            updateUi();
        }
                
        #endregion

        #region Internal Functions
        /// <summary>
        /// Linear scan for the element with the smallest absolute difference from value. Ties keep
        /// the earliest index because the test is strict, and an empty array returns -1. For
        /// example, {1.0, 2.0, 3.0} with value 2.4 gives deltas 1.4, 0.4 and 0.6, so the result is
        /// 1.
        /// </summary>
        private int findIndexOfClosestValue(double[] array, double value)
        {
            double minValue = 0.0;
            int foundIndex = -1;

            for(int i = 0; i < array.Length; i++)
            {   
                double delta = Math.Abs(value - array[i]);

                // The foundIndex == -1 test lets the first element seed minValue. Without it, no
                // delta could beat the starting 0.0 and the result would stay -1.
                if((foundIndex == -1) || (delta < minValue))
                {
                    minValue = delta;
                    foundIndex = i;

                    // Found exact value.
                    if(minValue == 0.0)
                    {
                        break;
                    }
                }
            }

            return foundIndex;
        }

        /// <summary>
        /// Builds a column header such as "Tr1 S21 M2: 1500000000" from trace 1, parameter "S21",
        /// marker 2 and frequency 1.5E9. The frequency uses the default double formatting of the
        /// current culture.
        /// </summary>
        private string formatMarkerHeader(int trace, string traceParameter, int marker, double frequency)
        {
            return "Tr" + trace + " " + traceParameter + " M" + marker + ": " + frequency.ToString();
        }

        /// <summary>
        /// Builds a header without a frequency, for example "Tr2 S11 Max" from trace 2, parameter
        /// "S11" and label "Max".
        /// </summary>
        private string formatStatisticHeader(int trace, string traceParameter, string label)
        {
            return "Tr" + trace + " " + traceParameter + " " + label;
        }

        /// <summary>
        /// Like the marker header, but names a measurement point, for example "Tr1 S21 Pt 5:
        /// 2000000000".
        /// </summary>
        private string formatMeasPointHeader(int trace, string traceParameter, int pointNumber, double frequency)
        {
            return "Tr" + trace + " " + traceParameter + " Pt " + pointNumber + ": " + frequency.ToString();
        }
        #endregion

        #region Results Files
        private void createResultsFile(BrateLor.WorkOrder wo)
        {
            // Create the results file after the Work Order is opened.
            if (checkBoxSaveTestResults.Checked && (wo != null))
            {
                DateTime date = DateTime.Now;
                // The time format uses dashes rather than colons, so the result is a valid Windows
                // file name. The date and time come from one DateTime, so both parts describe the
                // same moment.
                textBoxResultsFilePath.Text = getResultFilePath(textWorkOrderFolderPath.Text, date.ToString("yyyy-MM-dd (MMMM)"), date.ToString("HH-mm-ss (tt)"), wo.DeviceSpecification.PartNumber, wo.DeviceSpecification.SpecificationVersion);
                
                try
                {
                    // File.Create truncates any existing file of that name. Disposing the stream
                    // at once releases the handle, so later File.AppendText calls can open the
                    // file.
                    File.Create(textBoxResultsFilePath.Text).Dispose();
                    appendToTextBoxLog("Results File Created");
                }
                catch (Exception e)
                {
                    appendToTextBoxLog("Results File Could Not Be Created");
                    MessageBox.Show("The results file could not be created." + "\n\n" + e.Message, Program.programName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }                
            }
        }

        /// <summary>
        /// Returns true only when a path is set and the file has zero length, meaning saveResult
        /// has not appended anything yet. An empty path returns false. FileInfo.Length throws if
        /// the file does not exist.
        /// </summary>
        private bool isResultsFileEmpty()
        {
            if (!String.IsNullOrEmpty(textBoxResultsFilePath.Text))
            {
                FileInfo fileInfo = new FileInfo(textBoxResultsFilePath.Text);
                if (fileInfo.Length == 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Builds one tab-separated row of 13 fixed columns followed by the caller's result
        /// columns. The header fields and the row fields must stay in the same order, or the
        /// columns will not line up. For a part "P1" with version "v1.2", the Part Number column
        /// holds "P1, v1.2" and the Spec Version column holds "1.2", because every lowercase "v" is
        /// removed.
        /// </summary>
        private void saveResult(BrateLor.WorkOrder wo, TestResultStatusEnum result, bool isRetest, string resultsHeaderString, string resultString)
        {
            string headerString = "";

            // Add the header to the results file after the first result is saved.
            if (!String.IsNullOrEmpty(resultsHeaderString))
                headerString =
                "Work Order" + '\t' +
                "Date" + '\t' +
                "Time" + '\t' +
                "VNA SN" + '\t' +
                "Operator" + '\t' +
                "Part Number" + '\t' +
                "Internal Name" + '\t' +
                "Spec Version" + '\t' +
                "Port Type" + '\t' +
                "ITAR" + '\t' +
                "Serial Number" + '\t' +
                "First Time or Retest" + '\t' +
                "Pass or Fail" + '\t' +
                // One or more marker columns.
                resultsHeaderString;

            // With no work order, nothing is written, including any header built above.
            if(wo != null)
            {
                DateTime date = DateTime.Now;

                string dateStr = date.ToString("yyyy-MM-dd (MMMM)");
                string timeStr = date.ToString("HH-mm-ss (tt)");

                string s =
                    wo.WorkOrderNumber + '\t' +
                    dateStr + '\t' +
                    timeStr + '\t' +
                    Program.vna.serialNumberString + '\t' +
                    wo.OperatorId + '\t' +
                    wo.DeviceSpecification.PartNumber + ", " + wo.DeviceSpecification.SpecificationVersion + '\t' +
                    wo.DeviceSpecification.InternalProductName + '\t' +
                    wo.DeviceSpecification.SpecificationVersion.Replace("v", "") + '\t' +
                    wo.DeviceSpecification.PortType + '\t' +
                    (wo.DeviceSpecification.IsItar ? "ITAR" : "Not ITAR") + '\t' +
                    getSerialNumberStringFromText(textBoxSerialNumber.Text) + '\t' +
                    (isRetest ? "Retest" : "First Time Test") + '\t' +
                    getStringFromTestResultStatus(result) + '\t' +
                    // One or more marker columns.
                    resultString;

                try
                {
                    // File.AppendText creates the file if it is missing and otherwise appends to
                    // it. The header and the row go through one writer, and disposing it flushes
                    // both together.
                    using (StreamWriter sw = File.AppendText(textBoxResultsFilePath.Text))
                    {
                        // Add the header to the results file after the first result is saved.
                        if (!String.IsNullOrEmpty(headerString))
                        {
                            sw.WriteLine(headerString);
                        }

                        sw.WriteLine(s);
                    }

                    appendToTextBoxLog("Result Saved for Device SN: " + getSerialNumberStringFromText(textBoxSerialNumber.Text));
                }
                catch(Exception e)
                {
                    appendToTextBoxLog("ERROR: Results Could Not Be Saved for Device SN: " + getSerialNumberStringFromText(textBoxSerialNumber.Text));
                    MessageBox.Show("The results file could not be updated." + "\n\n" + e.Message, Program.programName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Writes a two-line summary (a 16-column header and one data row) to a file with a new
        /// timestamped name. new StreamWriter creates or overwrites that file. The four counters
        /// come from the statistics kept by updateStatisticsDisplay's inputs, so they describe the
        /// whole work order.
        /// </summary>
        private void saveYieldFile(BrateLor.WorkOrder wo)
        {         
            // Create the yield file after the Work Order is closed.
            if (checkBoxSaveTestResults.Checked && (wo != null))
            {   
                DateTime date = DateTime.Now; 
                textBoxYieldFilePath.Text = getYieldFilePath(textWorkOrderFolderPath.Text, date.ToString("yyyy-MM-dd (MMMM)"), date.ToString("HH-mm-ss (tt)"), wo.DeviceSpecification.PartNumber, wo.DeviceSpecification.SpecificationVersion);

                try
                {
                    using(StreamWriter sw = new StreamWriter(textBoxYieldFilePath.Text))
                    {
                        sw.WriteLine(
                            // Populate the YieldFile header.
                            "Work Order" + '\t' + 
                            "Date" + '\t' + 
                            "Time" + '\t' + 
                            "VNA SN" + '\t' + 
                            "Operator" + '\t' + 
                            "Part Number" + '\t' + 
                            "Internal Name" + '\t' + 
                            "Spec Version" + '\t' + 
                            "Port Type" + '\t' + 
                            "Port 1 Connector" + '\t' + 
                            "Port 2 Connector" + '\t' + 
                            "ITAR" + '\t' + 
                            "First Time Pass" + '\t' + 
                            "Attempts" + '\t' + 
                            "Retest Pass" + '\t' + 
                            "Retest Attempts");

                        // This row reuses the same date value as the file name, so the Date and
                        // Time columns match the name of the file.
                        sw.WriteLine(
                            // Populate the data into the YieldFile.
                            wo.WorkOrderNumber + '\t' + 
                            date.ToString("yyyy-MM-dd (MMMM)") + '\t' + 
                            date.ToString("HH-mm-ss (tt)") + '\t' + 
                            Program.vna.serialNumberString + '\t' + 
                            wo.OperatorId + '\t' + 
                            wo.DeviceSpecification.PartNumber + ", " + wo.DeviceSpecification.SpecificationVersion + '\t' + 
                            wo.DeviceSpecification.InternalProductName + '\t' + 
                            wo.DeviceSpecification.SpecificationVersion.Replace("v", "") + '\t' + 
                            wo.DeviceSpecification.PortType + '\t' + 
                            wo.DeviceSpecification.Port1ConnectorSex + '\t' + 
                            wo.DeviceSpecification.Port2ConnectorSex + '\t' + 
                            (wo.DeviceSpecification.IsItar ? "ITAR" : "Not ITAR") + '\t' + 
                            testsPassed.ToString() + '\t' +
                            testAttempts.ToString() + '\t' +
                            retestsPassed.ToString() + '\t' +
                            retestAttempts.ToString());
                    }

                    appendToTextBoxLog("Yield File Saved");
                }
                catch (Exception e)
                {
                    appendToTextBoxLog("ERROR: Yield File Could Not Be Saved");
                    MessageBox.Show("The yield file could not be saved." + "\n\n" + e.Message, Program.programName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Empties all four path boxes. Until new paths are set, openFolder does nothing for them
        /// and isResultsFileEmpty returns false.
        /// </summary>
        private void clearResultsPaths()
        {
            textWorkOrderFolderPath.Text = "";
            textBoxResultsFilePath.Text = "";
            textBoxYieldFilePath.Text = "";
            textBoxScreenshotFolderPath.Text = "";
        }

        private void setResultFolderPaths(string parentDirectoryPath, BrateLor.WorkOrder wo)
        {
            // Results are kept by part number, then by work order, with the screenshots inside.
            string workOrderFolderPath = Path.Combine(parentDirectoryPath, wo.DeviceSpecification.PartNumber, wo.WorkOrderNumber);
            // For parent "R", part "P1" and work order "W9", this gives R\P1\W9\Screenshots.
            // Directory.CreateDirectory makes every missing level and does nothing for levels that
            // already exist. wo must not be null.
            string screenshotFolderPath = Path.Combine(workOrderFolderPath, "Screenshots");
            Directory.CreateDirectory(screenshotFolderPath);
            textWorkOrderFolderPath.Text = workOrderFolderPath;
            textBoxScreenshotFolderPath.Text = screenshotFolderPath;
        }

        /// <summary>
        /// For example, "P1 v1.2 Results " followed by the date, a space, the time and ".txt". The
        /// yield name differs only in the word "Yield".
        /// </summary>
        private string getResultFilePath(string folderPath, string date, string time, string partNumber, string specificationVersion)
        {
            return Path.Combine(folderPath, partNumber + " " + specificationVersion + " Results " + date + " " + time + ".txt");
        }

        private string getYieldFilePath(string folderPath, string date, string time, string partNumber, string specificationVersion)
        {
            return Path.Combine(folderPath, partNumber + " " + specificationVersion + " Yield " + date + " " + time + ".txt");
        }

        /// <summary>
        /// The timestamp has seconds, so two screenshots of the same device and result made within
        /// the same second would get the same name.
        /// </summary>
        private string getScreenshotFilename(string folderPath, string specificationFilename, string serialNumber, TestResultStatusEnum result)
        {
            return Path.Combine(folderPath, specificationFilename + " SN " + serialNumber + " " + getStringFromTestResultStatus(result).ToUpper() + " " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + ".png");
        }

        /// <summary>
        /// Only surrounding whitespace is removed. The KeyPress filter keeps path characters out of
        /// typed input.
        /// </summary>
        private string getSerialNumberStringFromText(string text)
        {
            return text.Trim();
        }
        #endregion
        
        #region Work Order and Device Specification UI
        private void closeWorkOrder()
        {
            try
            {
                // The property is read only for its effect of returning the instrument to local
                // control, and the discard marks the value as unused.
                _ = Program.vna.app.SCPI.SYSTem.LOCal;
                appendToTextBoxLog("Set VNA to Local Operation");

                // Set the title of the first VNA window.
                Program.vna.app.SCPI.DISPlay.WINDow[1].TITLe.DATA = "";

                // Hide the title of the first VNA window.
                Program.vna.app.SCPI.DISPlay.WINDow[1].TITLe.STATe = false;
            }
            catch
            {
                appendToTextBoxLog("ERROR: VNA Could Not Be Set to Local Operation");
            }
            
            // The flag is cleared outside the try, so the work order closes even when the VNA
            // cannot be reached.
            testStatusClearFlag(TestStatusEnum.WORK_ORDER_OPENED);
            textBoxWorkOrderNumber.Focus();
            appendToTextBoxLog("Work Order Closed" + Environment.NewLine);
        }

        /// <summary>
        /// Sets testStatus and testResultStatus back to INITIALIZED as whole values rather than
        /// clearing individual flags. It then clears the specification, the text fields and the
        /// counters. deviceNumber restarts at 1, and the serial box becomes read-only with the
        /// control background colour.
        /// </summary>
        private void clearWorkOrder()
        {
            testStatus = TestStatusEnum.INITIALIZED;
            testResultStatus = TestResultStatusEnum.INITIALIZED;

            clearDeviceSpecification();

            textBoxWorkOrderNumber.Text = "";
            textBoxOperatorId.Text = "";
            deviceNumber = 1;
            textBoxSerialNumber.Text = "";
            textBoxSerialNumber.ReadOnly = true;
            textBoxSerialNumber.BackColor = SystemColors.Control;
            initStatistics();
        }

        /// <summary>
        /// Disables and unchecks every specification option and clears the loaded specification and
        /// its display. It then reruns the open-button check, which turns the button off because
        /// the specification flag has just been cleared.
        /// </summary>
        private void clearDeviceSpecification()
        {
            // comboBoxPartNumber_SelectedIndexChanged returns at once when no item is selected, so
            // clearing the selection here does not reload a specification.
            comboBoxPartNumber.SelectedIndex                    = -1;
            checkBoxItar.Enabled                                = false;
            checkBoxItar.Checked                                = false;
            checkBoxAutoPrintVnaScreenshots.Enabled             = false;
            checkBoxAutoPrintVnaScreenshots.Checked             = false;
            checkBoxAutoSaveVnaScreenshots.Enabled              = false;
            checkBoxAutoSaveVnaScreenshots.Checked              = false;
            checkBoxAutoIncrementDeviceSerialNumber.Enabled     = false;
            checkBoxAutoIncrementDeviceSerialNumber.Checked     = false;
            splitContainerDeviceSpec.Enabled                    = false;

            if(deviceSpecification != null)
            {
                deviceSpecification.Clear();
            }

            // An empty path means no specification file is selected.
            selectedDeviceSpecificationPath                     = "";
            dataGridViewDeviceSpec.DataSource                   = null;
            textBoxVnaConfigScpiCommands.Clear();

            testStatusClearFlag(TestStatusEnum.DEVICE_SPECIFICATION_LOADED);
            updateStatusIndicators();
            comboBoxPartNumber_TextChanged(null, EventArgs.Empty);
        }

        private void setSpecificationPath(string path)
        {
            textBoxSpecFileDirectory.Text = path;
            // One specification file per part number.
            comboBoxPartNumber.Items.Clear();
            // If the directory does not exist, the list stays empty. Otherwise, each .xml file
            // becomes one item, sorted by full path with the default string comparer.
            if (Directory.Exists(path))
            {
                foreach (string file in Directory.GetFiles(path, "*.xml").OrderBy(file => file))
                {
                    comboBoxPartNumber.Items.Add(new partNumberItem { Name = Path.GetFileNameWithoutExtension(file), Path = file });
                }
            }
        }

        /// <summary>
        /// Deserializes the chosen XML file into a DeviceSpecification. On failure it logs the
        /// error, shows both the exception and inner exception messages, and clears the
        /// specification so no half-loaded state remains. XmlSerializer usually puts the useful
        /// parse detail in the inner exception, and a null inner message adds nothing to the text.
        /// </summary>
        private void comboBoxPartNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            partNumberItem item = comboBoxPartNumber.SelectedItem as partNumberItem;
            if (item == null)
            {
                return;
            }

            try
            {
                using (FileStream stream = File.OpenRead(item.Path))
                {
                    deviceSpecification = (BrateLor.DeviceSpecification)new XmlSerializer(typeof(BrateLor.DeviceSpecification)).Deserialize(stream);
                }
                // Filename comes from the file name, not from the XML content.
                deviceSpecification.Filename = Path.GetFileNameWithoutExtension(item.Path);
            }
            catch (Exception exception)
            {
                appendToTextBoxLog("ERROR: Device Specification Could Not Be Loaded: " + item.Name);
                MessageBox.Show("The device specification could not be loaded." + "\n\n" + exception.Message + "\n\n" + exception.InnerException?.Message, Program.programName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                clearDeviceSpecification();
                return;
            }
            // The path is recorded only after a successful load.
            selectedDeviceSpecificationPath = item.Path;

            // One row per field of the specification.
            DataTable table = new DataTable();
            table.Columns.Add("Name");
            table.Columns.Add("Value");
            foreach (PropertyInfo property in typeof(BrateLor.DeviceSpecification).GetProperties())
            {
                object value = property.GetValue(deviceSpecification);
                // Each public property becomes one row. A List<string> such as {"A", "B"} is shown
                // as "A, B", and other values go through Convert.ToString, which turns null into
                // an empty string.
                table.Rows.Add(property.Name, (value is List<string> list) ? String.Join(", ", list) : Convert.ToString(value));
            }
            dataGridViewDeviceSpec.DataSource = table;
            // Each initialization SCPI command is shown on its own line.
            textBoxVnaConfigScpiCommands.Lines = deviceSpecification.VnaInitializationScpiCommandList.ToArray();
            splitContainerDeviceSpec.Enabled = true;

            checkBoxItar.Enabled = true;
            checkBoxItar.Checked = deviceSpecification.IsItar;
            checkBoxAutoPrintVnaScreenshots.Enabled = true;
            checkBoxAutoPrintVnaScreenshots.Checked = deviceSpecification.IsAutoPrintVnaScreenshot;
            checkBoxAutoSaveVnaScreenshots.Enabled = true;
            checkBoxAutoSaveVnaScreenshots.Checked = deviceSpecification.IsAutoSaveVnaScreenshot;
            checkBoxAutoIncrementDeviceSerialNumber.Enabled = true;
            checkBoxAutoIncrementDeviceSerialNumber.Checked = (deviceSpecification.SerialNumberMode == BrateLor.DeviceSpecification.SerialNumberModesEnum.AUTO_INCREMENT);

            // The flag is set before the open-button check runs, so that check can see the loaded
            // specification.
            testStatusSetFlag(TestStatusEnum.DEVICE_SPECIFICATION_LOADED);
            updateStatusIndicators();
            comboBoxPartNumber_TextChanged(sender, e);
        }

        private void comboBoxPartNumber_Leave(object sender, EventArgs e)
        {
            // A typed part number counts only when it names a listed specification.
            int index = comboBoxPartNumber.FindStringExact(comboBoxPartNumber.Text.Trim());
            // FindStringExact ignores case, so typing "p1" selects an item named "P1", and setting
            // SelectedIndex then loads it. A name that matches nothing clears any previously
            // loaded specification.
            if (index >= 0)
            {
                comboBoxPartNumber.SelectedIndex = index;
            }
            else
            {
                clearDeviceSpecification();
            }
        }

        /// <summary>
        /// Shared by the part number, work order and operator change handlers. The button also
        /// stays off while a work order is already open.
        /// </summary>
        private void comboBoxPartNumber_TextChanged(object sender, EventArgs e)
        {
            // A work order can be opened once it has a number, an operator and a specification.
            buttonOpenWorkOrder.Enabled = (textBoxWorkOrderNumber.Text.Trim() != "") &&
                                          (textBoxOperatorId.Text.Trim() != "") &&
                                          testStatusHasFlag(TestStatusEnum.DEVICE_SPECIFICATION_LOADED) &&
                                          !testStatusHasFlag(TestStatusEnum.WORK_ORDER_OPENED);
        }

        private void textBoxWorkOrder_TextChanged(object sender, EventArgs e)
        {
            comboBoxPartNumber_TextChanged(sender, e);
        }

        private void textBoxOperatorId_TextChanged(object sender, EventArgs e)
        {
            comboBoxPartNumber_TextChanged(sender, e);
        }

        /// <summary>
        /// Typed characters that are not allowed in Windows file names are swallowed.
        /// </summary>
        private void textBoxWorkOrder_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The work order number and the serial number name folders and files.
            e.Handled = "\\/:*?\"<>|".IndexOf(e.KeyChar) >= 0;
        }

        /// <summary>
        /// The serial number is filtered by the same set of characters.
        /// </summary>
        private void textBoxSerialNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            textBoxWorkOrder_KeyPress(sender, e);
        }

        /// <summary>
        /// Trimming on validation keeps stray spaces out of the folder and file names built from
        /// this value.
        /// </summary>
        private void textBoxWorkOrder_Validated(object sender, EventArgs e)
        {
            textBoxWorkOrderNumber.Text = textBoxWorkOrderNumber.Text.Trim();
        }

        private void textBoxOperatorId_Validated(object sender, EventArgs e)
        {
            textBoxOperatorId.Text = textBoxOperatorId.Text.Trim();
        }

        private void textBoxSerialNumber_Validated(object sender, EventArgs e)
        {
            textBoxSerialNumber.Text = textBoxSerialNumber.Text.Trim();
        }

        private void tabPageDeviceSpec_Enter(object sender, EventArgs e)
        {
            // Clears the grid's selection each time the tab is entered, so no row shows as
            // selected.
            dataGridViewDeviceSpec.ClearSelection();
        }

        private void dataGridViewDeviceSpec_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // The names keep their width; the values fill the rest.
            dataGridViewDeviceSpec.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
        }
        #endregion

        #region Statistics
        /// <summary>
        /// Zeroes every first-test and retest counter used by the yield file and the statistics
        /// display.
        /// </summary>
        private void initStatistics()
        {
            hasDeviceBeenTested = false;

            testAttempts = 0;
            testsPassed = 0;
            testsFailed = 0;
            devicesTested = 0;

            retestAttempts = 0;
            retestsPassed = 0;
            retestsFailed = 0;
            devicesRetested = 0;
        }

        /// <summary>
        /// Fills the first-test and retest panels the same way. For example, 7 passed out of 9
        /// tested gives 77.8, shown as 78% on both the bar and the label.
        /// </summary>
        private void updateStatisticsDisplay()
        {
            int percentPassed = 0;

            percentPassed = getPercentPassed(testsPassed, devicesTested);

            progressBarPercentTestsPassed.Value = percentPassed;
            labelPercentageTestsPassed.Text = getPercentPassedString(percentPassed, devicesTested);
            labelTestsPassed.Text = "Passed: " + testsPassed.ToString();
            labelTestsFailed.Text = "Failed: " + testsFailed.ToString();
            labelDevicesTested.Text = "Devices Tested: " + devicesTested.ToString();

            percentPassed = getPercentPassed(retestsPassed, devicesRetested);

            progressBarPercentRetestsPassed.Value = percentPassed;
            labelPercentRetestsPassed.Text = getPercentPassedString(percentPassed, devicesRetested);
            labelRetestsPassed.Text = "Passed: " + retestsPassed.ToString();
            labelRetestsFailed.Text = "Failed: " + retestsFailed.ToString();
            labelDevicesRetested.Text = "Devices Retested: " + devicesRetested.ToString();
        }

        private int getPercentPassed(uint passed, uint tested)
        {
            int percentPassed = 0;

            // With nothing tested, the result is 0 and no division happens.
            if(tested > 0)
            {
                // The cast to double avoids integer division of the uint values. Math.Round rounds
                // halves to even, so 1 out of 8 (12.5) gives 12, while 3 out of 8 (37.5) gives 38.
                percentPassed = (int)Math.Round(((double)passed / tested) * 100.0);
            }

            return percentPassed;
        }

        private string getPercentPassedString(int percentPassed, uint tested)
        {
            // "---%" marks that nothing has been tested, which keeps it distinct from a real 0%.
            if(tested == 0)
            {
                return "---%";
            }
            else
            {
                return percentPassed.ToString() + "%";
            }
        }
        #endregion

        #region Environment
        /// <summary>
        /// Each call creates a new client and subscribes receiveTcpData before connecting. An empty
        /// or non-numeric port makes Convert.ToInt32 throw, and that error ends up in the same
        /// message box. The return value is the client's connected flag after the attempt.
        /// </summary>
        private bool connectTcp()
        {
            try
            {
                asyncTcpClient = new BrateLor.AsyncTcpClient();
                asyncTcpClient.ProcessReceivedDataCallback += new BrateLor.AsyncTcpClient.CallbackEventHandler(receiveTcpData);
                asyncTcpClient.Connect(textBoxIP.Text, Convert.ToInt32(textBoxPort.Text));
            }
            catch (Exception e)
            {
                MessageBox.Show("Please make sure the Socket Server is ON and the TCP/IP Port matches on the VNA software." + "\n\n" + e.Message, Program.programName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return asyncTcpClient.connected;
        }

        private void disconnectTcp()
        {
            // Disconnects only when a client exists and reports itself connected.
            if (asyncTcpClient != null && asyncTcpClient.connected == true)
            {
                asyncTcpClient.Disconnect();
            }
        }

        private void sendTcpData(String s)
        {
            // When not connected, the call silently sends nothing and does not pause.
            if (asyncTcpClient != null && asyncTcpClient.connected == true)
            {
                try
                {
                    asyncTcpClient.SendData(s);
                    appendToTextBoxLog(">> " + s);
                }
                catch (Exception e)
                {
                    MessageBox.Show("Please make sure the Socket Server is ON and the TCP/IP Port matches on the VNA software." + "\n\n" + e.Message, Program.programName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Prevents the Receive Data from taking 5 seconds.
                System.Threading.Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Incoming data is logged with a "&lt;&lt;" prefix. appendToTextBoxLog moves the call to
        /// the UI thread when needed.
        /// </summary>
        private void receiveTcpData(String s)
        {
            appendToTextBoxLog("<< " + s);
        }

        /// <summary>
        /// Returns the first IPv4 address from a DNS lookup of this machine's host name, and throws
        /// if that lookup finds none.
        /// </summary>
        private string getLocalIPAddress()
        {
            var host = Dns.GetHostEntry( Dns.GetHostName());

            foreach (var ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ip.ToString();
                }
            }

            throw new Exception("Local IP Address Not Found!");
        }

        /// <summary>
        /// Empty strings and a disposed form are ignored. A call from another thread re-runs this
        /// method on the UI thread through Invoke. Exceptions from Invoke, such as while the form
        /// is closing, are dropped. Each line is prefixed with month/day/year and a 12-hour time
        /// with milliseconds and AM/PM.
        /// </summary>
        private void appendToTextBoxLog(String s)
        {
            if (!String.IsNullOrEmpty(s) && !this.IsDisposed)
            {
                if (textBoxLog.InvokeRequired)
                {
                    appendToTextBoxLogCallback d = new appendToTextBoxLogCallback(appendToTextBoxLog);
                    try
                    {
                        // Invoke blocks the calling thread until the line has been appended.
                        this.Invoke(d, new object[] { s });
                    }
                    catch
                    {
                    }
                }
                else
                {
                    textBoxLog.AppendText(DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss.fff tt") + ": " + s + Environment.NewLine);
                }
            }
        }

        private void enableSettingsUi(bool enabled)
        {
            // Turns the test, directory and VNA network settings group boxes on or off together.
            groupBoxTestSettings.Enabled = enabled;
            groupBoxDirectoriesSettings.Enabled = enabled;
            groupBoxVnaNetworkSettings.Enabled = enabled;
        }

        private void textBoxIP_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows only digits, dots and control keys such as Backspace. The order and count of
            // address parts are not checked.
            e.Handled = !(char.IsDigit(e.KeyChar) || (e.KeyChar == '.') || char.IsControl(e.KeyChar));
        }

        private void textBoxPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows only digits and control keys.
            e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar));
        }

        private void textBoxPort_Validated(object sender, EventArgs e)
        {
            // The port is saved to the user settings as soon as the box is validated.
            Properties.Settings.Default.portNumber = textBoxPort.Text;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Fills in this machine's IPv4 address and port 5025, then saves the port through the
        /// Validated handler. The IP address is not saved here.
        /// </summary>
        private void buttonDefaultTcpSettings_Click(object sender, EventArgs e)
        {
            textBoxIP.Text = getLocalIPAddress();
            textBoxPort.Text = "5025";
            textBoxPort_Validated(sender, e);
        }

        /// <summary>
        /// Shows the folder dialog at the folder in the named setting; OK saves the chosen folder
        /// there.
        /// </summary>
        private bool browseDirectorySetting(FolderBrowserDialog folderBrowserDialog, string settingName)
        {
            // settingName must name a string setting defined in Properties.Settings, because the
            // same name is used both to read and to write.
            folderBrowserDialog.SelectedPath = (string)Properties.Settings.Default[settingName];
            if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            Properties.Settings.Default[settingName] = folderBrowserDialog.SelectedPath;
            Properties.Settings.Default.Save();
            return true;
        }

        private void buttonBrowseSpecFileDirectory_Click(object sender, EventArgs e)
        {
            // After the new folder is saved, the part number list is reloaded from it.
            if (browseDirectorySetting(folderBrowserDialogSpecFileDirectory, "specificationFileDirectoryPath"))
            {
                setSpecificationPath(Properties.Settings.Default.specificationFileDirectoryPath);
            }
        }

        private void buttonBrowseCalibrationPhotosDirectory_Click(object sender, EventArgs e)
        {
            // The text box shows the newly saved calibration photos folder.
            if (browseDirectorySetting(folderBrowserDialogCalPhotosDirectory, "calibrationPhotosDirectoryPath"))
            {
                textBoxCalibrationPhotosDirectory.Text = Properties.Settings.Default.calibrationPhotosDirectoryPath;
            }
        }

        private void buttonBrowseResultsParentDirectory_Click(object sender, EventArgs e)
        {
            // The non-ITAR and ITAR results parents are kept as two separate settings.
            if (browseDirectorySetting(folderBrowserDialogResultsParentDirectory, "resultsParentDirectoryPath"))
            {
                textBoxResultsParentDirectory.Text = Properties.Settings.Default.resultsParentDirectoryPath;
            }
        }

        private void buttonBrowseItarResultsParentDirectory_Click(object sender, EventArgs e)
        {
            if (browseDirectorySetting(folderBrowserDialogItarResultsParentDirectory, "itarResultsParentDirectoryPath"))
            {
                textBoxItarResultsParentDirectory.Text = Properties.Settings.Default.itarResultsParentDirectoryPath;
            }
        }

        private void buttonOpenWorkOrderFolder_Click(object sender, EventArgs e)
        {
            // Does nothing while no work order folder has been set.
            openFolder(textWorkOrderFolderPath.Text);
        }

        private void buttonOpenScreenshotFolder_Click(object sender, EventArgs e)
        {
            openFolder(textBoxScreenshotFolderPath.Text);
        }

        /// <summary>
        /// Opens the folder in the desktop's file browser.
        /// </summary>
        private void openFolder(string path)
        {
            // An empty or missing path is skipped without any message.
            if (!String.IsNullOrEmpty(path) && Directory.Exists(path))
            {
                try
                {
                    Process.Start(path);
                }
                catch (Exception e)
                {
                    MessageBox.Show("The folder could not be opened in the desktop's file browser." + "\n\n" + path + "\n\n" + e.Message, Program.programName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void buttonClearLog_Click(object sender, EventArgs e)
        {
            textBoxLog.Clear();
        }

        private void buttonSaveLog_Click(object sender, EventArgs e)
        {
            // Writes the whole log text, replacing any existing file with the chosen name.
            if (saveFileDialogLog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    File.WriteAllText(saveFileDialogLog.FileName, textBoxLog.Text);
                }
                catch (Exception exception)
                {
                    MessageBox.Show("The log could not be saved." + "\n\n" + exception.Message, Program.programName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void textBoxLog_VisibleChanged(object sender, EventArgs e)
        {
            // Moves the caret to the end when the log becomes visible, so the newest entries are
            // on screen.
            if (textBoxLog.Visible == true)
            {
                textBoxLog.SelectionStart = textBoxLog.TextLength;
                textBoxLog.ScrollToCaret();
            }
        }
        #endregion
    }
}
