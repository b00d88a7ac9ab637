/*
 * Builds and parses the two-letter ASCII commands that read or change a device's network and
 * serial-port settings: each message is a code, an optional value and a CR LF terminator. Every
 * cmd method returns the bytes to send. The overload with no arguments asks for the current value,
 * and the overload with an argument, where one exists, appends a new value. Replies go through
 * validData, which reads the code, passes the bytes to the matching get parser and stores the
 * result in one of the public static fields. Because those fields and currentState are static, the
 * whole process shares one copy of the settings, and each new reply of a kind replaces the value
 * from the one before.
 */
using System;
using System.Text;

namespace GARDETRA
{
    public class WizNet
    {
        /// <summary>
        /// Names the steps of a query or configuration exchange. The class only declares this enum
        /// and the currentState field, so callers decide when to move from one step to the next.
        /// </summary>
        public enum State
        {
            Idle,
            GetMACAddress,
            GetFirmwareVersion,
            GetIPObtainMethod,
            SetIPObtainMethod,
            GetIPAddress,
            SetIPAdrress,
            GetSubnet,
            SetSubnet,
            GetGateway,
            SetGateway,
            GetLocalPort,
            SetLocalPort,
            GetRemotePort,
            SetRemotePort,
            GetRemoteHost,
            SetRemoteHost,
            GetOperationMethod,
            SetOperationMethod,
            GetDNSServer,
            SetDNSServer,
            SetDataTransmissionProtocol,
            GetDataTransmissionProtocol,
            SetDebugMessageOutputFlag,
            GetDebugMessageOutputFlag,
            SetBaudRate,
            GetBaudRate,
            SetParity,
            GetParity,
            SetDataBits,
            GetDataBits,
            SetStopBits,
            GetStopBits,
            SetFlowControl,
            GetFlowControl,
            Save,
            Exit,
            Reboot
        };

        /// <summary>
        /// Each member's number is the digit sent on the wire. cmdObtainIPMethod writes it with
        /// ToString("d") and getObtainIPMethod parses it back, so DHCP travels as "1" and PPOE as
        /// "2".
        /// </summary>
        public enum ObtainIPMethod: byte
        {
            Static = 0,
            DHCP = 1,
            PPOE = 2
        }

        /// <summary>
        /// Numbered the same way as ObtainIPMethod: the digit after OP selects the member, so "OP3"
        /// is UDP.
        /// </summary>
        public enum OperationMode: byte
        {
            Client = 0,
            Server = 1,
            Mixed = 2,
            UDP = 3
        }

        /// <summary>
        /// Shared by every on/off setting (DD, CP, DG, KA, TE, EC), which all send and read a
        /// single 0 or 1 after their code.
        /// </summary>
        public enum EnableDisable: byte
        {
            Disable = 0,
            Enable = 1
        }

        public enum DataTranmissionProtocol: byte
        {
            RAW = 0,
            Telnet = 1
        }

        /// <summary>
        /// Only ever read from replies; no command overload in the class sets it.
        /// </summary>
        public enum DeviceStatus: byte
        {
            Opened = 0,
            Connected = 1,
            Upgrading = 2,
            Unknown = 3
        }

        /// <summary>
        /// Member values are indices, not bit rates, and they go out as decimal text. Codes 10 to
        /// 13 take two digits, which is why getBaudRate reads two characters after the code while
        /// the other enum parsers read one.
        /// </summary>
        public enum BaudRate: byte
        {
            Baud300 = 00,
            Baud600 = 01,
            Baud1200 = 02,
            Baud1800 = 03,
            Baud2400 = 04,
            Baud4800 = 05,
            Baud9600 = 06,
            Baud14400 = 07,
            Baud19200 = 08,
            Baud28800 = 09,
            Baud38400 = 10,
            Baud57600 = 11,
            Baud115200 = 12,
            Baud230400 = 13
        }

        /// <summary>
        /// Like the other serial enums, the member number is the single digit after the code, so
        /// Eight is sent and read as "DB1".
        /// </summary>
        public enum DataBits: byte
        {
            Seven = 0,
            Eight = 1,
            Nine = 2
        }

        public enum Parity: byte
        {
            None = 0,
            Odd = 1,
            Even = 2
        }

        public enum StopBits: byte
        {
            One = 0,
            Two = 1
        }

        public enum FlowControl: byte
        {
            None = 0,
            XonXoff = 1,
            CtsRts = 2,
        }

        /// <summary>
        /// Static, so every caller in the process sees and changes the same value. It starts at
        /// Idle.
        /// </summary>
        public static State currentState = State.Idle;

        /// <summary>
        /// Each field below is written by validData when a reply with the matching code arrives,
        /// and keeps its old value otherwise. Until then, strings are null and numbers and enums
        /// are zero; for the enums zero is the first member, such as Static, Client or Disable.
        /// </summary>
        public static String MAC;
        public static String VERSION;
        public static String MODEL_NAME;
        public static DeviceStatus DEVICE_STATUS;
        public static byte UART_COUNT;
        public static ObtainIPMethod IP_METHOD;
        public static OperationMode OPERATION_MODE;
        public static EnableDisable DDNS_FLAG;
        public static EnableDisable CONNECTION_PASSWORD_FLAG;
        public static DataTranmissionProtocol DATA_TRANSMISSION_PROTOCOL;
        public static EnableDisable DEBUG_MESSAGE_FLAG;
        public static EnableDisable KEEP_ALIVE_FLAG;
        /// <summary>
        /// These ushort values are whatever decimal number the device sends. The only limit applied
        /// is UInt16.Parse's range of 0 to 65535.
        /// </summary>
        public static ushort TX_KEEP_ALIVE_INTERVAL;
        public static ushort KEEP_ALIVE_ENABLE_INTERVAL;
        public static ushort RECONNECTION_INTERVAL;
        public static String LOCAL_IP_ADDRESS;
        public static String SUBNET_MASK;
        public static String GATEWAY;
        public static String DNS_SERVER;
        public static ushort LOCAL_PORT;
        public static ushort REMOTE_PORT;
        public static String REMOTE_HOST;
        public static BaudRate BAUD_RATE;
        public static DataBits DATA_BITS;
        public static Parity PARITY;
        public static StopBits STOP_BITS;
        public static FlowControl FLOW_CONTROL;
        public static ushort INACTIVITY_TIMER;
        public static ushort SERIAL_DATA_PACKING_INTERVAL;
        public static byte PACKING_SIZE;
        public static byte PACKING_INDICATOR;
        public static EnableDisable SOFTWARE_TRIGGER_FLAG;
        public static byte[] SOFTWARE_TRIGGER;
        public static String CONNECTION_PASSWORD; // Write only
        public static String SEARCH_PASSWORD; // Write only
        public static EnableDisable SERIAL_ECHO;

