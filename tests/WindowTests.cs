using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GARDETRA.Tests
{
    /// <summary>
    /// One test for each job of the window, run as a user runs it.
    /// </summary>
    public class WindowTests
    {
        [Fact]
        public void Job01_StartShowsIdlePanelWithTitleAndEmbeddedFont()
        {
            Window.Test(null, w =>
            {
                w.Pump(500);
                Assert.Equal("SNG Tool v3.2.0", w.Form.Text);
                Assert.True(w.Front("pIdle"));
                Assert.Equal("Please connect the SNG to the USB port", w.Get<Label>("label19").Text);
                Assert.Equal(12F, w.Get<Label>("labelRegisterSensors").Font.Size);
            });
        }

        [Fact]
        public void Job02_PluggedInGatewayIsReadUpToTheSensorStep()
        {
            Window.Test(Window.Ethernet, w =>
            {
                w.WaitForSensorStep();
                Assert.Equal("SNG v1.6.0 Connected", w.Get<Label>("lblHeaderTitle").Text);
                Assert.Equal(11, w.Get<ProgressBar>("progressInit").Value);
                Assert.True(w.Get<Label>("labelNoSensorsRegistered").Visible);
                Assert.Equal("00:08:DC:1D:5E:01", WizNet.MAC);
                w.Click("btnSummary");
                Assert.Equal("00-04-A3-5E-10-01", w.Summary("SNG Hardware ID"));
                Assert.Equal("10.1.1.50", w.Summary("IP Address"));
            });
        }

        [Fact]
        public void Job03_RegisteringFillsRowsAndSavesNewSensors()
        {
            Window.Test(Window.Ethernet, w =>
            {
                w.WaitForSensorStep();
                w.Pair(2);
                DataGridView grid = w.Get<DataGridView>("gridNewSensors");
                Assert.Equal("00-1E-C0-44-01-01", grid["node", 0].Value);
                Assert.Equal("Sensor1", grid["name", 1].Value);
                Assert.Equal(Color.White, grid.Rows[0].DefaultCellStyle.BackColor);
                Assert.Equal(Color.GreenYellow, grid.Rows[1].DefaultCellStyle.BackColor);
                Assert.Contains("node 1 = 001EC0440102", w.State());
                Assert.Contains("5F5F4C4F435F5F", w.State()); // "__LOC__" in the info blocks
                w.Click("btnSearchContinue");
                Assert.True(w.Front("pIdentifySensors"));
            });
        }
    }
}
