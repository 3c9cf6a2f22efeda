/*
 * Runs Program.Main by reflection on a UI thread and checks what it does with its family argument.
 * With a known family, a WinForms timer polls the open FormMain until the analyzer status label
 * fills in, copies the status, version and instruction texts, and closes the form on a later tick
 * so that Main returns and the asserts can run. With no family, or one it does not know, each run
 * shows a message box that Station.Answer dismisses, and no FormMain is left open.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace GenericManufacturingTest.Tests
{
    public class ProgramTests
    {
        private static void runMain(params string[] args)
        {
            // Main is static and non-public. Its one string[] parameter is wrapped in an object
            // array so that Invoke does not spread the strings as separate arguments.
            typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { args });
        }

        [Fact]
        public void StartForFamilyConnectsToTheReadyAnalyzer()
        {
            Station.OnUiThread(() =>
            {
                string statusText = null, versionText = null, instructions = null;
                // The timer is started before runMain because the test reaches the window only
                // through these ticks. They run in Main's message loop while the form is open.
                Timer timer = new Timer { Interval = 100 };
                timer.Tick += (sender, e) =>
                {
                    FormMain form = Application.OpenForms.OfType<FormMain>().SingleOrDefault();
                    if (statusText != null)
                    {
                        // A tick after the one that read the window, so the close is not swallowed
                        // by the Application.DoEvents of a readyTimer tick still running.
                        timer.Stop();
                        form.Close();
                    }
                    else if (form != null && form.Get<ToolStripStatusLabel>("toolStripStatusLabelVnaInfo").Text.Trim() != "")
                    {
                        statusText = form.Get<ToolStripStatusLabel>("toolStripStatusLabelVnaInfo").Text;
                        versionText = form.Get<ToolStripStatusLabel>("toolStripStatusLabelVersion").Text;
                        instructions = form.Get<TextBox>("textBoxInstructions").Text;
                    }
                };
                timer.Start();

                // The argument is lowercase, yet the assert below expects the family S2.
                runMain("s2");

                Assert.Equal(BrateLor.VnaFamilyEnum.S2, Program.vna.family);
                Assert.Equal("S2VNA Stand-in READY SN 0000001 1.0.0", statusText);
                Assert.EndsWith("TRIAL", versionText);
                Assert.StartsWith("Ready? Let's get started.", instructions);
            });
        }

        [Fact]
        public void StartWithoutAKnownFamilyShowsTheErrorAndExits()
        {
            Station.OnUiThread(() =>
            {
                // There is one OK per run, because each of the two runs below is expected to show
                // one error box.
                var shown = Station.Answer(Station.Reply(DialogResult.OK), Station.Reply(DialogResult.OK));
                runMain();
                runMain("X9");
                Assert.Equal(2, shown.Count);
                Assert.All(shown, text => Assert.Contains("VNA family", text));
                // Neither run leaves a FormMain open.
                Assert.Empty(Application.OpenForms.OfType<FormMain>());
            });
        }
    }
}
