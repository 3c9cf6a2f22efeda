/*
 * Tests opening and closing work orders on FormMain: loading the specification, enabling the Open
 * button, configuring the analyzer over TCP, laying out the results folders and writing the yield
 * file on close. Each test writes specification files with Station.WriteSpecification into new
 * folders, starts the form on them, and reads the analyzer's state through the dynamic
 * Program.vna.app. Dialogs are answered in order by actions queued with Station.Answer before the
 * action that shows them, and Station.OpenWorkOrder also returns the texts it saw. The failure
 * cases finish in assertClosed, which checks the log, the indicators, the cleared number and LOCAL
 * mode together.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace GenericManufacturingTest.Tests
{
    public class WorkOrderTests
    {
        /// <summary>
        /// State lines written into the specification. After opening, the analyzer reports a
        /// parameter count of 2, which shows the lines reached it.
        /// </summary>
        private static readonly string[] stateLines = { ":CALC1:PAR:COUN 2", ":CALC1:PAR2:DEF S21" };

        [Fact]
        public void OpenConfiguresTheAnalyzerAndCloseWritesTheYield()
        {
            Station.OnUiThread(() =>
            {
                string specifications = Station.NewFolder(), results = Station.NewFolder();
                Station.WriteSpecification(specifications, "PN-7", stateLines);
                FormMain form = Station.StartWithFolders(specifications, results);
                dynamic app = Program.vna.app;

                Station.OpenWorkOrder(form, "PN-7");
                // The analyzer's reply to *IDN? is logged with "<< " only after opening returns,
                // so the test waits for it before checking the log.
                Station.WaitFor(() => form.Log().Contains("<< "));

                Assert.Equal(Color.LimeGreen, form.Get<PictureBox>("pictureBoxWorkOrderOpened").BackColor);
                Assert.Equal(Color.LimeGreen, form.Get<PictureBox>("pictureBoxVnaConfigured").BackColor);
                Assert.Equal(Color.LimeGreen, form.Get<PictureBox>("pictureBoxVnaCalibrated").BackColor);
                Assert.Equal("REMOTE", (string)app.Mode);
                Assert.Contains("State File Loaded", form.Log());
                Assert.Contains(">> *IDN?", form.Log());
                Assert.Contains("<< Stand-in Instruments,S2VNA Stand-in,0000001,1.0.0", form.Log());
                Assert.Equal(2, (int)app.SCPI.CALCulate[1].PARameter.COUNt);
                // The window title joins part number and work order with two spaces. Closing
                // clears it back to empty.
                Assert.Equal("Part Number: PN-7  Work Order: WO-1", (string)app.SCPI.DISPlay.WINDow[1].TITLe.DATA);
                // Serial numbers are zero-padded to four digits. The first is 0001, and a starting
                // number of 7 gives 0007.
                Assert.Equal("0001", form.Get<TextBox>("textBoxSerialNumber").Text);
                Assert.True(form.Get<Button>("buttonTestDevice").Enabled);
                string workOrderFolder = Path.Combine(results, "PN-7", "WO-1");
                Assert.True(File.Exists(form.Get<TextBox>("textBoxResultsFilePath").Text));
                Assert.Equal(workOrderFolder, Path.GetDirectoryName(form.Get<TextBox>("textBoxResultsFilePath").Text));

                var shown = Station.Answer(Station.Reply(DialogResult.Yes));
                form.Press("buttonCloseWorkOrder");
                Assert.Equal("Are you sure you want to close the Work Order?", shown.Single());

                // There is exactly one Yield file in the work order folder, holding a header and
                // one row. With no device tested, that row ends in four zero columns.
                string[] yield = File.ReadAllLines(Directory.GetFiles(workOrderFolder, "*Yield*").Single());
                Assert.Equal(2, yield.Length);
                Assert.StartsWith("Work Order\tDate", yield[0]);
                Assert.EndsWith("\t0\t0\t0\t0", yield[1]);
                Assert.Equal("LOCAL", (string)app.Mode);
                Assert.Equal("", (string)app.SCPI.DISPlay.WINDow[1].TITLe.DATA);
                Assert.Equal(Color.LightGray, form.Get<PictureBox>("pictureBoxWorkOrderOpened").BackColor);
                Assert.Equal("", form.Get<TextBox>("textBoxWorkOrderNumber").Text);
                form.Close();
            });
        }

        [Fact]
        public void OpenWorkOrderNeedsNumberOperatorAndALoadedSpecification()
        {
            Station.OnUiThread(() =>
            {
                string specifications = Station.NewFolder();
                Station.WriteSpecification(specifications, "PN-7", stateLines);
                // The XML is cut off. PN-8 is still listed as a part number, but loading it fails.
                File.WriteAllText(Path.Combine(specifications, "PN-8.xml"), "<DeviceSpecification><PartNumber>PN-8");
                FormMain form = Station.StartWithFolders(specifications, Station.NewFolder());
                ComboBox partNumbers = form.Get<ComboBox>("comboBoxPartNumber");
                TextBox workOrderNumber = form.Get<TextBox>("textBoxWorkOrderNumber");
                Button open = form.Get<Button>("buttonOpenWorkOrder");
                Func<Color> loaded = () => form.Get<PictureBox>("pictureBoxDeviceSpecificationLoaded").BackColor;
                Assert.Equal(new[] { "PN-7", "PN-8" }, partNumbers.Items.Cast<object>().Select(item => item.ToString()));

                // A listed part number typed and left is loaded; the Open button still waits for
                // the work order number and the operator.
                typeAndLeave(form, partNumbers, "PN-7");
                Assert.Equal(Color.LimeGreen, loaded());
                Assert.True(form.Get<CheckBox>("checkBoxItar").Enabled);
                // The second cell of a specification row holds the state file name.
                Assert.Contains("PN-7.sta", form.Get<DataGridView>("dataGridViewDeviceSpec").Rows.Cast<DataGridViewRow>().Select(row => row.Cells[1].Value));
                Assert.False(open.Enabled);
                // Open also needs a work order number and an operator. A number made only of
                // spaces counts as missing.
                workOrderNumber.Text = "WO-2";
                Assert.False(open.Enabled);
                form.Get<TextBox>("textBoxOperatorId").Text = "Operator 7";
                Assert.True(open.Enabled);
                workOrderNumber.Text = " ";
                Assert.False(open.Enabled);
                workOrderNumber.Text = "WO-2";

                // Text naming no listed part number unloads the specification.
                typeAndLeave(form, partNumbers, "PN-9");
                Assert.Equal(Color.LightGray, loaded());
                Assert.False(form.Get<CheckBox>("checkBoxItar").Enabled);
                Assert.False(open.Enabled);

                // An unreadable file replaces the loaded specification with nothing.
                partNumbers.SelectedIndex = 0;
                Assert.True(open.Enabled);
                var shown = Station.Answer(Station.Reply(DialogResult.OK));
                // Choosing PN-8 shows one error, which is answered with OK, logs the failure and
                // unloads the specification.
                partNumbers.SelectedIndex = 1;
                Assert.StartsWith("The device specification could not be loaded.", shown.Single());
                Assert.Contains("ERROR: Device Specification Could Not Be Loaded: PN-8", form.Log());
                Assert.Equal(Color.LightGray, loaded());
                Assert.False(open.Enabled);
                form.Close();
            });
        }

        [Fact]
        public void OpenIsRefusedWithoutTheNetworkSettingsAndOnCancel()
        {
            Station.OnUiThread(() =>
            {
                string specifications = Station.NewFolder();
                Station.WriteSpecification(specifications, "PN-7", stateLines);
                FormMain form = Station.StartWithFolders(specifications, Station.NewFolder());
                // before records the command count, so the check further down proves that the
                // refused opens sent the analyzer nothing.
                List<string> received = ((dynamic)Program.vna.app).Received;
                // Calls the menu handler with the Advanced item so that the settings tab exists to
                // be selected.
                form.Call("toolStripDropDownButtonSettings_DropDownItemClicked", null, new ToolStripItemClickedEventArgs(form.Get<ToolStripMenuItem>("toolStripMenuItemAdvanced")));
                int before = received.Count;

                form.Get<TextBox>("textBoxWorkOrderNumber").Text = "WO-5";
                form.Get<TextBox>("textBoxOperatorId").Text = "Operator 7";
                form.Get<ComboBox>("comboBoxPartNumber").SelectedIndex = 0;
                // With an empty IP, Open shows a message and moves to the settings tab instead of
                // opening.
                form.Get<TextBox>("textBoxIP").Text = "";
                var shown = Station.Answer(Station.Reply(DialogResult.OK));
                form.Press("buttonOpenWorkOrder");
                Assert.Equal("Please enter the VNA IP Address and Port Number.", shown.Single());
                Assert.Same(form.Get<TabPage>("tabPageSettings"), form.Get<TabControl>("tabControl").SelectedTab);

                form.Get<TextBox>("textBoxIP").Text = "127.0.0.1";
                form.Get<TabControl>("tabControl").SelectedTab = form.Get<TabPage>("tabPageTest");
                bool startingNumberOffered = true;
                shown = Station.Answer(dialog =>
                {
                    // With auto increment off, the starting serial number control is disabled. The
                    // dialog's title is the form's title, and Cancel stops the open.
                    startingNumberOffered = dialog.Get<NumericUpDown>("numericUpDownStartingSerialNumber").Enabled;
                    dialog.Get<Button>("buttonCancel").PerformClick();
                });
                form.Get<CheckBox>("checkBoxAutoIncrementDeviceSerialNumber").Checked = false;
                form.Press("buttonOpenWorkOrder");
                Assert.Equal(form.Text, shown.Single());
                Assert.False(startingNumberOffered);

                Assert.Equal(Color.LightGray, form.Get<PictureBox>("pictureBoxWorkOrderOpened").BackColor);
                // After the cancel, no command has been sent, nothing is logged as opened and Open
                // stays enabled.
                Assert.Equal(before, received.Count);
                Assert.DoesNotContain("Work Order Opened", form.Log());
                Assert.True(form.Get<Button>("buttonOpenWorkOrder").Enabled);
                form.Close();
            });
        }

        [Fact]
        public void AnalyzerThatCannotBeConfiguredLeavesTheWorkOrderClosed()
        {
            Station.OnUiThread(() =>
            {
                string specifications = Station.NewFolder();
                Station.WriteSpecification(specifications, "PN-7", stateLines);
                // The extra name-value pair sets the state file name to a file that does not
                // exist.
                Station.WriteSpecification(specifications, "PN-8", null, "StateFileName", "missing.sta");
                FormMain form = Station.StartWithFolders(specifications, Station.NewFolder());
                dynamic app = Program.vna.app;

                // A state file that isn't there: the commands are not sent.
                var shown = Station.OpenWorkOrder(form, "PN-8");
                // Three texts are shown in order: the first, then the missing state file as the
                // second, then the configuration failure as the third.
                Assert.Equal(3, shown.Count);
                Assert.Contains("State file not found", shown[1]);
                Assert.Equal("The VNA Could Not Be Configured", shown[2]);
                Assert.Contains("ERROR: State File Could Not Be Loaded", form.Log());
                Assert.DoesNotContain(">> ", form.Log());
                assertClosed(form, app);

                // Nothing listening on the port.
                TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                form.Get<TextBox>("textBoxPort").Text = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
                listener.Stop();
                shown = Station.OpenWorkOrder(form, "PN-7");
                Assert.Equal(3, shown.Count);
                Assert.StartsWith("Please make sure the Socket Server is ON", shown[1]);
                Assert.Equal("The VNA Could Not Be Configured", shown[2]);
                Assert.Contains("ERROR: Could Not Connect to the VNA thru TCP", form.Log());
                assertClosed(form, app);
                form.Close();
            });
        }

        [Fact]
        public void OptionsChooseTheFolderSerialNumbersAndCalibrationAndNoKeepsItOpen()
        {
            Station.OnUiThread(() =>
            {
                string specifications = Station.NewFolder(), results = Station.NewFolder();
                // The trailing arguments are name-value pairs: manual serial numbers, remote lock
                // and a full two-port calibration.
                Station.WriteSpecification(specifications, "PN-7", stateLines, "SerialNumberMode", "MANUAL", "IsRemoteLock", "true", "CalibrationType", "FULL_2_PORT_CALIBRATION");
                FormMain form = Station.StartWithFolders(specifications, results);
                dynamic app = Program.vna.app;
                TextBox serialNumber = form.Get<TextBox>("textBoxSerialNumber");

                // ITAR checked and manual serial numbers.
                ComboBox partNumbers = form.Get<ComboBox>("comboBoxPartNumber");
                partNumbers.SelectedIndex = partNumbers.FindStringExact("PN-7");
                // The ITAR box is enabled only while a specification is loaded, so the part number
                // is selected first.
                form.Get<CheckBox>("checkBoxItar").Checked = true;
                Station.OpenWorkOrder(form, "PN-7", "WO-3");
                Assert.Equal("RWLOCK", (string)app.Mode);
                Assert.Contains("Set VNA to Remote Operation With Lock", form.Log());
                // ITAR work orders go under an ITAR folder inside the results parent.
                string workOrderFolder = Path.Combine(results, "ITAR", "PN-7", "WO-3");
                Assert.Equal(workOrderFolder, Path.GetDirectoryName(form.Get<TextBox>("textBoxResultsFilePath").Text));
                Assert.True(File.Exists(form.Get<TextBox>("textBoxResultsFilePath").Text));
                Assert.False(serialNumber.ReadOnly);
                // Manual serial numbers leave the box empty and editable.
                Assert.Equal("", serialNumber.Text);
                // A calibration type other than NONE: Calibrate VNA, not Test Device.
                Assert.Equal(Color.LightGray, form.Get<PictureBox>("pictureBoxVnaCalibrated").BackColor);
                Assert.True(form.Get<Button>("buttonCalibrate").Enabled);
                Assert.False(form.Get<Button>("buttonTestDevice").Enabled);
                Assert.False(form.Get<GroupBox>("groupBoxVnaNetworkSettings").Enabled);

                // No keeps the work order open: it stays in RWLOCK mode and no yield file is
                // written.
                var shown = Station.Answer(Station.Reply(DialogResult.No));
                form.Press("buttonCloseWorkOrder");
                Assert.Single(shown);
                Assert.Equal(Color.LimeGreen, form.Get<PictureBox>("pictureBoxWorkOrderOpened").BackColor);
                Assert.Equal("RWLOCK", (string)app.Mode);
                Assert.Empty(Directory.GetFiles(workOrderFolder, "*Yield*"));

                Station.Answer(Station.Reply(DialogResult.Yes));
                form.Press("buttonCloseWorkOrder");
                // The network settings unlock only once the work order has closed.
                Assert.True(form.Get<GroupBox>("groupBoxVnaNetworkSettings").Enabled);

                // Automatic serial numbers from the starting number the dialog took.
                form.Get<TextBox>("textBoxWorkOrderNumber").Text = "WO-4";
                form.Get<TextBox>("textBoxOperatorId").Text = "Operator 7";
                partNumbers.SelectedIndex = partNumbers.FindStringExact("PN-7");
                form.Get<CheckBox>("checkBoxAutoIncrementDeviceSerialNumber").Checked = true;
                Station.Answer(dialog =>
                {
                    // 7 taken here becomes the first serial number, "0007", which is read-only.
                    dialog.Get<NumericUpDown>("numericUpDownStartingSerialNumber").Value = 7;
                    dialog.Get<Button>("buttonOk").PerformClick();
                });
                form.Press("buttonOpenWorkOrder");
                Assert.Equal("0007", serialNumber.Text);
                Assert.True(serialNumber.ReadOnly);
                // Without ITAR the work order folder sits directly under results/PN-7.
                Assert.True(Directory.Exists(Path.Combine(results, "PN-7", "WO-4")));
                // Leaving with the work order open asks first.
                Station.Answer(Station.Reply(DialogResult.Yes));
                form.Close();
            });
        }

        /// <summary>
        /// Sets the combo box text while it has focus, then moves focus to another control, so the
        /// form handles the typed text as it does when the operator leaves the box.
        /// </summary>
        private static void typeAndLeave(FormMain form, ComboBox partNumbers, string text)
        {
            partNumbers.Focus();
            partNumbers.Text = text;
            form.Get<TextBox>("textBoxWorkOrderNumber").Focus();
        }

        private static void assertClosed(FormMain form, dynamic app)
        {
            Assert.Contains("ERROR: VNA Could Not Be Configured", form.Log());
            // The failed open is the last line in the log, so nothing is logged after it.
            Assert.EndsWith("ERROR: Work Order Could Not Be Opened" + Environment.NewLine, form.Log());
            Assert.Equal(Color.LightGray, form.Get<PictureBox>("pictureBoxWorkOrderOpened").BackColor);
            Assert.Equal(Color.LightGray, form.Get<PictureBox>("pictureBoxVnaConfigured").BackColor);
            Assert.Equal("", form.Get<TextBox>("textBoxWorkOrderNumber").Text);
            Assert.Equal("LOCAL", (string)app.Mode);
        }
    }
}
