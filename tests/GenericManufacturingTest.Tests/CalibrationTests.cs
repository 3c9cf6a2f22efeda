using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrateLor;
using Xunit;

namespace GenericManufacturingTest.Tests
{
    public class CalibrationTests
    {
        /// <summary>
        /// Starts the program for the family with the folders set, the part numbers' specifications
        /// written first, each "part number|calibration type|kit,kit" (the photo fields after it).
        /// </summary>
        private static FormMain start(VnaFamilyEnum family, string[] parts, params string[] fields)
        {
            string specifications = Station.NewFolder(), results = Station.NewFolder();
            foreach (string[] part in parts.Select(p => p.Split('|')))
            {
                // An empty kit field gives no <string> elements, because RemoveEmptyEntries drops
                // the lone empty piece, while "Type-N,3.5" gives two. The tests show an empty list
                // offering every kit and a non-empty one acting as a filter.
                string kits = String.Concat(part[2].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(k => "<string>" + k + "</string>"));
                // Extra fields follow the calibration ones as name, value pairs, such as
                // Photo_Port1_Open with p1open, which names the photo saved below.
                Station.WriteSpecification(specifications, part[0], null, new[] { "CalibrationType", part[1], "CalibrationKitList", kits }.Concat(fields).ToArray());
            }
            // The photo is 37 wide so that the step picture's width tells it apart from the
            // wizard's 64-wide placeholders.
            using (Bitmap photo = new Bitmap(37, 23))
            {
                photo.Save(Path.Combine(specifications, "p1open.jpg"), ImageFormat.Jpeg);
            }
            return Station.StartWithFolders(specifications, results, family);
        }

        private static void open(FormMain form, string partNumber, string workOrderNumber)
        {
            // A work order still open from an earlier part is closed first. The Yes reply is
            // queued before the press so that it answers the confirmation the close asks for.
            if (form.Get<Button>("buttonCloseWorkOrder").Enabled)
            {
                Station.Answer(Station.Reply(DialogResult.Yes));
                form.Press("buttonCloseWorkOrder");
            }
            Station.OpenWorkOrder(form, partNumber, workOrderNumber);
            // Waiting until Calibrate is enabled keeps the later steps from running before the
            // work order is fully open.
            Station.WaitFor(() => form.Get<Button>("buttonCalibrate").Enabled);
        }

        /// <summary>
        /// Presses Calibrate VNA and drives the wizard: notes the kits listed, picks the kit (when
        /// kit >= 0), then presses the named buttons, one a timer tick; before each press it notes
        /// the page, the step label, the Next button's text and the step picture's width ("1 Step 2 of 4 Next > 64"; the
        /// placeholders are 64 wide, the test photo 37). Returns those notes.
        /// </summary>
        private static List<string> calibrate(FormMain form, int kit, params string[] buttons)
        {
            List<string> seen = new List<string>();
            Station.Answer(wizard =>
            {
                // The queue is built inside the handler, so it belongs to this one showing of the
                // wizard.
                Queue<string> pending = new Queue<string>(buttons);
                // Taken before any selection, this becomes seen[0]: the kits left in the list
                // after the specification's filter, comma-joined. An empty list gives an empty
                // string.
                seen.Add(String.Join(",", wizard.Get<ComboBox>("comboBoxPage1_CalKit").Items.Cast<object>()));
                if (kit >= 0)
                {
                    // The index counts within the filtered list, not by slot. In the cancel test,
                    // index 0 is Kit B Type-N and is sent as CKIT:SEL 2. A kit of -1 leaves the
                    // wizard's own selection.
                    wizard.Get<ComboBox>("comboBoxPage1_CalKit").SelectedIndex = kit;
                }
                // A Windows Forms timer ticks on the UI thread, so each press runs while the
                // wizard is shown. One press per 20 ms tick lets the wizard handle a press before
                // the next note is taken.
                Timer timer = new Timer { Interval = 20 };
                timer.Tick += (sender, e) =>
                {
                    // The timer stops once every button has been pressed or a press has closed the
                    // wizard. In these tests, Apply on the last step and Cancel both close it.
                    if (pending.Count == 0 || !wizard.Visible)
                    {
                        timer.Stop();
                        if (wizard.Visible)
                        {
                            // Left open by the last press: noted and closed canceled, so the test fails, not hangs.
                            seen.Add("left open");
                            ((FormCalibrate)wizard).IsCanceled = true;
                            // Setting DialogResult closes a form shown with ShowDialog, so the
                            // Calibrate press returns instead of waiting.
                            wizard.DialogResult = DialogResult.Abort;
                        }
                        return;
                    }
                    // The note is taken before the press, so it shows the page the press acts on.
                    // A page-1 note ends with an empty width because no step picture is set there.
                    seen.Add(wizard.Get<TabControl>("tabControl").SelectedIndex + " " + wizard.Get<Label>("labelCalibrationStep").Text + " " +
                        wizard.Get<Button>("buttonPage2_Next").Text.Replace("&", "") + " " +
                        wizard.Get<PictureBox>("pictureBoxCalibrationImage").BackgroundImage?.Width);
                    wizard.Press(pending.Dequeue());
                };
                timer.Start();
            });
            // The handler is registered before this press. seen is complete when the press
            // returns, which the callers' assertions rely on.
            form.Press("buttonCalibrate");
            return seen;
        }

