/*
 * Builds and decodes the byte commands for the configuration EEPROM, which holds a table of node
 * IDs. Each command is a command code, a one-byte address and a one-byte length; writes add their
 * data after that. cmdWrite does the encoding for the node write and remove helpers. Node slot n,
 * for n from 1 to 10, starts at address n*8 and spans 8 bytes. Slot 0 is a 6-byte entry at address
 * 250 that only the read builder accepts.
 */
using System;

namespace GARDETRA
{
    public class ConfigEEPROM
    {
        public static byte[] cmdRead(byte Address, byte readLength) 
        {
            byte[] cmd = new byte[3];
            cmd[0] = (byte)Commands.Read;
            cmd[1] = Address;
            cmd[2] = readLength;

            return cmd;
        }

        /// <summary>
        /// PageData must stay shorter than 256 bytes, since both the length field and the loop
        /// index are bytes.
        /// </summary>
        public static byte[] cmdWrite(byte Address, ref byte[] PageData) 
        {
            byte[] cmd = new byte[3 + PageData.Length];

            cmd[0] = (byte)Commands.Write;
            cmd[1] = Address;
            cmd[2] = (byte)PageData.Length;
            for(byte i=0; i<PageData.Length; i++) 
            {
                cmd[i + 3] = PageData[i];
            }

            return cmd;
        }

        public static byte[] cmdReadNodeID(byte nodeIndex) 
        {
            byte[] cmd = new byte[3];

            // Example: nodeIndex 4 reads 8 bytes from address 32, index 0 reads the 6-byte entry
            // at 250, and any index above 10 throws OverflowException.
            if(nodeIndex == 0) {
                cmd[0] = (byte)Commands.Read;
                cmd[1] = 250;
                cmd[2] = 6;
                return cmd;
            }
            else if(nodeIndex <= 10) {
                cmd[0] = (byte)Commands.Read;
                cmd[1] = (byte)(nodeIndex * 8);
                cmd[2] = 8;
                return cmd;
            }
            else throw new OverflowException("Node Index out of range");
        }

        public static byte[] cmdReadNodeID(NodeListItem item)
        {
            return cmdReadNodeID(item.index);
        }

        public static byte[] cmdWriteNode(byte nodeIndex, byte[] NodeID) 
        {
            if(nodeIndex>0 && nodeIndex <= 10) {
                byte Address = (byte)(nodeIndex * 8);

                // offset needed for the unused 7th byte of data in EEPROM
                byte[] data = new byte[NodeID.Length + 1];
                Array.Copy(NodeID, data, NodeID.Length);
                // Assumes a 6-byte NodeID: the 7-byte copy leaves index 6 as the zeroed spare, and
                // the slot's eighth byte is not written.
                data[6] = 0;

                byte[] cmd = cmdWrite(Address, ref data);
                return cmd;
            }
            else throw new OverflowException("Node Index out of range");
        }

        public static byte[] cmdWriteNode(NodeListItem item) 
        {
            return cmdWriteNode(item.index, item.NodeID);
        }

        public static byte[] cmdRemoveNode(byte nodeIndex) 
        {
            if(nodeIndex>0 && nodeIndex <= 10) {
                byte Address = (byte)(nodeIndex * 8);
                // All eight slot bytes become 0xFF, including the two bytes that getNode reads
                // back as InfoA and InfoB.
                byte[] data = { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
                byte[] cmd = cmdWrite(Address, ref data);
                return cmd;
            }
            else throw new OverflowException("NodeIndex out of range");
        }

        public static byte[] cmdRemoveNode(NodeListItem item)
        {
            return cmdRemoveNode(item.index);
        }

        /// <summary>
        /// Expects a reply laid out like a read command followed by the data: data[1] is the
        /// address and data[3..8] the ID. For table slots, data[9] and data[10] are the info bytes.
        /// Address 40 gives index 5; address 250 gives index 0 and leaves InfoA and InfoB at 0.
        /// </summary>
        public static NodeListItem getNode(ref byte[] data) 
        {
            NodeListItem item = new NodeListItem();

            byte len = data[2];
            byte[] id = new byte[6];
            for(byte i=0; i<6; i++) id[i] = data[i+3];
            item.NodeID = id;

            if(data[1] == 250) {
                item.index = 0;
            }else{
                item.InfoA = data[9];
                item.InfoB = data[10];
                item.index = (byte)(data[1] / 8);
            }

            return item;
        }

        #region Subtypes
        public enum Commands : byte 
        {
            Read = 0x01,
            Write
        }

        public struct NodeListItem 
        {
            public Byte index;
            public byte[] NodeID;
            public byte InfoA;
            public byte InfoB;
        }
        #endregion
    }
}
