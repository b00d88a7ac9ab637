/*
 * Small stateless helpers: one-bit byte rotations, a dotted IPv4 check and the same CCITT CRC
 * routine as SNP.CRC16. They also cover a wait that keeps Windows Forms messages flowing and
 * two-digit BCD conversion.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace GARDETRA
{
    public class Tools
    {
        /// <summary>
        /// Example: 0x81 rotates left to 0x03 and right to 0xC0.
        /// </summary>
        public static byte RotateLeft(byte val) 
        {
            byte bitCarry = (byte)((val & 0x80) == 0 ? 0 : 1);
            val <<= 1;
            val |= bitCarry;

            return val;
        }

        public static byte RotateRight(byte val) 
        {
            byte bitCarry = (byte)((val & 0x01) != 0 ? 0x80 : 0x00);
            val >>= 1;
            val |= bitCarry;

            return val;
        }

        #region Nastavenia IP adresy
        public static bool CheckValidIP(string checkIP) 
        {
            char[] MySplitter = { '.' };
            String[] IPArr = null;
            checkIP = checkIP.Trim();
            IPArr = checkIP.Split(MySplitter);
            if(IPArr.Length != 4)
                return false;
            else {
                for(byte i = 0; i < 4; i++) {
                    if(IPArr[i].Length > 3)
                        return false;
                    try {
                        byte j = byte.Parse(IPArr[i], System.Globalization.NumberStyles.None);
                        if(j < 0 || j > 255)
                            return false;
                    }
                    catch {
                        return false;
                    }
                    }
                return true;
                }
            }
        #endregion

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
        /// Delay in milliseconds, but at least 1 millisecond
        /// </summary>
        /// <param name="ms">minimum delay in milliseconds</param>
        public static void Delay(uint ms) 
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            int ctr=0;
            // DoEvents runs pending UI messages on every pass, so other event handlers can run
            // during the wait. The stopwatch is checked every 10000 passes, and the loop ends once
            // more than ms milliseconds have passed.
            while(true) {
                Application.DoEvents();
                if((ctr % 10000) == 0) {
                    sw.Stop();
                    if(sw.ElapsedMilliseconds > ms) break;
                }
                else {
                    sw.Start();
                }
                ctr++;
            }
        }


        public static int bcd(int dec)
        {
            int bcd;
            // Example: 42 becomes 0x42 (66); inputs 0 to 99 fit one byte.
            bcd = ((dec / 10) << 4) + dec % 10;
            return bcd;
        }

        public static int unbcd(int bcd)
        {
            int dec;
            // Example: 0x42 (66) gives 4*10 + 2 = 42.
            dec = ((bcd >> 4) * 10) + (bcd % 16);
            return dec;
        }

    }
}