        /// <summary>
        /// What the analyzer was told since from, but the acquire subclasses. Opening the wizard
        /// first probes the kit slots and restores the selection: 51 entries on S2, 17 on TR.
        /// </summary>
        private static List<string> received(int from)
        {
            dynamic app = Program.vna.app;
            // ACQ:SUBC entries are dropped, so the expected lists hold only the method, kit,
            // acquire, SAVE and CLE commands.
            return ((List<string>)app.Received).Skip(from).Where(entry => !entry.StartsWith("ACQ:SUBC")).ToList();
        }

        [Fact]
        public void CalibrateSelectsTheKitAcquiresEachStandardAndEnablesTesting()
        {
            Station.OnUiThread(() =>
            {
                FormMain form = start(VnaFamilyEnum.S2, new[] { "PN-C1|FULL_1_PORT_CALIBRATION_PORT_1|" }, "Photo_Port1_Open", "p1open");
                open(form, "PN-C1", "WO-C1");
                dynamic app = Program.vna.app;
                // Taken after open, so the compared entries start with the wizard's kit probe.
                int from = app.Received.Count;

                List<string> seen = calibrate(form, 1, "buttonPage1_Next", "buttonPage2_Next", "buttonPage2_Next", "buttonPage2_Next", "buttonPage2_Next");

                // There is one kit-list note, one page-1 note and four step notes. Step 1 shows
                // the 37-wide test photo named for port 1 open; the later steps show the 64-wide
                // placeholder.
                Assert.Equal(new[] { "Kit A SMA,Kit B Type-N,Kit C 3.5 mm", "0 Step 1 of 1 Next > ", "1 Step 1 of 4 Next > 37", "1 Step 2 of 4 Next > 64", "1 Step 3 of 4 Next > 64", "1 Step 4 of 4 Apply 64" }, seen);
                List<string> sent = received(from);
                // The first 50 entries are the slot probe; together with the restoring selection
                // they make the 51 entries skipped below.
                Assert.Equal(Enumerable.Range(1, 50).Select(i => "CKIT:SEL " + i), sent.Take(50));
                // The method is sent before the kit. Index 1 is the second kit, sent as the
                // 1-based slot CKIT:SEL 2, and SAVE follows the three acquires.
                Assert.Equal(new[] { "METH:SOLT1 1", "CKIT:SEL 2", "ACQ:OPEN 1", "ACQ:SHOR 1", "ACQ:LOAD 1", "SAVE" }, sent.Skip(51));
                Assert.True((bool)app.Calibrated);
                Assert.Equal(Color.LimeGreen, form.Get<PictureBox>("pictureBoxVnaCalibrated").BackColor);
                Assert.Contains("VNA Calibrated and Ready", form.Log());
                Assert.False(form.Get<Button>("buttonCalibrate").Enabled);
                Assert.True(form.Get<Button>("buttonTestDevice").Enabled);
            });
        }
    
