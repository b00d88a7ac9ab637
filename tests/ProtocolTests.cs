/*
 * xUnit tests that fix the exact bytes the protocol classes build and parse: SNP frames and their
 * CRC, microcontroller commands and replies, config and data EEPROM pages, RF registration,
 * Ethernet module command lines, bootloader commands, the Tools helpers and the gateway and node
 * model. Each test builds its input by hand and compares with literal arrays or values, so the
 * expected bytes in these tests are the layout. No test depends on another, but WizNet.REMOTE_HOST
 * is static and is set by validData.
 */
using System;
using System.Linq;
using System.Text;
using Xunit;

namespace GARDETRA.Tests
{
    /// <summary>
    /// The rules the jobs rest on: the protocol classes and the gateway model.
    /// </summary>
    public class ProtocolTests
    {
        private static byte[] Ascii(string s)
        {
            return Encoding.ASCII.GetBytes(s);
        }

        [Fact]
        public void SnpPackingParsingAndCrc()
        {
            byte[] check = Ascii("123456789");
            // Tools carries its own CRC16, which must give the same value as SNP's for the same
            // bytes.
            Assert.Equal(0x31C3, SNP.CRC16(ref check, 9, 0)); // CRC-CCITT, initial value 0
            Assert.Equal(SNP.CRC16(ref check, 9, 0), Tools.CRC16(ref check, 9, 0));

            byte[] data = { 0x04, 0x03, 0x07 };
            byte[] frame = SNP.packing(SNP.Address.uP, SNP.Address.USB, (byte)SNP.Type.CommandSet, ref data);
            // The frame is the address byte (destination uP 0 in the high nibble, source USB 1 in
            // the low), then the type byte, then the data length, then the data. The first packing
            // argument is the destination and the second is the source.
            Assert.Equal(new byte[] { 0x01, 0x10, 3, 0x04, 0x03, 0x07 }, frame.Take(6));
            // The CRC covers the six header and data bytes and follows them low byte first, so the
            // whole frame is 8 bytes, with no report ID in front.
            Assert.Equal(BitConverter.GetBytes(SNP.CRC16(ref frame, 6, 0)), frame.Skip(6));
            Assert.True(SNP.checkCRC(ref frame));
            Assert.Equal(data, SNP.extract(ref frame));
            Assert.Equal(BitConverter.ToUInt16(frame, 6), SNP.getFrameCRC(ref frame));

            byte[] reply = SNP.packing(SNP.Address.USB, SNP.Address.RF, (byte)SNP.Type.SensorRegistration, ref data);
            SNP.Frame parsed = SNP.parseFrame(ref reply);
            Assert.Equal(SNP.Address.RF, parsed.Source);
            Assert.Equal(SNP.Address.USB, parsed.Destination);
            Assert.Equal(SNP.Type.SensorRegistration, parsed.Type);
            Assert.Equal(data, parsed.Data);
            // Source 4 is RF and type 0x02 is sensor registration, the same numbers the gateway
            // model uses.
            Assert.Equal(4, SNP.getSrc(ref reply));
            Assert.Equal(0x10, SNP.getDst(ref reply)); // still in the high nibble
            Assert.Equal(0x02, SNP.getType(ref reply));
            Assert.Equal(3, SNP.getDataLength(ref reply));

            // Flipping one data byte must make checkCRC fail.
            reply[4] ^= 0xFF;
            Assert.False(SNP.checkCRC(ref reply));
        }

        [Fact]
        public void SnpParseFrameOfShortAndEmptyFrames()
        {
            byte[] tooShort = { 0x01, 0x10, 0x00 };
            // A three-byte header with no CRC after it parses, but with null Data.
            Assert.Null(SNP.parseFrame(ref tooShort).Data);
            byte[] cut = { 0x01, 0x10, 0x05, 0x01, 0x02, 0x03 };
            // The length byte claims 5 data bytes, but only 3 follow and no CRC does, so
            // DataLength comes out 0 instead of reading past the end.
            Assert.Equal(0, SNP.parseFrame(ref cut).DataLength);
            byte[] none = new byte[0];
            byte[] empty = SNP.packing(SNP.Address.USB, SNP.Address.uP, (byte)SNP.Type.ResultSet, ref none);
            SNP.Frame frame = SNP.parseFrame(ref empty);
            Assert.Equal(SNP.Type.ResultSet, frame.Type);
            // A frame packed with no data keeps its type, but Data is null rather than an empty
            // array.
            Assert.Null(frame.Data);
        }

