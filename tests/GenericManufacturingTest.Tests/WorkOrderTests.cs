using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GenericManufacturingTest.Tests
{
    public class WorkOrderTests
    {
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
                Station.WaitFor(() => form.Log().Contains("<< "));

                Assert.Equal(System.Drawing.Color.LimeGreen, form.Get<PictureBox>("pictureBoxWorkOrderOpened").BackColor);
                Assert.Equal(System.Drawing.Color.LimeGreen, form.Get<PictureBox>("pictureBoxVnaConfigured").BackColor);
                Assert.Equal(System.Drawing.Color.LimeGreen, form.Get<PictureBox>("pictureBoxVnaCalibrated").BackColor);
                Assert.Equal("REMOTE", (string)app.Mode);
                Assert.Contains("State File Loaded", form.Log());
                Assert.Contains(">> *IDN?", form.Log());
                Assert.Contains("<< Stand-in Instruments,S2VNA Stand-in,0000001,1.0.0", form.Log());
                Assert.Equal(2, (int)app.SCPI.CALCulate[1].PARameter.COUNt);
                Assert.Equal("Part Number: PN-7  Work Order: WO-1", (string)app.SCPI.DISPlay.WINDow[1].TITLe.DATA);
                Assert.Equal("0001", form.Get<TextBox>("textBoxSerialNumber").Text);
                Assert.True(form.Get<Button>("buttonTestDevice").Enabled);
                string workOrderFolder = Path.Combine(results, "PN-7", "WO-1");
                Assert.True(File.Exists(form.Get<TextBox>("textBoxResultsFilePath").Text));
                Assert.Equal(workOrderFolder, Path.GetDirectoryName(form.Get<TextBox>("textBoxResultsFilePath").Text));

                var shown = Station.Answer(Station.Reply(DialogResult.Yes));
                form.Press("buttonCloseWorkOrder");
                Assert.Equal("Are you sure you want to close the Work Order?", shown.Single());

                string[] yield = File.ReadAllLines(Directory.GetFiles(workOrderFolder, "*Yield*").Single());
                Assert.Equal(2, yield.Length);
                Assert.StartsWith("Work Order\tDate", yield[0]);
                Assert.EndsWith("\t0\t0\t0\t0", yield[1]);
                Assert.Equal("LOCAL", (string)app.Mode);
                Assert.Equal("", (string)app.SCPI.DISPlay.WINDow[1].TITLe.DATA);
                Assert.Equal(System.Drawing.Color.LightGray, form.Get<PictureBox>("pictureBoxWorkOrderOpened").BackColor);
                Assert.Equal("", form.Get<TextBox>("textBoxWorkOrderNumber").Text);
                form.Close();
            });
        }
    }
}
