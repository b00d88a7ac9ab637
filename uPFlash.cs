/*
 * Builds the command payloads for the microcontroller flash bootloader and decodes its info reply.
 * Each builder returns a new array whose first byte is a Commands code, 0x01 to 0x0A in
 * declaration order. For most commands that byte is the whole payload. Programming commands add a
 * four-byte address in BitConverter order, a length byte and the data, or take those bytes already
 * laid out by the caller. Plain and encrypted forms differ only in the code.
 */
using System;

namespace GARDETRA
{
    /// <summary>
    /// Commands and Function for the uP Flash Bootloader
    /// </summary>
    public class uPFlash
    {
        #region Enums and Structs
        public enum Commands : byte
        {
            BootLoaderInfo = 0x01 ,
            BootLoaderInfoOff,
            UnlockConfig,
            EraseDevice,
            ProgramDevice, 
            ProgramComplete,
            ResetToBootLoader,
            ResetToApp,
            CRCCheck,
            ProgramDeviceEnc
        }

        /// <summary>
        /// Filled by parseBootLoaderInfo from the first four bytes of an info reply.
        /// </summary>
        public struct BootLoaderInfo 
        {
            public byte productID;
            public byte versionMajor;
            public byte versionMinor;
            public byte versionRevision;
        }
        #endregion
        #region workers
        public static byte[] cmdBootLoaderInfo() 
        {
            byte[] cmd = new byte[1];
            cmd[0] = (byte)Commands.BootLoaderInfo;
            return cmd;
        }

        public static byte[] cmdBootLoaderInfoOff() 
        {
            byte[] cmd = new byte[1];
            cmd[0] = (byte)Commands.BootLoaderInfoOff;
            return cmd;
        }

        public static byte[] cmdUnlockConfig() 
        {
            byte[] cmd = new byte[1];
            cmd[0] = (byte)Commands.UnlockConfig;
            return cmd;
        }

        public static byte[] cmdEraseDevice() 
        {
            byte[] cmd = new byte[1];
            cmd[0] = (byte)Commands.EraseDevice;
            return cmd;
        }

        /// <summary>
        /// Layout: the code at 0, address bytes at 1–4 (low byte first on little-endian machines),
        /// len at 5 and data from 6. len is sent as given and is not checked against data.Length.
        /// Example: address 0x1000 becomes 00 10 00 00.
        /// </summary>
        public static byte[] cmdProgramDevice(uint address, byte len, byte[] data) 
        {
            byte[] cmd = new byte[data.Length + 6];
            cmd[0] = (byte)uPFlash.Commands.ProgramDevice;

            byte[] addr = BitConverter.GetBytes(address);
            cmd[1] = addr[0];
            cmd[2] = addr[1];
            cmd[3] = addr[2];
            cmd[4] = addr[3];
            cmd[5] = len;
            for(int i=0; i<data.Length; i++) {
                cmd[i + 6] = data[i];
            }

            return cmd;
        }

        /// <summary>
        /// Copies programData unchanged after the ProgramDevice code, so any address and length
        /// bytes must already be inside it.
        /// </summary>
        public static byte[] cmdProgramDevice(byte[] programData)
        {
            byte[] cmd = new byte[programData.Length + 1];
            cmd[0] = (byte)uPFlash.Commands.ProgramDevice;
            for(int i = 0; i < programData.Length; i++) {
                cmd[i + 1] = programData[i];
            }

            return cmd;
        }

        /// <summary>
        /// Same layout as cmdProgramDevice under the ProgramDeviceEnc code; data is copied as
        /// given.
        /// </summary>
        public static byte[] cmdProgramDeviceEncrypted(uint address, byte len, byte[] data)
        {
            byte[] cmd = new byte[data.Length + 6];
            cmd[0] = (byte)uPFlash.Commands.ProgramDeviceEnc;

            byte[] addr = BitConverter.GetBytes(address);
            cmd[1] = addr[0];
            cmd[2] = addr[1];
            cmd[3] = addr[2];
            cmd[4] = addr[3];
            cmd[5] = len;
            for(int i = 0; i < data.Length; i++) {
                cmd[i + 6] = data[i];
            }

            return cmd;
        }

        public static byte[] cmdProgramDeviceEncrypted(byte[] programData)
        {
            byte[] cmd = new byte[programData.Length + 1];
            cmd[0] = (byte)uPFlash.Commands.ProgramDeviceEnc;
            for(int i = 0; i < programData.Length; i++) {
                cmd[i + 1] = programData[i];
            }

            return cmd;
        }

        public static byte[] cmdProgramComplete() 
        {
            byte[] cmd = new byte[1];
            cmd[0] = (byte)Commands.ProgramComplete;
            return cmd;
        }

        public static byte[] cmdResetToBootLoader()
        { 
            byte[] cmd = new byte[1];
            cmd[0] = (byte)Commands.ResetToBootLoader;
            return cmd;
        }

        public static byte[] cmdResetToApp()
        {
            byte[] cmd = new byte[1];
            cmd[0] = (byte)Commands.ResetToApp;
            return cmd;
        }

        public static byte[] cmdCRCCheck(uint StartAddress, uint EndAddress, ushort CRC) 
        {
            byte[] cmd = new byte[11];
            cmd[0] = (byte)Commands.CRCCheck;

            return cmd;
        }

        /// <summary>
        /// data must hold at least four bytes: the product ID, then the major, minor and revision
        /// numbers.
        /// </summary>
        public static BootLoaderInfo parseBootLoaderInfo(ref byte[] data)
        {
            BootLoaderInfo info = new BootLoaderInfo();
            info.productID = data[0];
            info.versionMajor = data[1];
            info.versionMinor = data[2];
            info.versionRevision = data[3];

            return info;
        }
        #endregion
    }
}
