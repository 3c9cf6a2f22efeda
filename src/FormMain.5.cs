using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Net;
using System.Windows.Forms;

namespace GenericManufacturingTest
{
    public partial class FormMain : Form
    {
        #region Event Functions
        private void nextDevice()
        {
            hasDeviceBeenTested = false;
            ++deviceNumber;

            // The serial number box is filled only in automatic mode, so in manual mode the
            // operator's entry is left as it is.
            if ((workOrder != null) && ((int)workOrder.DeviceSpecification.SerialNumberMode == (int)BrateLor.WorkOrder.SerialNumberModeEnum.AUTOMATIC))
            {
                // Zero-padded to four digits, so device 7 becomes "0007". Larger numbers keep all
                // their digits, so device 12345 becomes "12345".
                textBoxSerialNumber.Text = deviceNumber.ToString("D4");
            }

            textBoxInstructions.Text  = "Okay. Ready to test the next Device." + Environment.NewLine + Environment.NewLine;
            // The ampersand marks the button's keyboard accelerator, so it is removed before the
            // caption is quoted to the operator.
            textBoxInstructions.Text += "Close the work order when all the Devices are tested by clicking the '" + buttonCloseWorkOrder.Text.Replace("&", "") + "' button.";            
            updateUi();
        }
                
        #endregion

        #region Internal Functions
        private int findIndexOfClosestValue(double[] array, double value)
        {
            double minValue = (double)0.0;
            int foundIndex = -1;

            for(int i = 0; i < array.Length; i++)
            {   
                // For example, searching for 2.4 in {1.0, 2.5, 3.0} gives deltas 1.4, 0.1 and 0.6,
                // so index 1 is returned.
                double delta = Math.Abs(value - array[i]);

                // The first element is always taken, whatever its distance, so any non-empty array
                // yields a valid index. On ties the earlier index wins, because only a strictly
                // smaller delta replaces it. An empty array returns -1.
                if((foundIndex == -1) || (delta < minValue))
                {
                    minValue = delta;
                    foundIndex = i;

                    // Found exact value.
                    if(minValue == (double)0.0)
                    {
                        break;
                    }
                }
            }

            return foundIndex;
        }

        private string formatMarkerHeader(int trace, string traceParameter, int marker, double frequency)
        {
            return "Tr" + trace + " " + traceParameter + " M" + marker + ": " + frequency.ToString();
        }

        private string formatStatisticHeader(int trace, string traceParameter, string label)
        {
            return "Tr" + trace + " " + traceParameter + " " + label;
        }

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
                // The file name is built from the folder path, the date and time, the part number
                // and the spec version, so each opened work order gets its own results file.
                textBoxResultsFilePath.Text = getResultFilePath(textWorkOrderFolderPath.Text, date.ToString("yyyy-MM-dd (MMMM)"), date.ToString("HH-mm-ss (tt)"), wo.DeviceSpecification.PartNumber, wo.DeviceSpecification.SpecificationVersion);
                
