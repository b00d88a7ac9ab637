/*
 * Builds commands for the data EEPROM and decodes its replies. Each command uses a 16-bit address
 * split by BitConverter, low byte first on little-endian machines. Info and data areas are both
 * handled in 32-byte pages, and write commands are always 35 bytes long.
 * cmdInfoWrite(SensorInfoBlock) lays out a sensor record and hands it to the page overload.
 * parseInfoData reads the same record back from a read reply, whose page starts at offset 3.
 * cmdRemoveSensor overwrites a record page with 0xFF.
 */
using System;
using System.Text;

namespace GARDETRA
{
    public class DataEEPROM
    {
        public enum Commands : byte
        {
            InfoRead = 0x01,
            InfoWrite,
            DataRead,
            DataWrite,
            SNPRead,
            Erase
        }

        public enum InfoBlockDataType : byte
        {
            SensorInfo = 0x00
        }

        public struct InfoBlockData 
        {
            public DataEEPROM.InfoBlockDataType type;
            public object data;
        }

        /// <summary>
        /// Page layout of a record: byte 0 is the type and byte 1 the index. Bytes 2–6 hold up to
        /// five sensor numbers padded with 0xFF, and byte 7 holds NodeVersion. Three 8-byte,
        /// space-padded Windows-1252 text fields follow.
        /// </summary>
        public struct SensorInfoBlock 
        {
            public byte index;
            public byte[] Sensors;
            public byte NodeVersion;
            public string SensorName;
            public string PositionCode;
            public string LocationCode;
        }

        public static byte[] cmdInfoRead(UInt16 Address) 
        {
            byte[] cmd = new byte[3];
            cmd[0] = (byte)Commands.InfoRead;
            byte[] bytes = BitConverter.GetBytes(Address);
            cmd[1] = bytes[0];
            cmd[2] = bytes[1];

            return cmd;
        }

        /// <summary>
        /// The reply carries the address in bytes 1–2 and the page from byte 3, so data must hold
        /// at least 35 bytes.
        /// </summary>
        public static byte[] getInfoRead(ref byte[] data, ref UInt16 Address) 
        {
            Address = BitConverter.ToUInt16(data, 1);
            byte[] pagedata = new byte[32];
            Array.Copy(data, 3, pagedata, 0, 32);
            return pagedata;
        }

        /// <summary>
        /// Reads the raw info-read reply, so every page offset is shifted by 3. data[3] is the
        /// type, data[4] the index, data[5..9] the sensors and data[10] the version. The text
        /// fields start at 11, 19 and 27.
        /// </summary>
        public static InfoBlockData parseInfoData(ref byte[] data) 
        {
            // create the Text Encoder to decode the received message into a string
            Encoding encoder = Encoding.GetEncoding(1252);
            InfoBlockData infoData = new InfoBlockData();

            int splitpos; // substitute for strlen()

            byte DataType = data[3];
            // Any other type byte, including 0xFF from a removed page, leaves data null while type
            // keeps its default SensorInfo, so callers should test data.
            switch(DataType) 
            {
                case 0x00:
                    splitpos = 0;
                    infoData.type = InfoBlockDataType.SensorInfo;
                    SensorInfoBlock info = new SensorInfoBlock();

                    // Sensors list ends at the first 0xFF

                    splitpos = 0;
                    // Example: sensor bytes 3, 7, 0xFF… stop at 2 and give Sensors {3, 7}; a
                    // leading 0xFF leaves Sensors null.
                    for(; splitpos < 5; splitpos++) {
                        if(data[splitpos + 5] == 0xFF) {
                            break;
                        }
                    }

                    if(splitpos > 0) {
                        info.Sensors = new byte[splitpos];
                        Array.Copy(data, 5, info.Sensors, 0, splitpos);
                    }

                    info.NodeVersion = data[10];

                    info.SensorName = encoder.GetString(data, 11, 8);
                    info.SensorName = info.SensorName.Trim();

                    info.PositionCode = encoder.GetString(data, 19, 8);
                    info.PositionCode = info.PositionCode.Trim();

                    info.LocationCode = encoder.GetString(data, 27, 8);
                    info.LocationCode = info.LocationCode.Trim();

                    // On little-endian machines only the low byte, data[4], survives the cast.
                    info.index = (byte)BitConverter.ToUInt16(data, 4);

                    infoData.data = info;
                    break;
            }

            return infoData;
        }