        /// <summary>
        /// Decodes one reply, updates the static field for its code and returns whether the code is
        /// one it handles. Example: the bytes of " LP5000\r\n" give code "LP", data becomes
        /// "LP5000\r\n", getLocalPoort returns 5000, LOCAL_PORT is set and the result is true. data
        /// is passed by ref because it is replaced with the left-trimmed copy, which the caller
        /// then holds.
        /// </summary>
        public static bool validData(ref byte[] data)
        {
            bool recognised = false;
            // ASCII decoding turns any byte above 127 into '?', so such bytes can never form a
            // known code.
            string reply = Encoding.ASCII.GetString(data);
            // Trim removes leading and trailing whitespace, including CR and LF. A reply shorter
            // than two characters after trimming makes Substring throw ArgumentOutOfRangeException
            // before any field is touched.
            string code = reply.Trim().Substring(0, 2);
            // The parsers read the code at the start too, so they get the reply without the
            // leading whitespace.
            data = Encoding.ASCII.GetBytes(reply.TrimStart());
            // A code that matches no case leaves recognised false and changes no field.
            switch (code)
            {
                // LG is accepted without storing anything and, unlike ER, still returns false.
                case "LG":
                    break;
                case "MC":
                    WizNet.MAC = WizNet.getMAC(ref data);
                    recognised = true;
                    break;
                case "VR":
                    WizNet.VERSION = WizNet.getFWVersion(ref data);
                    recognised = true;
                    break;
                case "MN":
                    WizNet.MODEL_NAME = WizNet.getModelName(ref data);
                    recognised = true;
                    break;
                case "ST":
                    WizNet.DEVICE_STATUS = WizNet.getDeviceStatus(ref data);
                    recognised = true;
                    break;
                case "UN":
                    WizNet.UART_COUNT = WizNet.getUARTPorts(ref data);
                    recognised = true;
                    break;
                // ER counts as recognised but leaves every field as it was, so a true result alone
                // does not mean a value was stored.
                case "ER":
                    recognised = true;
                    break;
                case "IM":
                    WizNet.IP_METHOD = WizNet.getObtainIPMethod(ref data);
                    recognised = true;
                    break;
                case "OP":
                    WizNet.OPERATION_MODE = WizNet.getOperationMode(ref data);
                    recognised = true;
                    break;
                case "DD":
                    WizNet.DDNS_FLAG = WizNet.getDDNS(ref data);
                    recognised = true;
                    break;
                case "CP":
                    WizNet.CONNECTION_PASSWORD_FLAG = WizNet.getConnectioPasswordFlag(ref data);
                    recognised = true;
                    break;
                case "PO":
                    WizNet.DATA_TRANSMISSION_PROTOCOL = WizNet.getDataTransmissionProtocol(ref data);
                    recognised = true;
                    break;
                case "DG":
                    WizNet.DEBUG_MESSAGE_FLAG = WizNet.getDebugMessageOutput(ref data);
                    recognised = true;
                    break;
                case "KA":
                    WizNet.KEEP_ALIVE_FLAG = WizNet.getKeepAlive(ref data);
                    recognised = true;
                    break;
                case "KI":
                    WizNet.TX_KEEP_ALIVE_INTERVAL = WizNet.getTxKeepAliveInterval(ref data);
                    recognised = true;
                    break;
                case "KE":
                    WizNet.KEEP_ALIVE_ENABLE_INTERVAL = WizNet.getKeepAliveEnableInterval(ref data);
                    recognised = true;
                    break;
                case "RI":
                    WizNet.RECONNECTION_INTERVAL = WizNet.getReconnectInterval(ref data);
                    recognised = true;
                    break;
                case "LI":
                    WizNet.LOCAL_IP_ADDRESS = WizNet.getLocalIPAddress(ref data);
                    recognised = true;
                    break;
                case "SM":
                    WizNet.SUBNET_MASK = WizNet.getSubnetMask(ref data);
                    recognised = true;
                    break;
                case "GW":
                    WizNet.GATEWAY = WizNet.getGateway(ref data);
                    recognised = true;
                    break;
                case "DS":
                    WizNet.DNS_SERVER = WizNet.getDNSServer(ref data);
                    recognised = true;
                    break;
                case "LP":
                    WizNet.LOCAL_PORT = WizNet.getLocalPoort(ref data);
                    recognised = true;
                    break;
                case "RP":
                    WizNet.REMOTE_PORT = WizNet.getRemotePort(ref data);
                    recognised = true;
                    break;
                case "RH":
                    WizNet.REMOTE_HOST = WizNet.getRemoteHost(ref data);
                    recognised = true;
                    break;
                case "BR":
                    WizNet.BAUD_RATE = WizNet.getBaudRate(ref data);
                    recognised = true;
                    break;
                case "DB":
                    WizNet.DATA_BITS = WizNet.getDataBits(ref data);
                    recognised = true;
                    break;
                case "PR":
                    WizNet.PARITY = WizNet.getParity(ref data);
                    recognised = true;
                    break;
                case "SB":
                    WizNet.STOP_BITS = WizNet.getStopBits(ref data);
                    recognised = true;
                    break;
                case "FL":
                    WizNet.FLOW_CONTROL = WizNet.getFlowControl(ref data);
                    recognised = true;
                    break;
                case "IT":
                    WizNet.INACTIVITY_TIMER = WizNet.getInactivityTimer(ref data);
                    recognised = true;
                    break;
                case "PT":
                    WizNet.SERIAL_DATA_PACKING_INTERVAL = WizNet.getSerialDataPackingInterval(ref data);
                    recognised = true;
                    break;
                case "PS":
                    WizNet.PACKING_SIZE = WizNet.getPackingSize(ref data);
                    recognised = true;
                    break;
                case "PD":
                    WizNet.PACKING_INDICATOR = WizNet.getPackingIndicator(ref data);
                    recognised = true;
                    break;
                case "TE":
                    WizNet.SOFTWARE_TRIGGER_FLAG = WizNet.getSoftwareTriggerEnable(ref data);
                    recognised = true;
                    break;
                case "SS":
                    WizNet.SOFTWARE_TRIGGER = WizNet.getSoftwareTrigger(ref data);
                    recognised = true;
                    break;
                case "NP":
                    WizNet.CONNECTION_PASSWORD = WizNet.getConnectionPassword(ref data);
                    recognised = true;
                    break;
                case "EC":
                    WizNet.SERIAL_ECHO = WizNet.getSerialEcho(ref data);
                    recognised = true;
                    break;
            }
            // Any exception from a parser escapes this method, such as FormatException for a wrong
            // code or OverflowException from a number parse. The assignment never runs, so the
            // target field keeps its old value.
            return recognised;
        }

