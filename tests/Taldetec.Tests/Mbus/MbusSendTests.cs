namespace Taldetec.Tests.Mbus
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Taldetec.Api.Mbus;
    using Taldetec.Api.Mbus.Interaction;
    using Taldetec.Api.Mbus.ValuesSpecialFunctions;
    using Taldetec.Api.Threading;
    using Taldetec.Plugins.Device.Write;
    using Taldetec.Protocol.Mbus;
    using Xunit;

    /// <summary>
    /// Frames the protocol sends, compared byte by byte with EN 13757-2: short frame
    /// 10 C A CS 16, long frame 68 L L 68 C A CI data CS 16.
    /// </summary>
    public class MbusSendTests
    {
        private static string Send(MbusItemBase.EMbusCommand command_, object data_)
        {
            var line = new FakeMbusLine();
            var protocol = new MbusProtocolAsync(line);
            protocol.Send(command_, data_);
            Assert.Single(line.Written);
            return FakeMbusLine.Hex(line.Written[0]);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SndNke_IsShortFrame40_WithoutFcb(bool fcb_)
        {
            Assert.Equal("10 40 05 45 16", Send(MbusItemBase.EMbusCommand.SND_NKE, new MbusDataMasterSlave(0x05, fcb_)));
        }

        [Theory]
        [InlineData(false, "10 5B FE 59 16")]
        [InlineData(true, "10 7B FE 79 16")]
        public void ReqUd2_IsShortFrame5B_Or7BWithFcb(bool fcb_, string expected_)
        {
            Assert.Equal(expected_, Send(MbusItemBase.EMbusCommand.REQ_UD2, new MbusDataMasterSlave(0xFE, fcb_)));
        }

        [Fact]
        public void SndUd_CarriesSpecialFunctionRecords()
        {
            var functions = new MbusValuesList();
            functions.Add(new MbusValueAppSelect(EMemoryBlock.MEM07), true);
            functions.Add(new MbusValueSelectRAMCells(0x00, 0x0120, 0x10), true);
            functions.Add(new MbusValueRAMDataRW(new MemoryBlock(0x0100, 4, new byte[] { 0x11, 0x22, 0x33, 0x44 })), true);
            functions.Add(MbusValueServiceCmd.Create(EServiceCmd.ClearErrors), true);
            var values = new MbusValuesList();
            values.Add(new MbusValueSpecialFunctionHolder(functions), true);

            string sent = Send(MbusItemBase.EMbusCommand.SEND_UD_DATA, new MbusDataMasterSlave(0xFE, true, values));

            // C 73 (SND_UD, FCB), A FE, CI 51; 0F special functions: 02 7A application select,
            // 2F RAM select (device, address, length), 1F RAM data, 4F service command.
            byte[] telegram = { 0x73, 0xFE, 0x51, 0x0F,
                                0x02, 0x7A, 0x07, 0x00,
                                0x2F, 0x00, 0x20, 0x01, 0x10,
                                0x1F, 0x00, 0x00, 0x01, 0x04, 0x11, 0x22, 0x33, 0x44,
                                0x4F, 0x00, 0x00 };
            Assert.Equal(FakeMbusLine.Hex(FakeMbusLine.LongFrame(telegram)), sent);
        }

        [Fact]
        public void SndUdSelection_WritesTheReadoutSelectionAfterItsDib_AndReadsItBack()
        {
            var select = new MbusEnhSlaveSelectStruct
            {
                slaveSelect = new MbusSlaveSelectStruct { identBcd = 0x12345678, manufacturerId = 0x1593, version = 0x01, medium = 0x04 },
                selection = 0x07,
            };
            string sent = Send(MbusItemBase.EMbusCommand.SlaveSetPowerReductionValues, new MbusDataMasterSlaveEss(0xFD, false, select));

            // C 53 (SND_UD), A FD, CI 52, the secondary address, DIF 08 (selection for readout), the selection
            byte[] telegram = { 0x53, 0xFD, 0x52, 0x78, 0x56, 0x34, 0x12, 0x93, 0x15, 0x01, 0x04, 0x08, 0x07 };
            Assert.Equal(FakeMbusLine.Hex(FakeMbusLine.LongFrame(telegram)), sent);

            Enum command;
            object data;
            var line = new FakeMbusLine { Answer = FakeMbusLine.LongFrame(telegram) };
            var frame = (MbusLongFrame)new MbusProtocolAsync(line).Receive(out command, out data);
            var values = new MbusValuesList();
            frame.UserData.AddToValues(values);
            Assert.Equal((byte)0x07, values.GetById(MbusConst.EOBJECT_ID.VirtualUserData52ReadoutSelection).DataValue);
        }

        /// <summary>
        /// A device that takes the telegrams of the sorted writer and counts their bytes; it is
        /// full past 200 bytes, as the device interactions are.
        /// </summary>
        private sealed class CountingDevice : IWriteMBus
        {
            public readonly List<long> Sizes = new List<long>();

            public bool IsBeyondThreshold(MbusStreamWriter streamWriter_)
            {
                return streamWriter_.Length > 200;
            }

            public Condition SendUdSd(MbusValuesList valuesForWrite_)
            {
                var stream = new MbusStreamWriter(new MemoryStream());
                foreach (MbusValue value in valuesForWrite_)
                {
                    value.Write(stream);
                }
                Sizes.Add(stream.Length);
                return MbusCondition.DefDataOk;
            }

            public void GetAuthorization(out int deviceUsername_, out int devicePassword_)
            {
                deviceUsername_ = 0;
                devicePassword_ = 0;
            }
        }

        [Fact]
        public void SortedWriter_KeepsEachTelegramInTheLongFrame_WhenAValueIsCarriedOver()
        {
            // twelve RAM data records of 50 bytes each (1F, device, address, length, 45 bytes)
            var values = Enumerable.Range(0, 12)
                .Select(i_ => (MbusValue)new MbusValueRAMDataRW(new MemoryBlock(0x0100 + 45 * i_, 45, new byte[45])))
                .ToList();
            var device = new CountingDevice();

            Assert.Same(MbusCondition.DefDataOk, new MBusWriterSorted(device).WriteItems(values));

            // a long frame holds 252 bytes after C, A and CI
            Assert.All(device.Sizes, size_ => Assert.InRange(size_, 1, 252));
            Assert.Equal(3, device.Sizes.Count);
        }
    }
}