        public static byte[] cmdInfoWrite(UInt16 Address, ref byte[] PageData) 
        {
            byte[] cmd = new byte[34 + 1];
            cmd[0] = (byte)Commands.InfoWrite;
            byte[] bytes = BitConverter.GetBytes(Address);
            Array.Copy(bytes, 0, cmd, 1, 2);   // Low, High byte Address
            
            byte len = (byte)PageData.Length;
            // At most 32 bytes are copied; a shorter page is padded with 0xFF and extra bytes are
            // dropped.
            for(byte i=0;i<32;i++) {
                if(i<len)
                    cmd[i + 3] = PageData[i];
                else
                    cmd[i + 3] = 0xFF;
            }

            return cmd;
        }

        /// <summary>
        /// The struct arrives by value, so padding its strings does not change the caller's copy.
        /// Each text field must have at most 8 characters, since a longer one makes the blank count
        /// negative and new string throws. The record index doubles as the info address.
        /// </summary>
        public static byte[] cmdInfoWrite(DataEEPROM.SensorInfoBlock sensorInfo) 
        {
            // create the Text Encoder to encode the strings into bytes
            Encoding encoder = Encoding.GetEncoding(1252);
            byte[] nametext;
            byte[] pagedata = new byte[32];
            pagedata[0] = 0x00; // Info set
            pagedata[1] = sensorInfo.index; // Index
            // Unused sensor slots hold 0xFF, so a block read back with fewer sensors or none
            // (Sensors null) is written as it was read.
            for(int i=2;i<7;i++)
                pagedata[i] = 0xFF;
            if(sensorInfo.Sensors != null)
                Array.Copy(sensorInfo.Sensors, 0, pagedata, 2, sensorInfo.Sensors.Length);

            pagedata[7] = sensorInfo.NodeVersion;

            string blank = new string(' ', 8 - sensorInfo.SensorName.Length);
            sensorInfo.SensorName = sensorInfo.SensorName + blank;
            nametext = encoder.GetBytes(sensorInfo.SensorName);
            Array.Copy(nametext, 0, pagedata, 8, nametext.Length);

            blank = new string(' ', 8 - sensorInfo.PositionCode.Length);
            sensorInfo.PositionCode = sensorInfo.PositionCode + blank;
            nametext = encoder.GetBytes(sensorInfo.PositionCode);
            Array.Copy(nametext, 0, pagedata, 16, nametext.Length);

            blank = new string(' ', 8 - sensorInfo.LocationCode.Length);
            sensorInfo.LocationCode = sensorInfo.LocationCode + blank;
            nametext = encoder.GetBytes(sensorInfo.LocationCode);
            Array.Copy(nametext, 0, pagedata, 24, nametext.Length);

            byte[] cmd = cmdInfoWrite(sensorInfo.index, ref pagedata);

            return cmd;
        }

        public static byte[] cmdRemoveSensor(byte index)
        {
            byte[] pagedata = new byte[32];

            // A type byte of 0xFF matches no record type, so parseInfoData returns null data for
            // this page.
            for(int i=0;i<32;i++)
                pagedata[i] = 0xFF;

            byte[] cmd = cmdInfoWrite(index, ref pagedata);
            return cmd;
        }

        public static byte[] cmdDataRead(UInt16 Address) 
        {
            byte[] cmd = new byte[3];
            cmd[0] = (byte)Commands.DataRead;
            byte[] bytes = BitConverter.GetBytes(Address);
            cmd[1] = bytes[0];
            cmd[2] = bytes[1];

            return cmd;
        }

        public static byte[] getDataRead(ref byte[] data, ref UInt16 Address) 
        {
            Address = BitConverter.ToUInt16(data, 1);
            byte[] pagedata = new byte[32];
            Array.Copy(data, 3, pagedata, 0, 32);
            return pagedata;
        }

        /// <summary>
        /// Uses the same layout and 0xFF padding as the page form of cmdInfoWrite, under the
        /// DataWrite code.
        /// </summary>
        public static byte[] cmdDataWrite(UInt16 Address, ref byte[] PageData) 
        {
            byte[] cmd = new byte[35];
            cmd[0] = (byte)Commands.DataWrite;
            byte[] x = BitConverter.GetBytes(Address);
            cmd[1] = x[0];
            cmd[2] = x[1];

            byte len;
            len = (byte)PageData.Length;
            for(byte i=0;i<32;i++) {
                if(i<len)
                    cmd[i + 3] = PageData[i];
                else
                    cmd[i + 3] = 0xFF;
            }

            return cmd;
        }
    }
}
