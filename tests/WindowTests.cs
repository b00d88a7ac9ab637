/*
 * Drives the tool's window end to end through Window.Test, which writes the gateway's settings
 * file (and a state file when given) into a fresh temp folder, opens the form on the shared UI
 * thread and runs each body there. Each test walks the steps as a user would: it presses buttons
 * by control name, sets answers for message boxes by caption beforehand, and checks which panel is
 * in front, grid and summary values, and the text saved in the gateway's state file. Window.Boxes
 * records the caption of every box answered, so assertions on it check both that a dialog appeared
 * and how many did. Tests that call Restart keep the same folder, so anything saved before the
 * restart must be read back after it.
 */
using System.Drawing;
using System.IO;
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
        public void StartShowsIdlePanelWithTitleAndEmbeddedFont()
        {
            // With null settings no gateway file is written, and the window is expected to stay on
            // its idle panel with the connect prompt.
            Window.Test(null, w =>
            {
                // Pump runs the message loop for 500 ms, with a WaitFor limit of 500/1000 + 1 = 1
                // s, so queued start-up work runs before anything is read.
                w.Pump(500);
                Assert.Equal("SNG Tool v3.2.0", w.Form.Text);
                Assert.True(w.Front("pIdle"));
                Assert.Equal("Please connect the SNG to the USB port", w.Get<Label>("label19").Text);
                Assert.Equal(12F, w.Get<Label>("labelRegisterSensors").Font.Size);
                // Assert.Equal compares the array with the Take(4) sequence element by element, so
                // only the resource's first four bytes are checked.
                Assert.Equal(new byte[] { 0, 1, 0, 0 }, Properties.Resources.Montserrat_Regular.Take(4)); // a TrueType font
            });
        }

        [Fact]
        public void PluggedInGatewayIsReadUpToTheSensorStep()
        {
            // The Ethernet settings give the module's mac, ip and two sensor lines; the checks
            // below find those values in the header, the static WizNet.MAC field and the summary
            // grid.
            Window.Test(Window.Ethernet, w =>
            {
                w.WaitForSensorStep();
                Assert.Equal("SNG v1.6.0 Connected", w.Get<Label>("lblHeaderTitle").Text);
                Assert.Equal(11, w.Get<ProgressBar>("progressInit").Value);
                // The sensor lines are not yet registered nodes; Pair registers them later, and
                // only then does the state file hold node entries.
                Assert.True(w.Get<Label>("labelNoSensorsRegistered").Visible);
                Assert.Equal("00:08:DC:1D:5E:01", WizNet.MAC);
                // Clicking btnSummary fills the summary grid; Summary finds a row by its property
                // cell and returns null when none matches.
                w.Click("btnSummary");
                Assert.Equal("00-04-A3-5E-10-01", w.Summary("SNG Hardware ID"));
                Assert.Equal("10.1.1.50", w.Summary("IP Address"));
            });
        }

        [Fact]
        public void RegisteringFillsRowsAndSavesNewSensors()
        {
            Window.Test(Window.Ethernet, w =>
            {
                w.WaitForSensorStep();
                // Pair presses Yes and waits up to 20 s until two rows of gridNewSensors have a
                // node value, so both sensor lines are registered before the checks.
                w.Pair(2);
                DataGridView grid = w.Get<DataGridView>("gridNewSensors");
                // Rows follow the order of the sensor lines in the settings, and the second row is
                // expected to be named Sensor1.
                Assert.Equal("00-1E-C0-44-01-01", grid["node", 0].Value);
                Assert.Equal("Sensor1", grid["name", 1].Value);
                Assert.Equal(Color.White, grid.Rows[0].DefaultCellStyle.BackColor);
                Assert.Equal(Color.GreenYellow, grid.Rows[1].DefaultCellStyle.BackColor);
                // Mono draws a cell's text only where the row, less its 4 px of border and margin, holds the font.
                if (System.Type.GetType("Mono.Runtime") != null)
                    Assert.True(grid.Rows[0].Height >= grid.DefaultCellStyle.Font.Height + 4 + grid.DefaultCellStyle.Padding.Vertical);
                // After pairing, node 1 holds the second sensor's hardware id without dashes:
                // 00-1E-C0-44-01-02 is saved as 001EC0440102.
                Assert.Contains("node 1 = 001EC0440102", w.State());
                Assert.Contains("5F5F4C4F435F5F", w.State()); // "__LOC__" in the info blocks
                w.Click("btnSearchContinue");
                Assert.True(w.Front("pIdentifySensors"));
            });
        }

        [Fact]
        public void IdentifyNeedsLocationDeletesAndSavesNamesReadBackAtRestart()
        {
            Window.Test(Window.Ethernet, w =>
            {
                w.WaitForSensorStep();
                w.Pair(2);
                w.Click("btnSearchContinue");
                DataGridView grid = w.Get<DataGridView>("gridIdentifySensors");
                Assert.Equal("00-1E-C0-44-01-01", grid["node", 0].Value);
                Assert.Equal("2.3", grid["version", 0].Value);
                Assert.Equal(Sensor.SENSOR_TYPES.Counter_A, grid["sensors", 0].Value);
                // The answer must be set before the click, because the Note box opens inside the
                // click handler and the timer answers it while PerformClick is still running.
                w.Answer("Note", "OK");
                // Continuing with the location code still empty is expected to show one Note box,
                // mark the code field red and stay on the identify step.
                w.Click("btnIdentifyContinue");
                Assert.Equal(new[] { "Note" }, w.Boxes);
                Assert.Equal(Color.Red, w.Get<TextBox>("txtLocationCode").BackColor);
                Assert.True(w.Front("pIdentifySensors"));

                // Values go straight into the cells and the text box; the restart below checks
                // that continuing saved them to the gateway.
                grid["name", 0].Value = "Kitchen";
                grid["position", 0].Value = "P7";
                w.Get<TextBox>("txtLocationCode").Text = "LOC42";
                // OnCellContentClick is not public, so reflection raises the content-click event
                // on column 5 of row 1 as a click would; the test expects this to hide row 1,
                // deleting that sensor.
                grid.GetType().GetMethod("OnCellContentClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(grid, new object[] { new DataGridViewCellEventArgs(5, 1) });
                Assert.False(grid.Rows[1].Visible);
                w.Click("btnIdentifyContinue");
                // With a location code given, continuing moves on to the automatic network step.
                Assert.True(w.Front("pAutoNetwork"));
                w.Pump(500);
                // The deleted sensor's node 1 entry must be gone from the state file after half a
                // second of pumping.
                Assert.DoesNotContain("node 1 =", w.State());

                // Restart closes and reopens the form on the same SNG_GATEWAY path, so the second
                // read starts from the state file written above.
                w.Restart();
                w.WaitForSensorStep();
                Assert.False(w.Get<Label>("labelNoSensorsRegistered").Visible);
                // A node is now registered, so No leads to the identify step, whereas with no
                // nodes it leads to the auto network step.
                w.Click("btnConnectSensorsNo");
                Assert.True(w.Front("pIdentifySensors"));
                grid = w.Get<DataGridView>("gridIdentifySensors");
                Assert.Equal("Kitchen", grid["name", 0].Value);
                Assert.Equal("P7", grid["position", 0].Value);
                Assert.Equal("LOC42", w.Get<TextBox>("txtLocationCode").Text);
                // Name, position and location code come back from the gateway after the restart,
                // and the deleted row stays hidden.
                Assert.False(grid.Rows[1].Visible);
            });
        }

        [Fact]
        public void NotRegisteringWithoutSensorsGoesToAutoNetworkStep()
        {
            Window.Test(Window.Ethernet, w =>
            {
                w.WaitForSensorStep();
                w.Click("btnConnectSensorsNo");
                // With no registered node, No skips the identify step.
                Assert.True(w.Front("pAutoNetwork"));
            });
        }

        [Fact]
        public void AutoNetworkNoOrFailureOpensManualStep()
        {
            Window.Test(Window.Ethernet, w =>
            {
                w.WaitForSensorStep();
                w.Click("btnConnectSensorsNo");
                w.Click("btnAutoNetworkNo");
                Assert.True(w.Front("pNetworkSettings"));
                w.Click("btnBack");
                // Back from the manual step returns to the automatic network step.
                Assert.True(w.Front("pAutoNetwork"));
                // This machine reaches no outside host, so the local address is not found.
                w.Click("btnAutoNetworkYes");
                // The failed lookup is expected to show one Note box, answered with its first
                // button because no answer is set, and then land on the manual step.
                Assert.Equal(new[] { "Note" }, w.Boxes);
                Assert.True(w.Front("pNetworkSettings"));
            });
        }

        [Fact]
        public void NetworkSettingsAreWrittenToTheModule()
        {
            Window.Test(Window.Ethernet, w =>
            {
                w.WaitForSensorStep();
                w.Click("btnConnectSensorsNo");
                w.Click("btnAutoNetworkNo");
                // The manual step is filled from the settings file: mac, module_version, and
                // ip_method = 0 shown as the static option with its ip.
                Assert.Equal("00:08:DC:1D:5E:01", w.Get<Label>("lblMAC").Text);
                Assert.Equal("5.1.0", w.Get<Label>("lblVersion").Text);
                Assert.True(w.Get<RadioButton>("radioStatic").Checked);
                Assert.Equal("10.1.1.50", w.Get<TextBox>("txtIP").Text);
                w.Get<RadioButton>("radioDHCP").Checked = true;
                // Choosing DHCP disables the address fields, and choosing static enables them
                // again.
                Assert.False(w.Get<TextBox>("txtIP").Enabled);
                w.Get<RadioButton>("radioStatic").Checked = true;
                Assert.True(w.Get<TextBox>("txtDNS").Enabled);
                w.Get<TextBox>("txtIP").Text = "10.1.1.77";
                w.Get<TextBox>("txtSensorServerHost").Text = "server.test";
                w.Get<TextBox>("txtSensorServerPort").Text = "40a";
                w.Answer("Note", "OK");
                // A port containing a letter is expected to be refused: one Note box, a red port
                // field, and no move from the step.
                w.Click("btnNetworkSettingsContinue");
                Assert.Equal(new[] { "Note" }, w.Boxes);
                Assert.Equal(Color.Red, w.Get<TextBox>("txtSensorServerPort").BackColor);
                Assert.True(w.Front("pNetworkSettings"));
                w.Get<TextBox>("txtSensorServerPort").Text = "4000";
                w.Click("btnNetworkSettingsContinue");
                // Writing the settings can take a while, so the summary is awaited for up to 60 s.
                w.WaitFor(() => w.Front("pSummary"), "the summary", 60);
                Assert.Equal("10.1.1.77", w.Summary("IP Address"));
                string state = w.State();
                // Each module setting is saved on its own line under a two-letter key; the checks
                // match the ip, host and port typed above and zero for the two others.
                Assert.Contains("module LI = 10.1.1.77", state);
                Assert.Contains("module RH = server.test", state);
                Assert.Contains("module RP = 4000", state);
                Assert.Contains("module IM = 0", state);
                Assert.Contains("module OP = 0", state);

                // Saved again after going round the steps: every setting is written again.
                w.Click("btnShowTools");
                // The following clicks expect btnFirmwareUpgrade to lead back to the sensor step,
                // so the same No buttons reach the manual step again.
                w.Click("btnFirmwareUpgrade");
                w.Click("btnConnectSensorsNo");
                w.Click("btnAutoNetworkNo");
                w.Get<TextBox>("txtSensorServerPort").Text = "4001";
                w.Click("btnNetworkSettingsContinue");
                // Only the new port is waited for, up to 60 s, because the state file is where the
                // second write shows.
                w.WaitFor(() => w.State().Contains("module RP = 4001"), "the port written again", 60);
            });
        }

        [Fact]
        public void MobileSettingsAskForBlanksAndAreReadBack()
        {
            Window.Test(Window.Mobile, w =>
            {
                w.WaitForSensorStep();
                Assert.Equal("SNG3G v2.5.1 Connected", w.Get<Label>("lblHeaderTitle").Text);
                w.Click("btnConnectSensorsNo");
                Assert.True(w.Front("pMobileNetwork"));
                // Answering No to the Continue? box keeps the mobile step open, so the blank and
                // invalid fields can be checked.
                w.Answer("Continue?", "No");
                w.Get<TextBox>("txtMobileSensorServerPort1").Text = "5a";
                w.Click("btnMobileSettingsContinue");
                Assert.Equal(new[] { "Continue?" }, w.Boxes);
                // Both the blank APN and the port 5a are expected to be marked red.
                Assert.Equal(Color.Red, w.Get<TextBox>("txtMobileAPN").BackColor);
                Assert.Equal(Color.Red, w.Get<TextBox>("txtMobileSensorServerPort1").BackColor);
                Assert.True(w.Front("pMobileNetwork"));

                w.Get<TextBox>("txtMobileAPN").Text = "internet.test";
                w.Get<TextBox>("txtMobilePin").Text = "1234";
                w.Get<TextBox>("txtMobileSensorServerHost1").Text = "server.test";
                w.Get<TextBox>("txtMobileSensorServerPort1").Text = "55555";
                w.Click("btnMobileSettingsContinue");
                // With every field filled, no box appears and the summary comes next.
                Assert.True(w.Front("pSummary"));

                w.Restart();
                w.WaitForSensorStep();
                w.Click("btnSummary");
                // APN and host are checked with StartsWith, so the summary may show more after the
                // typed text.
                Assert.StartsWith("internet.test", w.Summary("Mobile APN"));
                Assert.Equal("1234", w.Summary("Mobile SIM Pin"));
                Assert.StartsWith("server.test", w.Summary("SensorServer Host"));
                Assert.Equal("55555", w.Summary("SensorServer Port"));
            });
        }

        [Fact]
        public void SummaryListsGatewayAndActiveNodes()
        {
            Window.Test(Window.Ethernet, w =>
            {
                w.WaitForSensorStep();
                w.Pair(2);
                w.Click("btnSummary");
                // Once the summary is shown, the same button is expected to read Refresh.
                Assert.Equal("Refresh", w.Get<Button>("btnSummary").Text);
                Assert.Equal("1.6.0", w.Summary("SNG Version"));
                Assert.Equal("1024 Bytes", w.Summary("SNG Info size"));
                Assert.Equal("00-1E-C0-44-01-02", w.Summary("Node 1: Hardware ID"));
                Assert.Equal("2.1", w.Summary("Node 1: Version"));
                // The sensor types list ends with a comma and a space after every entry, including
                // the last.
                Assert.Equal("Counter_A, Counter_B, ", w.Summary("Node 0: Sensor Types"));
                Assert.Equal("__LOC__", w.Summary("Node 0: Location Code"));
                // No row exists for node 2, so Summary returns null for it.
                Assert.Null(w.Summary("Node 2: Hardware ID"));
            });
        }

        [Fact]
        public void LiveDataShowsDecodedReadings()
        {
            Window.Test(Window.Ethernet, w =>
            {
                w.WaitForSensorStep();
                w.Pair(2);
                w.Click("btnSummary");
                w.Click("btnLiveData");
                Assert.True(w.Front("pSensorCheck"));
                DataGridView grid = w.Get<DataGridView>("gridSensorCheck");
                // Live rows arrive while the message loop runs, so the test waits up to 20 s for
                // two of them.
                w.WaitFor(() => grid.Rows.Count >= 2, "two live data rows");
                string[] readings = grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["data"].Value).ToArray();
                // Rows may arrive in either order, so readings are matched by content, and the
                // sensor name is looked up at the index of the counter reading.
                Assert.Contains("Counter A: 1234" + System.Environment.NewLine + "Counter B: 56", readings);
                Assert.Contains("Contact : 1 - 0", readings);
                Assert.Equal("Sensor0", grid["sensor", readings.ToList().IndexOf("Counter A: 1234" + System.Environment.NewLine + "Counter B: 56")].Value);
                w.Click("btnSensorCheckContinue");
                Assert.True(w.Front("pSummary"));
            });
        }

        [Fact]
        public void BackReturnsToThePreviousStep()
        {
            Window.Test(Window.Ethernet, w =>
            {
                w.WaitForSensorStep();
                w.Click("btnSummary");
                Assert.True(w.Front("pSummary"));
                w.Click("btnBack");
                // Back from the summary returns to the sensor step it was opened from.
                Assert.True(w.Front("pSensor"));
            });
        }

        [Fact]
        public void ToolsPanelShowsAndHides()
        {
            Window.Test(Window.Ethernet, w =>
            {
                w.WaitForSensorStep();
                w.Click("btnShowTools");
                Assert.True(w.Front("pTools"));
                w.Click("btnHideTools");
                // Hiding is checked only as the panel no longer being visible.
                Assert.False(w.Get<Panel>("pTools").Visible);
            });
        }

        [Fact]
        public void ResetPointersSetsThemTo32()
        {
            Window.Test(Window.Ethernet, w =>
            {
                w.WaitForSensorStep();
                w.Click("btnSummary");
                // Pointers show as four hex digits then decimal: the state's first value, 400,
                // appears as 0x0190 - 400.
                Assert.Equal("0x0190 - 400", w.Summary("SNG write pointer"));
                w.Click("btnShowTools");
                w.Click("btnToolsResetPointers");
                w.Pump(500);
                w.Click("btnSummary");
                Assert.Equal("0x0020 - 32", w.Summary("SNG write pointer"));
                Assert.Equal("0x0020 - 32", w.Summary("SNG Ethernet read pointer"));
                Assert.Equal("0x0020 - 32", w.Summary("SNG USB read pointer"));
                // After the reset all four values in the state file read 32, shown as 0x0020 - 32.
                Assert.Contains("pointers = 32 32 32 32", w.State());
            }, "pointers = 400 300 32 200\n");
        }

        [Fact]
        public void SaveMemoryWritesEveryPageToTheDumpFile()
        {
            Window.Test(Window.Ethernet, w =>
            {
                w.WaitForSensorStep();
                string folder = System.Environment.CurrentDirectory;
                // The dump is written to the current directory, so the directory is pointed at the
                // test folder and restored in finally even if the wait times out.
                System.Environment.CurrentDirectory = w.Folder;
                try
                {
                    w.Click("btnShowTools");
                    w.Click("btnSaveMemory");
                    Assert.True(w.Front("pInit"));
                    // pInit is in front during the dump; its end is marked by btnSummary becoming
                    // visible again, allowed up to 300 s.
                    w.WaitFor(() => w.Get<Button>("btnSummary").Visible, "the end of the memory dump", 300);
                }
                finally
                {
                    System.Environment.CurrentDirectory = folder;
                }
                // The dump file is named after the settings' hardware_id, with an .SNG extension.
                byte[] dump = File.ReadAllBytes(Path.Combine(w.Folder, "00-04-A3-5E-10-01.SNG"));
                // 65535 records of 35 bytes each make 65535 × 35 = 2,293,725 bytes.
                Assert.Equal(65535 * 35, dump.Length);
                // Record n starts at n × 35, so record 31 starts at byte 1085 and record 32 at
                // 1120; in both, the second byte equals the record's index.
                Assert.Equal(new byte[] { 0x01, 31, 0, 0xFF }, dump.Skip(31 * 35).Take(4));
                Assert.Equal(new byte[] { 0x03, 32, 0, 0xFF }, dump.Skip(32 * 35).Take(4));
            }, "data 32 = " + new string('F', 64) + "\n");
        }

        [Fact]
        public void FirmwareUpdateOf156ResetsPointersAndRunsTheFlasher()
        {
            Window.Test(Window.Ethernet.Replace("1.6.0", "1.5.6"), w =>
            {
                // The first two Firmware update boxes get Yes; the answer then switches to No for
                // any later box while the pointers are awaited.
                w.Answer("Firmware update", "Yes");
                w.WaitFor(() => w.Boxes.Count == 2, "the update question");
                w.Answer("Firmware update", "No");
                w.WaitFor(() => w.State().Contains("pointers = 32 32 32 32"), "the pointers set to 32");
                // The gateway restarts into programmer mode, comes back after the flasher and is read again.
                w.WaitFor(() => w.Front("pIdle"), "the gateway's restart");
                w.WaitForSensorStep();
                // Four boxes in all are expected across the update, the gateway's restart and the
                // second read.
                Assert.Equal(4, w.Boxes.Count);
            }, "pointers = 400 300 32 200\n");
            // Newer than the thresholds (1.6.0 Ethernet, 2.5.1 mobile) with a lower minor number: no update offered.
            Window.Test(Window.Ethernet.Replace("1.6.0", "2.0.0"), w => { w.WaitForSensorStep(); Assert.Empty(w.Boxes); });
            Window.Test(Window.Mobile.Replace("2.5.1", "3.0.0"), w => { w.WaitForSensorStep(); Assert.Empty(w.Boxes); });
        }

        [Fact]
        public void FactoryResetClearsNodesAndInfoBlocks()
        {
            Window.Test(Window.Ethernet, w =>
            {
                w.WaitForSensorStep();
                w.Pair(2);
                Assert.Contains("node 0 =", w.State());
                w.Click("btnShowTools");
                // The answer is set first because the confirmation box opens inside the click and
                // is answered by the timer while the click runs.
                w.Answer("Factory Reset", "Yes");
                w.Click("btnToolsFactoryReset");
                w.WaitFor(() => w.Front("pIdle"), "the gateway's restart");
                w.WaitForSensorStep();
                Assert.True(w.Get<Label>("labelNoSensorsRegistered").Visible);
                string state = w.State();
                Assert.DoesNotContain("node ", state);
                Assert.Contains("info 0 = " + new string('F', 64), state);
                Assert.Contains("info 31 = " + new string('F', 64), state);
            });
        }

        [Fact]
        public void UnpluggedGatewayShowsIdlePanelUntilItIsBack()
        {
            Window.Test(Window.Mobile, w =>
            {
                w.WaitForSensorStep();
                w.Answer("Factory Reset", "Yes");
                // The test expects this button to take the window back to the idle panel with the
                // header buttons hidden, and the sensor step to return without reopening the form.
                w.Click("btnFactoryReset");
                w.WaitFor(() => w.Front("pIdle"), "the idle panel");
                Assert.False(w.Get<Button>("btnSummary").Visible);
                Assert.False(w.Get<Button>("btnShowTools").Visible);
                Assert.Equal("SNG Tool", w.Get<Label>("lblHeaderTitle").Text);
                w.WaitForSensorStep();
                Assert.True(w.Get<Button>("btnSummary").Visible);
            });
        }

        [Fact]
        public void ClosingSwitchesPairingOff()
        {
            Window.Test(Window.Ethernet, w =>
            {
                w.WaitForSensorStep();
                // Yes starts registering, and Exit then closes the form while registration is
                // under way.
                w.Click("btnConnectSensorsYes");
                w.Click("btnExit");
                Assert.True(w.Form.IsDisposed);
                // 3.5 s of pumping gives the gateway time to act on the close before the state
                // file is checked for node entries.
                w.Pump(3500);
                Assert.DoesNotContain("node ", w.State());
            });
        }
    }
}
