/*
 * Drives FormMain's menus, settings tab, log buttons, readiness timer and exit path on the UI
 * thread through the Station helpers, then checks what the operator would see. Each modal dialog
 * is answered by an action queued with Station.Answer before the click that opens it, and the list
 * Answer returns gathers the text of each dialog answered. Readiness is switched by setting
 * VNA_STANDIN_NOT_READY and then calling readyTimer_Tick directly, so the timer's effect is
 * checked without waiting for it. Values entered on the settings tab are checked again after
 * Properties.Settings.Default.Reload and a fresh start.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GenericManufacturingTest.Tests
{
    public class WindowTests
    {
        /// <summary>
        /// Clicks a Settings or Screenshot menu item as the operator does.
        /// </summary>
        private static void click(FormMain form, string itemName)
        {
            // PerformClick raises the item's Click event, so the form's own menu handlers run just
            // as they would for the operator.
            form.Get<ToolStripMenuItem>(itemName).PerformClick();
        }

        /// <summary>
        /// Answers Mono's save file dialog: the name typed in its file name box, then Save.
        /// </summary>
        private static Action<Form> saveAs(string fileName)
        {
            return dialog =>
            {
                // The file name box is taken to be the one ComboBox with DropDown style. Single
                // throws if there is none or more than one, which fails the test rather than
                // typing into the wrong control.
                dialog.Controls.OfType<ComboBox>().Single(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                dialog.Controls.OfType<Button>().Single(button => button.Text == "Save").PerformClick();
            };
        }

        /// <summary>
        /// Answers Mono's folder dialog: the folder selected, then OK.
        /// </summary>
        private static Action<Form> pick(FolderBrowserDialog folderDialog, string folder)
        {
            return dialog =>
            {
                // The path goes on the form's FolderBrowserDialog component, not on the dialog
                // window, because that component is where the form reads the chosen folder after
                // OK.
                folderDialog.SelectedPath = folder;
                dialog.Controls.OfType<Button>().Single(button => button.Text == "OK").PerformClick();
            };
        }

        /// <summary>
        /// Starts the form with a work order for partNumber already open. results is read from the
        /// saved settings after the start, so it names the results parent folder that start used.
        /// The tests then expect the work order under results/partNumber/WO-1.
        /// </summary>
        private static FormMain startWithWorkOrder(string partNumber, out string results)
        {
            FormMain form = Station.StartWithWorkOrder(partNumber, null);
            results = Properties.Settings.Default.resultsParentDirectoryPath;
            return form;
        }

        [Fact]
        public void ScreenshotMenuSavesAndPrintsOnceTheAnalyzerIsReady()
        {
            Station.OnUiThread(() =>
            {
                FormMain form;
                // Set before the start so that the first readiness check finds the analyzer not
                // ready. Both analyzer screenshot items stay disabled, while printing this screen
                // does not depend on the analyzer.
                Environment.SetEnvironmentVariable("VNA_STANDIN_NOT_READY", "1");
                try
                {
                    form = Station.StartWithFolders(Station.NewFolder(), Station.NewFolder());
                    Assert.False(form.Get<ToolStripMenuItem>("toolStripMenuItemSaveVnaScreenshot").Enabled);
                    Assert.False(form.Get<ToolStripMenuItem>("toolStripMenuItemPrintVnaScreenshot").Enabled);
                    Assert.True(form.Get<ToolStripMenuItem>("toolStripMenuItemPrintThisScreen").Enabled);
                }
                finally
                {
                    // Cleared in finally so that a failed assertion does not leave later tests
                    // running with a not-ready analyzer.
                    Environment.SetEnvironmentVariable("VNA_STANDIN_NOT_READY", null);
                }
                // With the variable cleared, a direct tick finds the analyzer ready and enables
                // both screenshot items.
                form.Call("readyTimer_Tick", null, EventArgs.Empty);
                Assert.True(form.Get<ToolStripMenuItem>("toolStripMenuItemSaveVnaScreenshot").Enabled);
                Assert.True(form.Get<ToolStripMenuItem>("toolStripMenuItemPrintVnaScreenshot").Enabled);
                form.Dispose();

                form = startWithWorkOrder("PN-SHOT", out string results);
                dynamic app = Program.vna.app;
                string screenshots = Path.Combine(results, "PN-SHOT", "WO-1", "Screenshots");
                string image = Path.Combine(screenshots, "bench.png");
                // Baselines, so that the later checks count only the commands and prints caused by
                // this test. app is dynamic, so its members are looked up at run time.
                int received = app.Received.Count, printed = app.PrintCount;

                // The dialog opens at the work order's screenshot folder: the name alone saves there.
                Station.Answer(saveAs("bench.png"));
                click(form, "toolStripMenuItemSaveVnaScreenshot");
                Assert.True(File.Exists(image));
                // One save sends three commands. The STOR:IMAG command carries the full path
                // chosen in the dialog, and the same HCOP:PAIN command comes before and after it.
                Assert.Equal(new[] { "HCOP:PAIN COLor", "STOR:IMAG " + image, "HCOP:PAIN COLor" }, ((System.Collections.Generic.IEnumerable<string>)app.Received).Skip(received));

                click(form, "toolStripMenuItemPrintVnaScreenshot");
                // Printing the analyzer screenshot shows no dialog and raises the analyzer's print
                // count by exactly one.
                Assert.Equal(printed + 1, (int)app.PrintCount);

                // No printer here: the print dialog lists none; Cancel prints nothing.
                var shown = Station.Answer(Station.Reply(DialogResult.Cancel));
                click(form, "toolStripMenuItemPrintThisScreen");
                Assert.Equal("Print", shown.Single());
                // The form image is captured at the form's size even though the print is then
                // cancelled.
                Assert.Equal(form.Size, form.Get<System.Drawing.Bitmap>("screenImage").Size);
            });
        }

        [Fact]
        public void SettingsMenuOpensFoldersSwapsTheAnalyzerWindowAndTogglesAdvancedTabs()
        {
            Station.OnUiThread(() =>
            {
                FormMain form = startWithWorkOrder("PN-MENU", out string results);
                dynamic app = Program.vna.app;

                // No file browser here (Mono finds no xdg-open): the operator is told, with the folder.
                var shown = Station.Answer(Station.Reply(DialogResult.OK), Station.Reply(DialogResult.OK));
                click(form, "toolStripMenuItemWorkOrderDirectory");
                click(form, "toolStripMenuItemScreenshotDirectory");
                // One message is shown per click, and each one carries the folder that could not
                // be opened.
                Assert.Equal(2, shown.Count);
                Assert.All(shown, text => Assert.StartsWith("The folder could not be opened in the desktop's file browser.", text));
                // The trailing newline pins the first message to the work order folder itself. The
                // Screenshots path starts with that same folder, so without the newline this check
                // would match it as well.
                Assert.Contains(Path.Combine(results, "PN-MENU", "WO-1") + "\n", shown[0]);
                Assert.Contains(Path.Combine(results, "PN-MENU", "WO-1", "Screenshots"), shown[1]);

                ToolStripMenuItem hide = form.Get<ToolStripMenuItem>("toolStripMenuItemHideVnaSoftware");
                ToolStripMenuItem show = form.Get<ToolStripMenuItem>("toolStripMenuItemShowVnaSoftware");
                // Hide and Show swap: only one of the two items is available at a time, and it
                // matches the analyzer window's Visible state.
                click(form, "toolStripMenuItemHideVnaSoftware");
                Assert.False((bool)app.Visible);
                Assert.False(hide.Available);
                Assert.True(show.Available);
                click(form, "toolStripMenuItemShowVnaSoftware");
                Assert.True((bool)app.Visible);
                Assert.True(hide.Available);
                Assert.False(show.Available);

                TabControl tabs = form.Get<TabControl>("tabControl");
                // Without Advanced only the test tab is present. A click adds the four other tabs
                // in a fixed order, and a second click removes them again.
                Assert.Equal(new[] { "tabPageTest" }, tabs.TabPages.Cast<TabPage>().Select(page => page.Name));
                click(form, "toolStripMenuItemAdvanced");
                Assert.Equal(new[] { "tabPageTest", "tabPageDeviceSpec", "tabPageResults", "tabPageLog", "tabPageSettings" }, tabs.TabPages.Cast<TabPage>().Select(page => page.Name));
                click(form, "toolStripMenuItemAdvanced");
                Assert.Equal(new[] { "tabPageTest" }, tabs.TabPages.Cast<TabPage>().Select(page => page.Name));
            });
        }

        /// <summary>
        /// Each row holds a browse button, the FolderBrowserDialog it opens and the text box that
        /// shows the chosen path. The test reads them as indexes 0, 1 and 2. Row 0 is the
        /// specification folder, and row 2 is the results parent folder.
        /// </summary>
        private static readonly string[][] browseButtons =
        {
            new[] { "buttonBrowseSpecFileDirectory", "folderBrowserDialogSpecFileDirectory", "textBoxSpecFileDirectory" },
            new[] { "buttonBrowseCalibrationPhotosDirectory", "folderBrowserDialogCalPhotosDirectory", "textBoxCalibrationPhotosDirectory" },
            new[] { "buttonBrowseResultsParentDirectory", "folderBrowserDialogResultsParentDirectory", "textBoxResultsParentDirectory" },
            new[] { "buttonBrowseItarResultsParentDirectory", "folderBrowserDialogItarResultsParentDirectory", "textBoxItarResultsParentDirectory" },
        };

        [Fact]
        public void SettingsTabKeepsFoldersAndPortForTheNextStartAndCanSkipResultsFiles()
        {
            Station.OnUiThread(() =>
            {
                FormMain form = Station.Start();
                click(form, "toolStripMenuItemAdvanced");
                form.Get<TabControl>("tabControl").SelectedTab = form.Get<TabPage>("tabPageSettings");
                // One new folder per row, so folders[i] belongs to browseButtons[i].
                string[] folders = browseButtons.Select(button => Station.NewFolder()).ToArray();
                Station.WriteSpecification(folders[0], "PN-B", null);
                // PN-B is written before PN-A, yet the list below expects PN-A first, so the part
                // numbers are not listed in the order they were written.
                Station.WriteSpecification(folders[0], "PN-A", null);
                for (int i = 0; i < browseButtons.Length; i++)
                {
                    Station.Answer(pick(form.Get<FolderBrowserDialog>(browseButtons[i][1]), folders[i]));
                    form.Press(browseButtons[i][0]);
                    Assert.Equal(folders[i], form.Get<TextBox>(browseButtons[i][2]).Text);
                }
                Assert.Equal(new[] { "PN-A", "PN-B" }, form.Get<ComboBox>("comboBoxPartNumber").Items.Cast<object>().Select(item => item.ToString()));

                // Returns Handled, so true means the key press was refused. For example, the IP
                // box refuses 'a' but accepts '.', '7' and backspace, while the port box refuses
                // both '.' and 'a'.
                Func<string, char, bool> refused = (handler, key) =>
                {
                    KeyPressEventArgs press = new KeyPressEventArgs(key);
                    form.Call(handler, null, press);
                    return press.Handled;
                };
                Assert.True(refused("textBoxIP_KeyPress", 'a'));
                Assert.False(refused("textBoxIP_KeyPress", '.') || refused("textBoxIP_KeyPress", '7') || refused("textBoxIP_KeyPress", '\b'));
                Assert.True(refused("textBoxPort_KeyPress", '.') && refused("textBoxPort_KeyPress", 'a'));
                Assert.False(refused("textBoxPort_KeyPress", '5'));

                // The default button sets the IP box to the result of getLocalIPAddress and stores
                // port 5025 in the settings.
                form.Press("buttonDefaultTcpSettings");
                Assert.Equal(form.Call("getLocalIPAddress"), form.Get<TextBox>("textBoxIP").Text);
                Assert.Equal("5025", Properties.Settings.Default.portNumber);
                form.Get<TextBox>("textBoxPort").Text = "5199";
                // Setting Text does not raise Validated, so the handler is called directly to
                // store 5199 for the next start.
                form.Call("textBoxPort_Validated", null, EventArgs.Empty);
                form.Dispose();

                // The next start reads the saved settings back.
                Properties.Settings.Default.Reload();
                form = Station.Start();
                for (int i = 0; i < browseButtons.Length; i++)
                {
                    Assert.Equal(folders[i], form.Get<TextBox>(browseButtons[i][2]).Text);
                }
                // Two items are listed because the specification folder was read back from the
                // saved settings.
                Assert.Equal(2, form.Get<ComboBox>("comboBoxPartNumber").Items.Count);
                Assert.Equal("5199", form.Get<TextBox>("textBoxPort").Text);

                // Save Test Results off: the work order writes neither results nor yield file.
                form.Get<TextBox>("textBoxIP").Text = "127.0.0.1";
                form.Get<TextBox>("textBoxPort").Text = Station.ScpiPort;
                form.Get<CheckBox>("checkBoxSaveTestResults").Checked = false;
                Station.OpenWorkOrder(form, "PN-A");
                Assert.Equal(System.Drawing.Color.LimeGreen, form.Get<PictureBox>("pictureBoxWorkOrderOpened").BackColor);
                // The directory settings stay locked while a work order is open and unlock again
                // on close.
                Assert.False(form.Get<GroupBox>("groupBoxDirectoriesSettings").Enabled);
                Station.Answer(Station.Reply(DialogResult.Yes));
                form.Press("buttonCloseWorkOrder");
                // With saving off, the results parent folder (folders[2]) holds no file at any
                // depth.
                Assert.Empty(Directory.GetFiles(folders[2], "*", SearchOption.AllDirectories));
                Assert.True(form.Get<GroupBox>("groupBoxDirectoriesSettings").Enabled);
            });
        }

        [Fact]
        public void LogIsSavedToTheChosenFileAndCleared()
        {
            Station.OnUiThread(() =>
            {
                FormMain form = Station.Start();
                // The log text is captured at start. The readiness line it holds is compared later
                // with the saved file.
                string log = form.Log(), file = Path.Combine(Station.NewFolder(), "station.log");
                Assert.Contains("READY SN", log);

                Station.Answer(saveAs(file));
                // saveAs types a full path, so the file lands there whatever folder the dialog
                // opened at.
                form.Call("buttonSaveLog_Click", null, EventArgs.Empty);
                Assert.Equal(log, File.ReadAllText(file));

                form.Call("buttonClearLog_Click", null, EventArgs.Empty);
                Assert.Equal("", form.Log());
            });
        }

        [Fact]
        public void AnalyzerNotReadyClosesTheOpenWorkOrderUntilItIsReadyAgain()
        {
            Station.OnUiThread(() =>
            {
                FormMain form = startWithWorkOrder("PN-WATCH", out _);
                ToolStripStatusLabel status = form.Get<ToolStripStatusLabel>("toolStripStatusLabelVnaInfo");
                dynamic app = Program.vna.app;
                // The analyzer is in REMOTE mode while a work order is open.
                Assert.Equal("REMOTE", (string)app.Mode);

                Environment.SetEnvironmentVariable("VNA_STANDIN_NOT_READY", "1");
                try
                {
                    // A not-ready tick closes the open work order. It disables work order entry
                    // and testing, clears the number and part number, returns the analyzer to
                    // LOCAL and logs the close.
                    form.Call("readyTimer_Tick", null, EventArgs.Empty);
                    Assert.Equal("VNA NOT READY", status.Text);
                    Assert.False(form.Get<GroupBox>("groupBoxWorkOrder").Enabled);
                    Assert.False(form.Get<Button>("buttonTestDevice").Enabled);
                    Assert.Equal(System.Drawing.Color.LightGray, form.Get<PictureBox>("pictureBoxWorkOrderOpened").BackColor);
                    Assert.Equal("", form.Get<TextBox>("textBoxWorkOrderNumber").Text);
                    Assert.Equal(-1, form.Get<ComboBox>("comboBoxPartNumber").SelectedIndex);
                    Assert.Equal("LOCAL", (string)app.Mode);
                    Assert.Contains("Work Order Closed", form.Log());
                }
                finally
                {
                    Environment.SetEnvironmentVariable("VNA_STANDIN_NOT_READY", null);
                }

                // Once ready again, the status shows the analyzer's identity and work order entry
                // is enabled again. Close stays disabled because no work order is open.
                form.Call("readyTimer_Tick", null, EventArgs.Empty);
                Assert.Equal("S2VNA Stand-in READY SN 0000001 1.0.0", status.Text);
                Assert.True(form.Get<GroupBox>("groupBoxWorkOrder").Enabled);
                Assert.False(form.Get<Button>("buttonCloseWorkOrder").Enabled);
            });
        }

        [Fact]
        public void ExitAsksWhileAWorkOrderIsOpen()
        {
            Station.OnUiThread(() =>
            {
                FormMain form = startWithWorkOrder("PN-EXIT", out _);
                // Answering No to the question keeps the form open.
                var shown = Station.Answer(Station.Reply(DialogResult.No));
                form.Close();
                Assert.StartsWith("There is a work order open.", shown.Single());
                Assert.True(form.Visible);

                shown = Station.Answer(Station.Reply(DialogResult.Yes));
                form.Close();
                // Yes is asked once and the form is disposed.
                Assert.Single(shown);
                Assert.True(form.IsDisposed);

                form = Station.Start();
                // With no work order open, no question is shown at all, so the queued answer goes
                // unused.
                shown = Station.Answer(Station.Reply(DialogResult.No));
                form.Close();
                Assert.Empty(shown);
                Assert.True(form.IsDisposed);
            });
        }
    }
}
