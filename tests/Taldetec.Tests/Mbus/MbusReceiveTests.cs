namespace Taldetec.Tests.Mbus
{
    using System;
    using System.Linq;
    using Taldetec.Api.Mbus;
    using Taldetec.Api.Mbus.ValuesBravovo;
    using Taldetec.Api.Mbus.ValuesCommon;
    using Taldetec.Api.Mbus.ValuesSpecialFunctions;
    using Taldetec.MbusCodec;
    using Taldetec.Protocol.Mbus;
    using Xunit;

    /// <summary>
    /// Answers of the slave read back through the protocol: the variable data response (CI 72h)
    /// into its header and values, the single character E5, and frames with a wrong checksum.
    /// </summary>
    public class MbusReceiveTests
    {
        // RSP_UD, address 05, CI 72: ident 12345678, manufacturer ELS (1593h), version 01,
        // medium 04, access number 2A, status 00, signature 0000; then the records
        // 0C 06 energy 12345678 kWh (8 BCD), 0C 13 volume 654321 l, 02 5B flow temperature 70 °C,
        // 42 6C date (type G) of storage 1, 0F manufacturer data holding the device's RAM data
        // record 1F (device 00, address 0120h, 2 bytes AA BB).
        private static readonly byte[] RspUd72 =
        {
            0x08, 0x05, 0x72,
            0x78, 0x56, 0x34, 0x12, 0x93, 0x15, 0x01, 0x04, 0x2A, 0x00, 0x00, 0x00,
            0x0C, 0x06, 0x78, 0x56, 0x34, 0x12,
            0x0C, 0x13, 0x21, 0x43, 0x65, 0x00,
            0x02, 0x5B, 0x46, 0x00,
            0x42, 0x6C, 0x9F, 0x2C,
            0x0F, 0x1F, 0x00, 0x20, 0x01, 0x02, 0xAA, 0xBB,
        };

        private static object Receive(byte[] answer_, out Enum command_, out object data_)
        {
            var line = new FakeMbusLine { Answer = answer_ };
            var protocol = new MbusProtocolAsync(line);
            return protocol.Receive(out command_, out data_);
        }

        [Fact]
        public void RspUd72_GivesHeaderAndRecordValues()
        {
            Enum command;
            object data;
            object frame = Receive(FakeMbusLine.LongFrame(RspUd72), out command, out data);

            Assert.IsType<MbusLongFrame>(frame);
            Assert.Equal(MbusItemBase.EMbusCommand.RESP_VAR_LEN, command);
            var answer = Assert.IsType<MbusDataSlaveMaster>(data);
            Assert.Equal(0x05, answer.Address);
            var userData = Assert.IsType<MbusTelegramUserData72ReadStream>(answer.UserData);
            Assert.True(userData.Valid);
            Assert.Equal(12345678, userData.Ident);
            Assert.Equal("ELS", userData.ManufacturerId);
            Assert.Equal(0x04, userData.DeviceType);
            Assert.Equal(0x2A, userData.AccessNumber);

            var values = new MbusValuesList();
            userData.AddToValues(values);
            MbusValueInteger energy = (MbusValueInteger)values.GetById(MbusConst.EOBJECT_ID.EnergyWhx);
            Assert.Equal(12345678, energy.Int32Value);
            // the unit's prefix is taken from the multiplier, as for a value of the RAM
            Assert.Equal("kWh", energy.MeasureUnit);
            Assert.Equal(12345678d, energy.NumericValue);
            Assert.Equal(654321, ((MbusValueInteger)values.GetById(MbusConst.EOBJECT_ID.Volume)).Int32Value);
            Assert.Equal(70, ((MbusValueInteger)values.GetById(MbusConst.EOBJECT_ID.FlowTemperatureC)).Int32Value);
            MbusValue date = values.GetById(MbusConst.EOBJECT_ID.Date);
            Assert.Equal(1, date.StorageNumber);
            Assert.Equal(0, values.GetById(MbusConst.EOBJECT_ID.EnergyWhx).StorageNumber);
            Assert.Equal(12345678, (int)values.GetById(MbusConst.EOBJECT_ID.VirtualUserData72Ident).DataValue);
            MbusValue ram = values.GetById(MbusConst.EOBJECT_ID.SpecialFunctionHolder).GetList().Single();
            var ramData = Assert.IsType<MbusValueRAMDataRW>(ram);
            Assert.Equal(0x0120, ramData.StartAddress);
            Assert.Equal(new byte[] { 0xAA, 0xBB }, ramData.RawData);
        }

        [Fact]
        public void BaudRateRecord_IsFoundByItsOwnId()
        {
            // RspUd72's header, then 01 FD 1C: baud rate code 06 in 8 bits
            byte[] telegram = RspUd72.Take(15).Concat(new byte[] { 0x01, 0xFD, 0x1C, 0x06 }).ToArray();

            Enum command;
            object data;
            Receive(FakeMbusLine.LongFrame(telegram), out command, out data);
            var values = new MbusValuesList();
            ((MbusDataSlaveMaster)data).UserData.AddToValues(values);

            Assert.Equal(6, ((MbusValueInteger)values.GetById(MbusConst.EOBJECT_ID.BaudRate)).Int32Value);
        }

        [Fact]
        public void ServiceCommand_ParsedFromDeviceAndCommandByte_WritesThemBack()
        {
            // the bytes after the special function DIF 4F: device 01, command 11 (start radio)
            var command = new MbusValueServiceCommand(2);
            command.Parse(new MbusStreamReader(new byte[] { 0x01, 0x11 }, 2));

            Assert.Equal(0x01, command.DeviceByte);
            Assert.Equal(0x11, command.CommandByte);
            var stream = new System.IO.MemoryStream();
            command.Write(new MbusStreamWriter(stream));
            Assert.Equal("4F 01 11", FakeMbusLine.Hex(stream.ToArray()));
        }

        [Fact]
        public void SingleCharE5_IsClearToSend()
        {
            Enum command;
            object data;
            Assert.IsType<MbusSingleChar>(Receive(new byte[] { 0xE5 }, out command, out data));
            Assert.Equal(MbusItemBase.EMbusCommand.ACK, command);
        }

        [Theory]
        [InlineData("long")]
        [InlineData("short")]
        public void FrameWithWrongChecksum_IsRefused(string kind_)
        {
            byte[] frame = (kind_ == "long") ? FakeMbusLine.LongFrame(RspUd72) : new byte[] { 0x10, 0x00, 0x05, 0x05, 0x16 };
            frame[frame.Length - 2]++;

            Enum command;
            object data;
            Assert.Null(Receive(frame, out command, out data));
            Assert.Equal(MbusItemBase.EMbusCommand.NotSet, command);
            Assert.Null(data);
        }

        [Fact]
        public void WalkByDataSet_FlowPerSecond_IsScaledByItsVif()
        {
            // RspUd72's header, then 0D FF 01 2F: a walk-by data set of 47 bytes: data set 1,
            // DRB 40 (32-bit values), VIF 4E (volume flow in 10^-3 m3/s), no error date, the
            // cut-off date 31.12.2020 with 1234, the last month end with 1234, twelve differences 0.
            byte[] telegram = RspUd72.Take(15).Concat(new byte[]
            {
                0x0D, 0xFF, 0x01, 0x2F,
                0x00, 0x01, 0x2A, 0x00, 0x00, 0x00, 0x00, 0x40, 0x4E, 0x00, 0x00,
                0x9F, 0x2C, 0xD2, 0x04, 0x00, 0x00,
                0x9F, 0x2C, 0xD2, 0x04, 0x00, 0x00,
            }).Concat(new byte[24]).ToArray();

            Enum command;
            object data;
            Receive(FakeMbusLine.LongFrame(telegram), out command, out data);
            var values = new MbusValuesList();
            ((MbusDataSlaveMaster)data).UserData.AddToValues(values);

            var dataSet = (MbusValuesWalkByDataSet)values.GetById(MbusConst.EOBJECT_ID.WalkByDataSet);
            Assert.Equal(1.234, dataSet.ValueCutOffDate.NumericValue, 6);
            Assert.Equal(1.234, dataSet.LastMonthEndValue.NumericValue, 6);
        }
    }
}