        // Wiznet Utility to set/request IP address and other network settings
        public static byte[] cmdMAC()
        {
            // Every query is the bare two-letter code plus CR LF. The matching parser expects the
            // reply to start with that same code, and validData uses it to choose the parser.
            return Encoding.ASCII.GetBytes("MC\r\n");
        }

        /// <summary>
        /// Trims the whole reply and returns everything after the two-letter code, so the trailing
        /// CR LF never reaches the value. A reply of exactly "MC" yields an empty string, and a
        /// different code throws FormatException.
        /// </summary>
        public static String getMAC(ref byte[] data)
        {
            String dataStr = Encoding.ASCII.GetString(data);
            dataStr = dataStr.Trim();
            if (dataStr.Substring(0, 2) == "MC")
            {
                return dataStr.Substring(2, dataStr.Length - 2);
            }
            else
            {
                throw new FormatException();
            }
        }

        public static byte[] cmdFWVersion()
        {
            return Encoding.ASCII.GetBytes("VR\r\n");
        }

        /// <summary>
        /// Same trim-and-strip parse as getMAC, keyed on VR. The version text is returned as-is,
        /// with no check on its format.
        /// </summary>
        public static String getFWVersion(ref byte[] data)
        {
            String dataStr = Encoding.ASCII.GetString(data);
            dataStr = dataStr.Trim();
            if (dataStr.Substring(0, 2) == "VR")
            {
                return dataStr.Substring(2, dataStr.Length - 2);
            }
            else
            {
                throw new FormatException();
            }
        }

        public static byte[] cmdModelName()
        {
            return Encoding.ASCII.GetBytes("MN\r\n");
        }

        /// <summary>
        /// Same parse as getMAC, keyed on MN, returning the model text after the code.
        /// </summary>
        public static String getModelName(ref byte[] data)
        {
            String dataStr = Encoding.ASCII.GetString(data);
            dataStr = dataStr.Trim();
            if (dataStr.Substring(0, 2) == "MN")
            {
                return dataStr.Substring(2, dataStr.Length - 2);
            }
            else
            {
                throw new FormatException();
            }
        }

        public static byte[] cmdDeviceStatus()
        {
            return Encoding.ASCII.GetBytes("ST\r\n");
        }

        /// <summary>
        /// Unlike the string parsers it does not trim, so the code must sit at index 0 and the
        /// digit at index 2; validData's TrimStart gives its callers that layout. Enum.Parse
        /// accepts the digit as a number, so "ST1" gives Connected, and a digit with no member,
        /// such as "ST7", still returns an enum holding 7. A character that is neither a digit nor
        /// a member name throws ArgumentException, and a reply of just "ST" makes Substring throw.
        /// </summary>
        public static DeviceStatus getDeviceStatus(ref byte[] data)
        {
            String dataStr = Encoding.ASCII.GetString(data);
            if (dataStr.Substring(0, 2) == "ST")
            {
                return (DeviceStatus)Enum.Parse(typeof(DeviceStatus), dataStr.Substring(2, 1));
            }
            else
            {
                throw new FormatException();
            }
        }

        public static byte[] cmdUARTPorts()
        {
            return Encoding.ASCII.GetBytes("UN\r\n");
        }

        /// <summary>
        /// Byte.Parse takes all the trimmed text after the code, so counts from 0 to 255 are
        /// accepted. A larger number throws OverflowException, and empty text throws
        /// FormatException.
        /// </summary>
        public static byte getUARTPorts(ref byte[] data)
        {
            String dataStr = Encoding.ASCII.GetString(data);
            dataStr = dataStr.Trim();
            if (dataStr.Substring(0, 2) == "UN")
            {
                return Byte.Parse(dataStr.Substring(2, dataStr.Length - 2));
            }
            else
            {
                throw new FormatException();
            }
        }

        public static byte[] cmdObtainIPMethod()
        {
            return Encoding.ASCII.GetBytes("IM\r\n");
        }

