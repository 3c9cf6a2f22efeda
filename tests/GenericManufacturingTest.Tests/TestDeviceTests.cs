/*
 * Drives the Test Device button against an analyzer whose measured traces come from the file named
 * in VNA_STANDIN_DUT. Each test writes trace lines into that file and opens a work order on part
 * PN-9 using the state lines below. It then presses the button and checks the result label, the
 * first-time and retest counters, the rows of the results file, the dialog texts, and the commands
 * the analyzer received. Rewriting the file between presses, or inside a dialog answer, makes the
 * next sweep measure different data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GenericManufacturingTest.Tests
{
    public class TestDeviceTests
    {
        // 1 to 2 GHz in 11 points (100 MHz apart); S21 has a lower limit in two segments whose ends
        // fall between sweep points (1.18-1.52 GHz at -1.05 dB, 1.52-1.79 GHz at -2 dB), so they
        // take the points 1.2-1.5 and 1.5-1.8 GHz, sharing 1.5 GHz; a marker at 1.5 GHz on each trace.
        private static readonly string[] stateLines =
        {
            ":SENS1:FREQ:STAR 1E9", ":SENS1:FREQ:STOP 2E9", ":SENS1:SWE:POIN 11",
            ":CALC1:PAR:COUN 2", ":CALC1:PAR1:DEF S11", ":CALC1:PAR2:DEF S21",
            ":CALC1:TRAC2:LIM:DATA 2,2,1.18E9,1.52E9,-1.05,-1.05,2,1.52E9,1.79E9,-2,-2",
            ":CALC1:TRAC2:LIM:STAT ON",
            ":CALC1:TRAC1:MARK1:X 1.5E9", ":CALC1:TRAC2:MARK1:X 1.5E9",
        };
        /// <summary>
        /// Each line names a trace with its first-point and last-point dB values. For S21, -0.5 to
        /// -1.5 dB over 11 points steps 0.1 dB, so 1.2 GHz reads -0.7 and 1.5 GHz reads -1.0. Every
        /// point stays above the -1.05 dB and -2 dB limits.
        /// </summary>
        private static readonly string[] passing = { "S11 -20 -15", "S21 -0.5 -1.5" };
        // -1.1 dB at 1.3 GHz, under the first segment's -1.05 dB.
        private static readonly string[] failing = { "S11 -20 -15", "S21 -0.5 -2.5" };

        /// <summary>
        /// Runs the body on the UI thread with the device-under-test file named in VNA_STANDIN_DUT
        /// (first holding the given lines), and puts the variable back afterwards.
        /// </summary>
        private static void withDut(string[] lines, Action<string> body)
        {
            // The earlier value is saved so that the finally block can restore it even when the
            // body fails, which keeps this test's file out of later tests.
            string previous = Environment.GetEnvironmentVariable("VNA_STANDIN_DUT");
            // A new folder per call keeps tests from sharing or overwriting one device file.
            string dut = Path.Combine(Station.NewFolder(), "dut.txt");
            File.WriteAllLines(dut, lines);
            Environment.SetEnvironmentVariable("VNA_STANDIN_DUT", dut);
            try
            {
                // The body receives the path so it can rewrite the file in the middle of a test
                // and change what the next sweep measures.
                Station.OnUiThread(() => body(dut));
            }
            finally
            {
                Environment.SetEnvironmentVariable("VNA_STANDIN_DUT", previous);
            }
        }

        /// <summary>
        /// A started program with a work order open on a specification (calibration NONE, no SCPI
        /// commands) for the state file's lines; fields override the specification's defaults.
        /// </summary>
        private static FormMain open(string[] lines, params string[] fields)
        {
            // The empty command list comes first among the override pairs. WriteSpecification
            // applies the pairs in order, so a caller's field still wins over it or over any
            // default.
            FormMain form = Station.StartWithWorkOrder("PN-9", lines, new[] { "VnaInitializationScpiCommandList", "" }.Concat(fields).ToArray());
            // The button being enabled shows that the work order actually opened.
            Assert.True(form.Get<Button>("buttonTestDevice").Enabled);
            return form;
        }

        private static string[] results(FormMain form)
        {
            // The first line is the header and each test appends one row.
            return File.ReadAllLines(form.Get<TextBox>("textBoxResultsFilePath").Text);
        }

        private static string text(FormMain form, string label)
        {
            return form.Get<Label>(label).Text;
        }

        private static int count(string command)
        {
            // The analyzer object is reached dynamically. Counting exact matches before and after
            // a press gives the number of single sweeps that press triggered.
            return ((List<string>)((dynamic)Program.vna.app).Received).Count(c => c == command);
        }

        [Fact]
        public void APassingDeviceCountsAndAddsARowToTheResultsFile()
        {
            withDut(passing, dut =>
            {
                FormMain form = open(stateLines);
                // This baseline is taken after the work order opens, so only the button's sweeps
                // are counted.
                int sweeps = count("TRIG:SING");

                form.Press("buttonTestDevice");

                Label result = form.Get<Label>("labelPassFailResult");
                Assert.Equal("PASS", result.Text);
                Assert.Equal(Color.LimeGreen, result.BackColor);
                Assert.Equal("Passed: 1", text(form, "labelTestsPassed"));
                Assert.Equal("Devices Tested: 1", text(form, "labelDevicesTested"));
                Assert.Equal("100%", text(form, "labelPercentageTestsPassed"));
                string[] lines = results(form);
                Assert.Equal(2, lines.Length);
                Assert.StartsWith("Work Order\tDate\tTime\tVNA SN\tOperator\tPart Number\t", lines[0]);
                Assert.Contains("\tSerial Number\tFirst Time or Retest\tPass or Fail\tTr1 S11 M1: 1500000000\tTr1 S11 Max\t", lines[0]);
                // Fields 0, 3, 4 and 5 are the work order, VNA serial number, operator and part
                // number. The part number field joins the part number with the specification
                // version.
                Assert.Equal(new[] { "WO-1", "0000001", "Operator 7", "PN-9, v2.1" }, lines[1].Split('\t').Where((f, i) => i == 0 || (i >= 3 && i <= 5)));
                // Fields 10 to 12 are serial, test kind and result. AUTO_INCREMENT makes the first
                // serial 0001 and then moves the text box on to 0002.
                Assert.Equal(new[] { "0001", "First Time Test", "Pass" }, lines[1].Split('\t').Skip(10).Take(3));
                Assert.Equal("0002", form.Get<TextBox>("textBoxSerialNumber").Text);

                form.Press("buttonTestDevice");

                lines = results(form);
                Assert.Equal(3, lines.Length);
                Assert.StartsWith("WO-1\t", lines[2]);
                Assert.Equal("0002", lines[2].Split('\t')[10]);
                Assert.Equal("0003", form.Get<TextBox>("textBoxSerialNumber").Text);
                Assert.Equal("Passed: 2", text(form, "labelTestsPassed"));
                // Two presses gave two sweeps, one per test.
                Assert.Equal(sweeps + 2, count("TRIG:SING"));
            });
        }

        [Fact]
        public void AFailedDeviceRetestedCountsAsARetestAndDeclinedAsAFirstTimeFailure()
        {
            withDut(failing, dut =>
            {
                // Manual serial numbers: the operator's entry stays from test to test.
                FormMain form = open(stateLines, "SerialNumberMode", "MANUAL");
                TextBox serialNumber = form.Get<TextBox>("textBoxSerialNumber");
                Assert.False(serialNumber.ReadOnly);
                serialNumber.Text = "A-17";

                // Failed, retested Yes after the operator fixed the device: it passes.
                var shown = Station.Answer(d => { File.WriteAllLines(dut, passing); d.DialogResult = DialogResult.Yes; }, Station.Reply(DialogResult.No));
                form.Press("buttonTestDevice");

                Assert.Equal(new[] { "The Device failed. Do you want to retest?" }, shown);
                Assert.Equal("PASS", text(form, "labelPassFailResult"));
                Assert.Equal("Passed: 1", text(form, "labelRetestsPassed"));
                Assert.Equal("Failed: 0", text(form, "labelRetestsFailed"));
                Assert.Equal("Devices Retested: 1", text(form, "labelDevicesRetested"));
                Assert.Equal("100%", text(form, "labelPercentRetestsPassed"));
                // A first test that the operator retests is not counted as a device tested, though
                // its row is still written. With zero devices tested, the percentage shows ---%
                // instead of dividing by zero.
                Assert.Equal("Devices Tested: 0", text(form, "labelDevicesTested"));
                Assert.Equal("---%", text(form, "labelPercentageTestsPassed"));
                string[] lines = results(form);
                // The file holds the header, the failed first test and the passing retest.
                Assert.Equal(3, lines.Length);
                Assert.Equal(new[] { "A-17", "First Time Test", "Fail" }, lines[1].Split('\t').Skip(10).Take(3));
                Assert.Equal(new[] { "A-17", "Retest", "Pass" }, lines[2].Split('\t').Skip(10).Take(3));
                Assert.Equal("A-17", serialNumber.Text);

                // Failed, no retest: a first-time failure.
                File.WriteAllLines(dut, failing);
                // Answering No declines the retest, so this failure counts as a first-time
                // failure.
                shown = Station.Answer(Station.Reply(DialogResult.No));
                form.Press("buttonTestDevice");

                Assert.Single(shown);
                Label result = form.Get<Label>("labelPassFailResult");
                Assert.Equal("FAIL", result.Text);
                Assert.Equal(Color.Red, result.BackColor);
                Assert.Equal("Passed: 0", text(form, "labelTestsPassed"));
                Assert.Equal("Failed: 1", text(form, "labelTestsFailed"));
                Assert.Equal("Devices Tested: 1", text(form, "labelDevicesTested"));
                Assert.Equal("0%", text(form, "labelPercentageTestsPassed"));
                Assert.Equal("Devices Retested: 1", text(form, "labelDevicesRetested"));
                // Index 3 is the fourth line, the row for the declined failure.
                Assert.Equal(new[] { "A-17", "First Time Test", "Fail" }, results(form)[3].Split('\t').Skip(10).Take(3));

                // Then a pass: half the first tests passed.
                File.WriteAllLines(dut, passing);
                form.Press("buttonTestDevice");
                Assert.Equal("Passed: 1", text(form, "labelTestsPassed"));
                Assert.Equal("Devices Tested: 2", text(form, "labelDevicesTested"));
                // One pass out of two first-time tests gives 50%.
                Assert.Equal("50%", text(form, "labelPercentageTestsPassed"));
            });
        }

        [Fact]
        public void TheResultsRowHoldsEachTracesFiguresOverItsLimitSegments()
        {
            withDut(passing, dut =>
            {
                // IsSaveFullTraceData adds one column per sweep point to each trace.
                FormMain form = open(stateLines, "IsSaveFullTraceData", "true");

                form.Press("buttonTestDevice");

                string[] lines = results(form);
                string[] header = lines[0].Split('\t'), row = lines[1].Split('\t');
                // 13 work order columns, then per trace a marker, 10 figures and 11 points, and the
                // row's closing tab.
                Assert.Equal(13 + 2 * 22 + 1, header.Length);
                // Each header name is paired with its row value. The trailing empty column appears
                // once, so the dictionary keys stay distinct.
                Assert.Equal(header.Length, row.Length);
                Dictionary<string, string> value = header.Zip(row, (h, v) => new { h, v }).ToDictionary(c => c.h, c => c.v);
                // S11 has no limit: all 11 points, -20 to -15 dB in 0.5 dB steps.
                Assert.Equal("-17.50000000", value["Tr1 S11 M1: 1500000000"]);
                Assert.Equal("-15.00000000", value["Tr1 S11 Max"]);
                Assert.Equal("-20.00000000", value["Tr1 S11 Min"]);
                Assert.Equal("5.00000000", value["Tr1 S11 P-P"]);
                Assert.Equal("-17.50000000", value["Tr1 S11 Mean"]);
                Assert.Equal("1.65831240", value["Tr1 S11 STDEV"]); // sqrt(27.5 / 10)
                Assert.Equal("17.57128339", value["Tr1 S11 RMS"]); // sqrt(2.5 + 17.5^2)
                // S21 within the segments: 1.2 to 1.8 GHz, 7 points (1.5 GHz once), -0.7 to -1.3 dB.
                Assert.Equal("-1.00000000", value["Tr2 S21 M1: 1500000000"]);
                Assert.Equal("-0.70000000", value["Tr2 S21 Max"]);
                Assert.Equal("-1.30000000", value["Tr2 S21 Min"]);
                Assert.Equal("0.60000000", value["Tr2 S21 P-P"]);
                Assert.Equal("-1.00000000", value["Tr2 S21 Mean"]);
                Assert.Equal("0.21602469", value["Tr2 S21 STDEV"]); // sqrt(0.28 / 6)
                Assert.Equal("1.01980390", value["Tr2 S21 RMS"]); // sqrt(7.28 / 7)
                // The frequency figures describe the whole sweep, not the limit segments. The step
                // is (2 GHz - 1 GHz) / (11 - 1) = 100 MHz.
                Assert.Equal("1000000000", value["Tr2 S21 Start Freq"]);
                Assert.Equal("2000000000", value["Tr2 S21 Stop Freq"]);
                Assert.Equal("11", value["Tr2 S21 Num of Pts"]);
                Assert.Equal("100000000", value["Tr2 S21 Freq Step"]);
                // Every point of the sweep.
                Assert.Equal("-0.50000000", value["Tr2 S21 Pt 1: 1000000000"]);
                Assert.Equal("-1.50000000", value["Tr2 S21 Pt 11: 2000000000"]);
            });
        }

        [Fact]
        public void AnAnalyzerErrorDuringTheMeasurementFailsTheDevice()
        {
            withDut(passing, dut =>
            {
                // Trace 1 has only marker 2, so reading marker 1 fails after the limit test passed.
                string[] lines = stateLines.Select(l => l.Replace("TRAC1:MARK1", "TRAC1:MARK2")).ToArray();
                FormMain form = open(lines);

                // OK dismisses the marker error box and No declines the retest question that
                // follows it.
                var shown = Station.Answer(Station.Reply(DialogResult.OK), Station.Reply(DialogResult.No));
                form.Press("buttonTestDevice");

                // The error box comes first, and the failure it causes then leads to the retest
                // question.
                Assert.Contains("Marker 1 is off", shown[0]);
                Assert.Equal("The Device failed. Do you want to retest?", shown[1]);
                Assert.Equal("FAIL", text(form, "labelPassFailResult"));
                Assert.Equal("Failed: 1", text(form, "labelTestsFailed"));
                // The last row records the marker error as a failed first-time test.
                Assert.Equal(new[] { "0001", "First Time Test", "Fail" }, results(form).Last().Split('\t').Skip(10).Take(3));
            });
        }

        [Fact]
        public void ALimitTableWithNoSegmentsTakesTheWholeTraceIntoTheFigures()
        {
            withDut(passing, dut =>
            {
                // A limit table with zero segments keeps the limit test on but gives no frequency
                // range to narrow the figures to.
                string[] lines = stateLines.Select(l => l.StartsWith(":CALC1:TRAC2:LIM:DATA") ? ":CALC1:TRAC2:LIM:DATA 0" : l).ToArray();
                FormMain form = open(lines);

                form.Press("buttonTestDevice");

                string[] file = results(form);
                Dictionary<string, string> value = file[0].Split('\t').Zip(file[1].Split('\t'), (h, v) => new { h, v }).ToDictionary(c => c.h, c => c.v);
                // The whole trace is used, so the figures run from -0.5 dB at 1 GHz to -1.5 dB at
                // 2 GHz, while limited S21 runs from -0.7 to -1.3 dB.
                Assert.Equal("-0.50000000", value["Tr2 S21 Max"]);
                Assert.Equal("-1.50000000", value["Tr2 S21 Min"]);
                Assert.Equal("PASS", text(form, "labelPassFailResult"));
            });
        }

        [Fact]
        public void AutoSaveAndAutoPrintTakeTheAnalyzersScreenshot()
        {
            withDut(failing, dut =>
            {
                FormMain form = open(stateLines, "IsAutoSaveVnaScreenshot", "true", "IsAutoPrintVnaScreenshot", "true");
                dynamic app = Program.vna.app;
                // The window title is read before the test so it can be compared with the title
                // after the screenshot.
                string title = app.SCPI.DISPlay.WINDow[1].TITLe.DATA;
                int prints = app.PrintCount;

                // The failing data raises the retest question, and No declines it.
                Station.Answer(Station.Reply(DialogResult.No));
                form.Press("buttonTestDevice");

                // Auto print sent exactly one print to the analyzer.
                Assert.Equal(prints + 1, (int)app.PrintCount);
                // Exactly one file was saved, in the Screenshots subfolder of the work order
                // folder.
                string screenshot = Directory.GetFiles(form.Get<TextBox>("textBoxScreenshotFolderPath").Text).Single();
                Assert.Equal(Path.Combine(form.Get<TextBox>("textWorkOrderFolderPath").Text, "Screenshots"), Path.GetDirectoryName(screenshot));
                // The file name starts with the part number, serial number and result.
                Assert.StartsWith("PN-9 SN 0001 FAIL ", Path.GetFileName(screenshot));
                Assert.EndsWith(".png", screenshot);
                // While the screenshot was taken, the window title showed this line.
                Assert.Contains("DISP:WIND:TITL:DATA Part Number: PN-9  Work Order: WO-1  Device Serial Number: 0001  Result: FAIL", (List<string>)app.Received);
                // Afterwards the previous title text is restored and the title is left turned on.
                Assert.Equal(title, (string)app.SCPI.DISPlay.WINDow[1].TITLe.DATA);
                Assert.True((bool)app.SCPI.DISPlay.WINDow[1].TITLe.STATe);
            });
        }

        [Fact]
        public void WithoutSavingTheLimitTestStillDecidesUpToTheTrialLimit()
        {
            withDut(failing, dut =>
            {
                string specifications = Station.NewFolder(), resultsParent = Station.NewFolder();
                Station.WriteSpecification(specifications, "PN-9", stateLines, "VnaInitializationScpiCommandList", "", "IsAutoSaveVnaScreenshot", "true");
                FormMain form = Station.StartWithFolders(specifications, resultsParent);
                // Saving is switched off before the work order opens.
                form.Get<CheckBox>("checkBoxSaveTestResults").Checked = false;
                Station.OpenWorkOrder(form, "PN-9");

                Station.Answer(Station.Reply(DialogResult.No));
                form.Press("buttonTestDevice");
                Assert.Equal("FAIL", text(form, "labelPassFailResult"));
                File.WriteAllLines(dut, passing);
                form.Press("buttonTestDevice");
                Assert.Equal("PASS", text(form, "labelPassFailResult"));
                form.Press("buttonTestDevice");
                Assert.Equal("Devices Tested: 3", text(form, "labelDevicesTested"));
                // Nothing was written under the results parent, not even the screenshot that the
                // specification asks to auto-save.
                Assert.Empty(Directory.GetFiles(resultsParent, "*", SearchOption.AllDirectories));

                // The fourth test of the work order: the trial message, and no sweep.
                int sweeps = count("TRIG:SING");
                var shown = Station.Answer(Station.Reply(DialogResult.OK));
                form.Press("buttonTestDevice");
                Assert.StartsWith("The Trial version is limited to a maximum of three tests per Work Order.", shown.Single());
                // The refused test triggered no sweep.
                Assert.Equal(sweeps, count("TRIG:SING"));
                Assert.Equal("Devices Tested: 3", text(form, "labelDevicesTested"));
                // The serial number stays at the one after the third test, so the refused test did
                // not use one up.
                Assert.Equal("0004", form.Get<TextBox>("textBoxSerialNumber").Text);
            });
        }
    }
}