        [Fact]
        public void MicroCommandLayouts()
        {
            // The first byte of each command picks the group: 0x00 info, 0x01 interface, 0x02
            // EEPROM pointers, 0x04 nodes, 0x05 connection mode, 0x06 reset.
            Assert.Equal(new byte[] { 0x00 }, uP.cmdGetSNGInfo());
            Assert.Equal(new byte[] { 0x01, 0xFF }, uP.cmdInterfaceReset());
            Assert.Equal(new byte[] { 0x01, 0x05, 0x01 }, uP.cmdWizNetCommandMode(uP.OnOff.On));
            Assert.Equal(new byte[] { 0x01, 0x01, 0x00 }, uP.cmdWizNetHWSwitch(true)); // reversed
            Assert.Equal(new byte[] { 0x02, 0x01 }, uP.cmdDataEEPROMReadInfo());
            // 16-bit values go low byte first: 0x0120 gives 0x20 then 0x01.
            Assert.Equal(new byte[] { 0x02, 0x02, 0x20, 0x01 }, uP.cmdSetPutPointer(0x0120));
            Assert.Equal(new byte[] { 0x02, 0x03, 0x20, 0x00 }, uP.cmdSetGetETHPointer(32));
            // cmdSetGetPointer builds exactly the Ethernet get pointer command.
            Assert.Equal(uP.cmdSetGetETHPointer(32), uP.cmdSetGetPointer(32));
            Assert.Equal(new byte[] { 0x02, 0x04, 0x20, 0x00 }, uP.cmdSetInfonPages(32));
            Assert.Equal(new byte[] { 0x02, 0x07, 0x20, 0x00 }, uP.cmdSetGetUSBPointer(32));
            Assert.Equal(new byte[] { 0x02, 0x06 }, uP.cmdDecreaseETHPointer());
            Assert.Equal(new byte[] { 0x02, 0x08 }, uP.cmdIncreaseUSBPointer());
            Assert.Equal(new byte[] { 0x04, 0x01, 0x00 }, uP.cmdSensorRegistration(uP.OnOff.Off));
            Assert.Equal(new byte[] { 0x04, 0x03, 0x07 }, uP.cmdGetNode(7));
            Assert.Equal(new byte[] { 0x04, 0x04, 0x02 }, uP.cmdRemoveNode(2));
            // In connection mode, 0x06 selects SNP and 0x05 selects OBIS.
            Assert.Equal(new byte[] { 0x05, 0x03, 0x06 }, uP.cmdConnectionMode(uP.DataModeObjects.RF, uP.DataMode.SNP));
            Assert.Equal(new byte[] { 0x05, 0x03, 0x05 }, uP.cmdConnectionMode(uP.DataModeObjects.RF, uP.DataMode.OBIS));
            Assert.Equal(new byte[] { 0x06, 0x02 }, uP.cmdReset(uP.ResetMode.FactoryReset));
            Assert.Equal(new byte[] { 0x06, 0x01 }, uP.cmdReset(uP.ResetMode.ToBootLoader));
        }