        /// <summary>
        /// ToString("d") writes the underlying number rather than the member name, so DHCP gives
        /// "IM1\r\n". A value cast from a number outside the enum is sent as that number.
        /// </summary>
        public static byte[] cmdObtainIPMethod(ObtainIPMethod method)
        {
            return Encoding.ASCII.GetBytes("IM" + method.ToString("d") + "\r\n");
        }

        /// <summary>
        /// Reads exactly one character after the code without trimming, like getDeviceStatus, so
        /// "IM2" gives PPOE and "IM" alone throws.
        /// </summary>
        public static ObtainIPMethod getObtainIPMethod(ref byte[] data)
        {
            String dataStr = Encoding.ASCII.GetString(data);
            if (dataStr.Substring(0, 2) == "IM")
            {
                return (ObtainIPMethod)Enum.Parse(typeof(ObtainIPMethod), dataStr.Substring(2, 1));
            }
            else
            {
                throw new FormatException();
            }
        }

        public static byte[] cmdOperationMode()
        {
            return Encoding.ASCII.GetBytes("OP\r\n");
        }

        /// <summary>
        /// Example: OperationMode.UDP is sent as "OP3\r\n" and Server as "OP1\r\n".
        /// </summary>
        public static byte[] cmdOperationMode(OperationMode mode)
        {
            return Encoding.ASCII.GetBytes("OP" + mode.ToString("d") + "\r\n");
        }

        /// <summary>
        /// One-character parse: "OP1" yields Server. A second digit after the code is ignored,
        /// because only index 2 is read.
        /// </summary>
        public static OperationMode getOperationMode(ref byte[] data)
        {
            String dataStr = Encoding.ASCII.GetString(data);
            if (dataStr.Substring(0, 2) == "OP")
            {
                return (OperationMode)Enum.Parse(typeof(OperationMode), dataStr.Substring(2, 1));
            }
            else
            {
                throw new FormatException();
            }
        }

        public static byte[] cmdDDNS()
        {
            return Encoding.ASCII.GetBytes("DD\r\n");
        }

        /// <summary>
        /// Every EnableDisable setter sends 0 or 1 after its code, so Enable gives "DD1\r\n".
        /// </summary>
        public static byte[] cmdDDNS(EnableDisable flag)
        {
            return Encoding.ASCII.GetBytes("DD" + flag.ToString("d") + "\r\n");
        }

        /// <summary>
        /// Same one-character parse used for every EnableDisable reply: "DD0" gives Disable and
        /// "DD1" gives Enable.
        /// </summary>
        public static EnableDisable getDDNS(ref byte[] data)
        {
            String dataStr = Encoding.ASCII.GetString(data);
            if (dataStr.Substring(0, 2) == "DD")
            {
                return (EnableDisable)Enum.Parse(typeof(EnableDisable), dataStr.Substring(2, 1));
            }
            else
            {
                throw new FormatException();
            }
        }

        public static byte[] cmdConnectionPasswordFlag()
        {
            return Encoding.ASCII.GetBytes("CP\r\n");
        }

        /// <summary>
        /// Sends CP followed by 0 or 1. The password text itself goes through cmdConnectionPassword
        /// under NP.
        /// </summary>
        public static byte[] cmdConnectionPasswordFlag(EnableDisable flag)
        {
            return Encoding.ASCII.GetBytes("CP" + flag.ToString("d") + "\r\n");
        }

        public static EnableDisable getConnectioPasswordFlag(ref byte[] data)
        {
            String dataStr = Encoding.ASCII.GetString(data);
            if (dataStr.Substring(0, 2) == "CP")
            {
                return (EnableDisable)Enum.Parse(typeof(EnableDisable), dataStr.Substring(2, 1));
            }
            else
            {
                throw new FormatException();
            }
        }

        public static byte[] cmdDataTransmissionProtocol()
        {
            return Encoding.ASCII.GetBytes("PO\r\n");
        }

        /// <summary>
        /// RAW is sent as "PO0\r\n" and Telnet as "PO1\r\n".
        /// </summary>
        public static byte[] cmdDataTransmissionProtocol(DataTranmissionProtocol protocol)
        {
            return Encoding.ASCII.GetBytes("PO" + protocol.ToString("d") + "\r\n");
        }

        public static DataTranmissionProtocol getDataTransmissionProtocol(ref byte[] data)
        {
            String dataStr = Encoding.ASCII.GetString(data);
            if (dataStr.Substring(0, 2) == "PO")
            {
                return (DataTranmissionProtocol)Enum.Parse(typeof(DataTranmissionProtocol), dataStr.Substring(2, 1));
            }
            else
            {
                throw new FormatException();
            }
        }

        public static byte[] cmdDebugMessageOutput()
        {
            return Encoding.ASCII.GetBytes("DG\r\n");
        }

        /// <summary>
        /// DG with 0 or 1, built in the same way as the other flag setters.
        /// </summary>
        public static byte[] cmdDebugMessageOutput(EnableDisable flag)
        {
            return Encoding.ASCII.GetBytes("DG" + flag.ToString("d") + "\r\n");
        }

        public static EnableDisable getDebugMessageOutput(ref byte[] data)
        {
            String dataStr = Encoding.ASCII.GetString(data);
            if (dataStr.Substring(0, 2) == "DG")
            {
                return (EnableDisable)Enum.Parse(typeof(EnableDisable), dataStr.Substring(2, 1));
            }
            else
            {
                throw new FormatException();
            }
        }

        public static byte[] cmdKeepAlive()
        {
            return Encoding.ASCII.GetBytes("KA\r\n");
        }

        /// <summary>
        /// KA with 0 or 1. The interval values that go with it use the KI and KE commands.
        /// </summary>
        public static byte[] cmdKeepAlive(EnableDisable flag)
        {
            return Encoding.ASCII.GetBytes("KA" + flag.ToString("d") + "\r\n");
        }

