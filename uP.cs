/*
 * Builds each command as a new byte array sized to fit exactly, and reads fields from replies at
 * fixed offsets. No method checks the reply length, so a short reply array throws when it is
 * indexed or read by BitConverter. Two-byte arguments are split with BitConverter.GetBytes, which
 * gives the low byte first on little-endian machines. The class holds no state and needs no call
 * order: each builder stands alone, and each reader only looks at the array it is given. Clock
 * fields are converted through Tools.bcd and Tools.unbcd.
 */
using System;

namespace GARDETRA 
{
    /// <summary>
    /// Builds command payloads for the gateway processor: byte 0 selects the function, byte 1 the
    /// command within it, then the arguments.
    /// </summary>
    public class uP
    {
        public const byte NODE_LIST_SIZE = 10;

        /// <summary>
        /// Gives {0x01, 0xFF}. Interface shares function code 0x01 with WizNet, so the sub-command
        /// 0xFF is what tells it apart from the WizNet commands, which use 0x01 to 0x05.
        /// </summary>
        public static byte[] cmdInterfaceReset() 
        {
            byte[] cmd = new byte[2];
            cmd[0] = (byte)Functions.Interface;
            cmd[1] = (byte)InterfaceCommands.Reset;
            return cmd;
        }

        /// <summary>
        /// For example, InterfaceLogging.toUSB gives {0x01, 0xFE, 0x01}.
        /// </summary>
        public static byte[] cmdInterfaceLogging(InterfaceLogging logMode) 
        {
            byte[] cmd = new byte[3];
            cmd[0] = (byte)Functions.Interface;
            cmd[1] = (byte)InterfaceCommands.LogMode;
            cmd[2] = (byte)logMode;
            return cmd;
        }

        /// <summary>
        /// Sends 0 for command mode and 1 otherwise, the reverse of OnOff.
        /// </summary>
        public static byte[] cmdWizNetHWSwitch(Boolean CommandMode) 
        {
            byte[] cmd = new byte[3];
            cmd[0] = (byte)Functions.WizNet;
            cmd[1] = (byte)WizNetCommands.HWSwitch;
            // For example, true gives {0x01, 0x01, 0x00}, while OnOff.On in cmdWizNetCommandMode
            // puts 0x01 in the same position.
            if(CommandMode) {
                cmd[2] = 0x00;
            }
            else {
                cmd[2] = 0x01;
            }
            return cmd;
        }

        /// <summary>
        /// UARTMODE is sub-command 0x04, so UARTMODE.WizNet gives {0x01, 0x04, 0x01}.
        /// </summary>
        public static byte[] cmdUARTMode(UARTMODE mode) 
        {
            byte[] cmd = new byte[3];
            cmd[0] = (byte)Functions.WizNet;
            cmd[1] = (byte)WizNetCommands.UARTMODE;
            cmd[2] = (byte)mode;
            return cmd;
        }

        /// <summary>
        /// For example, PinState.LOW gives {0x01, 0x03, 0x00}.
        /// </summary>
        public static byte[] cmdWizNetReset(PinState pin) 
        {
            byte[] cmd = new byte[3];
            cmd[0] = (byte)Functions.WizNet;
            cmd[1] = (byte)WizNetCommands.Reset;
            cmd[2] = (byte)pin;
            return cmd;
        }

        /// <summary>
        /// CommandMode is sub-command 0x05, so OnOff.On gives {0x01, 0x05, 0x01}.
        /// </summary>
        public static byte[] cmdWizNetCommandMode(OnOff onOff) 
        {
            byte[] cmd = new byte[3];
            cmd[0] = (byte)Functions.WizNet;
            cmd[1] = (byte)WizNetCommands.CommandMode;
            cmd[2] = (byte)onOff;
            return cmd;
        }

        #region Data EEPROM routines
        /// <summary>
        /// Gives {0x02, 0x01}. The reply is read by getDataEEPROMInfo, GetDataEEPROMInfo or the
        /// single-field readers below.
        /// </summary>
        public static byte[] cmdDataEEPROMReadInfo() 
        {
            byte[] cmd = new byte[2];
            cmd[0] = (byte)Functions.DataEEPROM;
            cmd[1] = (byte)DataEEPROMCommands.ReadInfo;

            return cmd;
        }