        [Fact]
        public void TwoPortTypesSetEachMethodInTurnAndAcquireBothThrus()
        {
            Station.OnUiThread(() =>
            {
                FormMain form = start(VnaFamilyEnum.S2, new[] { "PN-C2|FULL_2_PORT_CALIBRATION|SMA", "PN-C3|FULL_1_PORT_CALIBRATION_PORTS_1_AND_2|" });
                dynamic app = Program.vna.app;
                // Eight step presses serve both parts: two-port has eight steps, and one-port on
                // ports 1 and 2 also has eight, with Apply at steps 4 and 8.
                string[] next = Enumerable.Repeat("buttonPage2_Next", 8).ToArray();

                open(form, "PN-C2", "WO-C2");
                int from = app.Received.Count;
                List<string> seen = calibrate(form, 0, new[] { "buttonPage1_Next" }.Concat(next).ToArray());
                // The SMA filter leaves only kit A, so index 0 is sent as CKIT:SEL 1.
                Assert.Equal("Kit A SMA", seen[0]);
                // Skip(8) passes over the kit note, the page-1 note and steps 1 to 6.
                Assert.Equal(new[] { "1 Step 7 of 8 Next > 64", "1 Step 8 of 8 Apply 64" }, seen.Skip(8));
                // Both ports get open, short and load, then both thru directions, 2,1 before 1,2,
                // and a single SAVE.
                Assert.Equal(new[] { "METH:SOLT2 2,1", "CKIT:SEL 1", "ACQ:OPEN 1", "ACQ:SHOR 1", "ACQ:LOAD 1", "ACQ:OPEN 2", "ACQ:SHOR 2", "ACQ:LOAD 2",
                    "ACQ:THRU 2,1", "ACQ:THRU 1,2", "SAVE" }, received(from).Skip(51));
                Assert.False(form.Get<Button>("buttonCalibrate").Enabled);

                // Two SAVE steps: the first applies port 1 and sets port 2's method, the second finishes.
                open(form, "PN-C3", "WO-C3");
                from = app.Received.Count;
                // Index 2 picks kit C, sent as CKIT:SEL 3. The kit is sent once, before port 1
                // only.
                seen = calibrate(form, 2, new[] { "buttonPage1_Next" }.Concat(next).ToArray());
                // Skip(5) starts at step 4, the first Apply. That Apply does not close the wizard,
                // since the step 5 note follows it.
                Assert.Equal(new[] { "1 Step 4 of 8 Apply 64", "1 Step 5 of 8 Next > 64", "1 Step 6 of 8 Next > 64", "1 Step 7 of 8 Next > 64", "1 Step 8 of 8 Apply 64" }, seen.Skip(5));
                Assert.Equal(new[] { "METH:SOLT1 1", "CKIT:SEL 3", "ACQ:OPEN 1", "ACQ:SHOR 1", "ACQ:LOAD 1", "SAVE",
                    "METH:SOLT1 2", "ACQ:OPEN 2", "ACQ:SHOR 2", "ACQ:LOAD 2", "SAVE" }, received(from).Skip(51));
                Assert.Equal(Color.LimeGreen, form.Get<PictureBox>("pictureBoxVnaCalibrated").BackColor);
                Assert.False(form.Get<Button>("buttonCalibrate").Enabled);
                Assert.True(form.Get<Button>("buttonTestDevice").Enabled);
            });
        }