        public static EnableDisable getKeepAlive(ref byte[] data)
        {
            String dataStr = Encoding.ASCII.GetString(data);
            if (dataStr.Substring(0, 2) == "KA")
            {
                return (EnableDisable)Enum.Parse(typeof(EnableDisable), dataStr.Substring(2, 1));
            }
            else
            {
                throw new FormatException();
            }
        }

        public static byte[] cmdTxKeepAliveInterval()
        {
            return Encoding.ASCII.GetBytes("KI\r\n");
        }

        /// <summary>
        /// The number is written in decimal without padding, so 500 gives "KI500\r\n" and 0 gives
        /// "KI0\r\n".
        /// </summary>
        public static byte[] cmdTxKeepAliveInterval(ushort interval)
        {
            return Encoding.ASCII.GetBytes("KI" + interval.ToString() + "\r\n");
        }

        /// <summary>
        /// Trims first so the CR LF never reaches UInt16.Parse: "KI500\r\n" becomes "KI500" and
        /// returns 500. Empty or non-digit text after the code throws FormatException, and anything
        /// above 65535 throws OverflowException.
        /// </summary>
        public static ushort getTxKeepAliveInterval(ref byte[] data)
        {
            String dataStr = Encoding.ASCII.GetString(data);
            dataStr = dataStr.Trim();
            if (dataStr.Substring(0, 2) == "KI")
            {
                return UInt16.Parse(dataStr.Substring(2, dataStr.Length - 2));
            }
            else
            {
                throw new FormatException();
            }
        }

        public static byte[] cmdKeepAliveEnableInterval()
        {
            return Encoding.ASCII.GetBytes("KE\r\n");
        }

        /// <summary>
        /// Same unpadded decimal format as cmdTxKeepAliveInterval, under the KE code.
        /// </summary>
        public static byte[] cmdKeepAliveEnableInterval(ushort interval)
        {
            return Encoding.ASCII.GetBytes("KE" + interval.ToString() + "\r\n");
        }

        /// <summary>
        /// Same trim-then-UInt16.Parse steps as getTxKeepAliveInterval, keyed on KE.
        /// </summary>
        public static ushort getKeepAliveEnableInterval(ref byte[] data)
        {
            String dataStr = Encoding.ASCII.GetString(data);
            dataStr = dataStr.Trim();
            if (dataStr.Substring(0, 2) == "KE")
            {
                return UInt16.Parse(dataStr.Substring(2, dataStr.Length - 2));
            }
            else
            {
                throw new FormatException();
            }
        }

        public static byte[] cmdReconnectInterval()
        {
            return Encoding.ASCII.GetBytes("RI\r\n");
        }

        /// <summary>
        /// Unpadded decimal after RI; 0 gives "RI0\r\n".
        /// </summary>
        public static byte[] cmdReconnectInterval(ushort interval)
        {
            return Encoding.ASCII.GetBytes("RI" + interval.ToString() + "\r\n");
        }

        /// <summary>
        /// Trim-then-UInt16.Parse parse keyed on RI. validData stores the result in
        /// RECONNECTION_INTERVAL.
        /// </summary>
        public static ushort getReconnectInterval(ref byte[] data)
        {
            String dataStr = Encoding.ASCII.GetString(data);
            dataStr = dataStr.Trim();
            if (dataStr.Substring(0, 2) == "RI")
            {
                return UInt16.Parse(dataStr.Substring(2, dataStr.Length - 2));
            }
            else
            {
                throw new FormatException();
            }
        }

        public static byte[] cmdLocalIPAddress()
        {
            return Encoding.ASCII.GetBytes("LI\r\n");
        }

        /// <summary>
        /// The string is appended unchanged, with no format check. A null ip concatenates as empty
        /// text, so the result is the bare query "LI\r\n".
        /// </summary>
        public static byte[] cmdLocalIPAddress(String ip)
        {
            return Encoding.ASCII.GetBytes("LI" + ip + "\r\n");
        }

        /// <summary>
        /// Returns the trimmed text after LI, unchecked, so whatever the device sends becomes
        /// LOCAL_IP_ADDRESS.
        /// </summary>
        public static String getLocalIPAddress(ref byte[] data)
        {
            String dataStr = Encoding.ASCII.GetString(data);
            dataStr = dataStr.Trim();
            if (dataStr.Substring(0, 2) == "LI")
            {
                return dataStr.Substring(2, dataStr.Length - 2);
            }
            else
            {
                throw new FormatException();
            }
        }

        public static byte[] cmdSubnetMask()
        {
            return Encoding.ASCII.GetBytes("SM\r\n");
        }

        /// <summary>
        /// Appends the mask text unchanged. As with cmdLocalIPAddress, a null argument produces the
        /// query form "SM\r\n".
        /// </summary>
        public static byte[] cmdSubnetMask(String subnet)
        {
            return Encoding.ASCII.GetBytes("SM" + subnet + "\r\n");
        }

        /// <summary>
        /// Trim-and-strip parse keyed on SM; the result is stored unchecked in SUBNET_MASK.
        /// </summary>
        public static String getSubnetMask(ref byte[] data)
        {
            String dataStr = Encoding.ASCII.GetString(data);
            dataStr = dataStr.Trim();
            if (dataStr.Substring(0, 2) == "SM")
            {
                return dataStr.Substring(2, dataStr.Length - 2);
            }
            else
            {
                throw new FormatException();
            }
        }

        public static byte[] cmdGateway()
        {
            return Encoding.ASCII.GetBytes("GW\r\n");
        }

        /// <summary>
        /// Appends the text unchanged; a null gateway yields the query "GW\r\n".
        /// </summary>
        public static byte[] cmdGateway(String gateway)
        {
            return Encoding.ASCII.GetBytes("GW" + gateway + "\r\n");
        }

