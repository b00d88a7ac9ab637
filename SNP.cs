/*
 * Frames, checks and unpacks protocol messages. The header byte holds the destination in its high
 * nibble and the source in its low nibble, followed by a type byte, a length byte, up to 255
 * payload bytes and a 16-bit CRC. packing builds a frame and checkCRC verifies one; parseFrame,
 * extract and the get helpers read frames back. The CRC covers the len+3 header and payload bytes
 * and is stored after them in BitConverter order, so a frame is len+5 bytes.
 */
using System;

namespace GARDETRA
{ 
    public class SNP
    { 
        public static int PID = 0xFA09; // to identify the device

        #region Enums and Structs
        public enum Type : byte 
        {
            RAW = 0x00,
            SensorData = 0x01,
            SensorRegistration = 0x02,
            StatusInfo = 0x03,
            CommandSet = 0x10,
            ResultSet = 0x11,
            Error = 0x20,
            ErrorEEPROMData = 0x21,
            BootLoaderCommandSet = 0x30,
            BootLoaderResultSet = 0x31,
            Misc = 0x99,
            RAWRFData = 0xF0
        }

        public enum Address : byte 
        {
            uP = 0,
            USB,
            WizNet,
            Ethernet,
            RF,
            uPFlash,
            EEPROMData,
            EEPROMConfig
        }

        public enum Error : byte 
        {
            Communication = 0x00,
            UnknownCommand,
            UnknownFunction,
            ArgumentLength,
            Argument,
            ProcessCommand,
            NonContinuousBlock
        }

        public enum CommunicationError : byte 
        {
            CRC = 0x01,
            Framing,
            Overrun
        }

        public enum MiscCommand : byte 
        {
            Ping = 0x01,
            Pong
        }

        public struct Frame 
        {
            public Address Source;
            public Address Destination;
            public Type Type;
            public byte DataLength;
            public byte[] Data;
            public UInt16 CRC;
        }
        #endregion
        #region Workers
        /// <summary>
        /// MSB-first CRC with polynomial 0x1021, starting from initCRC over len bytes from index 0.
        /// packing and checkCRC both start from 0, and len must be at least 1.
        /// </summary>
        public static UInt16 CRC16(ref byte[] readBuffer, byte len, UInt16 initCRC)
        {
            // CRC-CCITT
            UInt16 crc = initCRC;

            byte i=0;
            do {
                len--;
                crc ^= (UInt16)(readBuffer[i] << 8);
                
                for(byte bit = 0;bit<8;bit++) {
                    if((crc & 0x8000) == 0x8000) 
                        crc = (UInt16)((crc << 0x01) ^ 0x1021);
                    else 
                        crc = (UInt16)(crc << 0x01);
                }
                i++;
            } while(len > 0);

            return crc;
        }

        /// <summary>
        /// Recomputes the CRC over the first len+3 bytes and compares it with the two bytes stored
        /// right after them, so the frame must hold len+5 bytes.
        /// </summary>
        public static bool checkCRC(ref byte[] dataFrame)
        {
            UInt16 crc;
            byte len = dataFrame[2];
            crc = BitConverter.ToUInt16(dataFrame, len + 3);

            if(crc == CRC16(ref dataFrame, (byte)(len+3), 0)) return true;
            else return false;
        }

        public static Byte[] packing(Address dst, Address src, Byte type, ref Byte[] data) 
        {
            Byte[] dataFrame = new byte[data.Length + 5];

            // Source and Destination address
            byte srcdst = (byte)((byte)dst << 4);
            // Example: destination RF (4) and source USB (1) give 0x41; both addresses must fit in
            // four bits.
            srcdst |= (byte)src;

            UInt16 crc;
            dataFrame[0] = srcdst;
            dataFrame[1] = type;
            dataFrame[2] = (byte)data.Length;
            Array.Copy(data, 0, dataFrame, 3, dataFrame[2]);
            crc = SNP.CRC16(ref dataFrame, (byte)(dataFrame[2] + 3), 0x0000);
            byte[] bytes = BitConverter.GetBytes(crc);

            Array.Copy(bytes, 0, dataFrame, dataFrame[2] + 3, 2);


            return dataFrame;
        }

        /// <summary>
        /// Returns only the payload, without checking frame length or CRC.
        /// </summary>
        public static Byte[] extract(ref Byte[] dataFrame)
        {
            byte len = dataFrame[2];
            Byte[] data = new byte[len];
            Array.Copy(dataFrame, 3, data, 0, len);

            return data;
        }

        public static Frame parseFrame(ref byte[] dataFrame) 
        {
            Frame frame = new Frame();

            // A frame shorter than its length byte requires comes back with every field zero or
            // null: uP to uP, type RAW, no Data.
            if(dataFrame.Length > 3) {
                byte len = dataFrame[2];
                
                if(dataFrame.Length >= (len+5)) {
                    frame.Source = (Address)Enum.ToObject(typeof(Address), (byte)(dataFrame[0] & 0x0f));
                    frame.Destination = (Address)Enum.ToObject(typeof(Address), (byte)((dataFrame[0] & 0xf0) >> 4));
                    // Enum.ToObject does not validate, so an unknown type byte yields an undefined
                    // Type value rather than an error.
                    frame.Type = (SNP.Type)Enum.ToObject(typeof(SNP.Type), dataFrame[1]);
                    frame.DataLength = dataFrame[2];
                    if(frame.DataLength>0) {
                        frame.Data = new Byte[frame.DataLength];
                        Array.Copy(dataFrame, 3, frame.Data, 0, frame.DataLength);
                    }
                    frame.CRC = BitConverter.ToUInt16(dataFrame, frame.DataLength + 3);
                }
            }

            return frame;
        }


        public static byte getSrc(ref byte[] dataFrame) 
        {
            return (byte)(dataFrame[0] & 0x0f);
        }

        public static byte getDst(ref byte[] dataFrame) 
        {
            return (byte)(dataFrame[0] & 0xf0);
        }

        public static byte getType(ref byte[] dataFrame) 
        {
            return dataFrame[1];
        }

        public static byte getDataLength(ref byte[] dataFrame) 
        {
            return dataFrame[2];
        }

        public static UInt16 getFrameCRC(ref byte[] dataFrame)
        {
            return BitConverter.ToUInt16(dataFrame, (dataFrame[2] + 3));
        }

        #endregion
    }
}