        [Fact]
        public void CancelOnEitherPageClearsTheCollectionAndKeepsCalibrateOn()
        {
            Station.OnUiThread(() =>
            {
                FormMain form = start(VnaFamilyEnum.S2, new[] { "PN-C4|FULL_1_PORT_CALIBRATION_PORT_1|Type-N,3.5" });
                open(form, "PN-C4", "WO-C4");
                dynamic app = Program.vna.app;
                // The stand-in keeps its calibration from earlier tests.
                VnaStandIn.Analyzer.Calibrated = false;

                int from = app.Received.Count;
                // Cancel on page 1 still sends CLE after the METH:SOLT1 1 that opening the wizard
                // sent.
                List<string> seen = calibrate(form, -1, "buttonPage1_Cancel");
                // The Type-N,3.5 filter keeps kits B and C, so index 0 below is kit B, slot 2.
                Assert.Equal("Kit B Type-N,Kit C 3.5 mm", seen[0]);
                Assert.Equal(new[] { "METH:SOLT1 1", "CLE" }, received(from).Skip(51));

                from = app.Received.Count;
                seen = calibrate(form, 0, "buttonPage1_Next", "buttonPage2_Next", "buttonPage2_Cancel");
                // The last note is taken before the cancel press, at step 2, after only the open
                // standard was acquired.
                Assert.Equal("1 Step 2 of 4 Next > 64", seen.Last());
                Assert.Equal(new[] { "METH:SOLT1 1", "CKIT:SEL 2", "ACQ:OPEN 1", "CLE" }, received(from).Skip(51));

                // SAVE was never sent, so Calibrated keeps the false value set above.
                Assert.False((bool)app.Calibrated);
                Assert.Equal(Color.LightGray, form.Get<PictureBox>("pictureBoxVnaCalibrated").BackColor);
                Assert.DoesNotContain("VNA Calibrated", form.Log());
                Assert.True(form.Get<Button>("buttonCalibrate").Enabled);
                Assert.False(form.Get<Button>("buttonTestDevice").Enabled);
            });
        }

        [Fact]
        public void WizardRefusesAPort2TypeOnTrAndStaysOnPage1WithNoKit()
        {
            Station.OnUiThread(() =>
            {
                FormMain form = start(VnaFamilyEnum.TR, new[] { "PN-C5|FULL_1_PORT_CALIBRATION_PORT_2|", "PN-C6|FULL_1_PORT_CALIBRATION_PORT_1|Nothing" });
                dynamic app = Program.vna.app;

                open(form, "PN-C5", "WO-C5");
                int from = app.Received.Count;
                // The reply answers a message box instead of a wizard; the returned list collects
                // the text of each box shown.
                List<string> shown = Station.Answer(Station.Reply(DialogResult.OK));
                form.Press("buttonCalibrate");
                Assert.StartsWith("The specified type of calibration is not compatible with the connected VNA.", shown.Single());
                Assert.Empty(Application.OpenForms.OfType<FormCalibrate>());
                // The refusal comes before the wizard opens, so not even the kit probe is sent.
                Assert.Empty(received(from));
                Assert.True(form.Get<Button>("buttonCalibrate").Enabled);

                // A kit filter that matches nothing: an empty list, and Next stays on page 1.
                open(form, "PN-C6", "WO-C6");
                from = app.Received.Count;
                List<string> seen = calibrate(form, -1, "buttonPage1_Next", "buttonPage1_Cancel");
                // The first note is the empty kit list, and both page notes read page 0, so Next
                // did not move on.
                Assert.Equal(new[] { "", "0 Step 1 of 1 Next > ", "0 Step 1 of 1 Next > " }, seen);
                // Skip(17) passes over the TR probe, which is shorter than the 51 entries on S2.
                Assert.Equal(new[] { "METH:SOLT1 1", "CLE" }, received(from).Skip(17));
                Assert.True(form.Get<Button>("buttonCalibrate").Enabled);
            });
        }
    }
}