        /// <summary>
        /// Trim-and-strip parse keyed on GW.
        /// </summary>
        public static String getGateway(ref byte[] data)
        {
            String dataStr = Encoding.ASCII.GetString(data);
            dataStr = dataStr.Trim();
            if (dataStr.Substring(0, 2) == "GW")
            {
                return dataStr.Substring(2, dataStr.Length - 2);
            }
            else
            {
                throw new FormatException();
            }
        }

        public static byte[] cmdDNSServer()
        {
            return Encoding.ASCII.GetBytes("DS\r\n");
        }

        /// <summary>
        /// Appends the text unchanged; a null dns yields the query "DS\r\n".
        /// </summary>
        public static byte[] cmdDNSServer(String dns)
        {
            return Encoding.ASCII.GetBytes("DS" + dns + "\r\n");
        }

        /// <summary>
        /// Trim-and-strip parse keyed on DS; the result is stored in DNS_SERVER.
        /// </summary>
        public static String getDNSServer(ref byte[] data)
        {
            String dataStr = Encoding.ASCII.GetString(data);
            dataStr = dataStr.Trim();
            if (dataStr.Substring(0, 2) == "DS")
            {
                return dataStr.Substring(2, dataStr.Length - 2);
            }
            else
            {
                throw new FormatException();
            }
        }

        public static byte[] cmdLocalPort()
        {
            return Encoding.ASCII.GetBytes("LP\r\n");
        }

        /// <summary>
        /// Example: port 5000 is sent as "LP5000\r\n". The ushort type keeps the value within 0 to
        /// 65535 before it is written.
        /// </summary>
        public static byte[] cmdLocalPort(ushort port)
        {
            return Encoding.ASCII.GetBytes("LP" + port.ToString() + "\r\n");
        }

        /// <summary>
        /// Parses the decimal text after LP once the trailing CR LF has been trimmed. validData
        /// stores the result in LOCAL_PORT.
        /// </summary>
        public static ushort getLocalPoort(ref byte[] data)
        {
            String dataStr = Encoding.ASCII.GetString(data);
            dataStr = dataStr.Trim();
            if (dataStr.Substring(0, 2) == "LP")
            {
                return UInt16.Parse(dataStr.Substring(2, dataStr.Length - 2));
            }
            else
            {
                throw new FormatException();
            }
        }

        public static byte[] cmdRemotePort()
        {
            return Encoding.ASCII.GetBytes("RP\r\n");
        }

        public static byte[] cmdRemotePort(ushort port)
        {
            // Concatenating the ushort calls its ToString(), so the text matches the other numeric
            // setters: 80 gives "RP80\r\n".
            return Encoding.ASCII.GetBytes("RP" + port + "\r\n");
        }

        /// <summary>
        /// Trim-then-UInt16.Parse parse keyed on RP. It throws OverflowException above 65535.
        /// </summary>
        public static ushort getRemotePort(ref byte[] data)
        {
            String dataStr = Encoding.ASCII.GetString(data);
            dataStr = dataStr.Trim();
            if (dataStr.Substring(0, 2) == "RP")
            {
                return UInt16.Parse(dataStr.Substring(2, dataStr.Length - 2));
            }
            else
            {
                throw new FormatException();
            }
        }

        public static byte[] cmdRemoteHost()
        {
            return Encoding.ASCII.GetBytes("RH\r\n");
        }

        /// <summary>
        /// The host text is appended unchanged, like the other string setters, and a null host
        /// gives "RH\r\n".
        /// </summary>
        public static byte[] cmdRemoteHost(String host)
        {
            return Encoding.ASCII.GetBytes("RH" + host + "\r\n");
        }

        /// <summary>
        /// Trim-and-strip parse keyed on RH, returning the host text as the device sent it.
        /// </summary>
        public static String getRemoteHost(ref byte[] data)
        {
            String dataStr = Encoding.ASCII.GetString(data);
            dataStr = dataStr.Trim();
            if (dataStr.Substring(0, 2) == "RH")
            {
                return dataStr.Substring(2, dataStr.Length - 2);
            }
            else
            {
                throw new FormatException();
            }
        }

        public static byte[] cmdBaudRate()
        {
            return Encoding.ASCII.GetBytes("BR\r\n");
        }

        public static byte[] cmdBaudRate(BaudRate bps)
        {
            // Example: Baud115200 is sent as "BR12\r\n" and Baud9600 as "BR6\r\n".
            return Encoding.ASCII.GetBytes("BR" + bps.ToString("d") + "\r\n");
        }

        /// <summary>
        /// Reads two characters after the code and trims them, because codes 10 to 13 need two
        /// digits while shorter codes are followed by the CR. "BR12\r\n" gives "12" and Baud115200;
        /// "BR6\r\n" gives "6\r", trimmed to "6", and Baud9600. The reply must be at least four
        /// characters long, so a bare "BR6" makes Substring throw.
        /// </summary>
        public static BaudRate getBaudRate(ref byte[] data)
        {
            String dataStr = Encoding.ASCII.GetString(data);
            if(dataStr.Substring(0, 2) == "BR")
            {
                return (BaudRate)Enum.Parse(typeof(BaudRate), dataStr.Substring(2, 2).Trim());
            }
            else
            {
                throw new FormatException();
            }
        }

        public static byte[] cmdDataBits()
        {
            return Encoding.ASCII.GetBytes("DB\r\n");
        }

        /// <summary>
        /// Seven, Eight and Nine go out as DB0, DB1 and DB2.
        /// </summary>
        public static byte[] cmdDataBits(DataBits bits)
        {
            return Encoding.ASCII.GetBytes("DB" + bits.ToString("d") + "\r\n");
        }