                try
                {
                    // Creates an empty file, or truncates an existing one, and releases the handle
                    // at once so that later appends can open it.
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

        private bool isResultsFileEmpty()
        {
            // An empty path is reported as "not empty". A path that names a missing file makes
            // FileInfo.Length throw.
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
                    // Opens the file in append mode and creates it if it is absent, so results
                    // accumulate one line per test.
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

        private void saveYieldFile(BrateLor.WorkOrder wo)
        {         
            // Create the yield file after the Work Order is closed.
            if (checkBoxSaveTestResults.Checked && (wo != null))
            {   
                DateTime date = DateTime.Now; 
                textBoxYieldFilePath.Text = getYieldFilePath(textWorkOrderFolderPath.Text, date.ToString("yyyy-MM-dd (MMMM)"), date.ToString("HH-mm-ss (tt)"), wo.DeviceSpecification.PartNumber, wo.DeviceSpecification.SpecificationVersion);

                try
                {
                    // Overwrites any existing file at this path. Each close writes a single header
                    // row and a single data row.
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
        #endregion
        
        #region Work Order and Device Specification UI
        private void closeWorkOrder()
        {
            try
            {
                // Reading this property issues the command that returns the VNA to local control.
                // The value itself is not used.
                dynamic local = Program.vna.app.SCPI.SYSTem.LOCal;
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
            
            testStatusClearFlag(TestStatusEnum.WORK_ORDER_OPENED);
            textBoxWorkOrderNumber.Focus();
            appendToTextBoxLog("Work Order Closed" + Environment.NewLine);
        }

        private void clearWorkOrder()
        {
            testStatus = TestStatusEnum.INITIALIZED;
            testResultStatus = TestResultStatusEnum.INITIALIZED;

            clearDeviceSpecification();

            textBoxWorkOrderNumber.Text = "";
            textBoxOperatorId.Text = "";
            // Numbering starts again at 1; nextDevice increments it after each device.
            deviceNumber = 1;
            textBoxSerialNumber.Text = "";
            textBoxSerialNumber.ReadOnly = true;
            textBoxSerialNumber.BackColor = SystemColors.Control;
            initStatistics();
        }

        private void clearDeviceSpecification()
        {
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
                // Cleared in place rather than replaced, so anything else holding a reference to
                // this object sees it empty.
                deviceSpecification.Clear();
            }

            selectedDeviceSpecificationPath                     = "";
            dataGridViewDeviceSpec.DataSource                   = null;
            textBoxVnaConfigScpiCommands.Clear();

            // Clearing this flag means a test cannot run until a new specification is loaded.
            testStatusClearFlag(TestStatusEnum.DEVICE_SPECIFICATION_LOADED);
            updateStatusIndicators();
        }
        #endregion

        #region Statistics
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

            // With nothing tested the result stays 0, which avoids dividing by zero.
            if(tested > 0)
            {
                // Rounded to the nearest whole percent: 2 passed out of 3 tested is 66.67, shown
                // as 67. Since passed never exceeds tested, the result stays within 0 to 100,
                // which the progress bar requires.
                percentPassed = (int)Math.Round((((double)passed) / ((double)tested)) * 100.0f);
            }

            return percentPassed;
        }

        private string getPercentPassedString(int percentPassed, uint tested)
        {
            if(tested == 0)
            {
                // Shows a placeholder rather than 0% before any device has been tested.
                return "---%";
            }
            else
            {
                return percentPassed.ToString() + "%";
            }
        }
        #endregion

        #region Environment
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

            // Returns the flag, not an exception: if the constructor itself threw, asyncTcpClient
            // still holds whatever client it held before this call, so the result reflects that
            // object.
            return asyncTcpClient.connected;
        }

        private void disconnectTcp()
        {
            if (asyncTcpClient != null && asyncTcpClient.connected == true)
            {
                asyncTcpClient.Disconnect();
            }
        }

        private void sendTcpData(String s)
        {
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

        private void receiveTcpData(String s)
        {
            appendToTextBoxLog("<< " + s);
        }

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

            // Only IPv4 addresses are returned, and the first one found wins. A host with only
            // IPv6 addresses throws here.
            throw new Exception("Local IP Address Not Found!");
        }

        private void appendToTextBoxLog(String s)
        {
            // Empty strings are dropped, and nothing is logged once the form is disposed.
            if (!String.IsNullOrEmpty(s) && !this.IsDisposed)
            {
                if (textBoxLog.InvokeRequired)
                {
                    appendToTextBoxLogCallback d = new appendToTextBoxLogCallback(appendToTextBoxLog);
                    try
                    {
                        // Marshals the call onto the UI thread, which owns textBoxLog;
                        // receiveTcpData can be raised from the TCP client's callback. Exceptions
                        // are swallowed so that a log line arriving while the form closes cannot
                        // crash the caller.
                        this.Invoke(d, new object[] { s });
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // Every log line gets a timestamp with milliseconds and AM/PM, and a trailing
                    // newline.
                    textBoxLog.AppendText(DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss.fff tt") + ": " + s + Environment.NewLine);
                }
            }
        }

        private void textBoxLog_VisibleChanged(object sender, EventArgs e)
        {
            if (textBoxLog.Visible == true)
            {
                textBoxLog.SelectionStart = textBoxLog.TextLength;
                textBoxLog.ScrollToCaret();
            }
        }
        #endregion
    }
}