        /// <summary>
        /// Reply offsets: put pointer at 2, get pointer at 4, page count at 6, each a little-endian
        /// UInt16.
        /// </summary>
        public static void getDataEEPROMInfo(ref byte[] data, ref UInt16 PutPointer, ref UInt16 GetPointer, ref UInt16 nPages) 
        {
            // Needs at least 8 reply bytes, or BitConverter throws for the page count read at
            // offset 6.
            PutPointer = BitConverter.ToUInt16(data, 2);
            GetPointer = BitConverter.ToUInt16(data, 4);
            nPages = BitConverter.ToUInt16(data, 6);
        }
        
        /// <summary>
        /// Same as getDataEEPROMInfo plus the USB get pointer at offset 8, so the reply must be at
        /// least 10 bytes long.
        /// </summary>
        public static void GetDataEEPROMInfo(ref byte[] data, ref UInt16 PutPointer, ref UInt16 GetETHPointer, ref UInt16 nPages, ref UInt16 GetUSBPointer) 
        {
            PutPointer = BitConverter.ToUInt16(data, 2);
            GetETHPointer = BitConverter.ToUInt16(data, 4);
            nPages = BitConverter.ToUInt16(data, 6);
            GetUSBPointer = BitConverter.ToUInt16(data, 8);
        }
        /// <summary>
        /// These four readers use the same offsets as GetDataEEPROMInfo, so one reply can be read
        /// one field at a time. GetUSBPointer needs a reply of 10 bytes or more.
        /// </summary>
        public static UInt16 PutPointer(ref byte[] data)
        {
            return BitConverter.ToUInt16(data, 2);
        }

        public static UInt16 GetETHPointer(ref byte[] data) 
        {
            return BitConverter.ToUInt16(data, 4);
        }

        public static UInt16 GetUSBPointer(ref byte[] data) 
        {
            return BitConverter.ToUInt16(data, 8);
        }

        public static UInt16 nPages(ref byte[] data) 
        {
            return BitConverter.ToUInt16(data, 6);
        }

        /// <summary>
        /// Sends the same command code as cmdSetGetETHPointer, because SetGetETHPointer aliases
        /// SetGetPointer.
        /// </summary>
        public static byte[] cmdSetGetPointer(UInt16 address) 
        {
            byte[] cmd = new byte[4];
            cmd[0] = (byte)Functions.DataEEPROM;
            cmd[1] = (byte)DataEEPROMCommands.SetGetETHPointer;
            byte[] bytes = BitConverter.GetBytes(address);
            cmd[2] = bytes[0];
            cmd[3] = bytes[1];

            return cmd;
        }

        /// <summary>
        /// For example, address 0x0123 gives {0x02, 0x03, 0x23, 0x01} on a little-endian machine.
        /// </summary>
        public static byte[] cmdSetGetETHPointer(UInt16 address) 
        {
            byte[] cmd = new byte[4];
            cmd[0] = (byte)Functions.DataEEPROM;
            cmd[1] = (byte)DataEEPROMCommands.SetGetETHPointer;
            byte[] bytes = BitConverter.GetBytes(address);
            cmd[2] = bytes[0];
            cmd[3] = bytes[1];

            return cmd;
        }

        /// <summary>
        /// SetUSBGetPointer is 7, so address 0x0010 gives {0x02, 0x07, 0x10, 0x00} on a
        /// little-endian machine.
        /// </summary>
        public static byte[] cmdSetGetUSBPointer(UInt16 address) 
        {
            byte[] cmd = new byte[4];
            cmd[0] = (byte)Functions.DataEEPROM;
            cmd[1] = (byte)DataEEPROMCommands.SetUSBGetPointer;
            byte[] bytes = BitConverter.GetBytes(address);
            cmd[2] = bytes[0];
            cmd[3] = bytes[1];

            return cmd;
        }

        /// <summary>
        /// SetPutPointer is 2, and the address follows in the same two-byte form as the get-pointer
        /// commands.
        /// </summary>
        public static byte[] cmdSetPutPointer(UInt16 address) 
        {
            byte[] cmd = new byte[4];
            cmd[0] = (byte)Functions.DataEEPROM;
            cmd[1] = (byte)DataEEPROMCommands.SetPutPointer;
            byte[] bytes = BitConverter.GetBytes(address);
            cmd[2] = bytes[0];
            cmd[3] = bytes[1];

            return cmd;
        }

        /// <summary>
        /// Gives {0x02, 0x05}. cmdIncreaseEHTPointer sends the same bytes, because
        /// IncreaseETHPointer aliases IncreasePointer.
        /// </summary>
        public static byte[] cmdIncreasePointer() 
        {
            byte[] cmd = new byte[2];
            cmd[0] = (byte)Functions.DataEEPROM;
            cmd[1] = (byte)DataEEPROMCommands.IncreasePointer;
            return cmd;
        }