        /// <summary>
        /// One-character parse keyed on DB; "DB1" yields Eight.
        /// </summary>
        public static DataBits getDataBits(ref byte[] data)
        {
            String dataStr = Encoding.ASCII.GetString(data);
            if (dataStr.Substring(0, 2) == "DB")
            {
                return (DataBits)Enum.Parse(typeof(DataBits), dataStr.Substring(2, 1));
            }
            else
            {
                throw new FormatException();
            }
        }

        public static byte[] cmdParity()
        {
            return Encoding.ASCII.GetBytes("PR\r\n");
        }

        /// <summary>
        /// None, Odd and Even go out as PR0, PR1 and PR2.
        /// </summary>
        public static byte[] cmdParity(Parity parity)
        {
            return Encoding.ASCII.GetBytes("PR" + parity.ToString("d") + "\r\n");
        }

        /// <summary>
        /// One-character parse keyed on PR; "PR2" yields Even.
        /// </summary>
        public static Parity getParity(ref byte[] data)
        {
            String dataStr = Encoding.ASCII.GetString(data);
            if (dataStr.Substring(0, 2) == "PR")
            {
                return (Parity)Enum.Parse(typeof(Parity), dataStr.Substring(2, 1));
            }
            else
            {
                throw new FormatException();
            }
        }

        public static byte[] cmdStopBits()
        {
            return Encoding.ASCII.GetBytes("SB\r\n");
        }

        /// <summary>
        /// One and Two go out as SB0 and SB1.
        /// </summary>
        public static byte[] cmdStopBits(StopBits bits)
        {
            return Encoding.ASCII.GetBytes("SB" + bits.ToString("d") + "\r\n");
        }

        /// <summary>
        /// One-character parse keyed on SB; "SB1" yields Two.
        /// </summary>
        public static StopBits getStopBits(ref byte[] data)
        {
            String dataStr = Encoding.ASCII.GetString(data);
            if (dataStr.Substring(0, 2) == "SB")
            {
                return (StopBits)Enum.Parse(typeof(StopBits), dataStr.Substring(2, 1));
            }
            else
            {
                throw new FormatException();
            }
        }

        public static byte[] cmdFlowControl()
        {
            return Encoding.ASCII.GetBytes("FL\r\n");
        }

        /// <summary>
        /// None, XonXoff and CtsRts go out as FL0, FL1 and FL2.
        /// </summary>
        public static byte[] cmdFlowControl(FlowControl flow)
        {
            return Encoding.ASCII.GetBytes("FL" + flow.ToString("d") + "\r\n");
        }

        /// <summary>
        /// One-character parse keyed on FL; "FL2" yields CtsRts.
        /// </summary>
        public static FlowControl getFlowControl(ref byte[] data)
        {
            String dataStr = Encoding.ASCII.GetString(data);
            if (dataStr.Substring(0, 2) == "FL")
            {
                return (FlowControl)Enum.Parse(typeof(FlowControl), dataStr.Substring(2, 1));
            }
            else
            {
                throw new FormatException();
            }
        }

        public static byte[] cmdInactivityTimer()
        {
            return Encoding.ASCII.GetBytes("IT\r\n");
        }

        /// <summary>
        /// Unpadded decimal after IT, so a timeout of 30 gives "IT30\r\n".
        /// </summary>
        public static byte[] cmdInactivityTimer(ushort timeout)
        {
            return Encoding.ASCII.GetBytes("IT" + timeout.ToString() + "\r\n");
        }

        /// <summary>
        /// Trim-then-UInt16.Parse parse keyed on IT; the result is stored in INACTIVITY_TIMER.
        /// </summary>
        public static ushort getInactivityTimer(ref byte[] data)
        {
            String dataStr = Encoding.ASCII.GetString(data);
            dataStr = dataStr.Trim();
            if (dataStr.Substring(0, 2) == "IT")
            {
                return UInt16.Parse(dataStr.Substring(2, dataStr.Length - 2));
            }
            else
            {
                throw new FormatException();
            }
        }
        public static byte[] cmdSerialDataPackingInterval()
        {
            return Encoding.ASCII.GetBytes("PT\r\n");
        }

        /// <summary>
        /// Unpadded decimal after PT.
        /// </summary>
        public static byte[] cmdSerialDataPackingInterval(ushort interval)
        {
            return Encoding.ASCII.GetBytes("PT" + interval.ToString() + "\r\n");
        }

        /// <summary>
        /// Trim-then-UInt16.Parse parse keyed on PT; the result is stored in
        /// SERIAL_DATA_PACKING_INTERVAL.
        /// </summary>
        public static ushort getSerialDataPackingInterval(ref byte[] data)
        {
            String dataStr = Encoding.ASCII.GetString(data);
            dataStr = dataStr.Trim();
            if (dataStr.Substring(0, 2) == "PT")
            {
                return UInt16.Parse(dataStr.Substring(2, dataStr.Length - 2));
            }
            else
            {
                throw new FormatException();
            }
        }

        public static byte[] cmdPackingSize()
        {
            return Encoding.ASCII.GetBytes("PS\r\n");
        }

        /// <summary>
        /// Takes a byte, so only 0 to 255 can be sent, written in decimal: 64 gives "PS64\r\n".
        /// </summary>
        public static byte[] cmdPackingSize(byte size)
        {
            return Encoding.ASCII.GetBytes("PS" + size.ToString() + "\r\n");
        }

        /// <summary>
        /// Byte.Parse of the text after PS. A reply above 255 throws OverflowException instead of
        /// wrapping.
        /// </summary>
        public static byte getPackingSize(ref byte[] data)
        {
            String dataStr = Encoding.ASCII.GetString(data);
            dataStr = dataStr.Trim();
            if (dataStr.Substring(0, 2) == "PS")
            {
                return Byte.Parse(dataStr.Substring(2, dataStr.Length - 2));
            }
            else
            {
                throw new FormatException();
            }
        }

