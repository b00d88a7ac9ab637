// Stand-in gateway behind the USB library stand-in, not a real device. It answers the SNP frames
// the program sends, keeps what is written to it in a state file beside its settings file, and
// sends what the sensors named in its settings file would send. Its settings file is named by the
// environment variable SNG_GATEWAY, else gateway.txt in the program's folder; no file, no gateway.
// Like a real device it keeps running when the window it was plugged into closes.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace UsbLibrary
{
    internal class Gateway
    {
        // SNP addresses and frame types as the gateway numbers them
        private const byte UP = 0, USB = 1, WIZNET = 2, RF = 4, DATA = 6, CONFIG = 7;
        private const byte RAW = 0x00, SENSORDATA = 0x01, REGISTRATION = 0x02, RESULTSET = 0x11;

        internal readonly int VendorId = 0x04D8;
        internal readonly int ProductId = 0xFA09;

        private class SensorInRange
        {
            public byte[] ID;
            public byte RSSI;
            public byte Version;
            public byte[] Types;
            public byte[] Readings;
        }

        // Settings keys of the Ethernet module's starting values, and the module's two-letter codes.
        private static readonly Dictionary<string, string> ModuleKeys = new Dictionary<string, string>
        {
            { "mac", "MC" }, { "module_version", "VR" }, { "model", "MN" }, { "ip_method", "IM" },
            { "ip", "LI" }, { "subnet", "SM" }, { "gateway", "GW" }, { "dns", "DS" },
            { "server_host", "RH" }, { "server_port", "RP" }
        };

        private static readonly Dictionary<string, byte> Interfaces = new Dictionary<string, byte>
        {
            { "RS232", 0x00 }, { "WizNet", 0x01 }, { "SimCom900", 0x02 }, { "USB", 0x10 }
        };

        private static readonly Dictionary<string, byte> RFTypes = new Dictionary<string, byte>
        {
            { "2.4", 0x24 }, { "868", 0x89 }, { "915", 0x91 }
        };

        // settings
        private byte[] version = new byte[3];
        private byte rfType;
        private byte interfaceType;
        private byte[] hardwareID = new byte[6];
        private byte maxNodes = 10;
        private ushort infoPageCount = 32;
        private readonly Dictionary<string, string> moduleStart = new Dictionary<string, string>();
        private readonly List<SensorInRange> sensors = new List<SensorInRange>();

        // memory, kept in the state file
        private string statePath;
        private byte[] config;
        private ushort put, getEthernet, pages, getUSB;
        private byte[][] nodes;
        private Dictionary<ushort, byte[]> infoPages;
        private Dictionary<ushort, byte[]> dataPages;
        private Dictionary<string, string> module;

        // running
        private readonly BlockingCollection<object> inbox = new BlockingCollection<object>();
        private readonly List<KeyValuePair<DateTime, Action>> timers = new List<KeyValuePair<DateTime, Action>>();
        private UsbHidPort port;
        private bool present;
        private bool commandMode;
        private int pairingRun;
        private int liveRun;

        private static readonly Dictionary<string, Gateway> devices = new Dictionary<string, Gateway>();

        /// <summary>
        /// The gateway the settings file describes; one device for each file.
        /// </summary>
        internal static Gateway Load()
        {
            string path = Environment.GetEnvironmentVariable("SNG_GATEWAY");
            if (string.IsNullOrEmpty(path))
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "gateway.txt");
            path = Path.GetFullPath(path);
            if (!File.Exists(path))
                return null;
            lock (devices)
            {
                if (!devices.ContainsKey(path))
                    devices[path] = Create(path);
                return devices[path];
            }
        }

        private static Gateway Create(string path)
        {
            Gateway g = new Gateway();
            foreach (KeyValuePair<string, string> entry in Entries(path))
            {
                string value = entry.Value;
                switch (entry.Key)
                {
                    case "version": g.version = value.Split('.').Select(byte.Parse).ToArray(); break;
                    case "rf": g.rfType = RFTypes[value]; break;
                    case "interface": g.interfaceType = Interfaces[value]; break;
                    case "hardware_id": g.hardwareID = Hex(value); break;
                    case "max_nodes": g.maxNodes = byte.Parse(value); break;
                    case "info_pages": g.infoPageCount = ushort.Parse(value); break;
                    case "sensor":
                        string[] p = value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        g.sensors.Add(new SensorInRange
                        {
                            ID = Hex(p[0]), RSSI = byte.Parse(p[1]), Version = byte.Parse(p[2]),
                            Types = Hex(p[3]), Readings = Hex(p[4])
                        });
                        break;
                    default:
                        if (ModuleKeys.ContainsKey(entry.Key))
                            g.moduleStart[ModuleKeys[entry.Key]] = value;
                        break;
                }
            }

            g.statePath = path + ".state";
            g.FactoryFresh();
            if (File.Exists(g.statePath))
                g.LoadState();
            return g;
        }

        /// <summary>
        /// "key = value" lines; blank lines and lines starting with # are skipped.
        /// </summary>
        private static IEnumerable<KeyValuePair<string, string>> Entries(string path)
        {
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                int eq = line.IndexOf('=');
                if (line.Length == 0 || line[0] == '#' || eq < 0)
                    continue;
                yield return new KeyValuePair<string, string>(line.Substring(0, eq).Trim(), line.Substring(eq + 1).Trim());
            }
        }

        private static byte[] Hex(string text)
        {
            string digits = new string(text.Where(Uri.IsHexDigit).ToArray());
            byte[] bytes = new byte[digits.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = byte.Parse(digits.Substring(2 * i, 2), NumberStyles.HexNumber);
            return bytes;
        }

        private static string Hex(byte[] bytes)
        {
            return BitConverter.ToString(bytes).Replace("-", "");
        }

        private void FactoryFresh()
        {
            config = Enumerable.Repeat((byte)0xFF, 256).ToArray();
            Array.Copy(hardwareID, 0, config, 250, 6);
            put = getEthernet = getUSB = 32;
            pages = infoPageCount;
            nodes = new byte[maxNodes][];
            infoPages = new Dictionary<ushort, byte[]>();
            dataPages = new Dictionary<ushort, byte[]>();
            module = new Dictionary<string, string>(moduleStart);
        }

        private void LoadState()
        {
            foreach (KeyValuePair<string, string> entry in Entries(statePath))
            {
                string[] key = entry.Key.Split(' ');
                switch (key[0])
                {
                    case "config": config = Hex(entry.Value); break;
                    case "pointers":
                        ushort[] p = entry.Value.Split(' ').Select(ushort.Parse).ToArray();
                        put = p[0]; getEthernet = p[1]; pages = p[2]; getUSB = p[3];
                        break;
                    case "node": nodes[int.Parse(key[1])] = Hex(entry.Value); break;
                    case "info": infoPages[ushort.Parse(key[1])] = Hex(entry.Value); break;
                    case "data": dataPages[ushort.Parse(key[1])] = Hex(entry.Value); break;
                    case "module": module[key[1]] = entry.Value; break;
                }
            }
        }

        private void SaveState()
        {
            StringBuilder s = new StringBuilder();
            s.AppendLine("config = " + Hex(config));
            s.AppendLine(string.Format("pointers = {0} {1} {2} {3}", put, getEthernet, pages, getUSB));
            for (int i = 0; i < nodes.Length; i++)
                if (nodes[i] != null)
                    s.AppendLine("node " + i + " = " + Hex(nodes[i]));
            foreach (KeyValuePair<ushort, byte[]> page in infoPages)
                s.AppendLine("info " + page.Key + " = " + Hex(page.Value));
            foreach (KeyValuePair<ushort, byte[]> page in dataPages)
                s.AppendLine("data " + page.Key + " = " + Hex(page.Value));
            foreach (KeyValuePair<string, string> value in module)
                s.AppendLine("module " + value.Key + " = " + value.Value);
            // written whole, then put in place, so that a reader never sees half of it
            File.WriteAllText(statePath + ".new", s.ToString());
            if (File.Exists(statePath))
                File.Replace(statePath + ".new", statePath, null);
            else
                File.Move(statePath + ".new", statePath);
        }

        /// <summary>
        /// Plugs the gateway into a port; the first time, it starts the gateway's thread.
        /// </summary>
        internal void Start(UsbHidPort port)
        {
            if (this.port != null)
            {
                Send(port);
                return;
            }
            this.port = port;
            Thread thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Called from any thread with a report, or with a port to plug into; both are handled in
        /// order on the gateway's own thread.
        /// </summary>
        internal void Send(object item)
        {
            inbox.Add(item);
        }

        /// <summary>
        /// The gateway's thread: handles what is sent to it and runs its timed work.
        /// </summary>
        private void Run()
        {
            Plug(true);
            while (true)
            {
                object item;
                if (inbox.TryTake(out item, 100))
                {
                    if (item is UsbHidPort)
                    {
                        port = (UsbHidPort)item;
                        Plug(true);
                    }
                    else if (present)
                        Handle((byte[])item);
                }
                KeyValuePair<DateTime, Action>[] due = timers.Where(t => t.Key <= DateTime.Now).ToArray();
                foreach (KeyValuePair<DateTime, Action> timer in due)
                {
                    timers.Remove(timer);
                    timer.Value();
                }
            }
        }

        private void After(int milliseconds, Action action)
        {
            timers.Add(new KeyValuePair<DateTime, Action>(DateTime.Now.AddMilliseconds(milliseconds), action));
        }

        private void Plug(bool plugged)
        {
            present = plugged;
            port.Plugged(this, plugged);
        }

        private static ushort Crc16(byte[] buffer, int offset, int count)
        {
            ushort crc = 0;
            for (int i = offset; i < offset + count; i++)
            {
                crc ^= (ushort)(buffer[i] << 8);
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
            }
            return crc;
        }

        /// <summary>
        /// Sends one frame to the PC as a 65-byte input report (report ID 0, then the frame).
        /// </summary>
        private void Reply(byte source, byte type, byte[] data, byte destination = USB)
        {
            byte[] report = new byte[65];
            report[1] = (byte)(destination << 4 | source);
            report[2] = type;
            report[3] = (byte)data.Length;
            Array.Copy(data, 0, report, 4, data.Length);
            ushort crc = Crc16(report, 1, data.Length + 3);
            report[4 + data.Length] = (byte)crc;
            report[5 + data.Length] = (byte)(crc >> 8);
            port.Received(report);
        }

        private void Handle(byte[] report)
        {
            int length = report[3];
            if (length + 6 > report.Length)
                return;
            if ((report[4 + length] | report[5 + length] << 8) != Crc16(report, 1, length + 3))
                return; // bad CRC: dropped
            byte[] data = new byte[length];
            Array.Copy(report, 4, data, 0, length);
            switch (report[1] >> 4)
            {
                case UP: Processor(data); break;
                case CONFIG: ConfigMemory(data); break;
                case DATA: DataMemory(data); break;
                case WIZNET: Module(data); break;
            }
        }

        private void Processor(byte[] d)
        {
            switch (d[0])
            {
                case 0x00: // gateway info
                    byte free = (byte)nodes.Count(n => n == null);
                    Reply(UP, RESULTSET, new byte[] { 0x00, version[0], version[1], version[2], maxNodes, free, rfType, interfaceType });
                    break;
                case 0x01: // interface: 0x05 switches the Ethernet module's command mode, 0xFF resets
                    if (d[1] == 0x05)
                        commandMode = d[2] == 0x01;
                    break;
                case 0x02:
                    Pointers(d);
                    break;
                case 0x04:
                    if (d[1] == 0x01)
                        Pairing(d[2] == 0x01);
                    else if (d[1] == 0x03)
                    {
                        byte[] reply = new byte[10];
                        reply[0] = 0x04; reply[1] = 0x03; reply[2] = d[2];
                        byte[] id = d[2] < nodes.Length ? nodes[d[2]] : null;
                        reply[3] = (byte)(id != null ? 1 : 0);
                        Array.Copy(id ?? Enumerable.Repeat((byte)0xFF, 6).ToArray(), 0, reply, 4, 6);
                        Reply(UP, RESULTSET, reply);
                    }
                    else if (d[1] == 0x04 && d[2] < nodes.Length)
                    {
                        nodes[d[2]] = null;
                        SaveState();
                    }
                    break;
                case 0x05: // connection mode: RF data in SNP mode sends live sensor frames
                    if (d[1] == 0x03)
                        LiveData(d[2] == 0x06);
                    break;
                case 0x06:
                    Restart(d[1]);
                    break;
            }
        }

        private void Pointers(byte[] d)
        {
            if (d[1] == 0x01)
            {
                byte[] reply = new byte[10];
                reply[0] = 0x02; reply[1] = 0x01;
                ushort[] values = { put, getEthernet, pages, getUSB };
                for (int i = 0; i < 4; i++)
                    BitConverter.GetBytes(values[i]).CopyTo(reply, 2 + 2 * i);
                Reply(UP, RESULTSET, reply);
                return;
            }
            ushort value = d.Length > 3 ? BitConverter.ToUInt16(d, 2) : (ushort)0;
            switch (d[1])
            {
                case 0x02: put = value; break;
                case 0x03: getEthernet = value; break;
                case 0x04: pages = value; break;
                case 0x05: getEthernet++; break;
                case 0x06: getEthernet--; break;
                case 0x07: getUSB = value; break;
                case 0x08: getUSB++; break;
                case 0x09: getUSB--; break;
            }
            SaveState();
        }

        private void ConfigMemory(byte[] d)
        {
            int address = d[1];
            int count = Math.Min(d[2], 256 - address);
            if (d[0] == 0x01)
            {
                byte[] reply = new byte[3 + count];
                reply[0] = 0x01; reply[1] = d[1]; reply[2] = (byte)count;
                Array.Copy(config, address, reply, 3, count);
                Reply(CONFIG, RESULTSET, reply);
            }
            else if (d[0] == 0x02)
            {
                Array.Copy(d, 3, config, address, Math.Min(count, d.Length - 3));
                SaveState();
            }
        }

        private void DataMemory(byte[] d)
        {
            ushort address = BitConverter.ToUInt16(d, 1);
            Dictionary<ushort, byte[]> memory = d[0] <= 0x02 ? infoPages : dataPages;
            if (d[0] == 0x01 || d[0] == 0x03)
            {
                byte[] page;
                if (!memory.TryGetValue(address, out page))
                    page = Enumerable.Repeat((byte)0xFF, 32).ToArray();
                byte[] reply = new byte[35];
                Array.Copy(d, reply, 3);
                page.CopyTo(reply, 3);
                Reply(DATA, RESULTSET, reply);
            }
            else if (d[0] == 0x02 || d[0] == 0x04)
            {
                byte[] page = new byte[32];
                Array.Copy(d, 3, page, 0, 32);
                memory[address] = page;
                SaveState();
            }
        }

        /// <summary>
        /// One "CC[value]\r\n" line, taken only in command mode: a value is stored, a bare code is
        /// answered with its value; save, reboot, exit and factory reset get no answer.
        /// </summary>
        private void Module(byte[] d)
        {
            string line = Encoding.ASCII.GetString(d).Trim();
            if (!commandMode || line.Length < 2)
                return;
            string code = line.Substring(0, 2);
            if (line.Length > 2)
            {
                module[code] = line.Substring(2);
                SaveState();
            }
            else if (code != "SV" && code != "RT" && code != "EX" && code != "FR")
            {
                string value;
                module.TryGetValue(code, out value);
                Reply(WIZNET, RAW, Encoding.ASCII.GetBytes(code + value + "\r\n"));
            }
        }

        private int Slot(SensorInRange sensor)
        {
            return Array.FindIndex(nodes, id => id != null && id.SequenceEqual(sensor.ID));
        }

        /// <summary>
        /// Pairing on: one second later, and a second apart, each sensor in range registers once,
        /// in its old slot or the first free one.
        /// </summary>
        private void Pairing(bool on)
        {
            int run = ++pairingRun;
            if (!on)
                return;
            for (int i = 0; i < sensors.Count; i++)
            {
                SensorInRange sensor = sensors[i];
                After(1000 * (i + 1), () =>
                {
                    if (run != pairingRun)
                        return;
                    int slot = Slot(sensor);
                    if (slot < 0)
                        slot = Array.FindIndex(nodes, id => id == null);
                    if (slot < 0)
                        return;
                    nodes[slot] = sensor.ID;
                    SaveState();
                    byte[] data = new byte[15 + sensor.Types.Length];
                    data[6] = (byte)slot;
                    sensor.ID.CopyTo(data, 7);
                    data[13] = sensor.RSSI;
                    data[14] = sensor.Version;
                    sensor.Types.CopyTo(data, 15);
                    Reply(RF, REGISTRATION, data);
                });
            }
        }

        /// <summary>
        /// Live data on: every two seconds each paired sensor in range sends its readings, which
        /// the gateway also logs to the data page at its put pointer.
        /// </summary>
        private void LiveData(bool on)
        {
            int run = ++liveRun;
            Action tick = null;
            tick = () =>
            {
                if (run != liveRun)
                    return;
                foreach (SensorInRange sensor in sensors)
                {
                    int slot = Slot(sensor);
                    if (slot < 0)
                        continue;
                    byte[] data = new byte[14 + sensor.Readings.Length];
                    data[6] = (byte)slot;
                    sensor.ID.CopyTo(data, 7);
                    data[13] = sensor.RSSI;
                    sensor.Readings.CopyTo(data, 14);
                    Reply(RF, SENSORDATA, data, DATA);

                    byte[] page = Enumerable.Repeat((byte)0xFF, 32).ToArray();
                    Array.Copy(data, page, Math.Min(32, data.Length));
                    dataPages[put] = page;
                    put = (ushort)(put == 0xFFFE ? pages : put + 1);
                    SaveState();
                }
                After(2000, tick);
            };
            if (on)
                After(2000, tick);
        }

        /// <summary>
        /// Every reset drops the gateway off USB; it comes back two seconds later. A factory reset
        /// first clears its memory.
        /// </summary>
        private void Restart(byte mode)
        {
            pairingRun++;
            liveRun++;
            commandMode = false;
            if (mode == 0x02)
            {
                FactoryFresh();
                SaveState();
            }
            Plug(false);
            After(2000, () => Plug(true));
        }
    }
}
