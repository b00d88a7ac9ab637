/*
 * Decodes a node registration message into a NodeRegistrationInfo stamped with the local time of
 * parsing. Fixed fields sit at bytes 6–14, and every byte from 15 onward is a sensor entry.
 */
using System;

namespace GARDETRA
{
    public class RF
    {
        #region Subtypes
        public struct NodeRegistrationInfo 
        {
            public DateTime Timestamp;
            public byte Index;
            public byte[] NodeID;
            public byte RSSI;
            public byte Version;
            public byte[] SensorList;


            public NodeRegistrationInfo(byte nSensors) 
            {
                Timestamp = DateTime.Now;
                Index = 0;
                NodeID = new byte[6];
                SensorList = new byte[nSensors];
                RSSI = 0;
                Version = 0;
            }
        }
        #endregion
        #region Functions
        public static RF.NodeRegistrationInfo getRegistrationInfo(ref byte[] data) 
        {
            // The sensor count is everything after byte 14, so an 18-byte message gives 3 sensors
            // and data needs at least 15 bytes.
            RF.NodeRegistrationInfo registrationInfo = new RF.NodeRegistrationInfo((byte)(data.Length-15));

            registrationInfo.Index = data[6];

            Array.Copy(data, 7, registrationInfo.NodeID, 0, 6);

            registrationInfo.RSSI = data[13];

            registrationInfo.Version = data[14];

            Array.Copy(data, 15, registrationInfo.SensorList, 0, registrationInfo.SensorList.Length);

            return registrationInfo;
        }
        #endregion
    }
}