        public static byte[] cmdPackingIndicator()
        {
            return Encoding.ASCII.GetBytes("PD\r\n");
        }

        /// <summary>
        /// Written in decimal, unlike cmdSoftwareTrigger, which sends its bytes as hex; 13 gives
        /// "PD13\r\n".
        /// </summary>
        public static byte[] cmdPackingIndicator(byte indicator)
        {
            return Encoding.ASCII.GetBytes("PD" + indicator.ToString() + "\r\n");
        }

        /// <summary>
        /// Parsed as decimal to match cmdPackingIndicator, so "PD13" returns 13.
        /// </summary>
        public static byte getPackingIndicator(ref byte[] data)
        {
            String dataStr = Encoding.ASCII.GetString(data);
            dataStr = dataStr.Trim();
            if (dataStr.Substring(0, 2) == "PD")
            {
                return Byte.Parse(dataStr.Substring(2, dataStr.Length - 2));
            }
            else
            {
                throw new FormatException();
            }
        }

        public static byte[] cmdSoftwareTriggerEnable()
        {
            return Encoding.ASCII.GetBytes("TE\r\n");
        }

        /// <summary>
        /// TE with 0 or 1. The trigger bytes themselves go through cmdSoftwareTrigger under SS.
        /// </summary>
        public static byte[] cmdSoftwareTriggerEnable(EnableDisable flag)
        {
            return Encoding.ASCII.GetBytes("TE" + flag.ToString("d") + "\r\n");
        }

        /// <summary>
        /// One-character parse keyed on TE, like the other EnableDisable replies.
        /// </summary>
        public static EnableDisable getSoftwareTriggerEnable(ref byte[] data)
        {
            String dataStr = Encoding.ASCII.GetString(data);
            if (dataStr.Substring(0, 2) == "TE")
            {
                return (EnableDisable)Enum.Parse(typeof(EnableDisable), dataStr.Substring(2, 1));
            }
            else
            {
                throw new FormatException();
            }
        }

        public static byte[] cmdSoftwareTrigger()
        {
            return Encoding.ASCII.GetBytes("SS\r\n");
        }

        /// <summary>
        /// Each byte is written as two uppercase hex digits. For example, 0x1B, 0x02 and 0xFF give
        /// "SS1B02FF\r\n".
        /// </summary>
        public static byte[] cmdSoftwareTrigger(byte b1, byte b2, byte b3)
        {
            return Encoding.ASCII.GetBytes("SS" + b1.ToString("X2") + b2.ToString("X2") + b3.ToString("X2") + "\r\n");
        }

        public static byte[] getSoftwareTrigger(ref byte[] data)
        {
            throw new System.Exception("Funcion not implemented");
        }

        public static byte[] cmdConnectionPassword()
        {
            return Encoding.ASCII.GetBytes("NP\r\n");
        }

        /// <summary>
        /// Passwords longer than eight characters are cut to their first eight, so "abcdefghij" is
        /// sent as "NPabcdefgh\r\n". A null password throws NullReferenceException at the length
        /// check, and non-ASCII characters are encoded as '?'.
        /// </summary>
        public static byte[] cmdConnectionPassword(String password)
        {
            if (password.Length > 8)
                password = password.Substring(0, 8);
            return Encoding.ASCII.GetBytes("NP" + password + "\r\n");
        }

        public static String getConnectionPassword(ref byte[] data)
        {
            throw new System.Exception("Function not implemented");
        }

        public static byte[] cmdSearchPassword()
        {
            return Encoding.ASCII.GetBytes("SP\r\n");
        }

        /// <summary>
        /// Same eight-character limit as cmdConnectionPassword, under the SP code. validData has no
        /// SP case, so an SP reply returns false.
        /// </summary>
        public static byte[] cmdSearchPassword(String password)
        {
            if (password.Length > 8)
                password = password.Substring(0, 8);
            return Encoding.ASCII.GetBytes("SP" + password + "\r\n");
        }

        public static String getSearchPassword(ref byte[] data)
        {
            throw new System.Exception("Function not implemented");
        }

        public static byte[] cmdSerialEcho()
        {
            return Encoding.ASCII.GetBytes("EC\r\n");
        }

        /// <summary>
        /// EC with 0 or 1.
        /// </summary>
        public static byte[] cmdSerialEcho(EnableDisable flag)
        {
            return Encoding.ASCII.GetBytes("EC" + flag.ToString("d") + "\r\n");
        }

        /// <summary>
        /// One-character parse keyed on EC; validData stores the result in SERIAL_ECHO.
        /// </summary>
        public static EnableDisable getSerialEcho(ref byte[] data)
        {
            String dataStr = Encoding.ASCII.GetString(data);
            if (dataStr.Substring(0, 2) == "EC")
            {
                return (EnableDisable)Enum.Parse(typeof(EnableDisable), dataStr.Substring(2, 1));
            }
            else
            {
                throw new FormatException();
            }
        }

        /// <summary>
        /// Takes no value. None of the SV, RT, EX or FR control commands has a parser or a
        /// validData case, so their replies return false.
        /// </summary>
        public static byte[] cmdSave()
        {
            return Encoding.ASCII.GetBytes("SV\r\n");
        }

        public static byte[] cmdReboot()
        {
            // Bare RT command with CR LF.
            return Encoding.ASCII.GetBytes("RT\r\n");
        }

        public static byte[] cmdExitCommandMode()
        {
            // Bare EX command with CR LF.
            return Encoding.ASCII.GetBytes("EX\r\n");
        }

        public static byte[] cmdFactoryReset()
        {
            // Bare FR command with CR LF. No overload sets or reads a value.
            return Encoding.ASCII.GetBytes("FR\r\n");
        }
    }
}
