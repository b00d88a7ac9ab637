/*
 * Configures a USB-attached gateway through a step-by-step Windows Forms wizard. Commands are
 * built by the uP, DataEEPROM, ConfigEEPROM and WizNet helpers, wrapped by SNP.packing and sent
 * through USBSend with a leading report ID byte. Replies arrive on a library thread, are
 * marshalled to the UI thread in usb_OnDataRecieved and decoded in ParseUSBData, which updates the
 * shared sng model and WizNet settings and, for some replies, moves the wizard on through
 * SNGRequests, firmwareCheck or memoryDump. Button handlers save the current appState in
 * prevAppState, set the new step, then call WizardActions to show its panel and SNGRequests to
 * send its commands. A device arrival starts the chain: a 2.5 s timer sends the ReadSNGInfo burst,
 * the last info block reply leads to the Ethernet read or straight to the firmware check, and that
 * check ends at the WizardInit step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Media;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;

using System.Threading;
using System.Timers;
using UsbLibrary;

namespace GARDETRA
{
    /// <summary>
    /// Main wizard window. It drives the gateway over USB HID through a state machine. appState
    /// selects the wizard step, and WizNetState selects the next Ethernet module write. USB replies
    /// arrive asynchronously and push the state machine forward from ParseUSBData.
    /// </summary>
    public class frmSNGTool : System.Windows.Forms.Form
    {
        #region DLL Import
        /// <summary>
        /// AddFontMemResourceEx registers a font image held in memory with GDI for this process
        /// only, and writes the number of fonts it added into pcFonts.
        /// </summary>
        [DllImport("gdi32.dll")]
        static extern IntPtr AddFontMemResourceEx(IntPtr pbfond, uint cbfont,
    IntPtr pdv, [System.Runtime.InteropServices.In] ref uint pcFonts);

        /// <summary>
        /// Loads the embedded font once, before InitGUI applies fontFamily to any control. It must
        /// run first, or every Font constructor below receives a null family.
        /// </summary>
        private void loadFont()
        {
            // The resource is the complete font file. Its length is used for the unmanaged copy
            // and for both registrations below.
            byte[] fontArray = GARDETRA.Properties.Resources.Montserrat_Regular;


            // The font bytes are copied to unmanaged memory because both GDI and
            // PrivateFontCollection take a pointer rather than a managed array.
            IntPtr ip = Marshal.AllocCoTaskMem(GARDETRA.Properties.Resources.Montserrat_Regular.Length);
            Marshal.Copy(fontArray, 0, ip, GARDETRA.Properties.Resources.Montserrat_Regular.Length);

            // GDI writes the number of fonts it added into cFonts. The value is not read
            // afterwards.
            uint cFonts = 0;

            // A new collection is created on each call. loadFont is called once, from the start of
            // InitGUI.
            privateFontCollection = new PrivateFontCollection();

            // The font is registered with GDI as well as with the private collection, so controls
            // that render through GDI can also find it.
            AddFontMemResourceEx(ip, (uint)fontArray.Length, IntPtr.Zero, ref cFonts);
            privateFontCollection.AddMemoryFont(ip, GARDETRA.Properties.Resources.Montserrat_Regular.Length);

            // The private collection reads the font from the unmanaged copy while it is used, so
            // the copy is released with the window.
            fontMemory = ip;

            // Only the first family of the collection is used. The resource holds one font.
            fontFamily = privateFontCollection.Families[0];
            // libgdiplus cannot measure or draw with a family from a PrivateFontCollection.
            if (Type.GetType("Mono.Runtime") != null) fontFamily = new FontFamily(fontFamily.Name);
        }
        #endregion


        #region USB HiD
        /// <summary>
        /// Only a device with this vendor and product ID raises the "specified device" events.
        /// Other HID devices only trigger the generic arrival and removal events, which are left
        /// empty.
        /// </summary>
        private const int USB_VID = 0x4D8;
        private const int USB_PID = 0xFA09;
        /// <summary>
        /// Every window message passes through the USB library first, so it can spot device arrival
        /// and removal notifications before the form handles them.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            usb.ParseMessages(ref m);

            // Let the base form process the message.

            base.WndProc(ref m);
        }

        /// <summary>
        /// The library can only register for device notifications once a window handle exists.
        /// Registering here also covers a handle that gets recreated.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            usb.RegisterHandle(Handle); 	// registering for messages
        }
        #endregion

        /// <summary>
        /// One-shot timer that delays the first requests after the gateway arrives. It is a
        /// System.Timers.Timer without a synchronizing object, so Elapsed runs on a thread-pool
        /// thread.
        /// </summary>
        private System.Timers.Timer StartupTimeOut = new System.Timers.Timer();
        /// <summary>
        /// The port object is created with the form. The constructor subscribes to its events and
        /// sets VendorId and ProductId before the window handle exists, so OnHandleCreated can
        /// register it.
        /// </summary>
        public UsbHidPort usb = new UsbHidPort();

        /// <summary>
        /// sng holds everything read from the gateway or about to be written to it. It is replaced
        /// by a new object on each device arrival and after a factory reset, so other code reads it
        /// through this field and does not keep its own copy.
        /// </summary>
        SensorNetworkGateway sng = new SensorNetworkGateway();

        /// <summary>
        /// 32 bytes of 0xFF. Writing this over a node's info block marks the block as empty. It is
        /// passed by ref into DataEEPROM.cmdInfoWrite.
        /// </summary>
        private byte[] EMPTY_PAGE = new byte[] {0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF,
                                                0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF,
                                                0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF,
                                                0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF};

        /// <summary>
        /// Set by loadFont and used by every Font that InitGUI creates. It stays null until
        /// loadFont has run.
        /// </summary>
        private System.Drawing.FontFamily fontFamily;
        /// <summary>
        /// The collection has to stay alive while fontFamily is in use. Dispose releases it when
        /// the window is disposed.
        /// </summary>
        private PrivateFontCollection privateFontCollection;
        /// <summary>
        /// Unmanaged copy of the font bytes. Dispose frees it after the collection has been
        /// disposed.
        /// </summary>
        private IntPtr fontMemory;
        /// <summary>
        /// appState is the current wizard step. prevAppState is the step that the Back button and
        /// the memory dump return to.
        /// </summary>
        private APP_STATES appState;
        private APP_STATES prevAppState;
        /// <summary>
        /// WizNetState only matters while appState is WriteWNEthernet. It is set back to Idle
        /// before each new write sequence, both in SaveNetworkSettings and on the wizard paths that
        /// lead there.
        /// </summary>
        private WIZNET_STATES WizNetState;

        #region UI Action enum
        /// <summary>
        /// Wizard steps. The same value chooses the panel shown in WizardActions and the USB
        /// commands sent in SNGRequests.
        /// </summary>
        enum APP_STATES
        {
            Idle,                   // App state idle - Waiting for SNG
            ReadSNGInfo,            // Read information from SNG
            /// <summary>
            /// Shows the first wizard panel, pSensor. firmwareCheck reaches this step once the
            /// gateway has been read and no firmware update is flashed.
            /// </summary>
            WizardInit,

            RegisterSensors,        // Starting wizard for wireless sensors
            IdentifySensors,        // Starting wizard to identify sensors
            CheckSensors,           // Displaying sensor communication
            DeleteSensors,          // Starting wizard to remove sensors
            /// <summary>
            /// Asks whether the server address can be found automatically. The Ethernet and WiFi
            /// paths lead here; mobile gateways go to MobileSettings instead.
            /// </summary>
            AutoNetworkSettings,

            NetworkSettings,        // Starting the wizard to set network settings
            Summary,                // Starting summary

            ReadWNEthernet,         // Read network settings from SNG
            /// <summary>
            /// Writes the Ethernet module settings one WizNetState step per call. Module replies
            /// drive the sequence forward.
            /// </summary>
            WriteWNEthernet,

            /// <summary>
            /// Edits the APN, SIM PIN and server host and port of a gateway whose interface type is
            /// SimCom900.
            /// </summary>
            MobileSettings,
            /// <summary>
            /// btnShowTools_Click shows the tools panel directly and does not set appState to this
            /// value.
            /// </summary>
            Tools,
            /// <summary>
            /// While appState has this value, info and data replies from the data EEPROM are
            /// written to the dump file instead of being parsed.
            /// </summary>
            MemoryDump
        }
        /// <summary>
        /// Steps for writing the Ethernet module settings. Each SNGRequests call in the
        /// WriteWNEthernet state performs one write step and then moves this value to the next
        /// step. The Read values are never assigned as targets.
        /// </summary>
        enum WIZNET_STATES
        {
            /// <summary>
            /// First write step. It enters command mode, sets client mode and the reconnect
            /// interval, and then moves on to WriteDebugMessage.
            /// </summary>
            Idle,

            /// <summary>
            /// Final write step. It saves, reboots the module, leaves command mode and switches the
            /// wizard to Summary.
            /// </summary>
            Save,

            /// <summary>
            /// WriteIP through WriteDNS run only when IP_METHOD is Static.
            /// </summary>
            WriteIP,
            ReadIP,

            WriteSubnet,
            ReadSubnet,

            WriteGateway,
            ReadGateway,

            WriteDNS,
            ReadDNS,

            /// <summary>
            /// WriteObtainMethod jumps straight to this step when DHCP is chosen.
            /// </summary>
            WriteRemoteHost,
            ReadRemoteHost,

            WriteRemotePort,
            ReadRemotePort,

            WriteObtainMethod,
            ReadObtainMethod,

            WriteConnectionMode,
            ReadConnectionMode,

            ReadDebugMessage,
            /// <summary>
            /// Although it is listed last, WriteDebugMessage runs second, right after Idle.
            /// </summary>
            WriteDebugMessage
        };
        #endregion

        #region forms
        /// <summary>
        /// Designer container. Dispose disposes it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pSearchSensors;
        private System.Windows.Forms.Button btnSearchContinue;
        /// <summary>
        /// Holds ten fixed rows; row N always shows node N.
        /// </summary>
        private System.Windows.Forms.DataGridView gridNewSensors;
        private System.Windows.Forms.Label lblSearchTitle;
        private System.Windows.Forms.Panel pHeader;
        private System.Windows.Forms.Panel pSensor;
        private System.Windows.Forms.Panel pIdentifySensors;
        private System.Windows.Forms.Label labelRegisterSensors;
        private System.Windows.Forms.Label labelNoSensorsRegistered;
        private System.Windows.Forms.Button btnConnectSensorsNo;
        private System.Windows.Forms.Button btnConnectSensorsYes;
        private System.Windows.Forms.Label lblHeaderTitle;
        private System.Windows.Forms.Label lblIdentifyTitle;
        /// <summary>
        /// Holds one row per node in sng.Nodes order. A row is hidden when its node is inactive or
        /// has no sensors.
        /// </summary>
        private System.Windows.Forms.DataGridView gridIdentifySensors;
        private System.Windows.Forms.Button btnIdentifyContinue;
        private System.Windows.Forms.Panel pLocation;
        private System.Windows.Forms.Button btnLocationContinue;
        private System.Windows.Forms.Label lblLocationTitle;
        private System.Windows.Forms.TextBox txtLocationCode2;
        private System.Windows.Forms.Label lblLocationCode;
        private System.Windows.Forms.Label lblLocationMail;
        private System.Windows.Forms.Label lblLocationCountry;
        private System.Windows.Forms.Label lblLocationZip;
        private System.Windows.Forms.Label lblLocationPhone;
        private System.Windows.Forms.Label lblLocationCity;
        private System.Windows.Forms.Label lblLocationAddress;
        private System.Windows.Forms.Label lblLocationName;
        private System.Windows.Forms.TextBox txtLocationAddress;
        private System.Windows.Forms.TextBox txtLocationZip;
        private System.Windows.Forms.TextBox txtLocationCity;
        private System.Windows.Forms.TextBox txtLocationCountry;
        private System.Windows.Forms.TextBox txtLocationPhone;
        private System.Windows.Forms.TextBox txtLocationMail;
        private System.Windows.Forms.TextBox txtLocationComments;
        private System.Windows.Forms.TextBox txtLocationName;
        private System.Windows.Forms.Label lblLocationComments;
        private System.Windows.Forms.Panel pSensorCheck;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnSensorCheckContinue;
        /// <summary>
        /// Live data grid with the newest frame in the top row. Rows are cleared only when a
        /// gateway arrives.
        /// </summary>
        private DataGridView gridSensorCheck;
        private Panel pNetworkSettings;
        private Button btnNetworkSettingsContinue;
        private Label label1;
        private Panel pMobileNetwork;
        private Button btnMobileSettingsContinue;
        private Label label17;
        private Panel pSensorServerCheck;
        private Button button3;
        private Label label11;
        private Panel pFinished;
        private Label label18;
        private Panel pSummary;
        private Label label12;
        /// <summary>
        /// Wait panel shared by the initial read, the network write, the automatic network probe
        /// and the memory dump. Each caller sets its own texts before bringing it to the front.
        /// </summary>
        private Panel pInit;
        private Label labelInitTitle;
        private Panel pReplaceSensor;
        private Button button6;
        private DataGridView dataGridView4;
        private Label label20;
        private PictureBox pictureBox1;
        private Label labelInitText;
        /// <summary>
        /// Its text reads Refresh while the Summary step is shown, and Summary in every other step.
        /// </summary>
        private Button btnSummary;
        /// <summary>
        /// One location code for all sensors. The designer limits it to 8 characters.
        /// </summary>
        private TextBox txtLocationCode;
        private Label label2;
        /// <summary>
        /// Two-column property and value grid, rebuilt in full by updateSummary.
        /// </summary>
        private DataGridView gridSummary;
        /// <summary>
        /// Shown while no gateway is attached: at start-up and again when the device is removed.
        /// </summary>
        private Panel pIdle;
        private Label label19;
        /// <summary>
        /// Its Maximum is set for each use: 11 for the initial read, 10 or 18 for the network
        /// write, and 65535 for the memory dump.
        /// </summary>
        private ProgressBar progressInit;
        private Button btnExit;
        private Label label21;
        private Label label23;
        private Label label24;
        private Label label25;
        private Panel pAutoNetwork;
        private Button btnAutoNetworkNo;
        private Button btnAutoNetworkYes;
        private Label lblAutNetworkNote;
        private Label lblAutoNetwork;
        private GroupBox groupBox1;
        private TextBox txtSensorServerPort;
        private Label label6;
        private Label label5;
        private TextBox txtSensorServerHost;
        private GroupBox groupBox2;
        private Label lblVersion;
        private Label label22;
        private Label lblMAC;
        private Label label3;
        private TextBox txtDNS;
        private TextBox txtSubnet;
        private TextBox txtGateway;
        private TextBox txtIP;
        private Label label10;
        private Label label9;
        private Label label8;
        private Label label7;
        private RadioButton radioStatic;
        /// <summary>
        /// Its CheckedChanged handler enables or disables the four static address boxes.
        /// </summary>
        private RadioButton radioDHCP;
        private GroupBox groupBox3;
        private TextBox textBox7;
        private TextBox textBox10;
        private TextBox txtMobileSensorServerPort1;
        private Label label15;
        private Label label16;
        private TextBox txtMobileSensorServerHost1;
        private GroupBox groupBox4;
        private Label label13;
        private Label label14;
        /// <summary>
        /// The designer limits the APN to 29 characters, the same length that ParseUSBData reads
        /// back.
        /// </summary>
        private TextBox txtMobileAPN;
        /// <summary>
        /// The designer limits the PIN to 4 characters, which fits the four bytes that
        /// SaveMobileSettings stores and ParseUSBData reads back.
        /// </summary>
        private TextBox txtMobilePin;
        private Label label26;
        private Button btnLiveData;
        private Label label27;
        private Label lblOrFactoryReset;
        private Button btnFactoryReset;
        private Button btnShowTools;
        /// <summary>
        /// Tools panel. It is shown over the current panel without changing appState.
        /// </summary>
        private Panel pTools;
        private Button btnHideTools;
        private Button btnToolsResetPointers;
        private Label lblTitleToolsPanel;
        /// <summary>
        /// Returns to prevAppState and sends that step's USB commands again.
        /// </summary>
        private Button btnBack;
        private Button btnSaveMemory;
        private Button btnFirmwareUpgrade;
        private Label label28;
        private Button btnToolsFactoryReset;
        #endregion

        // Constructor
        public frmSNGTool()
        {
            //EventHandler
            usb.OnSpecifiedDeviceRemoved += new System.EventHandler(this.usb_OnSpecifiedDeviceRemoved);
            // Only the specified-device events, the data event and the send event reach handlers
            // with code. The generic arrival and removal handlers are empty.
            usb.OnDeviceArrived += new System.EventHandler(this.usb_OnDeviceArrived);
            usb.OnDeviceRemoved += new System.EventHandler(this.usb_OnDeviceRemoved);
            usb.OnDataRecieved += new UsbLibrary.DataRecievedEventHandler(this.usb_OnDataRecieved);
            usb.OnDataSend += new System.EventHandler(this.usb_OnDataSend);
            usb.OnSpecifiedDeviceArrived += new System.EventHandler(this.usb_OnSpecifiedDeviceArrived);

            // Elapsed sends the startup requests once the gateway has had time to settle after
            // arrival.
            StartupTimeOut.Elapsed += new ElapsedEventHandler(StartupTimeOut_Elapsed);            

            // InitializeComponent has to run before InitGUI, because InitGUI configures the grids
            // and labels that it creates.
            InitializeComponent();

            // Create GUI elements

            this.FormClosed += new FormClosedEventHandler(frmSNGTool_FormClosed);
            // FormClosing sends the shutdown commands while the device can still be reached.
            // FormClosed then ends the application.
            this.FormClosing += new FormClosingEventHandler(frmSNGTool_FormClosing);

            // USB HID
            // Setup the device.
            usb.VendorId = USB_VID;
            usb.ProductId = USB_PID;


            // InitGUI loads the embedded font and builds every grid column. It needs the controls
            // that InitializeComponent created.
            InitGUI();
        }

        /// <summary>
        /// Before the window closes, the gateway is taken out of Ethernet module command mode (not
        /// on mobile gateways) and sensor registration is switched off. Any exception, for example
        /// with no device attached, is ignored so that closing always goes ahead.
        /// </summary>
        private void frmSNGTool_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                byte[] cmdData;
                byte[] snpData;
                // Mobile gateways have no Ethernet module, so the command-mode switch is skipped
                // for them.
                if (sng.InterfaceType != SensorNetworkGateway.INTERFACE_TYPES.SimCom900)
                {
                    // Only the Ethernet and WiFi interface types receive this command-mode switch
                    // before the window closes.
                    cmdData = uP.cmdWizNetCommandMode(uP.OnOff.Off);
                    snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                    USBSend(snpData);
                }
                // Stop the RF 
                cmdData = uP.cmdSensorRegistration(uP.OnOff.Off);
                // Registration is switched off for every interface type, mobile gateways included.
                snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                USBSend(snpData);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Maps an RSSI byte to one of five signal icons loaded from the application folder. The
        /// bands are 0–24, 25–39, 40–49, 50–59 and 60 or more. A value of 60 or above always gets
        /// signal5. A missing .ico file makes the Icon constructor throw.
        /// </summary>
        private Icon signalIcon(byte rssi)
        {
            Icon result;
            if ((rssi >= 0) && (rssi < 25))
            {
                // Example: an RSSI of 30 fails this test, passes the next one and gets signal2.
                result = new Icon(AppDomain.CurrentDomain.BaseDirectory + "signal1.ico");
            }
            else if ((rssi >= 25) && (rssi < 40))
            {
                result = new Icon(AppDomain.CurrentDomain.BaseDirectory + "signal2.ico");
            }
            else if ((rssi >= 40) && (rssi < 50))
            {
                result = new Icon(AppDomain.CurrentDomain.BaseDirectory + "signal3.ico");
            }
            else if ((rssi >= 50) && (rssi < 60))
            {
                result = new Icon(AppDomain.CurrentDomain.BaseDirectory + "signal4.ico");
            }
            else
            {
                // Any value from 60 up to 255 ends up here.
                result = new Icon(AppDomain.CurrentDomain.BaseDirectory + "signal5.ico");
            }

            // A new Icon is created on every call. Callers store it straight in an image cell.
            return result;
        }
        /// <summary>
        /// One-time setup of the grid columns and fonts. The column order defined here is relied on
        /// elsewhere: gridIdentifySensors column 5 is the delete button, and the grids are
        /// addressed by these column names.
        /// </summary>
        private void InitGUI()
        {
            // Load Custom Font
            loadFont();
            // Mono's grid cannot format an Icon value for an image column, so it gets the icon's bitmap.
            DataGridViewCellFormattingEventHandler iconAsImage = (s, e) => { if (Type.GetType("Mono.Runtime") != null && e.Value is Icon) { e.Value = ((Icon)e.Value).ToBitmap(); e.FormattingApplied = true; } };
            // The handler is attached only to the two grids that have a signal image column. The
            // summary and identify grids show no icons.
            gridNewSensors.CellFormatting += iconAsImage;
            gridSensorCheck.CellFormatting += iconAsImage;

            //Window Title and Header Title
            this.Text = "SNG Tool v3.2.0";
            // The window title carries the tool version. The header label shows only the tool name
            // until a gateway reports its own version.
            lblHeaderTitle.Text = "SNG Tool";

            // Show the embty starup window
            pIdle.BringToFront();


            // setup New Sensors list
            gridNewSensors.DefaultCellStyle.Font = new Font(gridNewSensors.DefaultCellStyle.Font.FontFamily, 12, FontStyle.Regular);
            // gridNewSensors row N always shows node N, so the grid is pre-filled with ten rows
            // and user row-adding is disabled. ParseUSBData drops registration indexes of 10 or
            // more to match.
            gridNewSensors.Columns.Add("node", "Node");
            // Column 0 takes the spare width, while the signal column keeps a fixed width.
            gridNewSensors.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            gridNewSensors.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            gridNewSensors.Columns[0].ReadOnly = true;
            gridNewSensors.Columns.Add("name", "Name");
            gridNewSensors.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            gridNewSensors.Columns[1].ReadOnly = true;
            DataGridViewImageColumn imageColumn = new DataGridViewImageColumn();
            imageColumn.HeaderText = "Signal";
            imageColumn.Name = "signal";
            imageColumn.DataPropertyName = "signal";
            imageColumn.ImageLayout = DataGridViewImageCellLayout.Normal;
            imageColumn.DefaultCellStyle.NullValue = null;
            // ValuesAreIcons makes the column draw the Icon objects that signalIcon returns,
            // rather than bitmaps.
            imageColumn.ValuesAreIcons = true;
            imageColumn.Width = 44;
            gridNewSensors.Columns.Add(imageColumn);
            gridNewSensors.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            gridNewSensors.Columns[2].ReadOnly = true;
            // Selection is cleared on every change, so the row colours set in updateNewSensors
            // stay visible.
            gridNewSensors.SelectionChanged += new EventHandler(gridNewSensors_SelectionChanged);
            gridNewSensors.RowHeadersVisible = false;
            // Mono draws no cell text that does not fit the row, so its rows fit the 12 pt font.
            if (Type.GetType("Mono.Runtime") != null) gridNewSensors.RowTemplate.Height = 26;

            // Adds NODE_LIST_SIZE empty rows in one call. updateNewSensors fills and shows the row
            // of a node when its registration frame arrives.
            gridNewSensors.Rows.Add(uP.NODE_LIST_SIZE);

            // Without the extra new-row line the row count stays at NODE_LIST_SIZE, so a row index
            // always matches a node index.
            gridNewSensors.AllowUserToAddRows = false;



            //Identify Sensors
            gridIdentifySensors.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Row heights follow their content, so every row fits its text.
            gridIdentifySensors.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            gridIdentifySensors.RowHeadersVisible = false;
            gridIdentifySensors.Columns.Add("node", "Node");
            gridIdentifySensors.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            gridIdentifySensors.Columns[0].ReadOnly = true;
            gridIdentifySensors.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            gridIdentifySensors.Columns.Add("version", "Version");
            gridIdentifySensors.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            gridIdentifySensors.Columns[1].ReadOnly = true;
            gridIdentifySensors.Columns[1].Width = 50;

            // Column 2 lists the sensor types of the node. updateIdentifyList fills the items
            // separately for each cell.
            DataGridViewComboBoxColumn combo = new DataGridViewComboBoxColumn();
            combo.DataPropertyName = "sensors";
            combo.HeaderText = "Sensors";
            combo.Name = "sensors";
            gridIdentifySensors.Columns.Add(combo);
            gridIdentifySensors.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            // The column starts read-only. updateIdentifyList makes each filled combo cell
            // editable so that its list can be opened.
            gridIdentifySensors.Columns[2].ReadOnly = true;

            DataGridViewTextBoxColumn txt;
            txt = new DataGridViewTextBoxColumn();
            txt.DataPropertyName = "name";
            txt.HeaderText = "Name";
            txt.Name = "name";
            // Name and position code are limited to 8 characters in the grid, the same limit as
            // the 8-character location code box.
            txt.MaxInputLength = 8;
            gridIdentifySensors.Columns.Add(txt);
            gridIdentifySensors.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
            // Name and position code are the editable columns. saveIdentifyList reads them back by
            // column name.
            gridIdentifySensors.Columns[3].ReadOnly = false;

            DataGridViewTextBoxColumn txtPos;
            txtPos = new DataGridViewTextBoxColumn();
            txtPos.DataPropertyName = "position";
            txtPos.HeaderText = "Position Code";
            txtPos.Name = "position";
            txtPos.MaxInputLength = 8;
            gridIdentifySensors.Columns.Add(txtPos);
            gridIdentifySensors.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
            gridIdentifySensors.Columns[4].ReadOnly = false;

            DataGridViewButtonColumn btn;
            btn = new DataGridViewButtonColumn();
            btn.DataPropertyName = "delete";
            btn.HeaderText = "Delete";
            btn.Name = "delete";
            btn.Width = 50;
            // The button column is the sixth column added, so its index is 5, which
            // CellContentClick tests for.
            gridIdentifySensors.Columns.Add(btn);

            // The empty DataError handler stops the grid from showing its default error dialog,
            // for example when a combo cell value is not in its item list.
            gridIdentifySensors.DataError += new DataGridViewDataErrorEventHandler(gridIdentifySensors_DataError);
            gridIdentifySensors.CellContentClick += new DataGridViewCellEventHandler(gridIdentifySensors_CellContentClick);


            // Sensor Check
            gridSensorCheck.RowHeadersVisible = false;
            gridSensorCheck.AllowUserToAddRows = false;
            // DisplayedCells measures only the rows on screen when it sizes row heights.
            gridSensorCheck.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            gridSensorCheck.Columns.Add("time", "Time");
            gridSensorCheck.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            gridSensorCheck.Columns[0].Width = 125;
            gridSensorCheck.Columns[0].ReadOnly = true;

            gridSensorCheck.Columns.Add("node", "Node ID");
            gridSensorCheck.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            gridSensorCheck.Columns[1].ReadOnly = true;
            gridSensorCheck.Columns[1].Width = 125;

            gridSensorCheck.Columns.Add("sensor", "Sensor");
            gridSensorCheck.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            gridSensorCheck.Columns[2].ReadOnly = true;
            gridSensorCheck.Columns[2].Width = 100;

            gridSensorCheck.Columns.Add("position", "Position");
            gridSensorCheck.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
            gridSensorCheck.Columns[3].ReadOnly = true;
            gridSensorCheck.Columns[3].Width = 100;

            // The reading text is multi-line, one line per sensor, so this column wraps and fills
            // the remaining width.
            DataGridViewTextBoxColumn buff;
            buff = new DataGridViewTextBoxColumn();
            buff.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            buff.ReadOnly = true;
            buff.HeaderText = "Data";
            buff.Name = "data";
            // AutoSizeMode is assigned twice. Fill is assigned last, so Fill is the value that
            // applies.
            buff.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            buff.SortMode = DataGridViewColumnSortMode.NotSortable;
            buff.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            // The data column is index 4, and the signal column added next becomes index 5.
            gridSensorCheck.Columns.Add(buff);



            // The imageColumn variable is reused, but a new column object is created, so the two
            // grids do not share a column.
            imageColumn = new DataGridViewImageColumn();
            imageColumn.HeaderText = "Signal";
            imageColumn.Name = "signal";
            imageColumn.DataPropertyName = "signal";
            imageColumn.ImageLayout = DataGridViewImageCellLayout.Normal;
            imageColumn.DefaultCellStyle.NullValue = null;
            imageColumn.ValuesAreIcons = true;
            imageColumn.Width = 40;
            gridSensorCheck.Columns.Add(imageColumn);
            gridSensorCheck.Columns[5].SortMode = DataGridViewColumnSortMode.NotSortable;
            gridSensorCheck.Columns[5].ReadOnly = true;
            // The width of 50 is assigned after the column is added, so it replaces the 40 set
            // above.
            gridSensorCheck.Columns[5].Width = 50;

            //Summary
            gridSummary.AllowUserToAddRows = false;
            gridSummary.RowHeadersVisible = false;
            gridSummary.Columns.Add("property", "Property");
            gridSummary.Columns[0].ReadOnly = true;
            gridSummary.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            gridSummary.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            gridSummary.Columns.Add("value", "Value");
            gridSummary.Columns[1].ReadOnly = true;
            gridSummary.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            gridSummary.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // These fonts override the designer fonts with the family loaded from resources,
            // because the designer names the font family directly.
            this.gridIdentifySensors.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            this.gridSensorCheck.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            this.gridSummary.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);

            this.gridNewSensors.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            btnExit.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            btnLiveData.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            // Titles use 12 pt, and body text and buttons use 8.25 pt, the same sizes the designer
            // uses.
            label12.Font = new System.Drawing.Font(fontFamily, 12F, System.Drawing.FontStyle.Regular);
            label27.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            btnAutoNetworkNo.Font = new System.Drawing.Font(fontFamily, 12F, System.Drawing.FontStyle.Regular);
            btnAutoNetworkYes.Font = new System.Drawing.Font(fontFamily, 12F, System.Drawing.FontStyle.Regular);
            lblAutNetworkNote.Font = new System.Drawing.Font(fontFamily, 9.75F, System.Drawing.FontStyle.Regular);
            lblAutoNetwork.Font = new System.Drawing.Font(fontFamily, 12F, System.Drawing.FontStyle.Regular);
            lblOrFactoryReset.Font = new System.Drawing.Font(fontFamily, 12F, System.Drawing.FontStyle.Regular);
            btnConnectSensorsNo.Font = new System.Drawing.Font(fontFamily, 12F, System.Drawing.FontStyle.Regular);
            btnConnectSensorsYes.Font = new System.Drawing.Font(fontFamily, 12F, System.Drawing.FontStyle.Regular);
            btnFactoryReset.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);

            labelRegisterSensors.Font = new System.Drawing.Font(fontFamily, 12F, System.Drawing.FontStyle.Regular);
            labelNoSensorsRegistered.Font = new System.Drawing.Font(fontFamily, 12F, System.Drawing.FontStyle.Regular);
            label24.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            txtLocationCode.Font = new System.Drawing.Font(fontFamily, 12F, System.Drawing.FontStyle.Regular);
            label2.Font = new System.Drawing.Font(fontFamily, 9.75F, System.Drawing.FontStyle.Regular);
            btnIdentifyContinue.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            lblIdentifyTitle.Font = new System.Drawing.Font(fontFamily, 12F, System.Drawing.FontStyle.Regular);
            label23.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            btnSensorCheckContinue.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            label4.Font = new System.Drawing.Font(fontFamily, 12F, System.Drawing.FontStyle.Regular);
            label21.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            btnSearchContinue.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            lblSearchTitle.Font = new System.Drawing.Font(fontFamily, 12F, System.Drawing.FontStyle.Regular);
            groupBox2.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            lblVersion.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            label22.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            lblMAC.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            label3.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            txtDNS.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            txtSubnet.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            txtGateway.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            txtIP.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            label10.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            label9.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            label8.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            label7.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            radioStatic.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            groupBox1.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            txtSensorServerPort.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            label6.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            label5.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            txtSensorServerHost.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            label25.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            btnNetworkSettingsContinue.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            label1.Font = new System.Drawing.Font(fontFamily, 12F, System.Drawing.FontStyle.Regular);
            label26.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            groupBox4.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            label13.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            label14.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            txtMobileAPN.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            txtMobilePin.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            groupBox3.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            textBox7.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            textBox10.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            txtMobileSensorServerHost1.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            txtMobileSensorServerPort1.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            label15.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            label16.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            btnMobileSettingsContinue.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            label17.Font = new System.Drawing.Font(fontFamily, 12F, System.Drawing.FontStyle.Regular);
            button3.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            label11.Font = new System.Drawing.Font(fontFamily, 12F, System.Drawing.FontStyle.Regular);
            labelInitText.Font = new System.Drawing.Font(fontFamily, 9.75F, System.Drawing.FontStyle.Regular);
            labelInitTitle.Font = new System.Drawing.Font(fontFamily, 12F, System.Drawing.FontStyle.Regular);
            label19.Font = new System.Drawing.Font(fontFamily, 12F, System.Drawing.FontStyle.Regular);
            lblHeaderTitle.Font = new System.Drawing.Font(fontFamily, 12F, System.Drawing.FontStyle.Regular);
            btnSummary.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);

            btnShowTools.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            btnToolsFactoryReset.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            btnFirmwareUpgrade.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            btnToolsResetPointers.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            lblTitleToolsPanel.Font = new System.Drawing.Font(fontFamily, 12F, System.Drawing.FontStyle.Regular);
            btnHideTools.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
            label28.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular);
        }

        /// <summary>
        /// USER CLICK EVENTS
        /// 
        /// All Action by user events
        /// </summary>

        #region UI_EVENTS

        private void gridIdentifySensors_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 5 is the Delete button column. Row index equals node index because
            // updateIdentifyList adds one row for every node in sng.Nodes order.
            if (e.ColumnIndex == 5)
            {
                int selectedIndex = e.RowIndex;
                // The node index is sent as a single byte, so it relies on the row index being
                // below 256.
                byte[] cmdData = uP.cmdRemoveNode((byte)selectedIndex);

                // The remove command goes to the gateway processor, while the info block clear
                // below goes to the data EEPROM. That is why the two frames use different SNP
                // addresses.
                byte[] snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                USBSend(snpData);

                // The row is hidden rather than removed. Removing it would shift every later row
                // and break the row-equals-node-index mapping used by saveIdentifyList.
                gridIdentifySensors.Rows[selectedIndex].Visible = false;
                // The local node is only marked inactive, and its sensors and names are kept.
                // updateIdentifyList hides its row on the next rebuild, and saveIdentifyList then
                // neither saves nor removes it, because it is inactive but still has sensors.
                Node node = (Node)sng.Nodes[selectedIndex];
                node.Active = false;

                // clear the info block
                cmdData = DataEEPROM.cmdInfoWrite((ushort)selectedIndex, ref EMPTY_PAGE);
                snpData = SNP.packing(SNP.Address.EEPROMData, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                USBSend(snpData);
            }
        }

        private void gridIdentifySensors_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        // remove highlights
        private void gridNewSensors_SelectionChanged(object sender, EventArgs e)
        {
            this.gridNewSensors.ClearSelection();
        }
        #endregion

        /// <summary>
        /// USB COMMUNICATION
        /// 
        /// All USB communication
        /// </summary>
        #region USB_COMMUNICATION
        private void StartupTimeOut_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Disabling the timer inside its own handler makes it fire once per arrival.
            // usb_OnSpecifiedDeviceArrived enables it again.
            StartupTimeOut.Enabled = false;
            // The requests are sent only if appState is still ReadSNGInfo when the 2.5 s delay
            // ends.
            if (appState == APP_STATES.ReadSNGInfo)
            {
                // SNGRequests runs on the timer thread here. Its ReadSNGInfo branch only builds
                // and sends USB frames and touches no controls.
                SNGRequests();
            }
        }

        private void usb_OnDeviceRemoved(object sender, System.EventArgs e)
        {
        }

        private void usb_OnDataSend(object sender, System.EventArgs e)
        {
        }

        private void usb_OnDeviceArrived(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// USB data arrives on a library thread. It is re-posted to the UI thread because the
        /// parser updates controls. Exceptions from Invoke, for example while the form is closing,
        /// are dropped.
        /// </summary>
        private void usb_OnDataRecieved(object sender, DataRecievedEventArgs args)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    // Invoke blocks the library thread until the UI thread has parsed the frame,
                    // so frames are handled one at a time.
                    this.Invoke(new DataRecievedEventHandler(usb_OnDataRecieved), new object[] { sender, args });
                }
                catch (Exception)
                {
                }
                return;
            }
            // SNG used 0x00 as report ID, windows adds a 0x00 byte so we need to remove the first byte
            byte[] tmp = new byte[64];
            // Windows puts the report ID byte in front of the 64-byte report, so byte 0 is
            // dropped. A 65-byte report becomes a 64-byte frame.
            Array.Copy(args.data, 1, tmp, 0, args.data.Length - 1);
            // ParseUSBData always receives a 64-byte array. A report shorter than 65 bytes leaves
            // zeros at the end.
            ParseUSBData(tmp);
        }
        /// <summary>
        /// Handles one 64-byte SNP frame. Frames failing the CRC check are dropped silently. Which
        /// branch runs depends on the frame type, the source address, and often on appState.
        /// </summary>
        private void ParseUSBData(byte[] data)
        {
            // checkCRC is given the whole 64-byte buffer. Only a frame that passes the check is
            // parsed.
            if (SNP.checkCRC(ref data))
            {
                SNP.Frame dataFrame = SNP.parseFrame(ref data);
                byte[] raw;

                // Any other frame type is ignored.
                switch (dataFrame.Type)
                {

                    case SNP.Type.SensorRegistration:
                        {
                            // When bytes 20–22 are 0x10 0x04 0x18, the six bytes at 14–19 are cut
                            // out before decoding. Example: a 30-byte frame gives a 24-byte raw
                            // buffer holding frame bytes 0–13 and then 20–22 at positions 14–16.
                            // Positions 17–23 stay zero.
                            if ((dataFrame.Data.Length > 22) && (dataFrame.Data[20] == 0x10) && (dataFrame.Data[21] == 0x04) && (dataFrame.Data[22] == 0x18))
                            {
                                raw = new byte[dataFrame.Data.Length - 6];
                                Array.Copy(dataFrame.Data, raw, 14);
                                Array.Copy(dataFrame.Data, 20, raw, 14, 3);
                            }
                            else
                            {
                                // In this case raw is the frame's own Data array, passed on by
                                // ref.
                                raw = dataFrame.Data;
                            }

                            // The registration info gives the node index, hardware ID, RSSI, a
                            // single version byte and a list of sensor type bytes.
                            RF.NodeRegistrationInfo reginfo = RF.getRegistrationInfo(ref raw);
                            // Node indexes of 10 or more have no row in the ten-row grid and no
                            // slot handled here, so they are ignored.
                            if (reginfo.Index >= uP.NODE_LIST_SIZE)
                            {
                                return;
                            }
                            bool foundNew = false;
                            // Nodes are read from sng.Nodes with a cast. The node is changed and
                            // then stored back at its index below.
                            Node node = (Node)sng.Nodes[reginfo.Index];

                            // A node that was inactive before this frame counts as newly
                            // registered. That controls the green row colour and the immediate
                            // save in updateNewSensors.
                            if (node.Active == false)
                            {
                                foundNew = true;
                            }

                            node.Active = true;
                            // The hardware ID and RSSI are overwritten on every registration
                            // frame, whether the node is new or repeated.
                            node.HardwareID = reginfo.NodeID;
                            node.LastRSSI = reginfo.RSSI;
                            // Firmware version arrives as one byte, major×10+minor. Example: 23
                            // becomes 2.3. saveSensor packs it back the same way.
                            node.Version[0] = (byte)(reginfo.Version / 10);
                            node.Version[1] = (byte)(reginfo.Version % 10);


                            // Default names keep the identify grid from showing empty cells.
                            // Example: node 4 becomes "Sensor4" / "Pos4".
                            if (node.Name == null)
                            {
                                node.Name = "Sensor" + node.Index.ToString();
                            }
                            if (node.PositionCode == null)
                            {
                                node.PositionCode = "Pos" + node.Index.ToString();
                            }

                            byte sindex = 0;
                            foreach (byte t in reginfo.SensorList)
                            {

                                Sensor buff = new Sensor(ref node);
                                // Enum.Parse on the decimal string maps the raw sensor type byte
                                // onto the enum by its numeric value.
                                buff.SensorType = (Sensor.SENSOR_TYPES)Enum.Parse(typeof(Sensor.SENSOR_TYPES), t.ToString());

                                // Sensors are matched by their position in the list. Existing
                                // slots are replaced and extra ones appended, so a re-registration
                                // does not duplicate entries.
                                if (node.Sensors.Count < (sindex + 1))
                                {
                                    node.Sensors.Add(buff);
                                }
                                else
                                {
                                    node.Sensors[sindex] = buff;
                                }
                                sindex++;
                            }

                            // The changed node is stored back at its own index, as in the other
                            // reply branches.
                            sng.Nodes[node.Index] = node;
                            // The registration grid is only refreshed while its step is on screen.
                            // Outside that step, registration frames still update the node data.
                            if (appState == APP_STATES.RegisterSensors)
                            {
                                // When foundNew is true, updateNewSensors also writes the node's
                                // info block to the gateway.
                                updateNewSensors(node.Index, foundNew);
                            }
                            break;
                        }
                    case SNP.Type.ResultSet:
                        {       // USB command responses

                            switch (dataFrame.Source)
                            {


                                case SNP.Address.uP:      // response on the general commands
                                    // Byte 0 of a reply from the gateway processor names the
                                    // command it answers.
                                    switch (dataFrame.Data[0])
                                    {
                                        // Gateway info reply: bytes 1–3 are the firmware version,
                                        // and byte 4 (when present) is the maximum node count.
                                        case 0x00:          // SNG info
                                            // sng.Version is replaced with a new 3-byte array. The
                                            // header, the summary and firmwareCheck read indexes 0
                                            // to 2 of it.
                                            sng.Version = new byte[3] { dataFrame.Data[1], dataFrame.Data[2], dataFrame.Data[3] };
                                            // The header text is rebuilt from the start every time
                                            // this reply arrives.
                                            lblHeaderTitle.Text = "SNG ";

                                            if (dataFrame.Data.Length > 4)
                                            {
                                                // MaxNodes is shown in the summary and bounds the
                                                // node removals in FactoryReset.
                                                sng.MaxNodes = dataFrame.Data[4];
                                                // more info will follow
                                            }

                                            // Longer replies also carry the RF type in byte 6 and
                                            // the interface type in byte 7. For shorter replies
                                            // InterfaceType and RFType keep the values set when
                                            // sng was created.
                                            if (dataFrame.Data.Length > 6)      // from v1.5.0 Max node foolowed by RF type and Interface type
                                            {
                                                // Enum.Parse on the decimal text maps the byte to
                                                // the member with that numeric value. A byte with no
                                                // matching member still parses, as that number.
                                                sng.RFType = (SensorNetworkGateway.RF_TYPES)Enum.Parse(typeof(SensorNetworkGateway.RF_TYPES), dataFrame.Data[6].ToString());
                                                sng.InterfaceType = (SensorNetworkGateway.INTERFACE_TYPES)Enum.Parse(typeof(SensorNetworkGateway.INTERFACE_TYPES), dataFrame.Data[7].ToString());
                                                if (sng.InterfaceType == SensorNetworkGateway.INTERFACE_TYPES.SimCom900)
                                                {
                                                    lblHeaderTitle.Text = "SNG3G ";
                                                }
                                                else
                                                {
                                                    lblHeaderTitle.Text = "SNG ";
                                                }
                                            }

                                            // Example: version bytes 1, 6 and 0 from an Ethernet
                                            // gateway give the header "SNG v1.6.0 Connected".
                                            lblHeaderTitle.Text += "v" + sng.Version[0].ToString();
                                            lblHeaderTitle.Text += "." + sng.Version[1].ToString();
                                            lblHeaderTitle.Text += "." + sng.Version[2].ToString();
                                            lblHeaderTitle.Text += " Connected";
                                            break;
                                        case 0x04:          // node
                                            // Sub-command 0x03 carries one node-list entry. It
                                            // updates only the hardware ID and the active flag of
                                            // that node.
                                            if (dataFrame.Data[1] == 0x03)
                                            {
                                                // parseNodeResult reads the entry's index, ID and
                                                // valid flag from the same Data array.
                                                uP.Node buff = uP.parseNodeResult(ref dataFrame.Data);
                                                Node node = (Node)sng.Nodes[buff.index];
                                                node.HardwareID = buff.ID;
                                                // The active flag comes straight from the gateway's
                                                // valid flag, so a freed slot reads back as
                                                // inactive.
                                                node.Active = buff.valid;
                                                sng.Nodes[node.Index] = node;
                                            }
                                            break;

                                        case 0x02:          // data EEPROM pointers
                                            // Data EEPROM pointer reply. The locals start at 32
                                            // and keep that value for any field GetDataEEPROMInfo
                                            // does not set.
                                            if (dataFrame.Data[1] == 0x01)
                                            {
                                                // parse response and compare with expected values
                                                ushort writePointer = 32;
                                                ushort readPointerEthernet = 32;
                                                ushort infosize = 32;
                                                ushort readPointerUSB = 32;

                                                // GetDataEEPROMInfo overwrites the four locals by
                                                // ref with the values from the reply.
                                                uP.GetDataEEPROMInfo(ref dataFrame.Data, ref writePointer, ref readPointerEthernet, ref infosize, ref readPointerUSB);

                                                // These pointers feed pointerCheck and the summary
                                                // rows.
                                                sng.WritePointer = writePointer;
                                                sng.ReadPointerEthernet = readPointerEthernet;
                                                // InfoSize decides how many info blocks ReadSNGInfo
                                                // requests, which reply ends the initial read, and
                                                // where the memory dump switches from info reads to
                                                // data reads.
                                                sng.InfoSize = infosize;
                                                sng.ReadPointerUSB = readPointerUSB;
                                            }
                                            break;
                                    }
                                    break;
                                case SNP.Address.EEPROMConfig:

                                    // The gateway hardware ID is only taken from this reply during
                                    // the initial read.
                                    if (dataFrame.Data[0] == 0x01 && appState == APP_STATES.ReadSNGInfo)
                                    {
                                        // Loading the Gateway Hardware ID to the sng object;
                                        ConfigEEPROM.NodeListItem buff = ConfigEEPROM.getNode(ref dataFrame.Data);
                                        // Hardware_ID names the memory dump file and appears in
                                        // the summary.
                                        sng.Hardware_ID = buff.NodeID;
                                    }
                                    break;
                                case SNP.Address.EEPROMData:

                                    // During a memory dump, every info (0x01) or data (0x03) reply
                                    // is written raw to the file and then triggers the next read.
                                    // The dump proceeds one request per reply.
                                    if (appState == APP_STATES.MemoryDump)
                                    {       // check if we have to save the response in a file
                                        // Replies with any other leading byte fall through to the
                                        // code below.
                                        if (dataFrame.Data[0] == 0x01 || dataFrame.Data[0] == 0x03)
                                        {
                                            // Bytes go through BaseStream, so the StreamWriter's
                                            // text encoding is bypassed. The file holds the frame
                                            // payloads exactly as received.
                                            memoryDumpFile.BaseStream.Write(dataFrame.Data, 0, dataFrame.Data.Length);
                                            // Flushing after every page means the file holds every
                                            // page received so far, even if the dump stops early.
                                            memoryDumpFile.Flush();
                                            // memoryDump sends the next read, or closes the file
                                            // once the pointer reaches 65535.
                                            memoryDump();
                                            break;
                                        }
                                    }


                                    // Info block reply. It carries either a sensor info block or a
                                    // mobile-settings block, which is told apart by data byte 3.
                                    if (dataFrame.Data[0] == 0x01)
                                    {       // parse info data
                                        // A block counts as sensor data only when its data is not
                                        // null. Otherwise the mobile-settings test below runs.
                                        DataEEPROM.InfoBlockData block = DataEEPROM.parseInfoData(ref dataFrame.Data);
                                        if (block.type.GetType() == typeof(DataEEPROM.InfoBlockDataType) && block.data != null)
                                        {
                                            DataEEPROM.SensorInfoBlock node = (DataEEPROM.SensorInfoBlock)block.data;

                                            // The index stored in the block selects the local
                                            // node. The name and codes from the block then
                                            // overwrite what the node held.
                                            Node buff = (Node)sng.Nodes[node.index];
                                            buff.LocationCode = node.LocationCode;
                                            buff.PositionCode = node.PositionCode;
                                            buff.Name = node.SensorName;
                                            buff.Version[0] = (byte)(node.NodeVersion / 10);
                                            buff.Version[1] = (byte)(node.NodeVersion % 10);

                                            foreach (byte st in node.Sensors)
                                            {
                                                // 0xFF marks an unused sensor slot. saveSensor fills
                                                // all five slots with 0xFF before writing the real
                                                // types.
                                                if (st != 0xFF)
                                                {
                                                    Sensor s = new Sensor(ref buff);
                                                    s.SensorType = (Sensor.SENSOR_TYPES)Enum.Parse(typeof(Sensor.SENSOR_TYPES), st.ToString());
                                                    buff.Sensors.Add(s);
                                                }
                                            }
                                        }
                                        else if (dataFrame.Data[3] == 0x02)                          // mobile gateway settings
                                        {
                                            // The sub-types match what SaveMobileSettings writes
                                            // into blocks 16, 17 and 18.
                                            switch (dataFrame.Data[4])
                                            {
                                                case 0x01:
                                                    // Block 0x01 holds the 4-character SIM PIN, followed
                                                    // by the server port as up to 5 ASCII digits.
                                                    sng.SIMPin = Encoding.ASCII.GetString(dataFrame.Data, 5, 4);
                                                    // Block byte 6, where SaveMobileSettings stores the
                                                    // port, is Data[9]. Example: a stored 55555 fills
                                                    // Data[9..13] and parses to 55555.
                                                    sng.SensorServerPort = ushort.Parse(Encoding.ASCII.GetString(dataFrame.Data, 9, 5));
                                                    break;

                                                case 0x02:
                                                    // APN and server host are read as 29 characters, the
                                                    // same as the MaxLength of their text boxes.
                                                    sng.APN = Encoding.ASCII.GetString(dataFrame.Data, 5, 29);
                                                    // Block 0x02 text starts at Data[5], which is block
                                                    // byte 2 in SaveMobileSettings.
                                                    break;
                                                case 0x03:
                                                    // The host is read at the same offset and length as
                                                    // the APN.
                                                    sng.SensorServerHost = Encoding.ASCII.GetString(dataFrame.Data, 5, 29);
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }

                                        // The initial read ends when the reply for the last info
                                        // block (index InfoSize−1) arrives. Mobile gateways go
                                        // straight to the firmware check. Ethernet gateways first
                                        // read the Ethernet module settings.
                                        if (BitConverter.ToUInt16(dataFrame.Data, 1) == sng.InfoSize - 1) // last info block
                                        {
                                            // This progress step is the one taken from an info
                                            // block reply. The other steps of the initial read
                                            // come from the Ethernet module replies.
                                            progressInit.Increment(1);
                                            if (sng.InterfaceType == SensorNetworkGateway.INTERFACE_TYPES.SimCom900)
                                            {
                                                // A mobile gateway has no Ethernet module to read,
                                                // so the firmware check starts at once.
                                                firmwareCheck();
                                            }
                                            else
                                            {
                                                // prevAppState keeps ReadSNGInfo as the step before
                                                // the Ethernet read.
                                                prevAppState = appState;
                                                appState = APP_STATES.ReadWNEthernet;
                                                // SNGRequests blocks the UI thread for its Ethernet
                                                // read delays. The module's text replies are parsed
                                                // only after this handler returns.
                                                SNGRequests();
                                            }
                                        }
                                        break;
                                    }
                                    break;

                                default:
                                    break;
                            }

                            break;
                        }

                    case SNP.Type.RAW:
                        {
                            // Text replies from the Ethernet module's serial port. The first two
                            // characters after trimming name the setting, and each reply advances
                            // the progress bar by one.
                            if (dataFrame.Source == SNP.Address.WizNet)     // serial data from WizNet8201 (OBIS)
                            {
                                // The payload is decoded as ASCII text.
                                String st = Encoding.ASCII.GetString(dataFrame.Data);

                                // Example: a reply whose text starts with spaces and then "LI"
                                // gives the command string "LI".
                                String commandString = st.Trim().Substring(0, 2);
                                // Data is replaced with the text without its leading whitespace,
                                // so every get parser below finds the two-letter code at position
                                // 0.
                                dataFrame.Data = Encoding.ASCII.GetBytes(st.TrimStart());
                                // Every module reply advances the bar by one, whatever its code,
                                // including the replies during the write sequence.
                                progressInit.Increment(1);

                                switch (commandString)
                                {

                                    case "LG":  //login success or failure
                                        break;

                                    case "DG":
                                        // DEBUG_MESSAGE_FLAG records whether the module sends
                                        // debug output.
                                        WizNet.DEBUG_MESSAGE_FLAG = WizNet.getDebugMessageOutput(ref dataFrame.Data);
                                        break;

                                    case "MC": //Read the MAC address
                                        WizNet.MAC = WizNet.getMAC(ref dataFrame.Data);
                                        break;
                                    case "VR":  //Read the version information of the firmware
                                        WizNet.VERSION = WizNet.getFWVersion(ref dataFrame.Data);
                                        break;
                                    case "MN": //Read the model name
                                        WizNet.MODEL_NAME = WizNet.getModelName(ref dataFrame.Data);
                                        break;
                                    case "IM": //Read the method to automatically obtain an IP address
                                        WizNet.IP_METHOD = WizNet.getObtainIPMethod(ref dataFrame.Data);
                                        break;
                                    case "LI": //Read the IP address of WIZnet device
                                        WizNet.LOCAL_IP_ADDRESS = WizNet.getLocalIPAddress(ref dataFrame.Data);
                                        break;
                                    case "SM": //Read the subnet mask
                                        WizNet.SUBNET_MASK = WizNet.getSubnetMask(ref dataFrame.Data);
                                        break;
                                    case "GW": //Read the gateway address
                                        WizNet.GATEWAY = WizNet.getGateway(ref dataFrame.Data);
                                        break;
                                    case "DS": //Read the DNS server address
                                        WizNet.DNS_SERVER = WizNet.getDNSServer(ref dataFrame.Data);
                                        break;
                                    // RP is the last request in the ReadWNEthernet sequence, so
                                    // its reply ends the Ethernet read and starts the firmware
                                    // check.
                                    case "RP":  //Read the remote port number that the TCP client will connect
                                        // The port is stored in WizNet.REMOTE_PORT, which the
                                        // NetworkSettings step shows in the port box.
                                        WizNet.REMOTE_PORT = WizNet.getRemotePort(ref dataFrame.Data);

                                        // Outside ReadWNEthernet, for example when the write
                                        // sequence reads the port back, the RP reply only updates
                                        // the stored value.
                                        if (appState == APP_STATES.ReadWNEthernet)
                                        {
                                            //----------------------------------------
                                            // Last one to read of the Ethernet setup
                                            //----------------------------------------

                                            firmwareCheck();
                                        }

                                        break;
                                    case "RH":
                                        // The remote host is stored for the NetworkSettings step
                                        // and the summary.
                                        WizNet.REMOTE_HOST = WizNet.getRemoteHost(ref dataFrame.Data);
                                        break;
                                    default:
                                        break;
                                }
                                // In WriteWNEthernet, each module reply triggers the next write
                                // step. This is what moves the WizNetState machine forward.
                                if ((appState == APP_STATES.WriteWNEthernet))
                                {
                                    // Any module reply moves the write sequence on, not only the
                                    // read-back of the value that was just written.
                                    SNGRequests();
                                }
                            }
                            break;
                        }

                    case SNP.Type.SensorData:
                        {       // sensor data
                            // Live sensor frames only arrive after CheckSensors has switched the
                            // RF data to SNP mode. Data byte 6 is the node index.
                            if (dataFrame.Source == SNP.Address.RF && dataFrame.Destination == SNP.Address.EEPROMData)
                            {
                                // Data byte 6 is used directly as the index into sng.Nodes.
                                int nodeId = dataFrame.Data[6];
                                Node node = (Node)sng.Nodes[nodeId];
                                // LAST_DATA keeps the frame's Data array, including the bytes at
                                // offsets 13 to 23 that updateSensorCheck reads.
                                node.LAST_DATA = dataFrame.Data;
                                updateSensorCheck(ref node);
                            }
                            break;
                        }
                }

            }
        }
        #endregion
        /// <summary>
        /// WIZARD ACTION
        /// 
        /// Actions that need to be done for each step in the wizard
        /// </summary>
        #region WIZARD ACTIONS

        private void WizardActions()
        {

            //Default Actions for all States
            btnSummary.Text = "Summary";

            // Only panels and controls change here. Callers send the step's USB commands
            // separately through SNGRequests.
            switch (appState)
            {
                case APP_STATES.Idle:
                    break;
                case APP_STATES.WizardInit:
                    //Enable the Summary button in the titlebar
                    btnSummary.Show();
                    btnShowTools.Show();
                    // The location code box is cleared so that updateIdentifyList refills it from
                    // the first registered node that has a real code.
                    txtLocationCode.Text = "";
                    // Show the sensor wizard
                    pSensor.BringToFront();
                    // Hide "no sensors registered" text if nodes active
                    if (sng.ActiveNodes == true)
                    {
                        labelNoSensorsRegistered.Hide();
                    }
                    else
                    {
                        labelNoSensorsRegistered.Show();
                    }
                    break;

                case APP_STATES.RegisterSensors:
                    // The ten fixed rows are rebuilt so that rows from an earlier search do not
                    // remain.
                    gridNewSensors.Rows.Clear();
                    gridNewSensors.Rows.Add(uP.NODE_LIST_SIZE);
                    // All wizard panels share one position and size, so BringToFront decides which
                    // one is visible.
                    pSearchSensors.BringToFront();
                    break;

                case APP_STATES.IdentifySensors:
                    pIdentifySensors.BringToFront();
                    // The identify grid is rebuilt from sng every time this step is entered.
                    updateIdentifyList();
                    break;

                case APP_STATES.AutoNetworkSettings:
                    pAutoNetwork.BringToFront();
                    break;

                case APP_STATES.NetworkSettings:
                    pNetworkSettings.BringToFront();

                    // The DHCP choice disables the static address fields. radioDHCP_CheckedChanged
                    // keeps them in step afterwards.
                    if (WizNet.IP_METHOD == WizNet.ObtainIPMethod.DHCP)
                    {
                        radioDHCP.Checked = true;
                        radioStatic.Checked = false;
                        txtIP.Enabled = false;
                        txtSubnet.Enabled = false;
                        txtGateway.Enabled = false;
                        txtDNS.Enabled = false;
                    }
                    else
                    {
                        radioStatic.Checked = true;
                        radioDHCP.Checked = false;
                        txtIP.Enabled = true;
                        txtSubnet.Enabled = true;
                        txtGateway.Enabled = true;
                        txtDNS.Enabled = true;
                    }
                    // The MAC and version labels show values read from the module during
                    // ReadWNEthernet.
                    lblMAC.Text = WizNet.MAC;
                    lblVersion.Text = WizNet.VERSION;

                    txtIP.Text = WizNet.LOCAL_IP_ADDRESS;
                    txtSubnet.Text = WizNet.SUBNET_MASK;
                    txtGateway.Text = WizNet.GATEWAY;
                    txtDNS.Text = WizNet.DNS_SERVER;

                    txtSensorServerHost.Text = WizNet.REMOTE_HOST;
                    // The port is shown as text. SaveNetworkSettings parses it back and rejects
                    // anything that is not a number.
                    txtSensorServerPort.Text = WizNet.REMOTE_PORT.ToString();
                    break;

                case APP_STATES.Summary:
                    // In the Summary step the Summary button reads Refresh. Clicking it enters
                    // this case again and rebuilds the grid.
                    btnSummary.Text = "Refresh";
                    btnShowTools.Show();
                    btnSummary.Show();
                    pSummary.BringToFront();
                    updateSummary();
                    break;
                case APP_STATES.CheckSensors:
                    // The live data grid is not cleared when this step is entered, so earlier
                    // frames stay in the list until the next gateway arrives.
                    pSensorCheck.BringToFront();
                    break;
                case APP_STATES.MobileSettings:
                    // The mobile fields are filled from sng, which holds what ParseUSBData read
                    // from the info blocks or what the user last entered.
                    txtMobileAPN.Text = sng.APN;
                    txtMobileAPN.BackColor = Color.White;

                    txtMobilePin.Text = sng.SIMPin;
                    txtMobileAPN.BackColor = Color.White;

                    txtMobileSensorServerHost1.Text = sng.SensorServerHost;
                    txtMobileSensorServerHost1.BackColor = Color.White;

                    txtMobileSensorServerPort1.Text = sng.SensorServerPort.ToString();
                    txtMobileSensorServerPort1.BackColor = Color.White;

                    // The panel is brought forward after its fields are filled.
                    pMobileNetwork.BringToFront();
                    break;
                case APP_STATES.DeleteSensors:
                case APP_STATES.ReadWNEthernet:
                case APP_STATES.WriteWNEthernet:
                default:
                    break;



            }

        }
        #endregion

        /// <summary>
        /// USB SEND
        /// </summary>
        #region USB_SEND
        private void USBSend(byte[] data)
        {
            // copy data to the usb send buffer
            // add 0x00 byte because SNG used report id 0x00 whcih windows dismiss
            byte[] usb_send_buffer = new byte[65];
            // The SNP frame is copied in after byte 0, which stays 0x00 as the report ID. A frame
            // can be at most 64 bytes long.
            Array.Copy(data, 0, usb_send_buffer, 1, data.Length);

            // All 65 bytes are sent whatever the frame length, and the unused bytes are zero.
            usb.SpecifiedDevice.SendData(usb_send_buffer);

        }
        #endregion

        /// <summary>
        /// Back to the idle panel. The header buttons are hidden so that no step can be chosen
        /// without a gateway.
        /// </summary>
        private void usb_OnSpecifiedDeviceRemoved(object sender, System.EventArgs e)
        {
            // appState is left as it is. The next arrival sets it to ReadSNGInfo.
            pIdle.BringToFront();
            //Disable the summary button in the titlebar
            btnSummary.Hide();
            btnShowTools.Hide();
            lblHeaderTitle.Text = "SNG Tool";
        }

        /// <summary>
        /// A new gateway arrived. All earlier gateway state is discarded, and the first requests
        /// are delayed by the startup timer rather than sent here.
        /// </summary>
        private void usb_OnSpecifiedDeviceArrived(object sender, System.EventArgs e)
        {
            lblHeaderTitle.Text = "SNG Connected";
            labelInitText.Text = "Loading SNG settings ... Please Wait";
            labelInitTitle.Text = "Initialization";
            // The bar starts again from zero for every arrival.
            progressInit.Value = 0;
            // 11 is the number of progress steps expected during the initial read, counted by the
            // Increment calls in ParseUSBData.
            progressInit.Maximum = 11;
            pInit.BringToFront();
            pInit.Show();

            // reset grids
            this.gridSensorCheck.Rows.Clear();
            // A new model discards all nodes, pointers and settings of the previous gateway before
            // anything is read.
            sng = new SensorNetworkGateway();
            // prevAppState gets the step that was active before the arrival.
            prevAppState = appState;
            appState = APP_STATES.ReadSNGInfo;

            // 2500 ms pass between the arrival and the first requests.
            this.StartupTimeOut.Interval = 2500;
            this.StartupTimeOut.Enabled = true;

        }
        /// <summary>
        /// Frees a node slot on the gateway and resets the local node at that index to an empty
        /// Node.
        /// </summary>
        private void RemoveNode(byte index)
        {
            // saveIdentifyList uses this method for nodes without sensors. Unlike the grid's
            // delete button, it does not clear the node's info block.
            byte[] cmdData = uP.cmdRemoveNode(index);
            byte[] snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
            USBSend(snpData);

            // clear Node
            sng.Nodes[index] = new Node(index);
        }

        /// <summary>
        /// Restarts the gateway into programmer mode so that an external flasher can take over.
        /// </summary>
        private void enterBootMode()
        {
            // firmwareCheck calls this just before it starts the flasher. No reply is awaited.
            Byte[] cmdData = uP.cmdReset(uP.ResetMode.ToBootLoader);
            Byte[] snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
            USBSend(snpData);
        }
        /// <summary>
        /// Sends the USB commands for the current appState. Replies come back through ParseUSBData,
        /// and some of them call this method again.
        /// </summary>
        private void SNGRequests()
        {
            byte[] cmdData;
            byte[] snpData;

            switch (appState)
            {
                case APP_STATES.Idle:
                    // Idle switches registration off. btnBack sends the same command when the
                    // previous step was Idle.
                    cmdData = uP.cmdSensorRegistration(uP.OnOff.Off);
                    snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                    USBSend(snpData);
                    break;

                // Startup read order: set the gateway clock, read gateway info and the EEPROM
                // pointers, read the gateway node ID, then every node and info block. All of these
                // are queued at once without waiting for replies.
                case APP_STATES.ReadSNGInfo:
                    // 1) Setup clock
                    cmdData = uP.cmdSetClock(DateTime.Now);
                    // The gateway clock is set from this PC's local time at the moment of the
                    // request.
                    snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                    USBSend(snpData);

                    // 2) Read USB info
                    cmdData = uP.cmdGetSNGInfo();
                    // The info reply carries the version, the maximum node count and, on longer
                    // replies, the RF and interface types.
                    snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                    USBSend(snpData);

                    // The loop below uses sng.InfoSize and sng.MaxNodes as they stand when this
                    // method runs, because replies to the requests above are parsed only later.
                    cmdData = uP.cmdDataEEPROMReadInfo();
                    snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                    USBSend(snpData);

                    // 3) Get NodeID
                    cmdData = ConfigEEPROM.cmdReadNodeID(0);
                    // The node ID request goes to the config EEPROM. ParseUSBData accepts its
                    // reply only while appState is ReadSNGInfo.
                    snpData = SNP.packing(SNP.Address.EEPROMConfig, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                    USBSend(snpData);

                    // 4) Get nodes;
                    for (ushort i = 0; i < sng.InfoSize; i++)
                    {
                        if (i < sng.MaxNodes)
                        {
                            // Node entries exist only below MaxNodes, while info blocks are read
                            // for every index below InfoSize. Example: with MaxNodes 10 and
                            // InfoSize 32, the loop sends 10 node requests and 32 info requests.
                            cmdData = uP.cmdGetNode((byte)i);
                            snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                            USBSend(snpData);
                        }
                        cmdData = DataEEPROM.cmdInfoRead(i);
                        snpData = SNP.packing(SNP.Address.EEPROMData, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                        USBSend(snpData);
                    }
                    break;

                case APP_STATES.RegisterSensors:
                    // request registration of sensors
                    cmdData = uP.cmdSensorRegistration(uP.OnOff.On);
                    // Registration stays on until btnSearchContinue, the identify step or the
                    // closing form switches it off.
                    snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                    USBSend(snpData);

                    break;

                case APP_STATES.IdentifySensors:
                    // stop registration
                    cmdData = uP.cmdSensorRegistration(uP.OnOff.Off);
                    // Entering the identify step stops registration, so no new node can change the
                    // list while it is edited.
                    snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                    USBSend(snpData);

                    break;

                // RF data is switched to SNP mode, so live sensor frames reach the PC as
                // SensorData frames.
                case APP_STATES.CheckSensors:
                    // start data connection for reading sensor data
                    cmdData = uP.cmdConnectionMode(uP.DataModeObjects.RF, uP.DataMode.SNP);
                    // The gateway then forwards live sensor frames, which reach updateSensorCheck.
                    snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                    USBSend(snpData);
                    break;

                // RF data is switched back to OBIS mode when leaving the live data view for
                // network settings.
                case APP_STATES.NetworkSettings:
                    // stop data connection for reading sensor data
                    cmdData = uP.cmdConnectionMode(uP.DataModeObjects.RF, uP.DataMode.OBIS);
                    // Sent every time the NetworkSettings step is replayed, including through the
                    // Back button.
                    snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                    USBSend(snpData);
                    break;

                case APP_STATES.ReadWNEthernet:
                    // enter config mode
                    cmdData = uP.cmdWizNetCommandMode(uP.OnOff.On);
                    // Command mode goes to the gateway processor, while the reads that follow go
                    // to the module address.
                    snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                    USBSend(snpData);
                    // The Ethernet module is given 800 ms to enter command mode before the first
                    // serial command. The 10 ms gaps that follow space out the queued reads.
                    Tools.Delay(800);
                    // read settings

                    cmdData = WizNet.cmdDebugMessageOutput(WizNet.EnableDisable.Disable);
                    // The read requests use the CommandSet packet type. The write sequence below
                    // sends its frames to the module as RAW.
                    snpData = SNP.packing(SNP.Address.WizNet, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                    USBSend(snpData);
                    Tools.Delay(10);
                    // A save is requested before the reads, followed by a 100 ms gap instead of 10
                    // ms.
                    cmdData = WizNet.cmdSave();
                    snpData = SNP.packing(SNP.Address.WizNet, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                    USBSend(snpData);
                    Tools.Delay(100);
                    // The reads follow in the same order as the cases in the RAW branch of
                    // ParseUSBData, except the remote host, which is requested just before the
                    // port.
                    cmdData = WizNet.cmdMAC(); 
                    snpData = SNP.packing(SNP.Address.WizNet, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                    USBSend(snpData);
                    Tools.Delay(10);
                    cmdData = WizNet.cmdModelName();
                    snpData = SNP.packing(SNP.Address.WizNet, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                    USBSend(snpData);
                    Tools.Delay(10);
                    cmdData = WizNet.cmdFWVersion();
                    snpData = SNP.packing(SNP.Address.WizNet, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                    USBSend(snpData);
                    Tools.Delay(10);
                    cmdData = WizNet.cmdObtainIPMethod();
                    snpData = SNP.packing(SNP.Address.WizNet, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                    USBSend(snpData);
                    Tools.Delay(10);
                    cmdData = WizNet.cmdLocalIPAddress();
                    snpData = SNP.packing(SNP.Address.WizNet, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                    USBSend(snpData);
                    Tools.Delay(10);
                    cmdData = WizNet.cmdSubnetMask();
                    snpData = SNP.packing(SNP.Address.WizNet, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                    USBSend(snpData);
                    Tools.Delay(10);
                    cmdData = WizNet.cmdGateway();
                    snpData = SNP.packing(SNP.Address.WizNet, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                    USBSend(snpData);
                    Tools.Delay(10);
                    cmdData = WizNet.cmdDNSServer();
                    snpData = SNP.packing(SNP.Address.WizNet, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                    USBSend(snpData);
                    Tools.Delay(10);
                    cmdData = WizNet.cmdRemoteHost();
                    snpData = SNP.packing(SNP.Address.WizNet, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                    USBSend(snpData);
                    Tools.Delay(10);
                    // The remote port is requested last, because its reply ends the Ethernet read
                    // in ParseUSBData.
                    cmdData = WizNet.cmdRemotePort();
                    snpData = SNP.packing(SNP.Address.WizNet, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                    USBSend(snpData);
                    Tools.Delay(10);

                    break;

                // One write step per call. Each step writes a value, waits cmdDelay, then requests
                // the same value back. That read-back reply re-enters this method through
                // ParseUSBData. Order: Idle, DebugMessage, ObtainMethod, then IP, Subnet, Gateway
                // and DNS only for static addressing, then RemoteHost, RemotePort and Save.
                case APP_STATES.WriteWNEthernet:
                    uint cmdDelay = 2500;       // 2500 ms delay between
                    // Progress goes up once per call. The 10 (DHCP) or 18 (static) maximum set in
                    // SaveNetworkSettings assumes this step count.
                    progressInit.Increment(1);

                    // Each case sends one write and one read-back, then names the next step. The
                    // reply to the read-back triggers the next call.
                    switch (WizNetState)
                    {   // have to call this function multiple times
                        case WIZNET_STATES.Idle:    //config frame delimiter as 0x0D
                            // Every call blocks the UI thread for its delays. The Idle step alone
                            // waits 2000 ms plus 2500 ms.
                            cmdData = uP.cmdWizNetCommandMode(uP.OnOff.On);
                            snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                            USBSend(snpData);
                            // Command mode needs 2 s before the module accepts settings. The
                            // module is then set to TCP client mode with a 10000 reconnect
                            // interval.
                            Tools.Delay(2000);
                            // OPERATION_MODE is set before it is written, so the shared WizNet
                            // settings match what the module receives.
                            WizNet.OPERATION_MODE = WizNet.OperationMode.Client;
                            cmdData = WizNet.cmdOperationMode(WizNet.OPERATION_MODE);
                            snpData = SNP.packing(SNP.Address.WizNet, SNP.Address.USB, (byte)SNP.Type.RAW, ref cmdData);
                            USBSend(snpData);
                            Tools.Delay(cmdDelay);

                            // The call without arguments is the read-back request for the
                            // operation mode.
                            cmdData = WizNet.cmdOperationMode();
                            snpData = SNP.packing(SNP.Address.WizNet, SNP.Address.USB, (byte)SNP.Type.RAW, ref cmdData);
                            USBSend(snpData);
                            // 10000 is passed as the reconnect interval, and no read-back is
                            // requested for it.
                            cmdData = WizNet.cmdReconnectInterval(10000);
                            snpData = SNP.packing(SNP.Address.WizNet, SNP.Address.USB, (byte)SNP.Type.RAW, ref cmdData);
                            USBSend(snpData);

                            WizNetState = WIZNET_STATES.WriteDebugMessage; // next state
                            break;

                        case WIZNET_STATES.WriteDebugMessage:
                            // Debug output is disabled here just as it is during ReadWNEthernet.
                            cmdData = WizNet.cmdDebugMessageOutput(WizNet.EnableDisable.Disable);
                            snpData = SNP.packing(SNP.Address.WizNet, SNP.Address.USB, (byte)SNP.Type.RAW, ref cmdData);
                            USBSend(snpData);
                            Tools.Delay(cmdDelay);

                            cmdData = WizNet.cmdDebugMessageOutput();
                            snpData = SNP.packing(SNP.Address.WizNet, SNP.Address.USB, (byte)SNP.Type.RAW, ref cmdData);
                            USBSend(snpData);

                            WizNetState = WIZNET_STATES.WriteObtainMethod; // next state
                            break;

                        case WIZNET_STATES.WriteObtainMethod:
                            // IP_METHOD was set from the radio buttons in SaveNetworkSettings.
                            cmdData = WizNet.cmdObtainIPMethod(WizNet.IP_METHOD);
                            snpData = SNP.packing(SNP.Address.WizNet, SNP.Address.USB, (byte)SNP.Type.RAW, ref cmdData);
                            USBSend(snpData);
                            Tools.Delay(cmdDelay);

                            cmdData = WizNet.cmdObtainIPMethod();
                            snpData = SNP.packing(SNP.Address.WizNet, SNP.Address.USB, (byte)SNP.Type.RAW, ref cmdData);
                            USBSend(snpData);

                            // With DHCP the address, mask, gateway and DNS writes are skipped, and
                            // the sequence goes straight to the remote host.
                            if (WizNet.IP_METHOD == WizNet.ObtainIPMethod.Static)
                            {
                                WizNetState = WIZNET_STATES.WriteIP; // next state
                            }
                            else
                            {
                                WizNetState = WIZNET_STATES.WriteRemoteHost;
                            }
                            break;

                        case WIZNET_STATES.WriteIP:
                            // The value written is the text that SaveNetworkSettings copied from
                            // the IP box.
                            cmdData = WizNet.cmdLocalIPAddress(WizNet.LOCAL_IP_ADDRESS);
                            snpData = SNP.packing(SNP.Address.WizNet, SNP.Address.USB, (byte)SNP.Type.RAW, ref cmdData);
                            USBSend(snpData);
                            Tools.Delay(cmdDelay);

                            cmdData = WizNet.cmdLocalIPAddress();
                            snpData = SNP.packing(SNP.Address.WizNet, SNP.Address.USB, (byte)SNP.Type.RAW, ref cmdData);
                            USBSend(snpData);

                            WizNetState = WIZNET_STATES.WriteSubnet; // next state
                            break;

                        case WIZNET_STATES.WriteSubnet:
                            cmdData = WizNet.cmdSubnetMask(WizNet.SUBNET_MASK);
                            snpData = SNP.packing(SNP.Address.WizNet, SNP.Address.USB, (byte)SNP.Type.RAW, ref cmdData);
                            USBSend(snpData);
                            Tools.Delay(cmdDelay);

                            cmdData = WizNet.cmdSubnetMask();
                            snpData = SNP.packing(SNP.Address.WizNet, SNP.Address.USB, (byte)SNP.Type.RAW, ref cmdData);
                            USBSend(snpData);

                            WizNetState = WIZNET_STATES.WriteGateway; // next state
                            break;

                        case WIZNET_STATES.WriteGateway:
                            cmdData = WizNet.cmdGateway(WizNet.GATEWAY);
                            snpData = SNP.packing(SNP.Address.WizNet, SNP.Address.USB, (byte)SNP.Type.RAW, ref cmdData);
                            USBSend(snpData);
                            Tools.Delay(cmdDelay);

                            cmdData = WizNet.cmdGateway();
                            snpData = SNP.packing(SNP.Address.WizNet, SNP.Address.USB, (byte)SNP.Type.RAW, ref cmdData);
                            USBSend(snpData);

                            WizNetState = WIZNET_STATES.WriteDNS; // next state
                            break;

                        case WIZNET_STATES.WriteDNS:
                            cmdData = WizNet.cmdDNSServer(WizNet.DNS_SERVER);
                            snpData = SNP.packing(SNP.Address.WizNet, SNP.Address.USB, (byte)SNP.Type.RAW, ref cmdData);
                            USBSend(snpData);
                            Tools.Delay(cmdDelay);

                            cmdData = WizNet.cmdDNSServer();
                            snpData = SNP.packing(SNP.Address.WizNet, SNP.Address.USB, (byte)SNP.Type.RAW, ref cmdData);
                            USBSend(snpData);

                            WizNetState = WIZNET_STATES.WriteRemoteHost; // next state
                            break;

                        case WIZNET_STATES.WriteRemoteHost:
                            cmdData = WizNet.cmdRemoteHost(WizNet.REMOTE_HOST);
                            snpData = SNP.packing(SNP.Address.WizNet, SNP.Address.USB, (byte)SNP.Type.RAW, ref cmdData);
                            USBSend(snpData);
                            Tools.Delay(cmdDelay);

                            cmdData = WizNet.cmdRemoteHost();
                            snpData = SNP.packing(SNP.Address.WizNet, SNP.Address.USB, (byte)SNP.Type.RAW, ref cmdData);
                            USBSend(snpData);

                            WizNetState = WIZNET_STATES.WriteRemotePort; // next state
                            break;

                        case WIZNET_STATES.WriteRemotePort:
                            cmdData = WizNet.cmdRemotePort(WizNet.REMOTE_PORT);
                            snpData = SNP.packing(SNP.Address.WizNet, SNP.Address.USB, (byte)SNP.Type.RAW, ref cmdData);
                            USBSend(snpData);
                            Tools.Delay(cmdDelay);

                            cmdData = WizNet.cmdRemotePort();
                            snpData = SNP.packing(SNP.Address.WizNet, SNP.Address.USB, (byte)SNP.Type.RAW, ref cmdData);
                            USBSend(snpData);

                            // After the remote port, both the DHCP and the static paths end in the
                            // Save step.
                            WizNetState = WIZNET_STATES.Save; // next state
                            break;

                        // Last step: save, reboot the module, leave command mode on the gateway,
                        // and show the summary. Each step waits cmdDelay so the module finishes
                        // before the next one.
                        case WIZNET_STATES.Save:
                            // The Save step requests no read-back. appState becomes Summary at the
                            // end, so later module replies no longer call this method.
                            cmdData = WizNet.cmdSave();
                            snpData = SNP.packing(SNP.Address.WizNet, SNP.Address.USB, (byte)SNP.Type.RAW, ref cmdData);
                            USBSend(snpData);
                            Tools.Delay(cmdDelay);

                            cmdData = WizNet.cmdReboot();
                            snpData = SNP.packing(SNP.Address.WizNet, SNP.Address.USB, (byte)SNP.Type.RAW, ref cmdData);
                            USBSend(snpData);

                            // The waits after the save and after the reboot keep the UI blocked
                            // for 5 s in this step.
                            Tools.Delay(cmdDelay);

                            // Leaving command mode goes to the gateway processor, as entering it
                            // did.
                            cmdData = uP.cmdWizNetCommandMode(uP.OnOff.Off);
                            snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                            USBSend(snpData);

                            prevAppState = appState;
                            appState = APP_STATES.Summary;
                            // WizardActions shows the summary panel and the header buttons again.
                            WizardActions();
                            break;

                        case WIZNET_STATES.ReadIP:
                        case WIZNET_STATES.ReadSubnet:          //config frame delimiter as 0x0D
                        case WIZNET_STATES.ReadGateway:
                        case WIZNET_STATES.ReadDNS:
                        case WIZNET_STATES.ReadRemoteHost:
                        case WIZNET_STATES.ReadRemotePort:
                        default:
                            break;
                    }
                    break;
                // Mobile settings are written by SaveMobileSettings, not here.
                case APP_STATES.MobileSettings:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Closing the window ends the whole application.
        /// </summary>
        private void frmSNGTool_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        #region FORM_EVENTS

        //---------------
        // Wizard Step 2 - Start Register Sensors (Step 3) 
        //         or    - Start Identify Sensors (Step 4)
        //         or    - Start Check Sensor Communication
        //         or    - Factory reset Gateway
        //---------------
        private void btnConnectSensorsYes_Click(object sender, EventArgs e)
        {
            // The step left here becomes the target of the Back button.
            prevAppState = appState;
            appState = APP_STATES.RegisterSensors;
            WizardActions();
            // SNGRequests switches registration on once the search panel is showing.
            SNGRequests();
        }

        /// <summary>
        /// With no registered nodes, the identify step is skipped. The next step then depends on
        /// the gateway's interface type.
        /// </summary>
        private void btnConnectSensorsNo_Click(object sender, EventArgs e)
        {
            // ActiveNodes reflects the nodes found during the initial read.
            if (sng.ActiveNodes)
            {
                prevAppState = appState;
                appState = APP_STATES.IdentifySensors;
                WizardActions();
                SNGRequests();
            }
            else
            {
                // When no nodes are connected we don't know which interface the
                // gateway has so first need to check the configuration

                if (sng.InterfaceType == SensorNetworkGateway.INTERFACE_TYPES.SimCom900)
                {       // Mobile interface, we don't need to check the WizNet configuration.
                    prevAppState = appState;
                    appState = APP_STATES.MobileSettings;
                    WizardActions();
                }
                else
                {       // Ethernet or WiFi
                    // With no nodes, Ethernet and WiFi gateways are offered the automatic network
                    // set-up next.
                    prevAppState = appState;
                    appState = APP_STATES.AutoNetworkSettings;
                    WizardActions();
                }
            }
        }

        //---------------
        // Wizard Step 3 - End of Search New Sensors
        //---------------
        private void btnSearchContinue_Click(object sender, EventArgs e)
        {
            // request stop of registration
            byte[] cmdData = uP.cmdSensorRegistration(uP.OnOff.Off);
            byte[] snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
            // Registration is stopped before the step changes, whichever step comes next.
            USBSend(snpData);

            // ActiveNodes now also counts the nodes that registered during this search.
            if (sng.ActiveNodes)
            {
                prevAppState = appState;
                appState = APP_STATES.IdentifySensors;
                WizardActions();
                this.SNGRequests();
            }
            else
            {
                if (sng.InterfaceType == SensorNetworkGateway.INTERFACE_TYPES.SimCom900)
                {       // Mobile interface, we don't need to check the WizNet configuration.
                    prevAppState = appState;
                    appState = APP_STATES.MobileSettings;
                    WizardActions();
                }
                else
                {       // Ethernet or WiFi
                    prevAppState = appState;
                    // Unlike btnConnectSensorsNo, this path sends an Ethernet gateway that has no
                    // nodes straight to the manual network settings.
                    appState = APP_STATES.NetworkSettings;
                    WizardActions();
                }
            }
        }

        //---------------
        // Wizard Step 4 - End of Identify Sensors
        //       or      - Save Sensor Locations
        //---------------
        private void btnIdentifyContinue_Click(object sender, EventArgs e)
        {
            // Nothing moves on if saving fails, which currently happens only when the location
            // code is missing.
            if (saveIdentifyList())
            {
                // The interface type decides the next step only after the identify list has been
                // saved.
                if (sng.InterfaceType == SensorNetworkGateway.INTERFACE_TYPES.SimCom900)
                {       // Mobile interface, we don't need to check the WizNet configuration.
                    prevAppState = appState;
                    appState = APP_STATES.MobileSettings;
                    WizardActions();
                }
                else
                {       // Ethernet or WiFi
                    prevAppState = appState;
                    appState = APP_STATES.AutoNetworkSettings;
                    // The Ethernet write sequence must start from Idle the next time it runs.
                    WizNetState = WIZNET_STATES.Idle;           // first reset the WizNet state
                    // SNGRequests has no case for AutoNetworkSettings, so this call sends nothing.
                    // WizardActions then shows the question panel.
                    SNGRequests();
                    WizardActions();
                }
            }
        }

        //---------------
        // Wizard Step 4a- Save New Location
        //---------------
        private void btnLocationContinue_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Mobile gateways reset themselves with one command. Ethernet and WiFi gateways are
        /// cleared from here instead: the first 16 config EEPROM bytes, every node slot below
        /// MaxNodes, and info blocks 0–31, followed by a gateway reset. The local sng is replaced
        /// afterwards, whatever the gateway replies.
        /// </summary>
        private void FactoryReset()
        {
            byte[] cmdData;
            byte[] snpData;

            // The interface type was read from the gateway info reply. A fresh sng keeps its
            // initial value.
            if (sng.InterfaceType == SensorNetworkGateway.INTERFACE_TYPES.SimCom900)
            {       // Factory reset for 3G Gateway is a bit different
                cmdData = uP.cmdReset(uP.ResetMode.FactoryReset);
                snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                USBSend(snpData);
            }
            else
            {   // On the ethernet and WiFi Gateway we need to clear everything our self
                // Sixteen bytes of 0xFF are written at config EEPROM address 0.
                byte[] buffer = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 
                                             0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };


                cmdData = ConfigEEPROM.cmdWrite(0, ref buffer); // Clear Serial number and max Nodes
                snpData = SNP.packing(SNP.Address.EEPROMConfig, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                USBSend(snpData);

                // Example: with MaxNodes 10, nodes 0 to 9 are removed.
                for (byte i = 0; i < sng.MaxNodes; i++)
                {   //clear Nodelist
                    cmdData = uP.cmdRemoveNode(i);
                    snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                    USBSend(snpData);
                }

                for (ushort i = 0; i < 32; i++)
                {   // Clear datalog blocks
                    // Each info block is overwritten with the shared EMPTY_PAGE.
                    cmdData = DataEEPROM.cmdInfoWrite(i, ref EMPTY_PAGE);
                    snpData = SNP.packing(SNP.Address.EEPROMData, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                    USBSend(snpData);
                }
                // The reset back to the application is queued after all the clears.
                cmdData = uP.cmdReset(uP.ResetMode.ToApp);
                snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                USBSend(snpData);
            }
            // appState is not changed, so the current panel stays until the user moves on or the
            // gateway reconnects.
            sng = new SensorNetworkGateway();
        }

        //---------------
        // Wizard Summary
        //---------------
        private void btnSummary_Click(object sender, EventArgs e)
        {
            // prevAppState changes only when arriving from another step, so repeated Refresh
            // clicks keep Back pointing at the step before the summary.
            if (appState != APP_STATES.Summary)
            {
                prevAppState = appState;
            }
            appState = APP_STATES.Summary;
            WizardActions();
        }

        /// <summary>
        /// Fills row index of the registration grid for node index. New nodes are shown green and
        /// saved immediately with the "__LOC__" placeholder location. Known nodes are shown aqua.
        /// Errors are shown in a message box instead of escaping into the USB handler.
        /// </summary>
        private void updateNewSensors(byte index, bool foundNew)
        {
            try
            {
                Node node = (Node)sng.Nodes[index];
                gridNewSensors.Rows[index].Visible = true;
                // BitConverter.ToString writes the ID as hex pairs joined by dashes. Example:
                // bytes 0x01 and 0xA2 become "01-A2".
                gridNewSensors["node", index].Value = BitConverter.ToString(node.HardwareID);
                gridNewSensors["name", index].Value = node.Name;

                // The signal cell is addressed by column name, so the column's position does not
                // matter.
                DataGridViewImageCell cell = (DataGridViewImageCell)gridNewSensors["signal", index];

                cell.Value = signalIcon(node.LastRSSI);
                cell.Style.BackColor = Color.White;



                // fix color
                for (int i = 0; i < gridNewSensors.Rows.Count; i++)
                {
                    // Every row is set back to white first, so only the node just heard is
                    // coloured.
                    gridNewSensors.Rows[i].DefaultCellStyle.BackColor = Color.White;
                }

                // sound
                SoundPlayer simpleSound = new SoundPlayer();
                // beep.wav is loaded from the application folder on every call. SoundPlayer.Play
                // plays it without waiting for the end.
                simpleSound.SoundLocation = AppDomain.CurrentDomain.BaseDirectory + "beep.wav";
                simpleSound.Play();

                if (foundNew)
                {
                    // Green marks a node that was inactive before this frame.
                    gridNewSensors.Rows[index].DefaultCellStyle.BackColor = Color.GreenYellow;
                    // "__LOC__" marks a location that has not been entered yet. updateIdentifyList
                    // ignores it when filling the location box.
                    node.LocationCode = "__LOC__";

                    // saveSensor writes the info block with the default name and position code, so
                    // the node is stored even if the identify step is skipped.
                    saveSensor(node);
                }
                else
                {
                    // Aqua marks a node that was already active and sent another registration
                    // frame.
                    gridNewSensors.Rows[index].DefaultCellStyle.BackColor = Color.Aqua;
                }
            }
            catch (Exception ex)
            {
                // Any error in this method, including a missing sound or icon file, ends here, and
                // the rest of the row update is skipped.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Rebuilds the identify grid with one row per node in sng.Nodes order. Nodes that are
        /// inactive or have no sensors are given hidden rows, so row index always equals node
        /// index.
        /// </summary>
        private void updateIdentifyList()
        {
            // Clearing the rows also discards the combo items that earlier rebuilds added to each
            // cell.
            this.gridIdentifySensors.Rows.Clear();
            this.gridIdentifySensors.AllowUserToAddRows = false;

            int rowIndex = 0;
            foreach (Node node in sng.Nodes)
            {
                // A row is added for every node, shown or not, which keeps row index equal to node
                // index.
                this.gridIdentifySensors.Rows.Add();

                if (node.Active == true && node.Sensors.Count > 0)
                {
                    this.gridIdentifySensors.Rows[rowIndex].Visible = true;
                    this.gridIdentifySensors["node", rowIndex].Style.BackColor = Color.WhiteSmoke;
                    this.gridIdentifySensors["version", rowIndex].Style.BackColor = Color.WhiteSmoke;

                    this.gridIdentifySensors["node", rowIndex].Value = BitConverter.ToString(node.HardwareID);
                    // Example: version bytes 2 and 3 are shown as "2.3".
                    this.gridIdentifySensors["version", rowIndex].Value = node.Version[0].ToString() + "." + node.Version[1].ToString();

                    if (node.Sensors.Count > 0)
                    {
                        DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)this.gridIdentifySensors["sensors", rowIndex];
                        foreach (Sensor sensor in node.Sensors)
                        {
                            // The items are the sensor type enum values, shown by their names.
                            cell.Items.Add(sensor.SensorType);
                        }

                        this.gridIdentifySensors["sensors", rowIndex].ReadOnly = false;
                        // The first sensor type is preselected. The combo column is only
                        // informational and is not read back when saving.
                        this.gridIdentifySensors["sensors", rowIndex].Value = cell.Items[0];
                    }
                    else
                    {
                        MessageBox.Show("Please register this sensor again");
                    }
                    this.gridIdentifySensors["name", rowIndex].Value = node.Name;
                    this.gridIdentifySensors["name", rowIndex].Selected = true;

                    this.gridIdentifySensors["position", rowIndex].Value = node.PositionCode;

                    // The location box takes the code of the first node that has a real one. The
                    // user then sees and edits one code for all sensors.
                    if (txtLocationCode.Text == "" && node.LocationCode != "__LOC__")
                    {
                        // Later nodes do not replace a code that is already in the box.
                        this.txtLocationCode.Text = node.LocationCode;
                    }
                    // "X" is the text shown on the delete button.
                    this.gridIdentifySensors["delete", rowIndex].Value = "X";
                }
                else
                {
                    this.gridIdentifySensors.Rows[rowIndex].Visible = false;
                }
   
                rowIndex++;
            }
            // Nothing is left selected when the panel appears.
            this.gridIdentifySensors.ClearSelection();
        }
        /// <summary>
        /// Copies grid names and position codes back to the nodes and writes each active node that
        /// has sensors. A location code is required only if at least one such node exists. Nodes
        /// without sensors are removed from the gateway.
        /// </summary>
        private bool saveIdentifyList()
        {
            // check location Code
            if (txtLocationCode.Text.Trim() == "" && sng.ActiveNodesWithSensors == true)
            {
                // The box turns red and gets the focus, and the user stays on the identify step.
                txtLocationCode.Focus();
                txtLocationCode.BackColor = Color.Red;
                MessageBox.Show("Please enter the Location Code", "Note", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            else
            {
                txtLocationCode.BackColor = Color.White;
            }

            // Rows are read by node index, which works because updateIdentifyList added a row for
            // every node.
            for (int index = 0; index < sng.Nodes.Count; index++)
            {
                Node node = (Node)sng.Nodes[index];
                if (node.Active && node.Sensors.Count>0)
                {
                    // Grid row index equals node index here, which is guaranteed by
                    // updateIdentifyList adding a row for every node.
                    node.Name = (string)this.gridIdentifySensors["name", index].Value;
                    node.PositionCode = (string)this.gridIdentifySensors["position", index].Value;

                    // The code from the box is written to every saved node and replaces the code
                    // each node had before.
                    node.LocationCode = txtLocationCode.Text;

                    // Every active node with sensors is written again, whether or not it was
                    // edited.
                    this.saveSensor(node);
                }
                else if(node.Sensors.Count == 0 )
                {
                    // A node without sensors is removed whether or not it is active. An inactive
                    // node with sensors is left as it is.
                    RemoveNode((byte)index);
                }
            }
            return true;
        }
        /// <summary>
        /// Writes a node's info block to data EEPROM. The block has five sensor type slots, and
        /// unused slots keep 0xFF.
        /// </summary>
        private void saveSensor(Node node)
        {
            byte[] cmdData;
            byte[] snpData;

            // save sensor
            DataEEPROM.SensorInfoBlock buf = new DataEEPROM.SensorInfoBlock();

            buf.index = node.Index;
            // Five slots of 0xFF. The loop below fills the first slots with the node's sensor
            // types.
            buf.Sensors = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
            buf.SensorName = node.Name;
            buf.PositionCode = node.PositionCode;
            buf.LocationCode = node.LocationCode;
            // The version is packed as major×10+minor. Example: 2.3 is stored as 23.
            buf.NodeVersion = (byte)(node.Version[0] * 10 + node.Version[1]);

            byte i = 0;
            foreach (Sensor sensor in node.Sensors)
            {
                // A node can have at most five sensors here, one for each slot.
                buf.Sensors[i] = (byte)sensor.SensorType;
               i++;
            }

            // The block is written at the node's own index, the same index that ParseUSBData reads
            // it back from.
            cmdData = DataEEPROM.cmdInfoWrite(buf);
            snpData = SNP.packing(SNP.Address.EEPROMData, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
            USBSend(snpData);
        }
        /// <summary>
        /// Copies the network form into the WizNet settings and starts the WriteWNEthernet
        /// sequence from its first step. A port that is not a number from 0 to 65535 turns red
        /// and nothing is written.
        /// </summary>
        private void SaveNetworkSettings()
        {
            ushort port;
            // Example: "55555" parses, while "70000" or an empty box fails and stops the save.
            if (!ushort.TryParse(txtSensorServerPort.Text, out port))
            {
                txtSensorServerPort.BackColor = Color.Red;
                MessageBox.Show("Please enter the port as a number from 0 to 65535", "Note", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            txtSensorServerPort.BackColor = Color.White;
            // The header buttons stay hidden during the write sequence. The Summary case of
            // WizardActions shows them again.
            btnShowTools.Hide();
            btnSummary.Hide();
            // The wait panel stays in front until the Save step switches to the summary.
            pInit.BringToFront();
            pInit.Show();
            labelInitText.Text = "Please wait while the network settings are being saved";
            labelInitTitle.Text = "";

            // The server host is written as typed.
            WizNet.REMOTE_HOST = txtSensorServerHost.Text;
            WizNet.REMOTE_PORT = port;
            if (radioDHCP.Checked)
            {
                WizNet.IP_METHOD = WizNet.ObtainIPMethod.DHCP;
                // Progress maximum for the write steps: 10 for DHCP, 18 when the four static
                // address steps are added.
                progressInit.Maximum = 10;
            }
            else
            {
                WizNet.IP_METHOD = WizNet.ObtainIPMethod.Static;
                // The four static values are copied only in static mode. With DHCP, WizNet keeps
                // whatever values it held.
                WizNet.LOCAL_IP_ADDRESS = txtIP.Text;
                WizNet.SUBNET_MASK = txtSubnet.Text;
                WizNet.GATEWAY = txtGateway.Text;
                WizNet.DNS_SERVER = txtDNS.Text;
                progressInit.Maximum = 18;
            }

            prevAppState = appState;
            appState = APP_STATES.WriteWNEthernet;
            // Resetting WizNetState makes the first SNGRequests call run the Idle step.
            WizNetState = WIZNET_STATES.Idle;
            progressInit.Value = 0;
            // This call runs only the first step. Module replies in ParseUSBData start each later
            // step.
            SNGRequests();
        }
        private void btnNetworkSettingsContinue_Click(object sender, EventArgs e)
        {
            SaveNetworkSettings();
        }
        private void btnSensorCheckContinue_Click(object sender, EventArgs e)
        {
            if (sng.InterfaceType == SensorNetworkGateway.INTERFACE_TYPES.SimCom900)
            {       // move to summary window
                // prevAppState is left unchanged, so Back from the summary returns to the step
                // before the live view.
                appState = APP_STATES.Summary;
                WizardActions();
            }
            else
            {
                appState = APP_STATES.Summary;
                WizNetState = WIZNET_STATES.Idle;
                // SNGRequests has no case for Summary, so it sends nothing here. Resetting
                // WizNetState only prepares the next write sequence.
                SNGRequests();
                WizardActions();
            }
        }
        /// <summary>
        /// Adds one line at the top of the live data grid for each sensor frame, so the newest
        /// frame is first. The values are read at fixed offsets of the raw frame: counter A as a
        /// little-endian ushort at 14 with a status byte at 16, counter B at 17 with a status byte
        /// at 19, and contact pairs at 16/17, 18/19, 20/21 and 22/23.
        /// </summary>
        private void updateSensorCheck(ref Node node)
        {
            int index = 0;
            // Inserting at index 0 pushes older frames down.
            gridSensorCheck.Rows.Insert(index, 1);
            // The time is when the PC handled the frame, not a time sent by the gateway.
            gridSensorCheck["time", index].Value = DateTime.Now.ToString();
            gridSensorCheck["node", index].Value = BitConverter.ToString(node.HardwareID);
            gridSensorCheck["sensor", index].Value = node.Name;
            gridSensorCheck["position", index].Value = node.PositionCode;

            string readings = "";

            // One line is added per sensor of the node, in the order of node.Sensors.
            foreach(Sensor sensor in node.Sensors)
            {
                switch (sensor.SensorType)
                {
                    case Sensor.SENSOR_TYPES.Counter_A:
                        // Example: bytes 0x10 and 0x00 at offsets 14 and 15 are shown as "Counter
                        // A: 16".
                        readings += "Counter A: " + BitConverter.ToUInt16(node.LAST_DATA, 14).ToString();
                        // A non-zero status byte is shown in hex after the count. Example: 0x05
                        // appears as " - 0x05".
                        if (node.LAST_DATA[16] > 0)
                        {
                            readings += " - 0x" + node.LAST_DATA[16].ToString("X2");
                        }
                        readings += Environment.NewLine;
                        break;
                    case Sensor.SENSOR_TYPES.Counter_B:
                        // Counter B reads offsets 17 to 19, which overlap the contact pairs. The
                        // node's sensor types decide which reading is shown.
                        readings += "Counter B: " + BitConverter.ToUInt16(node.LAST_DATA, 17).ToString();
                        if (node.LAST_DATA[19] > 0)
                        {
                            readings += " - 0x" + node.LAST_DATA[19].ToString("X2");
                        }
                        readings += Environment.NewLine;
                        break;
                    case Sensor.SENSOR_TYPES.In_Out:
                        // In_Out uses the same offsets as Counter A, 14 for the count and 16 for
                        // the status byte.
                        readings += "Counter : " + BitConverter.ToUInt16(node.LAST_DATA, 14);
                        if (node.LAST_DATA[16] > 0)
                        {
                            readings += " - 0x" + node.LAST_DATA[16].ToString("X2");
                        }
                        readings += Environment.NewLine;
                        break;
                    case Sensor.SENSOR_TYPES.Contact:
                        // Each contact line shows two raw bytes in decimal. Example: bytes 1 and 0
                        // are shown as "1 - 0".
                        readings += "Contact : " + node.LAST_DATA[16];
                        readings += " - " + node.LAST_DATA[17];
                        readings += Environment.NewLine;
                        break;
                    case Sensor.SENSOR_TYPES.Contact1:
                        readings += "Contact 1 : " + node.LAST_DATA[16];
                        readings += " - " + node.LAST_DATA[17];
                        readings += Environment.NewLine;
                        break;
                    case Sensor.SENSOR_TYPES.Contact2:
                        readings += "Contact 2 : " + node.LAST_DATA[18];
                        readings += " - " + node.LAST_DATA[19];
                        readings += Environment.NewLine;
                        break;
                    case Sensor.SENSOR_TYPES.Contact3:
                        readings += "Contact 3 : " + node.LAST_DATA[20];
                        readings += " - " + node.LAST_DATA[21];
                        readings += Environment.NewLine;
                        break;
                    case Sensor.SENSOR_TYPES.Contact4:
                        readings += "Contact 4 : " + node.LAST_DATA[22];
                        readings += " - " + node.LAST_DATA[23];
                        readings += Environment.NewLine;
                        break;
                    // Temp_Bat sensors add no line.
                    case Sensor.SENSOR_TYPES.Temp_Bat:
                        break;

                }

            }

            // A new text cell replaces the existing one, so its value is set without a type
            // conversion.
            DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
            // TrimEnd removes the newline after the last reading.
            cell.Value = readings.TrimEnd();

            gridSensorCheck["data", index] = cell;

            // The icon follows this frame's RSSI, not the node's registration RSSI.
            DataGridViewImageCell cell2 = (DataGridViewImageCell)gridSensorCheck["signal", index];
            // Byte 13 of the sensor frame is the RSSI used to pick the signal icon.
            cell2.Value = signalIcon(node.LAST_DATA[13]);
        }

        // Summary
        private void updateSummary()
        {
            // The grid is rebuilt from sng and WizNet each time it is shown.
            gridSummary.Rows.Clear();
            addSummeryRow("SNG Version", String.Format("{0}.{1}.{2}", sng.Version[0], sng.Version[1], sng.Version[2]));
            // Example: a write pointer of 32 is shown as "0x0020 - 32".
            addSummeryRow("SNG write pointer", String.Format("0x{0:x4} - {1}", sng.WritePointer, sng.WritePointer));
            addSummeryRow("SNG Ethernet read pointer", String.Format("0x{0:x4} - {1}", sng.ReadPointerEthernet, sng.ReadPointerEthernet));
            addSummeryRow("SNG USB read pointer", String.Format("0x{0:x4} - {1}", sng.ReadPointerUSB, sng.ReadPointerUSB));
            // InfoSize counts 32-byte blocks. Example: 32 blocks are shown as 1024 Bytes.
            addSummeryRow("SNG Info size", String.Format("{0} Bytes", sng.InfoSize * 32));
            addSummeryRow("SNG Hardware ID", BitConverter.ToString(sng.Hardware_ID));
            addSummeryRow("Maximum Nodes", sng.MaxNodes.ToString());
            addSummeryRow("Free Nodes", sng.FreeNodes.ToString());
            // Mobile gateways show the settings held in sng, and the other interfaces show the
            // WizNet settings.
            if (sng.InterfaceType == SensorNetworkGateway.INTERFACE_TYPES.SimCom900)
            {
                addSummeryRow("Mobile APN", sng.APN);
                addSummeryRow("Mobile SIM Pin", sng.SIMPin);
                addSummeryRow("SensorServer Host", sng.SensorServerHost);
                addSummeryRow("SensorServer Port", sng.SensorServerPort.ToString());
            }
            else
            {
                addSummeryRow("SensorServer Host", WizNet.REMOTE_HOST);
                addSummeryRow("SensorServer Port", WizNet.REMOTE_PORT.ToString());
                addSummeryRow("IP Address", WizNet.LOCAL_IP_ADDRESS);
                addSummeryRow("Subnet Mask", WizNet.SUBNET_MASK);
                addSummeryRow("Gateway", WizNet.GATEWAY);
                addSummeryRow("DNS Server", WizNet.DNS_SERVER);
            }
            foreach (Node node in sng.Nodes)
            {
                if (node.Active)
                {
                    // Example: for node 3 every row label starts with "Node 3: ".
                    string index = String.Format("Node {0}: ", node.Index);
                    addSummeryRow(index + "Hardware ID", BitConverter.ToString(node.HardwareID));
                    addSummeryRow(index + "Version", String.Format("{0}.{1}", node.Version[0], node.Version[1]));
                    string sensorTypes = "";
                    foreach (Sensor sens in node.Sensors)
                    {
                        // Each type is followed by ", ", so the list keeps a trailing separator.
                        sensorTypes += sens.SensorType +", ";
                    }
                    // Example: a node with two sensors shows both type names, each followed by ",
                    // ".
                    addSummeryRow(index + "Sensor Types", sensorTypes);
                    addSummeryRow(index + "Name", node.Name);
                    addSummeryRow(index + "Position Code", node.PositionCode);
                    addSummeryRow(index + "Location Code", node.LocationCode);
                }

            }
        }
        /// <summary>
        /// Appends one property/value row and returns its index.
        /// </summary>
        private int addSummeryRow(string property, string value)
        {
            // Rows.Add returns the index of the new row, which addresses its two cells.
            int index = gridSummary.Rows.Add();
            gridSummary["property", index].Value = property;
            gridSummary["value", index].Value = value;
            return index;
        }

        private void btnFactoryReset_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Are you sure you want to reset the SNG to factory defauls?\nThis will remove all data and sensors from the SNG.", "Factory Reset", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            // Any answer other than Yes leaves the gateway unchanged.
            if (dialogResult == DialogResult.Yes)
            {
                FactoryReset();
            }
        }

        private void radioDHCP_CheckedChanged(object sender, EventArgs e)
        {
            // The event fires on both check and uncheck, so choosing Static enables the fields
            // again.
            if (radioDHCP.Checked == true)
            {
                txtIP.Enabled = false;
                txtSubnet.Enabled = false;
                txtGateway.Enabled = false;
                txtDNS.Enabled = false;
            }
            else
            {
                txtIP.Enabled = true;
                txtSubnet.Enabled = true;
                txtGateway.Enabled = true;
                txtDNS.Enabled = true;
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void btnAutoNetworkNo_Click(object sender, EventArgs e)
        {
            // The user fills in the network settings by hand.
            prevAppState = appState;
            appState = APP_STATES.NetworkSettings;
            WizardActions();
        }

        /// <summary>
        /// Shows the wait panel before the blocking network probe below.
        /// </summary>
        private void btnAutoNetworkYes_Click(object sender, EventArgs e)
        {
            // The wait panel is set up before the probe, which blocks the UI thread.
            pInit.BringToFront();
            pInit.Show();
            labelInitText.Text = "Determing network settings";
            labelInitTitle.Text = "";

            AutoNetworkSettings();
        }
        /// <summary>
        /// Finds this PC's LAN address and checks for a server on TCP 55555 on it. If found, the
        /// gateway is set to DHCP with this PC as the remote host. Any failure falls back to the
        /// manual network settings step.
        /// </summary>
        private void AutoNetworkSettings()
        {

            // get local IP Host
            IPAddress iPHost;
            try
            {
                // Connecting a UDP socket sends no packet. It only makes Windows choose the local
                // interface that would reach that host, and the local endpoint then gives this
                // PC's address.
                using (UdpClient u = new UdpClient("www.google.com", 53))
                {
                    iPHost = ((IPEndPoint)u.Client.LocalEndPoint).Address;
                    u.Close();
                }
            }
            catch (Exception)
            {
                // Without a local address the probe cannot run, so the manual settings step
                // follows.
                MessageBox.Show("Unable to determine local IP Address\r\nPlease setup the network settings manually", "Note", MessageBoxButtons.OK, MessageBoxIcon.Information);
                prevAppState = appState;
                appState = APP_STATES.NetworkSettings;
                WizardActions();
                // Each failure path returns right after switching the step.
                return;
            }

            // test if tcp 55555 available
            TcpClient test = new TcpClient();
            try 
            { 
                // The connect blocks the UI thread until it succeeds or fails.
                test.Connect(new IPEndPoint(iPHost, 55555));
                // The connection is closed at once. It only shows that something accepts
                // connections on that port.
                test.Close();
            }
            catch (SocketException) 
            {
                test.Close();
                // On refusal or timeout the user gets the manual settings step.
                MessageBox.Show("The SNG Tool is unable to connect your PELMERIX Server\r\nPlease setup the network settings manually", "Note", MessageBoxButtons.OK, MessageBoxIcon.Information);
                prevAppState = appState;
                appState = APP_STATES.NetworkSettings;
                WizardActions();
                return;
            }
            // apply network settings
            WizNet.IP_METHOD = WizNet.ObtainIPMethod.DHCP;
            // Checking radioDHCP runs its handler, which disables the static fields.
            // SaveNetworkSettings reads this radio to choose DHCP.
            radioDHCP.Checked = true;
            WizNet.REMOTE_HOST = iPHost.ToString();
            WizNet.REMOTE_PORT = 55555;

            // The boxes are filled because SaveNetworkSettings reads the host and port from them,
            // not from WizNet.
            txtSensorServerHost.Text = iPHost.ToString();
            txtSensorServerPort.Text = "55555";

            // From here the normal write sequence runs, just as after a manual Finish.
            SaveNetworkSettings();
        }
        /// <summary>
        /// Empty APN or host fields, and a port that is not a number, are flagged red. The user may
        /// still continue with them blank after confirming. The PIN is stored without any check.
        /// </summary>
        private void btnMobileSettingsContinue_Click(object sender, EventArgs e)
        {
            bool validated = true;
            // The PIN is copied before any check, so it is kept even if the user cancels below.
            sng.SIMPin = txtMobilePin.Text;

            if (txtMobileAPN.Text == "")
            {
                validated = false;
                txtMobileAPN.BackColor = Color.Red;
            }
            else
            {
                txtMobileAPN.BackColor = Color.White;
                // Only a non-empty APN replaces the value in sng.
                sng.APN = txtMobileAPN.Text;
            }

            ushort port;
            if (!ushort.TryParse(txtMobileSensorServerPort1.Text, out port))
            {
                validated = false;
                txtMobileSensorServerPort1.BackColor = Color.Red;
            }
            else
            {
                txtMobileSensorServerPort1.BackColor = Color.White;
                // A valid port is stored at once, even if other fields fail.
                sng.SensorServerPort = port;
            }

            if (txtMobileSensorServerHost1.Text == "")
            {
                validated = false;
                txtMobileSensorServerHost1.BackColor = Color.Red;
            }
            else
            {
                txtMobileSensorServerHost1.BackColor = Color.White;
                sng.SensorServerHost = txtMobileSensorServerHost1.Text;
            }

            if (!validated)
            {       // asking to continue without some not needed fields
                // The dialog offers to go on with the flagged fields.
                DialogResult res = MessageBox.Show("Not all required fields are entered.\r\nDo you want leave them blank?", "Continue?", MessageBoxButtons.YesNo);
                if (res == DialogResult.Yes)
                {
                    // On Yes, the flagged fields keep whatever sng held before, because they were
                    // not copied from the boxes.
                    validated = true;
                }
            }

            if (validated)
            {       // all required info is entered
                // Answering No leaves the panel open with the red fields showing.
                SaveMobileSettings();
            }
        }
        /// <summary>
        /// Writes mobile settings into info blocks 16, 17 and 18 as 32-byte pages. Byte 0 is 0x02
        /// and byte 1 is the sub-type (0x02 APN, 0x01 PIN and port, 0x03 host), with the text from
        /// byte 2. ParseUSBData reads them back at these positions.
        /// </summary>
        private void SaveMobileSettings()
        {
            // Each block is a fresh zeroed 32-byte page, so text shorter than its field leaves
            // zeros after it.
            byte[] data = new byte[32];
            data[0] = 0x02;         // type of data = configuration fields
            data[1] = 0x02;         // mobile Gateway related

            byte[] buff;
            // Example: a 29-character APN fills bytes 2 to 30 and leaves byte 31 at zero.
            buff = System.Text.Encoding.ASCII.GetBytes(sng.APN);
            buff.CopyTo(data, 2);

            // Block 16 holds the APN, which ParseUSBData recognises by sub-type 0x02.
            byte[] cmdData = DataEEPROM.cmdInfoWrite(16, ref data);
            byte[] snpData = SNP.packing(SNP.Address.EEPROMData, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
            USBSend(snpData);


            data = new byte[32];
            data[0] = 0x02;
            data[1] = 0x01;

            // The PIN takes bytes 2 to 5, up to four characters.
            buff = System.Text.Encoding.ASCII.GetBytes(sng.SIMPin);
            buff.CopyTo(data, 2);
            // The port is stored as ASCII digits at bytes 6–10. Example: 55555 takes all five
            // bytes, and a shorter port leaves zeros after it.
            buff = System.Text.Encoding.ASCII.GetBytes(sng.SensorServerPort.ToString());
            buff.CopyTo(data, 6);

            // Block 17 holds the PIN and port under sub-type 0x01.
            cmdData = DataEEPROM.cmdInfoWrite(17, ref data);
            snpData = SNP.packing(SNP.Address.EEPROMData, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
            USBSend(snpData);

            data = new byte[32];
            data[0] = 0x02;
            data[1] = 0x03;

            buff = System.Text.Encoding.ASCII.GetBytes(sng.SensorServerHost);
            buff.CopyTo(data, 2);

            // Block 18 holds the server host under sub-type 0x03.
            cmdData = DataEEPROM.cmdInfoWrite(18, ref data);
            snpData = SNP.packing(SNP.Address.EEPROMData, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
            USBSend(snpData);

            // The interface is reset after all three blocks are written.
            cmdData = uP.cmdInterfaceReset();
            // The interface reset is queued after the three block writes.
            snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
            USBSend(snpData);

            // prevAppState keeps MobileSettings, so Back from the summary returns to this form.
            prevAppState = appState;
            appState = APP_STATES.Summary;
            WizardActions();

        }

        private void btnLiveData_Click(object sender, EventArgs e)
        {
            // prevAppState is not updated, so Back still leads to the step before the summary.
            appState = APP_STATES.CheckSensors;
            WizardActions();
            // SNGRequests switches the RF data to SNP mode for this step.
            SNGRequests();
        }

        #endregion

        /// <summary>
        /// Any EEPROM pointer that lies below InfoSize points into the info area, so it is moved to
        /// 32 and the pointer info is read again.
        /// </summary>
        private void pointerCheck()
        {
            byte[] cmdData;
            byte[] snpData;
            // Example: with InfoSize 32 and an Ethernet read pointer of 10, the pointer is set to
            // 32.
            if (sng.ReadPointerEthernet < sng.InfoSize)
            {
                cmdData = uP.cmdSetGetETHPointer(32);
                snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                USBSend(snpData);
            }
            if (sng.ReadPointerUSB < sng.InfoSize)
            {
                cmdData = uP.cmdSetGetUSBPointer(32);
                snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                USBSend(snpData);
            }
            if (sng.WritePointer < sng.InfoSize)
            {
                cmdData = uP.cmdSetPutPointer(32);
                snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                USBSend(snpData);
            }
            // The pointer info is read again whether or not a pointer was changed, so sng gets the
            // gateway's current values.
            cmdData = uP.cmdDataEEPROMReadInfo();
            snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
            USBSend(snpData);
        }
        /// <summary>
        /// Runs pointerCheck, then offers a firmware update when the version is below the
        /// threshold for this interface and RF band. If the user accepts, the gateway enters
        /// programmer mode and the matching flasher from the working folder runs while the UI waits
        /// for it. Otherwise the wizard starts at WizardInit.
        /// </summary>
        private void firmwareCheck()
        {
            // pointerCheck uses the pointers and InfoSize from the pointer reply of the initial
            // read.
            pointerCheck();
            // This notice appears for v1.5.6 on any interface, before the threshold checks.
            if (sng.Version[0] == 1 && sng.Version[1] == 5 && sng.Version[2] == 6) // recommend to udate
            {
                MessageBox.Show("We highly recommend to update this firmware version (v1.5.6) of the SNG", "Firmware update", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Mobile gateways are compared with 2.5.1, and the other interfaces with 1.6.0.
            if (sng.InterfaceType == SensorNetworkGateway.INTERFACE_TYPES.SimCom900)
            {
                if (sng.RFType == SensorNetworkGateway.RF_TYPES.MRF868Mhz)
                {
                    // The version is compared as a whole, major first, against the threshold.
                    if (new Version(sng.Version[0], sng.Version[1], sng.Version[2]) < new Version(2, 5, 1))     // upgrade needed
                    {
                        // Declining leaves the firmware as it is and falls through to the wizard
                        // start.
                        DialogResult dialogResult = MessageBox.Show("Do you want to upgrade the SNG firmware", "Firmware update", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dialogResult == DialogResult.Yes)
                        {
                            this.lblHeaderTitle.Text = "Update SNG3G 868";
                            enterBootMode();
                            Process flashProcess = Process.Start("SNG3G868v2.5.1.exe");
                            // WaitForExit blocks the UI thread until the flasher closes.
                            flashProcess.WaitForExit();
                            // Returning here skips the move to the wizard start. The gateway is in
                            // programmer mode at this point.
                            return;
                        }
                    }
                }
                else if (sng.RFType == SensorNetworkGateway.RF_TYPES.MRF915Mhz)
                {
                    // The 915 MHz mobile gateways use the same threshold as the 868 MHz ones but a
                    // different flasher.
                    if (new Version(sng.Version[0], sng.Version[1], sng.Version[2]) < new Version(2, 5, 1))     // upgrade needed
                    {
                        DialogResult dialogResult = MessageBox.Show("Do you want to upgrade the SNG firmware", "Firmware update", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dialogResult == DialogResult.Yes)
                        {
                            lblHeaderTitle.Text = "Update SNG3G 915";
                            enterBootMode();
                            Process flashProcess = Process.Start("SNG3G915v2.5.1.exe");
                            flashProcess.WaitForExit();
                            return;
                        }
                    }
                }
            }
            else
            {
                if (sng.RFType == SensorNetworkGateway.RF_TYPES.MRF868Mhz)
                {
                    // Example: v1.5.9 is below 1.6.0 and gets the offer, while v1.6.0 does not.
                    if (new Version(sng.Version[0], sng.Version[1], sng.Version[2]) < new Version(1, 6, 0))     // upgrade needed
                    {
                        DialogResult dialogResult = MessageBox.Show("Do you want to upgrade the SNG firmware", "Firmware update", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dialogResult == DialogResult.Yes)
                        {
                            // Before v1.5.6 is flashed, the info page count and all three pointers
                            // are set to 32. The 1 s pause gives the gateway time before the reset
                            // into programmer mode.
                            if (sng.Version[0] == 1 && sng.Version[1] == 5 && sng.Version[2] == 6) //requires update of info pointers
                            {
                                byte[] cmdData;
                                byte[] snpData;

                                // The same settings as the Reset Pointers tool, sent before the
                                // reset into programmer mode.
                                cmdData = uP.cmdSetInfonPages(32);
                                snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                                USBSend(snpData);

                                cmdData = uP.cmdSetPutPointer(32);
                                snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                                USBSend(snpData);

                                cmdData = uP.cmdSetGetETHPointer(32);
                                snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                                USBSend(snpData);

                                cmdData = uP.cmdSetGetUSBPointer(32);
                                snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                                USBSend(snpData);
                                // Sleep blocks the UI thread for the full second.
                                System.Threading.Thread.Sleep(1000);
                            }
                            lblHeaderTitle.Text = "Update SNG10E 868";
                            enterBootMode();
                            Process flashProcess = Process.Start("SNG10E868v1.6.0.exe");
                            flashProcess.WaitForExit();
                            return;
                        }
                    }
                }
                else if (sng.RFType == SensorNetworkGateway.RF_TYPES.MRF915Mhz)
                {
                    if (new Version(sng.Version[0], sng.Version[1], sng.Version[2]) < new Version(1, 6, 0))     // upgrade needed
                    {
                        DialogResult dialogResult = MessageBox.Show("Do you want to upgrade the SNG firmware", "Firmware update", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dialogResult == DialogResult.Yes)
                        {
                            if (sng.Version[0] == 1 && sng.Version[1] == 5 && sng.Version[2] == 6) //requires update of info pointers
                            {
                                byte[] cmdData;
                                byte[] snpData;

                                cmdData = uP.cmdSetInfonPages(32);
                                snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                                USBSend(snpData);

                                cmdData = uP.cmdSetPutPointer(32);
                                snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                                USBSend(snpData);

                                cmdData = uP.cmdSetGetETHPointer(32);
                                snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                                USBSend(snpData);

                                cmdData = uP.cmdSetGetUSBPointer(32);
                                snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                                USBSend(snpData);
                                System.Threading.Thread.Sleep(1000);
                            }
                            lblHeaderTitle.Text = "Update SNG10E 915";
                            enterBootMode();
                            Process flashProcess = Process.Start("SNG10E915v1.6.0.exe");
                            flashProcess.WaitForExit();
                            return;
                        }
                    }
                }
            }

            // Reached when no update is needed, when the user declines, or when the RF type is
            // neither of the two listed.
            prevAppState = appState;
            appState = APP_STATES.WizardInit;
            WizardActions();
        }

        private void btnShowTools_Click(object sender, EventArgs e)
        {
            // The tools panel covers the current panel, and appState stays as it was.
            pTools.BringToFront();
            pTools.Show();
        }

        private void btnHideTools_Click(object sender, EventArgs e)
        {
            // Hiding the panel uncovers whichever panel was beneath it.
            pTools.Hide();
        }

        /// <summary>
        /// Sets the info page count and all three EEPROM pointers to 32, then reads the pointer
        /// info back so the summary values are current.
        /// </summary>
        private void btnToolsResetPointers_Click(object sender, EventArgs e)
        {
            // Unlike pointerCheck, this resets every pointer whatever its current value.
            byte[] cmdData = uP.cmdSetInfonPages(32);
            byte[] snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
            USBSend(snpData);
            cmdData = uP.cmdSetPutPointer(32);
            snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
            USBSend(snpData);
            cmdData = uP.cmdSetGetETHPointer(32);
            snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
            USBSend(snpData);
            cmdData = uP.cmdSetGetUSBPointer(32);
            snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
            USBSend(snpData);

            // read info
            cmdData = uP.cmdDataEEPROMReadInfo();
            snpData = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
            USBSend(snpData);

        }

        /// <summary>
        /// Replays both the panel and the USB commands of the previous step, so settings such as
        /// the RF data mode are restored.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Back switches to prevAppState without saving the current step, so a second Back does
            // not come back here.
            appState = prevAppState;
            WizardActions();
            SNGRequests();
        }

        /// <summary>
        /// Sends one read per call. Pages below InfoSize are read as info blocks and later pages as
        /// data, up to page 65534. At 65535 the file is closed and the previous step is restored.
        /// The next call comes from the reply handler in ParseUSBData.
        /// </summary>
        private void memoryDump()
        {
            byte[] cmdData;
            byte[] snpData;
            // Example: with InfoSize 32, pages 0 to 31 are read as info blocks and page 32 is the
            // first data read.
            if (memoryDumpPointer < sng.InfoSize)
            {
                cmdData = DataEEPROM.cmdInfoRead(memoryDumpPointer);
                snpData = SNP.packing(SNP.Address.EEPROMData, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                USBSend(snpData);

            }
            else if (memoryDumpPointer < 65535)
            {
                // Data pages follow the info area up to page 65534.
                cmdData = DataEEPROM.cmdDataRead(memoryDumpPointer);
                snpData = SNP.packing(SNP.Address.EEPROMData, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref cmdData);
                USBSend(snpData);
            }
            else
            {       // Finished
                // Resetting the pointer lets the next dump start from page 0.
                memoryDumpPointer = 0;
                // WizardActions is not called, so hiding pInit uncovers whichever panel lay
                // beneath it.
                appState = prevAppState;
                memoryDumpFile.Close();
                pInit.Hide();
                btnShowTools.Show();
                btnSummary.Show();
                return;
            }
            // The pointer is a ushort and the dump stops at 65535, so it never wraps.
            memoryDumpPointer++;
            // The bar follows the pointer within the Maximum of 65535 set in btnSaveMemory_Click.
            progressInit.Value = memoryDumpPointer;
        }
        /// <summary>
        /// Next page to read during a memory dump, reset to 0 at the start and at the end.
        /// </summary>
        ushort memoryDumpPointer = 0;
        /// <summary>
        /// Opened in btnSaveMemory_Click and closed when the dump finishes. Only its BaseStream is
        /// written.
        /// </summary>
        StreamWriter memoryDumpFile;
        private void btnSaveMemory_Click(object sender, EventArgs e)
        {
            
            // Every dump starts at page 0.
            memoryDumpPointer = 0;
            // Setting MemoryDump first makes ParseUSBData write the replies to the file.
            appState = APP_STATES.MemoryDump;
            // The dump file is named from the gateway hardware ID with a .SNG extension, in the
            // current working folder. An existing file of that name is overwritten.
            memoryDumpFile = new StreamWriter(BitConverter.ToString(sng.Hardware_ID) + ".SNG");
            // The first request is sent before the progress panel is set up. Every later request
            // is sent from the reply handler.
            memoryDump();
            // The wait panel shows the dump progress.
            pInit.BringToFront();
            pInit.Show();
            labelInitTitle.Text = "";
            progressInit.Minimum = 0;
            // The progress range matches the dump's page range.
            progressInit.Maximum = 65535;
            // The first request has already moved the pointer to 1.
            progressInit.Value = memoryDumpPointer;
            labelInitText.Text = "Please wait while the memory of the SNG is saved...";
            btnSummary.Hide();
            btnShowTools.Hide();
        }

        private void btnFirmwareUpgrade_Click(object sender, EventArgs e)
        {
            // Runs the same check as after the initial read, including pointerCheck. It ends at
            // WizardInit when nothing is flashed.
            firmwareCheck();
        }

        private void btnToolsFactoryReset_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Are you sure you want to reset the SNG to factory defauls?\nThis will remove all data and sensors from the SNG.", "Factory Reset", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (dialogResult == DialogResult.Yes)
            {
                FactoryReset();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed before the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // The collection is disposed before its unmanaged font memory is freed.
            if (disposing && privateFontCollection != null)
            {
                privateFontCollection.Dispose();
                privateFontCollection = null;
                // fontMemory is freed only when the collection existed, which matches the
                // allocation in loadFont.
                Marshal.FreeCoTaskMem(fontMemory);
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout. Every wizard panel shares the position (0, 96) and the size 688 by 372
        /// below the docked header, so BringToFront chooses the visible step. Fonts set here by
        /// family name are replaced with the embedded family in InitGUI.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSNGTool));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pSearchSensors = new System.Windows.Forms.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.btnSearchContinue = new System.Windows.Forms.Button();
            this.gridNewSensors = new System.Windows.Forms.DataGridView();
            this.lblSearchTitle = new System.Windows.Forms.Label();
            this.pHeader = new System.Windows.Forms.Panel();
            this.btnShowTools = new System.Windows.Forms.Button();
            this.btnSummary = new System.Windows.Forms.Button();
            this.lblHeaderTitle = new System.Windows.Forms.Label();
            this.pSensor = new System.Windows.Forms.Panel();
            this.lblOrFactoryReset = new System.Windows.Forms.Label();
            this.btnConnectSensorsNo = new System.Windows.Forms.Button();
            this.btnConnectSensorsYes = new System.Windows.Forms.Button();
            this.btnFactoryReset = new System.Windows.Forms.Button();
            this.labelRegisterSensors = new System.Windows.Forms.Label();
            this.labelNoSensorsRegistered = new System.Windows.Forms.Label();
            this.pIdentifySensors = new System.Windows.Forms.Panel();
            this.label24 = new System.Windows.Forms.Label();
            this.txtLocationCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnIdentifyContinue = new System.Windows.Forms.Button();
            this.lblIdentifyTitle = new System.Windows.Forms.Label();
            this.gridIdentifySensors = new System.Windows.Forms.DataGridView();
            this.pLocation = new System.Windows.Forms.Panel();
            this.txtLocationAddress = new System.Windows.Forms.TextBox();
            this.txtLocationZip = new System.Windows.Forms.TextBox();
            this.txtLocationCity = new System.Windows.Forms.TextBox();
            this.txtLocationCountry = new System.Windows.Forms.TextBox();
            this.txtLocationPhone = new System.Windows.Forms.TextBox();
            this.txtLocationMail = new System.Windows.Forms.TextBox();
            this.txtLocationComments = new System.Windows.Forms.TextBox();
            this.txtLocationName = new System.Windows.Forms.TextBox();
            this.lblLocationComments = new System.Windows.Forms.Label();
            this.lblLocationMail = new System.Windows.Forms.Label();
            this.lblLocationCountry = new System.Windows.Forms.Label();
            this.lblLocationZip = new System.Windows.Forms.Label();
            this.lblLocationPhone = new System.Windows.Forms.Label();
            this.lblLocationCity = new System.Windows.Forms.Label();
            this.lblLocationAddress = new System.Windows.Forms.Label();
            this.lblLocationName = new System.Windows.Forms.Label();
            this.txtLocationCode2 = new System.Windows.Forms.TextBox();
            this.lblLocationCode = new System.Windows.Forms.Label();
            this.btnLocationContinue = new System.Windows.Forms.Button();
            this.lblLocationTitle = new System.Windows.Forms.Label();
            this.pSensorCheck = new System.Windows.Forms.Panel();
            this.label23 = new System.Windows.Forms.Label();
            this.gridSensorCheck = new System.Windows.Forms.DataGridView();
            this.btnSensorCheckContinue = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.pNetworkSettings = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lblMAC = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDNS = new System.Windows.Forms.TextBox();
            this.txtSubnet = new System.Windows.Forms.TextBox();
            this.txtGateway = new System.Windows.Forms.TextBox();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.radioStatic = new System.Windows.Forms.RadioButton();
            this.radioDHCP = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtSensorServerPort = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSensorServerHost = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.btnNetworkSettingsContinue = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.pMobileNetwork = new System.Windows.Forms.Panel();
            this.label26 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtMobileAPN = new System.Windows.Forms.TextBox();
            this.txtMobilePin = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.txtMobileSensorServerPort1 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtMobileSensorServerHost1 = new System.Windows.Forms.TextBox();
            this.btnMobileSettingsContinue = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.pSensorServerCheck = new System.Windows.Forms.Panel();
            this.button3 = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.pFinished = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.pSummary = new System.Windows.Forms.Panel();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnLiveData = new System.Windows.Forms.Button();
            this.gridSummary = new System.Windows.Forms.DataGridView();
            this.label12 = new System.Windows.Forms.Label();
            this.pInit = new System.Windows.Forms.Panel();
            this.progressInit = new System.Windows.Forms.ProgressBar();
            this.labelInitText = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelInitTitle = new System.Windows.Forms.Label();
            this.pReplaceSensor = new System.Windows.Forms.Panel();
            this.button6 = new System.Windows.Forms.Button();
            this.dataGridView4 = new System.Windows.Forms.DataGridView();
            this.label20 = new System.Windows.Forms.Label();
            this.pIdle = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.pAutoNetwork = new System.Windows.Forms.Panel();
            this.label27 = new System.Windows.Forms.Label();
            this.btnAutoNetworkNo = new System.Windows.Forms.Button();
            this.btnAutoNetworkYes = new System.Windows.Forms.Button();
            this.lblAutNetworkNote = new System.Windows.Forms.Label();
            this.lblAutoNetwork = new System.Windows.Forms.Label();
            this.pTools = new System.Windows.Forms.Panel();
            this.btnSaveMemory = new System.Windows.Forms.Button();
            this.btnHideTools = new System.Windows.Forms.Button();
            this.btnToolsResetPointers = new System.Windows.Forms.Button();
            this.lblTitleToolsPanel = new System.Windows.Forms.Label();
            this.btnFirmwareUpgrade = new System.Windows.Forms.Button();
            this.label28 = new System.Windows.Forms.Label();
            this.btnToolsFactoryReset = new System.Windows.Forms.Button();
            this.pSearchSensors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridNewSensors)).BeginInit();
            this.pHeader.SuspendLayout();
            this.pSensor.SuspendLayout();
            this.pIdentifySensors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridIdentifySensors)).BeginInit();
            this.pLocation.SuspendLayout();
            this.pSensorCheck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSensorCheck)).BeginInit();
            this.pNetworkSettings.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pMobileNetwork.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.pSensorServerCheck.SuspendLayout();
            this.pFinished.SuspendLayout();
            this.pSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSummary)).BeginInit();
            this.pInit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pReplaceSensor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).BeginInit();
            this.pIdle.SuspendLayout();
            this.pAutoNetwork.SuspendLayout();
            this.pTools.SuspendLayout();
            this.SuspendLayout();
            // 
            // pSearchSensors
            // 
            this.pSearchSensors.BackColor = System.Drawing.Color.White;
            this.pSearchSensors.Controls.Add(this.label21);
            this.pSearchSensors.Controls.Add(this.btnSearchContinue);
            this.pSearchSensors.Controls.Add(this.gridNewSensors);
            this.pSearchSensors.Controls.Add(this.lblSearchTitle);
            this.pSearchSensors.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pSearchSensors.Location = new System.Drawing.Point(0, 96);
            this.pSearchSensors.Name = "pSearchSensors";
            this.pSearchSensors.Size = new System.Drawing.Size(688, 372);
            this.pSearchSensors.TabIndex = 1;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(24, 47);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(285, 283);
            this.label21.TabIndex = 5;
            this.label21.Text = "Please power on the new sensors to register them into the SNG.\r\n\r\nBy battery powered People Counters this can be done by placing the batteries into the Receiver (PRx)";
            // 
            // btnSearchContinue
            // 
            this.btnSearchContinue.BackColor = System.Drawing.Color.Lime;
            this.btnSearchContinue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearchContinue.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearchContinue.ForeColor = System.Drawing.Color.Black;
            this.btnSearchContinue.Location = new System.Drawing.Point(585, 337);
            this.btnSearchContinue.Name = "btnSearchContinue";
            this.btnSearchContinue.Size = new System.Drawing.Size(91, 28);
            this.btnSearchContinue.TabIndex = 0;
            this.btnSearchContinue.Text = "Continue";
            this.btnSearchContinue.UseVisualStyleBackColor = false;
            this.btnSearchContinue.Click += new System.EventHandler(this.btnSearchContinue_Click);
            // 
            // gridNewSensors
            // 
            this.gridNewSensors.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.gridNewSensors.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridNewSensors.Location = new System.Drawing.Point(318, 47);
            this.gridNewSensors.Name = "gridNewSensors";
            this.gridNewSensors.Size = new System.Drawing.Size(358, 283);
            this.gridNewSensors.TabIndex = 3;
            // 
            // lblSearchTitle
            // 
            this.lblSearchTitle.AutoSize = true;
            this.lblSearchTitle.Font = new System.Drawing.Font("Montserrat", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearchTitle.Location = new System.Drawing.Point(443, 11);
            this.lblSearchTitle.Name = "lblSearchTitle";
            this.lblSearchTitle.Size = new System.Drawing.Size(231, 22);
            this.lblSearchTitle.TabIndex = 2;
            this.lblSearchTitle.Text = "Searching for new Sensors...";
            // 
            // pHeader
            // 
            this.pHeader.BackColor = System.Drawing.Color.Black;
            this.pHeader.Controls.Add(this.btnShowTools);
            this.pHeader.Controls.Add(this.btnSummary);
            this.pHeader.Controls.Add(this.lblHeaderTitle);
            this.pHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pHeader.Location = new System.Drawing.Point(0, 0);
            this.pHeader.Name = "pHeader";
            this.pHeader.Size = new System.Drawing.Size(688, 96);
            this.pHeader.TabIndex = 4;
            // 
            // btnShowTools
            // 
            this.btnShowTools.BackColor = System.Drawing.Color.Black;
            this.btnShowTools.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnShowTools.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowTools.ForeColor = System.Drawing.Color.White;
            this.btnShowTools.Location = new System.Drawing.Point(601, 50);
            this.btnShowTools.Name = "btnShowTools";
            this.btnShowTools.Size = new System.Drawing.Size(87, 23);
            this.btnShowTools.TabIndex = 8;
            this.btnShowTools.Text = "Tools";
            this.btnShowTools.UseVisualStyleBackColor = false;
            this.btnShowTools.Visible = false;
            this.btnShowTools.Click += new System.EventHandler(this.btnShowTools_Click);
            // 
            // btnSummary
            // 
            this.btnSummary.BackColor = System.Drawing.Color.Black;
            this.btnSummary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSummary.ForeColor = System.Drawing.Color.White;
            this.btnSummary.Location = new System.Drawing.Point(601, 21);
            this.btnSummary.Name = "btnSummary";
            this.btnSummary.Size = new System.Drawing.Size(87, 23);
            this.btnSummary.TabIndex = 7;
            this.btnSummary.Text = "Summary";
            this.btnSummary.UseVisualStyleBackColor = false;
            this.btnSummary.Visible = false;
            this.btnSummary.Click += new System.EventHandler(this.btnSummary_Click);
            // 
            // lblHeaderTitle
            // 
            this.lblHeaderTitle.Font = new System.Drawing.Font("Montserrat", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeaderTitle.ForeColor = System.Drawing.Color.White;
            this.lblHeaderTitle.Location = new System.Drawing.Point(13, 38);
            this.lblHeaderTitle.Name = "lblHeaderTitle";
            this.lblHeaderTitle.Size = new System.Drawing.Size(662, 20);
            this.lblHeaderTitle.TabIndex = 6;
            this.lblHeaderTitle.Text = "SNG Connected";
            this.lblHeaderTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pSensor
            // 
            this.pSensor.BackColor = System.Drawing.Color.White;
            this.pSensor.Controls.Add(this.lblOrFactoryReset);
            this.pSensor.Controls.Add(this.btnConnectSensorsNo);
            this.pSensor.Controls.Add(this.btnConnectSensorsYes);
            this.pSensor.Controls.Add(this.btnFactoryReset);
            this.pSensor.Controls.Add(this.labelRegisterSensors);
            this.pSensor.Controls.Add(this.labelNoSensorsRegistered);
            this.pSensor.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pSensor.Location = new System.Drawing.Point(0, 96);
            this.pSensor.Name = "pSensor";
            this.pSensor.Size = new System.Drawing.Size(688, 372);
            this.pSensor.TabIndex = 4;
            // 
            // lblOrFactoryReset
            // 
            this.lblOrFactoryReset.AutoSize = true;
            this.lblOrFactoryReset.Font = new System.Drawing.Font("Montserrat", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrFactoryReset.Location = new System.Drawing.Point(284, 246);
            this.lblOrFactoryReset.Name = "lblOrFactoryReset";
            this.lblOrFactoryReset.Size = new System.Drawing.Size(121, 66);
            this.lblOrFactoryReset.TabIndex = 7;
            this.lblOrFactoryReset.Text = "Or \r\n\r\nFactory Reset";
            this.lblOrFactoryReset.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnConnectSensorsNo
            // 
            this.btnConnectSensorsNo.BackColor = System.Drawing.Color.DarkOrange;
            this.btnConnectSensorsNo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnConnectSensorsNo.Font = new System.Drawing.Font("Montserrat", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConnectSensorsNo.ForeColor = System.Drawing.Color.Black;
            this.btnConnectSensorsNo.Location = new System.Drawing.Point(345, 144);
            this.btnConnectSensorsNo.Name = "btnConnectSensorsNo";
            this.btnConnectSensorsNo.Size = new System.Drawing.Size(98, 35);
            this.btnConnectSensorsNo.TabIndex = 6;
            this.btnConnectSensorsNo.Text = "No";
            this.btnConnectSensorsNo.UseVisualStyleBackColor = false;
            this.btnConnectSensorsNo.Click += new System.EventHandler(this.btnConnectSensorsNo_Click);
            // 
            // btnConnectSensorsYes
            // 
            this.btnConnectSensorsYes.BackColor = System.Drawing.Color.Lime;
            this.btnConnectSensorsYes.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnConnectSensorsYes.Font = new System.Drawing.Font("Montserrat", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConnectSensorsYes.ForeColor = System.Drawing.Color.Black;
            this.btnConnectSensorsYes.Location = new System.Drawing.Point(246, 144);
            this.btnConnectSensorsYes.Name = "btnConnectSensorsYes";
            this.btnConnectSensorsYes.Size = new System.Drawing.Size(98, 35);
            this.btnConnectSensorsYes.TabIndex = 5;
            this.btnConnectSensorsYes.Text = "Yes";
            this.btnConnectSensorsYes.UseVisualStyleBackColor = false;
            this.btnConnectSensorsYes.Click += new System.EventHandler(this.btnConnectSensorsYes_Click);
            // 
            // btnFactoryReset
            // 
            this.btnFactoryReset.BackColor = System.Drawing.Color.DarkOrange;
            this.btnFactoryReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFactoryReset.ForeColor = System.Drawing.Color.Black;
            this.btnFactoryReset.Location = new System.Drawing.Point(293, 330);
            this.btnFactoryReset.Name = "btnFactoryReset";
            this.btnFactoryReset.Size = new System.Drawing.Size(102, 28);
            this.btnFactoryReset.TabIndex = 1;
            this.btnFactoryReset.Text = "Factory Reset";
            this.btnFactoryReset.UseVisualStyleBackColor = false;
            this.btnFactoryReset.Click += new System.EventHandler(this.btnFactoryReset_Click);
            // 
            // labelRegisterSensors
            // 
            this.labelRegisterSensors.AutoSize = true;
            this.labelRegisterSensors.Font = new System.Drawing.Font("Montserrat", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRegisterSensors.Location = new System.Drawing.Point(248, 104);
            this.labelRegisterSensors.Name = "labelRegisterSensors";
            this.labelRegisterSensors.Size = new System.Drawing.Size(193, 22);
            this.labelRegisterSensors.TabIndex = 4;
            this.labelRegisterSensors.Text = "Register new Sensors?";
            this.labelRegisterSensors.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelNoSensorsRegistered
            // 
            this.labelNoSensorsRegistered.AutoSize = true;
            this.labelNoSensorsRegistered.Font = new System.Drawing.Font("Montserrat", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNoSensorsRegistered.Location = new System.Drawing.Point(251, 57);
            this.labelNoSensorsRegistered.Name = "labelNoSensorsRegistered";
            this.labelNoSensorsRegistered.Size = new System.Drawing.Size(187, 22);
            this.labelNoSensorsRegistered.TabIndex = 3;
            this.labelNoSensorsRegistered.Text = "No Sensors registered";
            this.labelNoSensorsRegistered.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pIdentifySensors
            // 
            this.pIdentifySensors.Controls.Add(this.label24);
            this.pIdentifySensors.Controls.Add(this.txtLocationCode);
            this.pIdentifySensors.Controls.Add(this.label2);
            this.pIdentifySensors.Controls.Add(this.btnIdentifyContinue);
            this.pIdentifySensors.Controls.Add(this.lblIdentifyTitle);
            this.pIdentifySensors.Controls.Add(this.gridIdentifySensors);
            this.pIdentifySensors.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pIdentifySensors.Location = new System.Drawing.Point(0, 96);
            this.pIdentifySensors.Name = "pIdentifySensors";
            this.pIdentifySensors.Size = new System.Drawing.Size(688, 372);
            this.pIdentifySensors.TabIndex = 5;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(9, 266);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(151, 75);
            this.label24.TabIndex = 8;
            this.label24.Text = "Please use names and position codes corresponding to the position where the sensors are placed.\r\nFor example: Entrance";
            // 
            // txtLocationCode
            // 
            this.txtLocationCode.BackColor = System.Drawing.Color.White;
            this.txtLocationCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLocationCode.Font = new System.Drawing.Font("Montserrat", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLocationCode.Location = new System.Drawing.Point(15, 121);
            this.txtLocationCode.MaxLength = 8;
            this.txtLocationCode.Name = "txtLocationCode";
            this.txtLocationCode.Size = new System.Drawing.Size(121, 27);
            this.txtLocationCode.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Montserrat", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(13, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(147, 82);
            this.label2.TabIndex = 7;
            this.label2.Text = "The sensors are located on the Location with Location code:";
            // 
            // btnIdentifyContinue
            // 
            this.btnIdentifyContinue.BackColor = System.Drawing.Color.Lime;
            this.btnIdentifyContinue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnIdentifyContinue.ForeColor = System.Drawing.Color.Black;
            this.btnIdentifyContinue.Location = new System.Drawing.Point(585, 337);
            this.btnIdentifyContinue.Name = "btnIdentifyContinue";
            this.btnIdentifyContinue.Size = new System.Drawing.Size(91, 28);
            this.btnIdentifyContinue.TabIndex = 2;
            this.btnIdentifyContinue.Text = "Continue (Save)";
            this.btnIdentifyContinue.UseVisualStyleBackColor = false;
            this.btnIdentifyContinue.Click += new System.EventHandler(this.btnIdentifyContinue_Click);
            // 
            // lblIdentifyTitle
            // 
            this.lblIdentifyTitle.AutoSize = true;
            this.lblIdentifyTitle.Font = new System.Drawing.Font("Montserrat", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdentifyTitle.Location = new System.Drawing.Point(535, 11);
            this.lblIdentifyTitle.Name = "lblIdentifyTitle";
            this.lblIdentifyTitle.Size = new System.Drawing.Size(139, 22);
            this.lblIdentifyTitle.TabIndex = 5;
            this.lblIdentifyTitle.Text = "Identify Sensors";
            // 
            // gridIdentifySensors
            // 
            this.gridIdentifySensors.BackgroundColor = System.Drawing.Color.White;
            this.gridIdentifySensors.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridIdentifySensors.Location = new System.Drawing.Point(165, 45);
            this.gridIdentifySensors.Name = "gridIdentifySensors";
            this.gridIdentifySensors.Size = new System.Drawing.Size(511, 289);
            this.gridIdentifySensors.TabIndex = 1;
            // 
            // pLocation
            // 
            this.pLocation.Controls.Add(this.txtLocationAddress);
            this.pLocation.Controls.Add(this.txtLocationZip);
            this.pLocation.Controls.Add(this.txtLocationCity);
            this.pLocation.Controls.Add(this.txtLocationCountry);
            this.pLocation.Controls.Add(this.txtLocationPhone);
            this.pLocation.Controls.Add(this.txtLocationMail);
            this.pLocation.Controls.Add(this.txtLocationComments);
            this.pLocation.Controls.Add(this.txtLocationName);
            this.pLocation.Controls.Add(this.lblLocationComments);
            this.pLocation.Controls.Add(this.lblLocationMail);
            this.pLocation.Controls.Add(this.lblLocationCountry);
            this.pLocation.Controls.Add(this.lblLocationZip);
            this.pLocation.Controls.Add(this.lblLocationPhone);
            this.pLocation.Controls.Add(this.lblLocationCity);
            this.pLocation.Controls.Add(this.lblLocationAddress);
            this.pLocation.Controls.Add(this.lblLocationName);
            this.pLocation.Controls.Add(this.txtLocationCode2);
            this.pLocation.Controls.Add(this.lblLocationCode);
            this.pLocation.Controls.Add(this.btnLocationContinue);
            this.pLocation.Controls.Add(this.lblLocationTitle);
            this.pLocation.Location = new System.Drawing.Point(0, 96);
            this.pLocation.Name = "pLocation";
            this.pLocation.Size = new System.Drawing.Size(688, 372);
            this.pLocation.TabIndex = 6;
            // 
            // txtLocationAddress
            // 
            this.txtLocationAddress.Location = new System.Drawing.Point(318, 107);
            this.txtLocationAddress.Name = "txtLocationAddress";
            this.txtLocationAddress.Size = new System.Drawing.Size(132, 20);
            this.txtLocationAddress.TabIndex = 24;
            // 
            // txtLocationZip
            // 
            this.txtLocationZip.Location = new System.Drawing.Point(318, 133);
            this.txtLocationZip.Name = "txtLocationZip";
            this.txtLocationZip.Size = new System.Drawing.Size(132, 20);
            this.txtLocationZip.TabIndex = 23;
            // 
            // txtLocationCity
            // 
            this.txtLocationCity.Location = new System.Drawing.Point(318, 159);
            this.txtLocationCity.Name = "txtLocationCity";
            this.txtLocationCity.Size = new System.Drawing.Size(132, 20);
            this.txtLocationCity.TabIndex = 22;
            // 
            // txtLocationCountry
            // 
            this.txtLocationCountry.Location = new System.Drawing.Point(318, 185);
            this.txtLocationCountry.Name = "txtLocationCountry";
            this.txtLocationCountry.Size = new System.Drawing.Size(132, 20);
            this.txtLocationCountry.TabIndex = 21;
            // 
            // txtLocationPhone
            // 
            this.txtLocationPhone.Location = new System.Drawing.Point(518, 107);
            this.txtLocationPhone.Name = "txtLocationPhone";
            this.txtLocationPhone.Size = new System.Drawing.Size(132, 20);
            this.txtLocationPhone.TabIndex = 20;
            // 
            // txtLocationMail
            // 
            this.txtLocationMail.Location = new System.Drawing.Point(518, 132);
            this.txtLocationMail.Name = "txtLocationMail";
            this.txtLocationMail.Size = new System.Drawing.Size(132, 20);
            this.txtLocationMail.TabIndex = 19;
            // 
            // txtLocationComments
            // 
            this.txtLocationComments.Location = new System.Drawing.Point(518, 159);
            this.txtLocationComments.Multiline = true;
            this.txtLocationComments.Name = "txtLocationComments";
            this.txtLocationComments.Size = new System.Drawing.Size(132, 46);
            this.txtLocationComments.TabIndex = 18;
            // 
            // txtLocationName
            // 
            this.txtLocationName.Location = new System.Drawing.Point(318, 55);
            this.txtLocationName.Name = "txtLocationName";
            this.txtLocationName.Size = new System.Drawing.Size(132, 20);
            this.txtLocationName.TabIndex = 17;
            // 
            // lblLocationComments
            // 
            this.lblLocationComments.AutoSize = true;
            this.lblLocationComments.Location = new System.Drawing.Point(456, 162);
            this.lblLocationComments.Name = "lblLocationComments";
            this.lblLocationComments.Size = new System.Drawing.Size(56, 13);
            this.lblLocationComments.TabIndex = 16;
            this.lblLocationComments.Text = "Comments";
            // 
            // lblLocationMail
            // 
            this.lblLocationMail.AutoSize = true;
            this.lblLocationMail.Location = new System.Drawing.Point(456, 135);
            this.lblLocationMail.Name = "lblLocationMail";
            this.lblLocationMail.Size = new System.Drawing.Size(36, 13);
            this.lblLocationMail.TabIndex = 15;
            this.lblLocationMail.Text = "E-Mail";
            // 
            // lblLocationCountry
            // 
            this.lblLocationCountry.AutoSize = true;
            this.lblLocationCountry.Location = new System.Drawing.Point(269, 188);
            this.lblLocationCountry.Name = "lblLocationCountry";
            this.lblLocationCountry.Size = new System.Drawing.Size(43, 13);
            this.lblLocationCountry.TabIndex = 14;
            this.lblLocationCountry.Text = "Country";
            // 
            // lblLocationZip
            // 
            this.lblLocationZip.AutoSize = true;
            this.lblLocationZip.Location = new System.Drawing.Point(262, 135);
            this.lblLocationZip.Name = "lblLocationZip";
            this.lblLocationZip.Size = new System.Drawing.Size(50, 13);
            this.lblLocationZip.TabIndex = 13;
            this.lblLocationZip.Text = "Zip-Code";
            // 
            // lblLocationPhone
            // 
            this.lblLocationPhone.AutoSize = true;
            this.lblLocationPhone.Location = new System.Drawing.Point(456, 110);
            this.lblLocationPhone.Name = "lblLocationPhone";
            this.lblLocationPhone.Size = new System.Drawing.Size(38, 13);
            this.lblLocationPhone.TabIndex = 12;
            this.lblLocationPhone.Text = "Phone";
            // 
            // lblLocationCity
            // 
            this.lblLocationCity.AutoSize = true;
            this.lblLocationCity.Location = new System.Drawing.Point(288, 162);
            this.lblLocationCity.Name = "lblLocationCity";
            this.lblLocationCity.Size = new System.Drawing.Size(24, 13);
            this.lblLocationCity.TabIndex = 11;
            this.lblLocationCity.Text = "City";
            // 
            // lblLocationAddress
            // 
            this.lblLocationAddress.AutoSize = true;
            this.lblLocationAddress.Location = new System.Drawing.Point(267, 110);
            this.lblLocationAddress.Name = "lblLocationAddress";
            this.lblLocationAddress.Size = new System.Drawing.Size(45, 13);
            this.lblLocationAddress.TabIndex = 10;
            this.lblLocationAddress.Text = "Address";
            // 
            // lblLocationName
            // 
            this.lblLocationName.AutoSize = true;
            this.lblLocationName.Location = new System.Drawing.Point(277, 58);
            this.lblLocationName.Name = "lblLocationName";
            this.lblLocationName.Size = new System.Drawing.Size(35, 13);
            this.lblLocationName.TabIndex = 9;
            this.lblLocationName.Text = "Name";
            // 
            // txtLocationCode2
            // 
            this.txtLocationCode2.Location = new System.Drawing.Point(318, 81);
            this.txtLocationCode2.MaxLength = 8;
            this.txtLocationCode2.Name = "txtLocationCode2";
            this.txtLocationCode2.Size = new System.Drawing.Size(132, 20);
            this.txtLocationCode2.TabIndex = 8;
            // 
            // lblLocationCode
            // 
            this.lblLocationCode.AutoSize = true;
            this.lblLocationCode.Location = new System.Drawing.Point(236, 84);
            this.lblLocationCode.Name = "lblLocationCode";
            this.lblLocationCode.Size = new System.Drawing.Size(76, 13);
            this.lblLocationCode.TabIndex = 7;
            this.lblLocationCode.Text = "Location Code";
            // 
            // btnLocationContinue
            // 
            this.btnLocationContinue.Location = new System.Drawing.Point(601, 346);
            this.btnLocationContinue.Name = "btnLocationContinue";
            this.btnLocationContinue.Size = new System.Drawing.Size(75, 23);
            this.btnLocationContinue.TabIndex = 6;
            this.btnLocationContinue.Text = "Continue";
            this.btnLocationContinue.UseVisualStyleBackColor = true;
            this.btnLocationContinue.Click += new System.EventHandler(this.btnLocationContinue_Click);
            // 
            // lblLocationTitle
            // 
            this.lblLocationTitle.AutoSize = true;
            this.lblLocationTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocationTitle.Location = new System.Drawing.Point(501, 11);
            this.lblLocationTitle.Name = "lblLocationTitle";
            this.lblLocationTitle.Size = new System.Drawing.Size(175, 20);
            this.lblLocationTitle.TabIndex = 5;
            this.lblLocationTitle.Text = "Location Information";
            // 
            // pSensorCheck
            // 
            this.pSensorCheck.Controls.Add(this.label23);
            this.pSensorCheck.Controls.Add(this.gridSensorCheck);
            this.pSensorCheck.Controls.Add(this.btnSensorCheckContinue);
            this.pSensorCheck.Controls.Add(this.label4);
            this.pSensorCheck.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pSensorCheck.Location = new System.Drawing.Point(0, 96);
            this.pSensorCheck.Name = "pSensorCheck";
            this.pSensorCheck.Size = new System.Drawing.Size(688, 372);
            this.pSensorCheck.TabIndex = 7;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(12, 337);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(536, 23);
            this.label23.TabIndex = 9;
            this.label23.Text = "This window displays the wireless data sent from the sensor to the SNG";
            // 
            // gridSensorCheck
            // 
            this.gridSensorCheck.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSensorCheck.Location = new System.Drawing.Point(12, 47);
            this.gridSensorCheck.Name = "gridSensorCheck";
            this.gridSensorCheck.Size = new System.Drawing.Size(662, 282);
            this.gridSensorCheck.TabIndex = 0;
            // 
            // btnSensorCheckContinue
            // 
            this.btnSensorCheckContinue.BackColor = System.Drawing.Color.Lime;
            this.btnSensorCheckContinue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSensorCheckContinue.ForeColor = System.Drawing.Color.Black;
            this.btnSensorCheckContinue.Location = new System.Drawing.Point(585, 337);
            this.btnSensorCheckContinue.Name = "btnSensorCheckContinue";
            this.btnSensorCheckContinue.Size = new System.Drawing.Size(91, 28);
            this.btnSensorCheckContinue.TabIndex = 1;
            this.btnSensorCheckContinue.Text = "Back";
            this.btnSensorCheckContinue.UseVisualStyleBackColor = false;
            this.btnSensorCheckContinue.Click += new System.EventHandler(this.btnSensorCheckContinue_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Montserrat", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(473, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(201, 22);
            this.label4.TabIndex = 3;
            this.label4.Text = "Sensor Communication";
            // 
            // pNetworkSettings
            // 
            this.pNetworkSettings.Controls.Add(this.groupBox2);
            this.pNetworkSettings.Controls.Add(this.groupBox1);
            this.pNetworkSettings.Controls.Add(this.label25);
            this.pNetworkSettings.Controls.Add(this.btnNetworkSettingsContinue);
            this.pNetworkSettings.Controls.Add(this.label1);
            this.pNetworkSettings.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pNetworkSettings.Location = new System.Drawing.Point(0, 96);
            this.pNetworkSettings.Name = "pNetworkSettings";
            this.pNetworkSettings.Size = new System.Drawing.Size(688, 372);
            this.pNetworkSettings.TabIndex = 8;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblVersion);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.lblMAC);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtDNS);
            this.groupBox2.Controls.Add(this.txtSubnet);
            this.groupBox2.Controls.Add(this.txtGateway);
            this.groupBox2.Controls.Add(this.txtIP);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.radioStatic);
            this.groupBox2.Controls.Add(this.radioDHCP);
            this.groupBox2.Location = new System.Drawing.Point(293, 103);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(383, 228);
            this.groupBox2.TabIndex = 28;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "SNG Network Settings";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.ForeColor = System.Drawing.Color.Gray;
            this.lblVersion.Location = new System.Drawing.Point(96, 196);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(60, 15);
            this.lblVersion.TabIndex = 39;
            this.lblVersion.Text = "lblVersion";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.Gray;
            this.label22.Location = new System.Drawing.Point(22, 195);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(47, 15);
            this.label22.TabIndex = 38;
            this.label22.Text = "Version";
            // 
            // lblMAC
            // 
            this.lblMAC.AutoSize = true;
            this.lblMAC.ForeColor = System.Drawing.Color.Gray;
            this.lblMAC.Location = new System.Drawing.Point(96, 179);
            this.lblMAC.Name = "lblMAC";
            this.lblMAC.Size = new System.Drawing.Size(47, 15);
            this.lblMAC.TabIndex = 37;
            this.lblMAC.Text = "lblMAC";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Gray;
            this.label3.Location = new System.Drawing.Point(22, 179);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 15);
            this.label3.TabIndex = 36;
            this.label3.Text = "MAC";
            // 
            // txtDNS
            // 
            this.txtDNS.Location = new System.Drawing.Point(99, 155);
            this.txtDNS.Name = "txtDNS";
            this.txtDNS.Size = new System.Drawing.Size(148, 21);
            this.txtDNS.TabIndex = 31;
            // 
            // txtSubnet
            // 
            this.txtSubnet.Location = new System.Drawing.Point(99, 103);
            this.txtSubnet.Name = "txtSubnet";
            this.txtSubnet.Size = new System.Drawing.Size(148, 21);
            this.txtSubnet.TabIndex = 29;
            // 
            // txtGateway
            // 
            this.txtGateway.Location = new System.Drawing.Point(99, 129);
            this.txtGateway.Name = "txtGateway";
            this.txtGateway.Size = new System.Drawing.Size(148, 21);
            this.txtGateway.TabIndex = 30;
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(99, 77);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(148, 21);
            this.txtIP.TabIndex = 28;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(22, 158);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(70, 15);
            this.label10.TabIndex = 35;
            this.label10.Text = "DNS Server";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(22, 132);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(55, 15);
            this.label9.TabIndex = 34;
            this.label9.Text = "Gateway";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(22, 106);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(78, 15);
            this.label8.TabIndex = 33;
            this.label8.Text = "Subnet Mask";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(22, 80);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(64, 15);
            this.label7.TabIndex = 32;
            this.label7.Text = "IP Address";
            // 
            // radioStatic
            // 
            this.radioStatic.AutoSize = true;
            this.radioStatic.Location = new System.Drawing.Point(25, 43);
            this.radioStatic.Name = "radioStatic";
            this.radioStatic.Size = new System.Drawing.Size(179, 19);
            this.radioStatic.TabIndex = 27;
            this.radioStatic.TabStop = true;
            this.radioStatic.Text = "Use a static IP Configuration";
            this.radioStatic.UseVisualStyleBackColor = true;
            // 
            // radioDHCP
            // 
            this.radioDHCP.AutoSize = true;
            this.radioDHCP.Location = new System.Drawing.Point(25, 19);
            this.radioDHCP.Name = "radioDHCP";
            this.radioDHCP.Size = new System.Drawing.Size(301, 19);
            this.radioDHCP.TabIndex = 26;
            this.radioDHCP.TabStop = true;
            this.radioDHCP.Text = "Use DHCP to obtain IP configuration automatically";
            this.radioDHCP.UseVisualStyleBackColor = true;
            this.radioDHCP.CheckedChanged += new System.EventHandler(this.radioDHCP_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtSensorServerPort);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtSensorServerHost);
            this.groupBox1.Location = new System.Drawing.Point(293, 40);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(383, 57);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "PELMERIX Server";
            // 
            // txtSensorServerPort
            // 
            this.txtSensorServerPort.Location = new System.Drawing.Point(286, 20);
            this.txtSensorServerPort.MaxLength = 5;
            this.txtSensorServerPort.Name = "txtSensorServerPort";
            this.txtSensorServerPort.Size = new System.Drawing.Size(51, 21);
            this.txtSensorServerPort.TabIndex = 12;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(255, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 15);
            this.label6.TabIndex = 14;
            this.label6.Text = "port";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(22, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 15);
            this.label5.TabIndex = 13;
            this.label5.Text = "Server";
            // 
            // txtSensorServerHost
            // 
            this.txtSensorServerHost.Location = new System.Drawing.Point(99, 20);
            this.txtSensorServerHost.Name = "txtSensorServerHost";
            this.txtSensorServerHost.Size = new System.Drawing.Size(150, 21);
            this.txtSensorServerHost.TabIndex = 11;
            // 
            // label25
            // 
            this.label25.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(21, 47);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(261, 313);
            this.label25.TabIndex = 26;
            this.label25.Text = resources.GetString("label25.Text");
            // 
            // btnNetworkSettingsContinue
            // 
            this.btnNetworkSettingsContinue.BackColor = System.Drawing.Color.Lime;
            this.btnNetworkSettingsContinue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNetworkSettingsContinue.ForeColor = System.Drawing.Color.Black;
            this.btnNetworkSettingsContinue.Location = new System.Drawing.Point(585, 337);
            this.btnNetworkSettingsContinue.Name = "btnNetworkSettingsContinue";
            this.btnNetworkSettingsContinue.Size = new System.Drawing.Size(91, 28);
            this.btnNetworkSettingsContinue.TabIndex = 8;
            this.btnNetworkSettingsContinue.Text = "Finish";
            this.btnNetworkSettingsContinue.UseVisualStyleBackColor = false;
            this.btnNetworkSettingsContinue.Click += new System.EventHandler(this.btnNetworkSettingsContinue_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Montserrat", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(524, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(152, 22);
            this.label1.TabIndex = 3;
            this.label1.Text = "Network Settings";
            // 
            // pMobileNetwork
            // 
            this.pMobileNetwork.Controls.Add(this.label26);
            this.pMobileNetwork.Controls.Add(this.groupBox4);
            this.pMobileNetwork.Controls.Add(this.groupBox3);
            this.pMobileNetwork.Controls.Add(this.btnMobileSettingsContinue);
            this.pMobileNetwork.Controls.Add(this.label17);
            this.pMobileNetwork.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pMobileNetwork.Location = new System.Drawing.Point(0, 96);
            this.pMobileNetwork.Name = "pMobileNetwork";
            this.pMobileNetwork.Size = new System.Drawing.Size(688, 372);
            this.pMobileNetwork.TabIndex = 9;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(36, 38);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(261, 172);
            this.label26.TabIndex = 27;
            this.label26.Text = resources.GetString("label26.Text");
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.txtMobileAPN);
            this.groupBox4.Controls.Add(this.txtMobilePin);
            this.groupBox4.Location = new System.Drawing.Point(328, 116);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(348, 100);
            this.groupBox4.TabIndex = 23;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Mobile Network";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(31, 64);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(25, 15);
            this.label13.TabIndex = 22;
            this.label13.Text = "Pin";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(24, 40);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(32, 15);
            this.label14.TabIndex = 21;
            this.label14.Text = "APN";
            // 
            // txtMobileAPN
            // 
            this.txtMobileAPN.Location = new System.Drawing.Point(64, 35);
            this.txtMobileAPN.MaxLength = 29;
            this.txtMobileAPN.Name = "txtMobileAPN";
            this.txtMobileAPN.Size = new System.Drawing.Size(268, 21);
            this.txtMobileAPN.TabIndex = 24;
            // 
            // txtMobilePin
            // 
            this.txtMobilePin.Location = new System.Drawing.Point(64, 61);
            this.txtMobilePin.MaxLength = 4;
            this.txtMobilePin.Name = "txtMobilePin";
            this.txtMobilePin.Size = new System.Drawing.Size(48, 21);
            this.txtMobilePin.TabIndex = 25;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.textBox7);
            this.groupBox3.Controls.Add(this.textBox10);
            this.groupBox3.Controls.Add(this.txtMobileSensorServerPort1);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.txtMobileSensorServerHost1);
            this.groupBox3.Location = new System.Drawing.Point(328, 40);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(348, 61);
            this.groupBox3.TabIndex = 22;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "PELMERIX Server";
            // 
            // textBox7
            // 
            this.textBox7.Location = new System.Drawing.Point(281, 50);
            this.textBox7.MaxLength = 5;
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(51, 21);
            this.textBox7.TabIndex = 27;
            this.textBox7.Visible = false;
            // 
            // textBox10
            // 
            this.textBox10.Location = new System.Drawing.Point(96, 50);
            this.textBox10.MaxLength = 29;
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(148, 21);
            this.textBox10.TabIndex = 26;
            this.textBox10.Visible = false;
            // 
            // txtMobileSensorServerPort1
            // 
            this.txtMobileSensorServerPort1.Location = new System.Drawing.Point(281, 27);
            this.txtMobileSensorServerPort1.MaxLength = 5;
            this.txtMobileSensorServerPort1.Name = "txtMobileSensorServerPort1";
            this.txtMobileSensorServerPort1.Size = new System.Drawing.Size(51, 21);
            this.txtMobileSensorServerPort1.TabIndex = 23;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(250, 30);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(29, 15);
            this.label15.TabIndex = 24;
            this.label15.Text = "port";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(14, 30);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(42, 15);
            this.label16.TabIndex = 23;
            this.label16.Text = "Server";
            // 
            // txtMobileSensorServerHost1
            // 
            this.txtMobileSensorServerHost1.Location = new System.Drawing.Point(64, 27);
            this.txtMobileSensorServerHost1.MaxLength = 29;
            this.txtMobileSensorServerHost1.Name = "txtMobileSensorServerHost1";
            this.txtMobileSensorServerHost1.Size = new System.Drawing.Size(180, 21);
            this.txtMobileSensorServerHost1.TabIndex = 22;
            // 
            // btnMobileSettingsContinue
            // 
            this.btnMobileSettingsContinue.BackColor = System.Drawing.Color.Lime;
            this.btnMobileSettingsContinue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMobileSettingsContinue.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMobileSettingsContinue.ForeColor = System.Drawing.Color.Black;
            this.btnMobileSettingsContinue.Location = new System.Drawing.Point(585, 337);
            this.btnMobileSettingsContinue.Name = "btnMobileSettingsContinue";
            this.btnMobileSettingsContinue.Size = new System.Drawing.Size(91, 28);
            this.btnMobileSettingsContinue.TabIndex = 26;
            this.btnMobileSettingsContinue.Text = "Continue";
            this.btnMobileSettingsContinue.UseVisualStyleBackColor = false;
            this.btnMobileSettingsContinue.Click += new System.EventHandler(this.btnMobileSettingsContinue_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Montserrat", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(466, 11);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(210, 22);
            this.label17.TabIndex = 3;
            this.label17.Text = "Mobile Network Settings";
            // 
            // pSensorServerCheck
            // 
            this.pSensorServerCheck.Controls.Add(this.button3);
            this.pSensorServerCheck.Controls.Add(this.label11);
            this.pSensorServerCheck.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pSensorServerCheck.Location = new System.Drawing.Point(0, 96);
            this.pSensorServerCheck.Name = "pSensorServerCheck";
            this.pSensorServerCheck.Size = new System.Drawing.Size(688, 372);
            this.pSensorServerCheck.TabIndex = 10;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(601, 337);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 7;
            this.button3.Text = "Continue";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(430, 11);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(246, 20);
            this.label11.TabIndex = 3;
            this.label11.Text = "SensorServer Communication";
            // 
            // pFinished
            // 
            this.pFinished.Controls.Add(this.label18);
            this.pFinished.Location = new System.Drawing.Point(0, 96);
            this.pFinished.Name = "pFinished";
            this.pFinished.Size = new System.Drawing.Size(688, 372);
            this.pFinished.TabIndex = 11;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(212, 58);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(265, 20);
            this.label18.TabIndex = 3;
            this.label18.Text = "Gateway Configuration Finished";
            // 
            // pSummary
            // 
            this.pSummary.BackColor = System.Drawing.Color.Gainsboro;
            this.pSummary.Controls.Add(this.btnBack);
            this.pSummary.Controls.Add(this.btnExit);
            this.pSummary.Controls.Add(this.btnLiveData);
            this.pSummary.Controls.Add(this.gridSummary);
            this.pSummary.Controls.Add(this.label12);
            this.pSummary.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pSummary.Location = new System.Drawing.Point(0, 96);
            this.pSummary.Name = "pSummary";
            this.pSummary.Size = new System.Drawing.Size(688, 372);
            this.pSummary.TabIndex = 12;
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.MediumTurquoise;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.ForeColor = System.Drawing.Color.Black;
            this.btnBack.Location = new System.Drawing.Point(465, 337);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(102, 28);
            this.btnBack.TabIndex = 7;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Lime;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExit.ForeColor = System.Drawing.Color.Black;
            this.btnExit.Location = new System.Drawing.Point(573, 336);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(102, 28);
            this.btnExit.TabIndex = 0;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnLiveData
            // 
            this.btnLiveData.BackColor = System.Drawing.Color.MediumTurquoise;
            this.btnLiveData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLiveData.ForeColor = System.Drawing.Color.Black;
            this.btnLiveData.Location = new System.Drawing.Point(11, 336);
            this.btnLiveData.Name = "btnLiveData";
            this.btnLiveData.Size = new System.Drawing.Size(102, 28);
            this.btnLiveData.TabIndex = 6;
            this.btnLiveData.Text = "Live Data";
            this.btnLiveData.UseVisualStyleBackColor = false;
            this.btnLiveData.Click += new System.EventHandler(this.btnLiveData_Click);
            // 
            // gridSummary
            // 
            this.gridSummary.BackgroundColor = System.Drawing.Color.White;
            this.gridSummary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSummary.Location = new System.Drawing.Point(11, 34);
            this.gridSummary.Name = "gridSummary";
            this.gridSummary.Size = new System.Drawing.Size(664, 297);
            this.gridSummary.TabIndex = 5;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Montserrat", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(484, 11);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(197, 22);
            this.label12.TabIndex = 3;
            this.label12.Text = "Gateway Configuration";
            // 
            // pInit
            // 
            this.pInit.Controls.Add(this.progressInit);
            this.pInit.Controls.Add(this.labelInitText);
            this.pInit.Controls.Add(this.pictureBox1);
            this.pInit.Controls.Add(this.labelInitTitle);
            this.pInit.Location = new System.Drawing.Point(0, 96);
            this.pInit.Name = "pInit";
            this.pInit.Size = new System.Drawing.Size(688, 372);
            this.pInit.TabIndex = 13;
            // 
            // progressInit
            // 
            this.progressInit.Location = new System.Drawing.Point(226, 266);
            this.progressInit.Name = "progressInit";
            this.progressInit.Size = new System.Drawing.Size(236, 23);
            this.progressInit.Step = 1;
            this.progressInit.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressInit.TabIndex = 9;
            // 
            // labelInitText
            // 
            this.labelInitText.Font = new System.Drawing.Font("Montserrat", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInitText.Location = new System.Drawing.Point(12, 225);
            this.labelInitText.Name = "labelInitText";
            this.labelInitText.Size = new System.Drawing.Size(662, 23);
            this.labelInitText.TabIndex = 8;
            this.labelInitText.Text = "Loading SNG settings ... Please Wait";
            this.labelInitText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(319, 161);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(50, 50);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // labelInitTitle
            // 
            this.labelInitTitle.AutoSize = true;
            this.labelInitTitle.Font = new System.Drawing.Font("Montserrat", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInitTitle.Location = new System.Drawing.Point(570, 11);
            this.labelInitTitle.Name = "labelInitTitle";
            this.labelInitTitle.Size = new System.Drawing.Size(107, 22);
            this.labelInitTitle.TabIndex = 5;
            this.labelInitTitle.Text = "Initialization";
            // 
            // pReplaceSensor
            // 
            this.pReplaceSensor.Controls.Add(this.button6);
            this.pReplaceSensor.Controls.Add(this.dataGridView4);
            this.pReplaceSensor.Controls.Add(this.label20);
            this.pReplaceSensor.Location = new System.Drawing.Point(0, 96);
            this.pReplaceSensor.Name = "pReplaceSensor";
            this.pReplaceSensor.Size = new System.Drawing.Size(688, 372);
            this.pReplaceSensor.TabIndex = 15;
            // 
            // button6
            // 
            this.button6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.button6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button6.Location = new System.Drawing.Point(237, 337);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(73, 23);
            this.button6.TabIndex = 4;
            this.button6.Text = "Continue";
            this.button6.UseVisualStyleBackColor = true;
            // 
            // dataGridView4
            // 
            this.dataGridView4.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView4.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView4.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView4.Location = new System.Drawing.Point(318, 51);
            this.dataGridView4.Name = "dataGridView4";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView4.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView4.Size = new System.Drawing.Size(358, 309);
            this.dataGridView4.TabIndex = 3;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(539, 11);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(137, 20);
            this.label20.TabIndex = 2;
            this.label20.Text = "Replace Sensor";
            // 
            // pIdle
            // 
            this.pIdle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pIdle.BackgroundImage")));
            this.pIdle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pIdle.Controls.Add(this.label19);
            this.pIdle.Location = new System.Drawing.Point(0, 96);
            this.pIdle.Name = "pIdle";
            this.pIdle.Size = new System.Drawing.Size(688, 372);
            this.pIdle.TabIndex = 16;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Font = new System.Drawing.Font("Montserrat", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label19.Location = new System.Drawing.Point(176, 337);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(334, 22);
            this.label19.TabIndex = 7;
            this.label19.Text = "Please connect the SNG to the USB port";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pAutoNetwork
            // 
            this.pAutoNetwork.BackColor = System.Drawing.Color.White;
            this.pAutoNetwork.Controls.Add(this.label27);
            this.pAutoNetwork.Controls.Add(this.btnAutoNetworkNo);
            this.pAutoNetwork.Controls.Add(this.btnAutoNetworkYes);
            this.pAutoNetwork.Controls.Add(this.lblAutNetworkNote);
            this.pAutoNetwork.Controls.Add(this.lblAutoNetwork);
            this.pAutoNetwork.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pAutoNetwork.Location = new System.Drawing.Point(0, 96);
            this.pAutoNetwork.Name = "pAutoNetwork";
            this.pAutoNetwork.Size = new System.Drawing.Size(688, 372);
            this.pAutoNetwork.TabIndex = 17;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.DimGray;
            this.label27.Location = new System.Drawing.Point(93, 303);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(502, 60);
            this.label27.TabIndex = 7;
            this.label27.Text = resources.GetString("label27.Text");
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnAutoNetworkNo
            // 
            this.btnAutoNetworkNo.BackColor = System.Drawing.Color.Lime;
            this.btnAutoNetworkNo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAutoNetworkNo.Font = new System.Drawing.Font("Montserrat", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAutoNetworkNo.ForeColor = System.Drawing.Color.Black;
            this.btnAutoNetworkNo.Location = new System.Drawing.Point(345, 144);
            this.btnAutoNetworkNo.Name = "btnAutoNetworkNo";
            this.btnAutoNetworkNo.Size = new System.Drawing.Size(98, 35);
            this.btnAutoNetworkNo.TabIndex = 6;
            this.btnAutoNetworkNo.Text = "No";
            this.btnAutoNetworkNo.UseVisualStyleBackColor = false;
            this.btnAutoNetworkNo.Click += new System.EventHandler(this.btnAutoNetworkNo_Click);
            // 
            // btnAutoNetworkYes
            // 
            this.btnAutoNetworkYes.BackColor = System.Drawing.Color.DarkOrange;
            this.btnAutoNetworkYes.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAutoNetworkYes.Font = new System.Drawing.Font("Montserrat", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAutoNetworkYes.ForeColor = System.Drawing.Color.Black;
            this.btnAutoNetworkYes.Location = new System.Drawing.Point(246, 144);
            this.btnAutoNetworkYes.Name = "btnAutoNetworkYes";
            this.btnAutoNetworkYes.Size = new System.Drawing.Size(98, 35);
            this.btnAutoNetworkYes.TabIndex = 5;
            this.btnAutoNetworkYes.Text = "Yes";
            this.btnAutoNetworkYes.UseVisualStyleBackColor = false;
            this.btnAutoNetworkYes.Click += new System.EventHandler(this.btnAutoNetworkYes_Click);
            // 
            // lblAutNetworkNote
            // 
            this.lblAutNetworkNote.AutoSize = true;
            this.lblAutNetworkNote.Font = new System.Drawing.Font("Montserrat", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAutNetworkNote.Location = new System.Drawing.Point(89, 210);
            this.lblAutNetworkNote.Name = "lblAutNetworkNote";
            this.lblAutNetworkNote.Size = new System.Drawing.Size(510, 36);
            this.lblAutNetworkNote.TabIndex = 4;
            this.lblAutNetworkNote.Text = "When you choose 'Yes' the network settings will be configured automatically.\r\nPlease be sure your PC is able to connect to the internet.";
            this.lblAutNetworkNote.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAutoNetwork
            // 
            this.lblAutoNetwork.AutoSize = true;
            this.lblAutoNetwork.Font = new System.Drawing.Font("Montserrat", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAutoNetwork.Location = new System.Drawing.Point(151, 57);
            this.lblAutoNetwork.Name = "lblAutoNetwork";
            this.lblAutoNetwork.Size = new System.Drawing.Size(387, 22);
            this.lblAutoNetwork.TabIndex = 3;
            this.lblAutoNetwork.Text = "Is the PELMERIX software installed on this PC?";
            this.lblAutoNetwork.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pTools
            // 
            this.pTools.BackColor = System.Drawing.Color.MistyRose;
            this.pTools.Controls.Add(this.btnToolsFactoryReset);
            this.pTools.Controls.Add(this.label28);
            this.pTools.Controls.Add(this.btnFirmwareUpgrade);
            this.pTools.Controls.Add(this.btnSaveMemory);
            this.pTools.Controls.Add(this.btnHideTools);
            this.pTools.Controls.Add(this.btnToolsResetPointers);
            this.pTools.Controls.Add(this.lblTitleToolsPanel);
            this.pTools.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pTools.Location = new System.Drawing.Point(0, 96);
            this.pTools.Name = "pTools";
            this.pTools.Size = new System.Drawing.Size(688, 372);
            this.pTools.TabIndex = 18;
            // 
            // btnSaveMemory
            // 
            this.btnSaveMemory.BackColor = System.Drawing.Color.MediumTurquoise;
            this.btnSaveMemory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveMemory.ForeColor = System.Drawing.Color.Black;
            this.btnSaveMemory.Location = new System.Drawing.Point(15, 81);
            this.btnSaveMemory.Name = "btnSaveMemory";
            this.btnSaveMemory.Size = new System.Drawing.Size(102, 28);
            this.btnSaveMemory.TabIndex = 7;
            this.btnSaveMemory.Text = "Save Memory";
            this.btnSaveMemory.UseVisualStyleBackColor = false;
            this.btnSaveMemory.Click += new System.EventHandler(this.btnSaveMemory_Click);
            // 
            // btnHideTools
            // 
            this.btnHideTools.BackColor = System.Drawing.Color.Lime;
            this.btnHideTools.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHideTools.ForeColor = System.Drawing.Color.Black;
            this.btnHideTools.Location = new System.Drawing.Point(573, 336);
            this.btnHideTools.Name = "btnHideTools";
            this.btnHideTools.Size = new System.Drawing.Size(102, 28);
            this.btnHideTools.TabIndex = 0;
            this.btnHideTools.Text = "Hide Tools";
            this.btnHideTools.UseVisualStyleBackColor = false;
            this.btnHideTools.Click += new System.EventHandler(this.btnHideTools_Click);
            // 
            // btnToolsResetPointers
            // 
            this.btnToolsResetPointers.BackColor = System.Drawing.Color.MediumTurquoise;
            this.btnToolsResetPointers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolsResetPointers.ForeColor = System.Drawing.Color.Black;
            this.btnToolsResetPointers.Location = new System.Drawing.Point(15, 43);
            this.btnToolsResetPointers.Name = "btnToolsResetPointers";
            this.btnToolsResetPointers.Size = new System.Drawing.Size(102, 28);
            this.btnToolsResetPointers.TabIndex = 6;
            this.btnToolsResetPointers.Text = "Reset Pointers";
            this.btnToolsResetPointers.UseVisualStyleBackColor = false;
            this.btnToolsResetPointers.Click += new System.EventHandler(this.btnToolsResetPointers_Click);
            // 
            // lblTitleToolsPanel
            // 
            this.lblTitleToolsPanel.AutoSize = true;
            this.lblTitleToolsPanel.Font = new System.Drawing.Font("Montserrat", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleToolsPanel.Location = new System.Drawing.Point(516, 9);
            this.lblTitleToolsPanel.Name = "lblTitleToolsPanel";
            this.lblTitleToolsPanel.Size = new System.Drawing.Size(159, 22);
            this.lblTitleToolsPanel.TabIndex = 3;
            this.lblTitleToolsPanel.Text = "Advanced Options";
            // 
            // btnFirmwareUpgrade
            // 
            this.btnFirmwareUpgrade.BackColor = System.Drawing.Color.MediumTurquoise;
            this.btnFirmwareUpgrade.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFirmwareUpgrade.ForeColor = System.Drawing.Color.Black;
            this.btnFirmwareUpgrade.Location = new System.Drawing.Point(15, 121);
            this.btnFirmwareUpgrade.Name = "btnFirmwareUpgrade";
            this.btnFirmwareUpgrade.Size = new System.Drawing.Size(102, 28);
            this.btnFirmwareUpgrade.TabIndex = 8;
            this.btnFirmwareUpgrade.Text = "Fw. Upgrade";
            this.btnFirmwareUpgrade.UseVisualStyleBackColor = false;
            this.btnFirmwareUpgrade.Click += new System.EventHandler(this.btnFirmwareUpgrade_Click);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Montserrat", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.ForeColor = System.Drawing.Color.DimGray;
            this.label28.Location = new System.Drawing.Point(12, 350);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(380, 15);
            this.label28.TabIndex = 9;
            this.label28.Text = "Please use these options only when you are sure what you are doing.";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnToolsFactoryReset
            // 
            this.btnToolsFactoryReset.BackColor = System.Drawing.Color.MediumTurquoise;
            this.btnToolsFactoryReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolsFactoryReset.ForeColor = System.Drawing.Color.Black;
            this.btnToolsFactoryReset.Location = new System.Drawing.Point(15, 159);
            this.btnToolsFactoryReset.Name = "btnToolsFactoryReset";
            this.btnToolsFactoryReset.Size = new System.Drawing.Size(102, 28);
            this.btnToolsFactoryReset.TabIndex = 10;
            this.btnToolsFactoryReset.Text = "Factory Reset";
            this.btnToolsFactoryReset.UseVisualStyleBackColor = false;
            this.btnToolsFactoryReset.Click += new System.EventHandler(this.btnToolsFactoryReset_Click);
            // 
            // frmSNGTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(688, 468);
            this.Controls.Add(this.pTools);
            this.Controls.Add(this.pNetworkSettings);
            this.Controls.Add(this.pSummary);
            this.Controls.Add(this.pAutoNetwork);
            this.Controls.Add(this.pSensor);
            this.Controls.Add(this.pIdentifySensors);
            this.Controls.Add(this.pSensorCheck);
            this.Controls.Add(this.pSearchSensors);
            this.Controls.Add(this.pMobileNetwork);
            this.Controls.Add(this.pSensorServerCheck);
            this.Controls.Add(this.pInit);
            this.Controls.Add(this.pIdle);
            this.Controls.Add(this.pReplaceSensor);
            this.Controls.Add(this.pHeader);
            this.Controls.Add(this.pLocation);
            this.Controls.Add(this.pFinished);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmSNGTool";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmSNGTool";
            this.pSearchSensors.ResumeLayout(false);
            this.pSearchSensors.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridNewSensors)).EndInit();
            this.pHeader.ResumeLayout(false);
            this.pSensor.ResumeLayout(false);
            this.pSensor.PerformLayout();
            this.pIdentifySensors.ResumeLayout(false);
            this.pIdentifySensors.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridIdentifySensors)).EndInit();
            this.pLocation.ResumeLayout(false);
            this.pLocation.PerformLayout();
            this.pSensorCheck.ResumeLayout(false);
            this.pSensorCheck.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSensorCheck)).EndInit();
            this.pNetworkSettings.ResumeLayout(false);
            this.pNetworkSettings.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pMobileNetwork.ResumeLayout(false);
            this.pMobileNetwork.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.pSensorServerCheck.ResumeLayout(false);
            this.pSensorServerCheck.PerformLayout();
            this.pFinished.ResumeLayout(false);
            this.pFinished.PerformLayout();
            this.pSummary.ResumeLayout(false);
            this.pSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSummary)).EndInit();
            this.pInit.ResumeLayout(false);
            this.pInit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pReplaceSensor.ResumeLayout(false);
            this.pReplaceSensor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).EndInit();
            this.pIdle.ResumeLayout(false);
            this.pIdle.PerformLayout();
            this.pAutoNetwork.ResumeLayout(false);
            this.pAutoNetwork.PerformLayout();
            this.pTools.ResumeLayout(false);
            this.pTools.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