        public static byte[] cmdIncreaseEHTPointer() 
        {
            byte[] cmd = new byte[2];
            cmd[0] = (byte)Functions.DataEEPROM;
            cmd[1] = (byte)DataEEPROMCommands.IncreaseETHPointer;
            return cmd;
        }

        /// <summary>
        /// IncreaseUSBPointer is 8, so this gives {0x02, 0x08}.
        /// </summary>
        public static byte[] cmdIncreaseUSBPointer()
        {
            byte[] cmd = new byte[2];
            cmd[0] = (byte)Functions.DataEEPROM;
            cmd[1] = (byte)DataEEPROMCommands.IncreaseUSBPointer;
            return cmd;
        }

        /// <summary>
        /// Gives {0x02, 0x06}, the same bytes as cmdDecreaseETHPointer.
        /// </summary>
        public static byte[] cmdDecreasePointer() 
        {
            byte[] cmd = new byte[2];
            cmd[0] = (byte)Functions.DataEEPROM;
            cmd[1] = (byte)DataEEPROMCommands.DecreasePointer;
            return cmd;
        }

        /// <summary>
        /// Uses DecreasePointer, which has the same value as DecreaseETHPointer.
        /// </summary>
        public static byte[] cmdDecreaseETHPointer() 
        {
            byte[] cmd = new byte[2];
            cmd[0] = (byte)Functions.DataEEPROM;
            cmd[1] = (byte)DataEEPROMCommands.DecreasePointer;
            return cmd;
        }

        /// <summary>
        /// DecreaseUSBPointer is 9, so this gives {0x02, 0x09}.
        /// </summary>
        public static byte[] cmdDecreaseUSBPointer() 
        {
            byte[] cmd = new byte[2];
            cmd[0] = (byte)Functions.DataEEPROM;
            cmd[1] = (byte)DataEEPROMCommands.DecreaseUSBPointer;
            return cmd;
        }

        /// <summary>
        /// SetInfonPages is 4. The size goes in bytes 2 and 3 like a pointer address, so 0x0100
        /// gives {0x02, 0x04, 0x00, 0x01} on a little-endian machine.
        /// </summary>
        public static byte[] cmdSetInfonPages(UInt16 size) 
        {
            byte[] cmd = new byte[4];
            cmd[0] = (byte)Functions.DataEEPROM;
            cmd[1] = (byte)DataEEPROMCommands.SetInfonPages;
            byte[] bytes = BitConverter.GetBytes(size);
            cmd[2] = bytes[0];
            cmd[3] = bytes[1];

            return cmd;
        }
        #endregion

        /// <summary>
        /// Values are assigned in order from 0x01, and the ETH aliases reuse a code without taking
        /// a new one: ReadInfo=1, SetPut=2, SetGet=3, SetInfonPages=4, Increase=5, Decrease=6,
        /// SetUSBGet=7, IncreaseUSB=8, DecreaseUSB=9.
        /// </summary>
        public enum DataEEPROMCommands : byte 
        {
            ReadInfo = 0x01,
            SetPutPointer,
            SetGetPointer,
            SetGetETHPointer = SetGetPointer,
            SetInfonPages,
            IncreasePointer,
            IncreaseETHPointer = IncreasePointer,
            DecreasePointer,
            DecreaseETHPointer = DecreasePointer,
            /// <summary>
            /// An alias assignment restarts implicit numbering at the aliased value plus one. That
            /// is why this member is 7 and not 8.
            /// </summary>
            SetUSBGetPointer,
            IncreaseUSBPointer,
            DecreaseUSBPointer
        }


        /// <summary>
        /// Uses P2PWireless 0x04 with PairMode 0x01, so OnOff.On gives {0x04, 0x01, 0x01}.
        /// </summary>
        public static byte[] cmdSensorRegistration(OnOff onOff) 
        {
            byte[] cmd = new byte[3];
            cmd[0] = (byte)Functions.P2PWireless;
            cmd[1] = (byte)P2PWirelessCommands.PairMode;
            cmd[2] = (byte)onOff;

            return cmd;
        }

        /// <summary>
        /// ReadSNGInfo and ReadSensorInfo are both 0x00, so this method and cmdGetSensorInfo both
        /// return the single byte {0x00}.
        /// </summary>
        public static byte[] cmdGetSNGInfo() 
        {
            byte[] cmd = new byte[1];
            cmd[0] = (byte)Functions.ReadSNGInfo;
            return cmd;
        }