        [Fact]
        public void MicroReplyParsers()
        {
            // After 0x02 0x01 come four little-endian words in the order put, Ethernet get, page
            // count, USB get: 0x0190 is 400, 0x012C is 300, 0x0020 is 32 and 0x00C8 is 200.
            byte[] pointers = { 0x02, 0x01, 0x90, 0x01, 0x2C, 0x01, 0x20, 0x00, 0xC8, 0x00 };
            ushort put = 0, eth = 0, pages = 0, usb = 0;
            uP.GetDataEEPROMInfo(ref pointers, ref put, ref eth, ref pages, ref usb);
            Assert.Equal(new ushort[] { 400, 300, 32, 200 }, new[] { put, eth, pages, usb });
            Assert.Equal(400, uP.PutPointer(ref pointers));
            Assert.Equal(200, uP.GetUSBPointer(ref pointers));

            // Node reply layout: byte 2 is the slot index, byte 3 is the valid flag, and bytes 4
            // to 9 are the six-byte ID.
            byte[] node = { 0x04, 0x03, 0x05, 0x01, 1, 2, 3, 4, 5, 6 };
            uP.Node parsed = uP.parseNodeResult(ref node);
            Assert.Equal(5, parsed.index);
            Assert.True(parsed.valid);
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6 }, parsed.ID);
            node[3] = 0x02;
            Assert.False(uP.parseNodeResult(ref node).valid); // only 1 counts
        }

        [Fact]
        public void MicroClockIsBcdWithInvalidDateFallback()
        {
            byte[] cmd = uP.cmdSetClock(new DateTime(2026, 12, 14, 9, 45, 59));
            // After 0x03 0x02, each field is one BCD byte, with the year given as two digits: 2026
            // gives 0x26 and 59 seconds gives 0x59.
            Assert.Equal(new byte[] { 0x03, 0x02, 0x26, 0x12, 0x14, 0x09, 0x45, 0x59 }, cmd);
            Assert.Equal(new DateTime(2026, 12, 14, 9, 45, 59), uP.parseClock(ref cmd));
            cmd[3] = 0x13; // month 13
            // An impossible date parses to DateTime.MinValue instead of throwing.
            Assert.Equal(new DateTime(1, 1, 1), uP.parseClock(ref cmd));
        }

        [Fact]
        public void ConfigEepromNodeSlots()
        {
            // Slot 0 is the gateway's own six-byte ID at address 250. Slot n from 1 to 10 is 8
            // bytes at 8 times n, so slot 3 is at 24 and slot 10 is at 80.
            Assert.Equal(new byte[] { 0x01, 250, 6 }, ConfigEEPROM.cmdReadNodeID(0));
            Assert.Equal(new byte[] { 0x01, 24, 8 }, ConfigEEPROM.cmdReadNodeID(3));
            Assert.Equal(new byte[] { 0x01, 80, 8 }, ConfigEEPROM.cmdReadNodeID(10));
            // Slots above 10 throw OverflowException, and so does writing slot 0.
            Assert.Throws<OverflowException>(() => ConfigEEPROM.cmdReadNodeID(11));
            Assert.Throws<OverflowException>(() => ConfigEEPROM.cmdWriteNode(0, new byte[6]));
            Assert.Throws<OverflowException>(() => ConfigEEPROM.cmdRemoveNode(11));

            // Writing slot 2 sends 0x02, address 16 and a count of 7: the six ID bytes and then a
            // 0.
            Assert.Equal(new byte[] { 0x02, 16, 7, 1, 2, 3, 4, 5, 6, 0 }, ConfigEEPROM.cmdWriteNode(2, new byte[] { 1, 2, 3, 4, 5, 6 }));
            // Removing a slot overwrites all 8 of its bytes with 0xFF.
            Assert.Equal(new byte[] { 0x02, 8, 8 }.Concat(Enumerable.Repeat((byte)0xFF, 8)), ConfigEEPROM.cmdRemoveNode(1));

            byte[] gateway = { 0x01, 250, 6, 0, 4, 0xA3, 0x5E, 0x10, 0x01 };
            ConfigEEPROM.NodeListItem item = ConfigEEPROM.getNode(ref gateway);
            // A read at address 250 maps back to index 0.
            Assert.Equal(0, item.index);
            Assert.Equal(new byte[] { 0, 4, 0xA3, 0x5E, 0x10, 0x01 }, item.NodeID);
            byte[] slot = { 0x01, 40, 8, 1, 2, 3, 4, 5, 6, 0xAA, 0xBB };
            item = ConfigEEPROM.getNode(ref slot);
            // Address 40 maps to index 5 (40 / 8), and the slot's bytes 7 and 8 come back as InfoA
            // and InfoB.
            Assert.Equal(5, item.index);
            Assert.Equal(0xAA, item.InfoA);
            Assert.Equal(0xBB, item.InfoB);
        }

        [Fact]
        public void DataEepromSensorInfoBlockWriteThenParse()
        {
            DataEEPROM.SensorInfoBlock block = new DataEEPROM.SensorInfoBlock
            {
                index = 3, Sensors = new byte[] { 0x02, 0x03, 0xFF, 0xFF, 0xFF }, NodeVersion = 23,
                SensorName = "Kitchen", PositionCode = "P7", LocationCode = "LOC42"
            };
            byte[] cmd = DataEEPROM.cmdInfoWrite(block);
            // 0x02 and a little-endian page address (3, 0), then a 32-byte page, for 35 bytes in
            // all.
            Assert.Equal(35, cmd.Length);
            // The page opens with type 0x00 for sensor info, then the index, five sensor type
            // bytes padded with 0xFF, and the node version.
            Assert.Equal(new byte[] { 0x02, 3, 0, 0x00, 3, 0x02, 0x03, 0xFF, 0xFF, 0xFF, 23 }, cmd.Take(11));
            // Name, position and location each fill 8 ASCII characters padded with spaces, for 24
            // bytes.
            Assert.Equal("Kitchen P7      LOC42   ", Encoding.ASCII.GetString(cmd, 11, 24));

            cmd[0] = 0x01; // the same page as an info read reply
            DataEEPROM.InfoBlockData data = DataEEPROM.parseInfoData(ref cmd);
            Assert.Equal(DataEEPROM.InfoBlockDataType.SensorInfo, data.type);
            DataEEPROM.SensorInfoBlock parsed = (DataEEPROM.SensorInfoBlock)data.data;
            Assert.Equal(3, parsed.index);
            // The 0xFF padding is dropped on parse, so only the two real sensor types come back.
            Assert.Equal(new byte[] { 0x02, 0x03 }, parsed.Sensors);
            Assert.Equal(23, parsed.NodeVersion);
            Assert.Equal("Kitchen", parsed.SensorName);
            Assert.Equal("P7", parsed.PositionCode);
            Assert.Equal("LOC42", parsed.LocationCode);

            parsed.Sensors = null; // read from a page with no sensors, then written back
            cmd = DataEEPROM.cmdInfoWrite(parsed);
            cmd[0] = 0x01;
            Assert.Null(((DataEEPROM.SensorInfoBlock)DataEEPROM.parseInfoData(ref cmd).data).Sensors);

            block.SensorName = "NineChars";
            // A 9-character name does not fit its 8-byte field, so the write throws.
            Assert.Throws<ArgumentOutOfRangeException>(() => DataEEPROM.cmdInfoWrite(block));

            byte[] empty = DataEEPROM.cmdRemoveSensor(4);
            Assert.Null(DataEEPROM.parseInfoData(ref empty).data); // type 0xFF is not decoded
        }

        [Fact]
        public void DataEepromPageLayouts()
        {
            byte[] shortPage = { 1, 2 };
            byte[] cmd = DataEEPROM.cmdInfoWrite(0x0102, ref shortPage);
            // A short page is padded with 0xFF to 32 bytes after 0x02 and the address 0x0102
            // written low byte first.
            Assert.Equal(new byte[] { 0x02, 0x02, 0x01, 1, 2, 0xFF }, cmd.Take(6));
            Assert.Equal(35, cmd.Length);
            Assert.Equal(0xFF, cmd[34]);
            Assert.Equal(new byte[] { 0x01, 0x20, 0x00 }, DataEEPROM.cmdInfoRead(32));
            // Codes 0x01 and 0x02 read and write info pages, and 0x03 and 0x04 read and write data
            // pages.
            Assert.Equal(new byte[] { 0x03, 0x20, 0x00 }, DataEEPROM.cmdDataRead(32));
            Assert.Equal(new byte[] { 0x04, 0x21, 0x00, 1, 2, 0xFF }, DataEEPROM.cmdDataWrite(33, ref shortPage).Take(6));

            byte[] reply = new byte[] { 0x01, 0x05, 0x00 }.Concat(Enumerable.Range(0, 32).Select(i => (byte)i)).ToArray();
            ushort address = 0;
            // Both getters skip the 3-byte header, return the 32 page bytes and set the address
            // from bytes 1 and 2, here 5. getDataRead does not check the command byte.
            Assert.Equal(Enumerable.Range(0, 32).Select(i => (byte)i), DataEEPROM.getInfoRead(ref reply, ref address));
            Assert.Equal(5, address);
            Assert.Equal(Enumerable.Range(0, 32).Select(i => (byte)i), DataEEPROM.getDataRead(ref reply, ref address));
        }

        [Fact]
        public void RfRegistrationMessage()
        {
            // Bytes 0 to 5 are not read. Byte 6 is the slot, bytes 7 to 12 are the ID, 13 is the
            // RSSI and 14 is the version, and the rest is the sensor type list.
            byte[] message = { 0, 0, 0, 0, 0, 0, 4, 0x00, 0x1E, 0xC0, 0x44, 0x01, 0x02, 55, 23, 0x02, 0x03 };
            RF.NodeRegistrationInfo info = RF.getRegistrationInfo(ref message);
            Assert.Equal(4, info.Index);
            Assert.Equal(new byte[] { 0x00, 0x1E, 0xC0, 0x44, 0x01, 0x02 }, info.NodeID);
            Assert.Equal(55, info.RSSI);
            Assert.Equal(23, info.Version);
            Assert.Equal(new byte[] { 0x02, 0x03 }, info.SensorList);
        }

        [Fact]
        public void WizNetCommandLines()
        {
            // Each command is a two-letter code, its value and CRLF. Enum values are sent as their
            // numbers, such as DHCP as 1 and 9600 baud as 6.
            Assert.Equal("IM1\r\n", Encoding.ASCII.GetString(WizNet.cmdObtainIPMethod(WizNet.ObtainIPMethod.DHCP)));
            Assert.Equal("OP0\r\n", Encoding.ASCII.GetString(WizNet.cmdOperationMode(WizNet.OperationMode.Client)));
            Assert.Equal("RP5000\r\n", Encoding.ASCII.GetString(WizNet.cmdRemotePort(5000)));
            Assert.Equal("RI10000\r\n", Encoding.ASCII.GetString(WizNet.cmdReconnectInterval(10000)));
            Assert.Equal("BR6\r\n", Encoding.ASCII.GetString(WizNet.cmdBaudRate(WizNet.BaudRate.Baud9600)));
            Assert.Equal("LI\r\n", Encoding.ASCII.GetString(WizNet.cmdLocalIPAddress(""))); // the read form
            // The password is cut to its first 8 characters.
            Assert.Equal("NPabcdefgh\r\n", Encoding.ASCII.GetString(WizNet.cmdConnectionPassword("abcdefghij")));
            Assert.Equal("SV\r\n", Encoding.ASCII.GetString(WizNet.cmdSave()));
            Assert.Equal("RT\r\n", Encoding.ASCII.GetString(WizNet.cmdReboot()));
            // Trigger bytes are written as two uppercase hex digits each.
            Assert.Equal("SS1B02FF\r\n", Encoding.ASCII.GetString(WizNet.cmdSoftwareTrigger(0x1B, 0x02, 0xFF)));
        }

        [Fact]
        public void WizNetReplyParsers()
        {
            byte[] reply = Ascii("MC00:08:DC:01:02:03\r\n");
            Assert.Equal("00:08:DC:01:02:03", WizNet.getMAC(ref reply));
            reply = Ascii("RP55555\r\n");
            Assert.Equal(55555, WizNet.getRemotePort(ref reply));
            reply = Ascii("IM1\r\n");
            Assert.Equal(WizNet.ObtainIPMethod.DHCP, WizNet.getObtainIPMethod(ref reply));
            reply = Ascii("BR12");
            // A reply without CRLF parses the same, and code 12 means 115200 baud.
            Assert.Equal(WizNet.BaudRate.Baud115200, WizNet.getBaudRate(ref reply));
            reply = Ascii("BR6\r\n");
            Assert.Equal(WizNet.BaudRate.Baud9600, WizNet.getBaudRate(ref reply));
            reply = Ascii("LI10.1.1.5\r\n");
            // An LI reply given to getGateway throws FormatException.
            Assert.Throws<FormatException>(() => WizNet.getGateway(ref reply));
            reply = Ascii("STX");
            // A malformed status reply throws ArgumentException.
            Assert.Throws<ArgumentException>(() => WizNet.getDeviceStatus(ref reply));
        }

        [Fact]
        public void WizNetValidDataCodes()
        {
            byte[] reply = Ascii("RHserver.test\r\n");
            Assert.True(WizNet.validData(ref reply));
            // An accepted remote host reply stores its value in the static WizNet.REMOTE_HOST.
            Assert.Equal("server.test", WizNet.REMOTE_HOST);
            reply = Ascii("ER\r\n");
            Assert.True(WizNet.validData(ref reply));
            reply = Ascii("LG\r\n");
            // LG and the unknown ZZ are rejected, while ER is accepted.
            Assert.False(WizNet.validData(ref reply));
            reply = Ascii("ZZ1\r\n");
            Assert.False(WizNet.validData(ref reply));
            reply = Ascii("X\r\n");
            // A line shorter than a two-letter code throws instead of returning false.
            Assert.Throws<ArgumentOutOfRangeException>(() => WizNet.validData(ref reply));
        }

        [Fact]
        public void UPFlashBootloaderCommands()
        {
            Assert.Equal(new byte[] { 0x01 }, uPFlash.cmdBootLoaderInfo());
            Assert.Equal(new byte[] { 0x08 }, uPFlash.cmdResetToApp());
            // 0x05, then the address as four little-endian bytes, then the length byte, then the
            // data.
            Assert.Equal(new byte[] { 0x05, 0x00, 0x10, 0x00, 0x00, 2, 0xAA, 0xBB }, uPFlash.cmdProgramDevice(0x1000, 2, new byte[] { 0xAA, 0xBB }));
            // The encrypted form uses 0x0A and sends the given length, 9, even though only one
            // data byte follows.
            Assert.Equal(new byte[] { 0x0A, 0x00, 0x10, 0x00, 0x00, 9, 0xAA }, uPFlash.cmdProgramDeviceEncrypted(0x1000, 9, new byte[] { 0xAA }));
            // Without an address, the data follows 0x05 directly.
            Assert.Equal(new byte[] { 0x05, 1, 2 }, uPFlash.cmdProgramDevice(new byte[] { 1, 2 }));
            Assert.Equal(new byte[] { 0x09 }.Concat(new byte[10]), uPFlash.cmdCRCCheck(1, 2, 3));
            byte[] reply = { 7, 1, 6, 0, 0xEE };
            uPFlash.BootLoaderInfo info = uPFlash.parseBootLoaderInfo(ref reply);
            // Only the first four reply bytes are read: product ID, then major, minor and
            // revision. The fifth byte is ignored.
            Assert.Equal(new byte[] { 7, 1, 6, 0 }, new[] { info.productID, info.versionMajor, info.versionMinor, info.versionRevision });
        }

        [Fact]
        public void ToolsIpCheckBcdAndRotation()
        {
            // Surrounding spaces are trimmed. Each of the four parts must be plain digits from 0
            // to 255 with no more than three characters, so 0001 fails.
            Assert.True(Tools.CheckValidIP(" 10.0.0.255 "));
            Assert.False(Tools.CheckValidIP("10.0.0"));
            Assert.False(Tools.CheckValidIP("10.0.0.256"));
            Assert.False(Tools.CheckValidIP("10.0.-1.1"));
            Assert.False(Tools.CheckValidIP("10.0.0001.1"));
            Assert.False(Tools.CheckValidIP("10.a.0.1"));
            Assert.Equal(0x59, Tools.bcd(59));
            // bcd and unbcd convert between 59 and 0x59.
            Assert.Equal(59, Tools.unbcd(0x59));
            // Rotation wraps the carried bit: 0x81 rotated left gives 0x03, and 0x01 rotated right
            // gives 0x80.
            Assert.Equal(0x03, Tools.RotateLeft(0x81));
            Assert.Equal(0x80, Tools.RotateRight(0x01));
        }

        [Fact]
        public void GatewayModelInfoAndActiveNodes()
        {
            SensorNetworkGateway sng = new SensorNetworkGateway();
            // Info layout: 0x00, three version bytes, the maximum node count, then the interface
            // type, where 0x02 is SimCom900.
            sng.ParseSNGInfo(new byte[] { 0x00, 1, 6, 0, 10, 0x02 });
            Assert.Equal(new byte[] { 1, 6, 0 }, sng.Version);
            Assert.Equal(10, sng.MaxNodes);
            Assert.Equal(SensorNetworkGateway.INTERFACE_TYPES.SimCom900, sng.InterfaceType);
            Assert.Empty(sng.Nodes); // the field is set without adding slots

            sng.MaxNodes = 3;
            sng.MaxNodes = 3; // set again: the slots are made anew
            Assert.Equal(3, sng.Nodes.Count);
            // ActiveNodes needs just one slot marked Active. ActiveNodesWithSensors also needs
            // that node to hold a sensor.
            Assert.False(sng.ActiveNodes);
            Node node = (Node)sng.Nodes[2];
            node.Active = true;
            Assert.True(sng.ActiveNodes);
            Assert.False(sng.ActiveNodesWithSensors);
            node.Name = "Kitchen";
            node.Version = new byte[] { 2, 3 };
            Sensor sensor = new Sensor(ref node);
            node.Sensors.Add(sensor);
            Assert.True(sng.ActiveNodesWithSensors);
            // VersionString joins the version bytes with dots.
            Assert.Equal("2.3", node.VersionString);
            Assert.Equal("Kitchen", sensor.Name);
            // The sensor takes its name from the node and shares the node's HardwareID array, not
            // a copy.
            Assert.Same(node.HardwareID, sensor.HardwareID);
        }
    }
}
