using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace GARDETRA.Tests
{
    /// <summary>
    /// The program's window, created as Program.Main creates it, with a stand-in gateway of the
    /// test's own behind it (a settings file in a new folder, named by SNG_GATEWAY). All windows
    /// live on one UI thread; message boxes are answered through the open dialog.
    /// </summary>
    internal class Window
    {
        public const string Ethernet = "version = 1.6.0\nrf = 868\ninterface = WizNet\nhardware_id = 00-04-A3-5E-10-01\n"
            + "mac = 00:08:DC:1D:5E:01\nmodule_version = 5.1.0\nmodel = WIZ107SR\nip_method = 0\nip = 10.1.1.50\n"
            + "subnet = 255.255.255.0\ngateway = 10.1.1.1\ndns = 10.1.1.1\nserver_host = sensors.test\nserver_port = 55555\n" + Sensors;
        public const string Mobile = "version = 2.5.1\nrf = 915\ninterface = SimCom900\nhardware_id = 00-04-A3-5E-30-01\n" + Sensors;
        public const string Sensors = "sensor = 00-1E-C0-44-01-01 55 23 02-03 D2-04-00-38-00-00-00-00-00-00\n"
            + "sensor = 00-1E-C0-44-01-02 30 21 05 00-00-01-00-00-00-00-00-00-00\n";

        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Window()
        {
            // The program's folder ends with a separator when the program runs; the test host's
            // does not.
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
            Thread ui = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
        }

        /// <summary>
        /// Runs a window test on the UI thread with a new gateway; settings and state are the
        /// gateway's files.
        /// </summary>
        public static void Test(string settings, Action<Window> body, string state = null)
        {
            Exception failure = null;
            ManualResetEvent done = new ManualResetEvent(false);
            work.Add(() =>
            {
                Window w = new Window();
                try
                {
                    w.Folder = Path.Combine(Path.GetTempPath(), "sng-" + Guid.NewGuid().ToString("N"));
                    Directory.CreateDirectory(w.Folder);
                    string path = Path.Combine(w.Folder, "gateway.txt");
                    if (settings != null)
                        File.WriteAllText(path, settings);
                    if (state != null)
                        File.WriteAllText(path + ".state", state);
                    Environment.SetEnvironmentVariable("SNG_GATEWAY", path);
                    w.Open();
                    body(w);
                }
                catch (Exception e)
                {
                    failure = e;
                }
                finally
                {
                    w.Close();
                    w.boxTimer.Dispose();
                    done.Set();
                }
            });
            done.WaitOne();
            if (failure != null)
                throw new Exception(failure.Message, failure);
        }

        public string Folder;
        public frmSNGTool Form;
        /// <summary>Captions of the message boxes answered so far.</summary>
        public readonly List<string> Boxes = new List<string>();
        private readonly Dictionary<string, string> answers = new Dictionary<string, string>();
        private System.Windows.Forms.Timer boxTimer;

        public void Open()
        {
            Form = new frmSNGTool();
            Form.Show();
            if (boxTimer == null)
            {
                boxTimer = new System.Windows.Forms.Timer { Interval = 100 };
                boxTimer.Tick += (s, e) => AnswerBoxes();
                boxTimer.Start();
            }
        }

        public void Close()
        {
            if (Form != null && !Form.IsDisposed)
                Form.Close();
            Pump(300);
        }

        /// <summary>
        /// Closes the window and starts the program again on the same gateway.
        /// </summary>
        public void Restart()
        {
            Close();
            Open();
        }

        /// <summary>
        /// The button to press in the message box with this caption; a box with no answer set gets
        /// its first button.
        /// </summary>
        public void Answer(string caption, string button)
        {
            answers[caption] = button;
        }

        private void AnswerBoxes()
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !(f is frmSNGTool)).ToList())
            {
                List<Button> buttons = box.Controls.OfType<Button>().ToList();
                if (buttons.Count == 0)
                    continue;
                string answer;
                answers.TryGetValue(box.Text, out answer);
                Button button = buttons.FirstOrDefault(b => b.Text.Replace("&", "") == answer) ?? buttons[0];
                Boxes.Add(box.Text);
                button.PerformClick();
            }
        }

        public T Get<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true)[0];
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
        }

        /// <summary>
        /// The panel is the one in front.
        /// </summary>
        public bool Front(string panel)
        {
            Control p = Get<Control>(panel);
            return p.Visible && p.Parent.Controls.GetChildIndex(p) == 0;
        }

        /// <summary>
        /// Runs the message loop until the condition holds; fails after the timeout.
        /// </summary>
        public void WaitFor(Func<bool> condition, string what, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("Waited " + seconds + " s for " + what + "; message boxes: " + string.Join(", ", Boxes));
                Application.DoEvents();
                Thread.Sleep(0);
            }
        }

        public void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            WaitFor(() => DateTime.Now >= end, "time", milliseconds / 1000 + 1);
        }

        /// <summary>
        /// Waits for the initial read to end on the sensor step.
        /// </summary>
        public void WaitForSensorStep()
        {
            WaitFor(() => Front("pSensor"), "the sensor step", 30);
        }

        /// <summary>
        /// What the gateway keeps: its state file.
        /// </summary>
        public string State()
        {
            string path = Path.Combine(Folder, "gateway.txt.state");
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }

        /// <summary>
        /// The value of a row of the summary grid.
        /// </summary>
        public string Summary(string property)
        {
            DataGridViewRow row = Get<DataGridView>("gridSummary").Rows.Cast<DataGridViewRow>()
                .FirstOrDefault(r => (string)r.Cells["property"].Value == property);
            return row == null ? null : (string)row.Cells["value"].Value;
        }

        /// <summary>
        /// Registers the sensors in range (Yes, then the rows fill), ending on the registration step.
        /// </summary>
        public void Pair(int count)
        {
            Click("btnConnectSensorsYes");
            DataGridView grid = Get<DataGridView>("gridNewSensors");
            WaitFor(() => grid.Rows.Cast<DataGridViewRow>().Count(r => r.Cells["node"].Value != null) == count, count + " registered sensors");
        }
    }
}