        public static byte[] cmdGetSensorInfo() 
        {
            byte[] cmd = new byte[1];
            cmd[0] = (byte)Functions.ReadSensorInfo;
            return cmd;
        }

        /// <summary>
        /// RemoveNode is 0x04, so node 2 gives {0x04, 0x04, 0x02}.
        /// </summary>
        public static byte[] cmdRemoveNode(byte nodeIndex) 
        {
            byte[] cmd = new byte[3];
            cmd[0] = (byte)Functions.P2PWireless;
            cmd[1] = (byte)P2PWirelessCommands.RemoveNode;
            cmd[2] = nodeIndex;

            return cmd;
        }

        /// <summary>
        /// GetNode is 0x03. The reply is decoded by parseNodeResult.
        /// </summary>
        public static byte[] cmdGetNode(byte nodeIndex) 
        {
            byte[] cmd = new byte[3];
            cmd[0] = (byte)Functions.P2PWireless;
            cmd[1] = (byte)P2PWirelessCommands.GetNode;
            cmd[2] = nodeIndex;

            return cmd;
        }

        /// <summary>
        /// Reply layout: index at 2, valid flag at 3 where only 1 counts as true, six ID bytes from
        /// 4.
        /// </summary>
        public static uP.Node parseNodeResult(ref byte[] data) 
        {
            // ID is always a new six-byte array, and the reply must hold at least 10 bytes for the
            // copy from offset 4. A flag byte of 2 or 0xFF gives valid = false.
            uP.Node node = new Node();
            node.ID = new byte[6];
            node.index = data[2];
            if(data[3] == 1) {
                node.valid = true;
            }
            else {
                node.valid = false;
            }

            Array.Copy(data, 4, node.ID, 0, 6);

            return node;
        }

        #region Real Time Clock
        /// <summary>
        /// Gives {0x03, 0x01}. The reply is decoded by parseClock.
        /// </summary>
        public static byte[] cmdGetClock() 
        {
            byte[] cmd = new byte[2];
            cmd[0] = (byte)Functions.RTC;
            cmd[1] = (byte)RTCCommands.ReadRTCC;

            return cmd;
        }

        public static DateTime parseClock(ref byte[] data) 
        {
            // The six clock bytes start at offset 2, so the reply must be at least 8 bytes long.
            DateTime dateTime = parseClock(ref data, 2);

            return dateTime;
        }

        /// <summary>
        /// Six BCD bytes from index: two-digit year after 2000, then month, day, hour, minute,
        /// second. Values that don't form a real date give 0001-01-01 instead of throwing.
        /// </summary>
        public static DateTime parseClock(ref byte[] data, int index) 
        {
            DateTime dateTime;

            // The century is fixed, so whatever unbcd returns for the first byte is added to 2000.
            int year = 2000 + Tools.unbcd(data[index + 0]);
            int month = Tools.unbcd(data[index + 1]);
            int day = Tools.unbcd(data[index + 2]);
            int hour = Tools.unbcd(data[index + 3]);
            int minute = Tools.unbcd(data[index + 4]);
            int second = Tools.unbcd(data[index + 5]);

            try {
                dateTime = new DateTime(year, month, day, hour, minute, second);
            }
            catch(ArgumentOutOfRangeException) {
                // Callers can compare against this fallback value to tell an unreadable clock from
                // a real time.
                dateTime = new DateTime(1, 1, 1, 0, 0, 0);
            }

            return dateTime;
        }

        public static byte[] cmdSetClock() 
        {
            // Uses local time from DateTime.Now, so the device is set to this machine's local
            // time, not UTC.
            DateTime dateTime = DateTime.Now;
            byte[] cmd = cmdSetClock(dateTime);
            return cmd;
        }

        /// <summary>
        /// Years before 2000 give a negative year value, and years after 2099 do not fit in two BCD
        /// digits.
        /// </summary>
        public static byte[] cmdSetClock(DateTime dateTime) 
        {
            // Gives 8 bytes: function 0x03, WriteRTCC 0x02, then the six fields in the same order
            // parseClock reads them. The fields sit at offset 2 here, the same offset
            // parseClock(ref data) uses.
            byte[] cmd = new byte[8];
            cmd[0] = (byte)Functions.RTC;
            cmd[1] = (byte)RTCCommands.WriteRTCC;

            // Only the year is offset before conversion; the other fields are passed to Tools.bcd
            // as they are.
            int year = dateTime.Year - 2000;
            cmd[2] = (byte)Tools.bcd(year);
            cmd[3] = (byte)Tools.bcd(dateTime.Month);
            cmd[4] = (byte)Tools.bcd(dateTime.Day);
            cmd[5] = (byte)Tools.bcd(dateTime.Hour);
            cmd[6] = (byte)Tools.bcd(dateTime.Minute);
            cmd[7] = (byte)Tools.bcd(dateTime.Second);

            return cmd;
        }
        #endregion

        #region data Types
        /// <summary>
        /// Some names share a code: ReadSNGInfo and ReadSensorInfo are both 0x00, and WizNet and
        /// Interface are both 0x01; byte 1 tells them apart.
        /// </summary>
        public enum Functions : byte
        {
            ReadSNGInfo = 0x00,
            ReadSensorInfo = 0x00,
            WizNet = 0x01,
            Interface = 0x01,
            DataEEPROM = 0x02,
            RTC = 0x03,
            P2PWireless = 0x04,
            ConnectionMode = 0x05,
            ResetSNG = 0x06
        }

        /// <summary>
        /// Filled only by parseNodeResult here, where ID is six bytes and valid comes from the flag
        /// byte.
        /// </summary>
        public struct Node
        {
            public byte index;
            public bool valid;
            public byte[] ID;
        }

        public enum P2PWirelessCommands : byte
        {
            PairMode = 0x01,
            NodeList,
            GetNode,
            RemoveNode
        }

        public enum RTCCommands : byte 
        {
            ReadRTCC = 0x01,
            WriteRTCC
        }

        public enum WizNetCommands : byte
        {
            HWSwitch = 0x01,
            /// <summary>
            /// Jumps to 0x03, so UARTMODE is 0x04 and CommandMode is 0x05.
            /// </summary>
            Reset = 0x03,
            UARTMODE,
            CommandMode
        }

        /// <summary>
        /// In cmdConnectionMode this value goes in byte 1, where other commands put a sub-command.
        /// </summary>
        public enum DataModeObjects : byte
        {
            USB = 0x01,
            Ethernet,
            RF
        }

        public enum DataMode : byte
        {
            /// <summary>
            /// The value goes in byte 2 of cmdConnectionMode. Counting continues after
            /// AllCommunication, so OBIS is 0x05 and SNP is 0x06.
            /// </summary>
            Ping = 0x00,
            Data = 0x01,
            Error = 0x02,
            DataError = 0x03,
            AllCommunication = 0x04,
            OBIS,
            SNP
        }

        /// <summary>
        /// The value is sent as byte 1 by cmdReset.
        /// </summary>
        public enum ResetMode : byte 
        {
            ToApp = 0x00,
            ToBootLoader = 0x01,
            FactoryReset = 0x02,
            ResetMRF = 0x03
        }
        #endregion
        #region simple types
        /// <summary>
        /// Sent as the argument byte by cmdWizNetCommandMode and cmdSensorRegistration.
        /// </summary>
        public enum OnOff : byte
        {
            Off = 0x00,
            On = 0x01
        }

        public enum InterfaceCommands : byte
        {
            /// <summary>
            /// These sit at the top of the byte range, away from the WizNet sub-commands that share
            /// function code 0x01.
            /// </summary>
            LogMode = 0xFE,
            Reset = 0xFF
        }

        public enum InterfaceLogging : byte 
        {
            Disabled = 0x00,
            toUSB = 0x01
        }

        public enum UARTMODE : byte 
        {
            Ethernet = 0x00,
            WizNet = 0x01
        }

        public enum PinState : byte 
        {
            LOW  = 0x00,
            HIGH = 0x01
        }

        /// <summary>
        /// For example, Ethernet with OBIS gives {0x05, 0x02, 0x05}.
        /// </summary>
        public static byte[] cmdConnectionMode(DataModeObjects dst, DataMode mode) 
        {
            byte[] cmd = new byte[3];
            cmd[0] = (byte)uP.Functions.ConnectionMode;
            cmd[1] = (byte)dst;
            cmd[2] = (byte)mode;

            return cmd;
        }

        /// <summary>
        /// Two bytes: the reset function, then the mode.
        /// </summary>
        public static byte[] cmdReset(ResetMode mode) 
        {
            // For example, ToBootLoader gives {0x06, 0x01}.
            byte[] cmd = { (byte)uP.Functions.ResetSNG, (byte)mode };

            return cmd;
        }
        #endregion
    }
}
