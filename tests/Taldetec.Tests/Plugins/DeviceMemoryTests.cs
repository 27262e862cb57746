namespace Taldetec.Tests.Plugins
{
    using System.Collections.Generic;
    using System.Linq;
    using Taldetec.Api.Mbus;
    using Taldetec.Api.Mbus.Interaction;
    using Taldetec.Api.Mbus.ValuesRam;
    using Taldetec.Protocol.Mbus;
    using Taldetec.Tests.Mbus;
    using Xunit;

    /// <summary>
    /// The memory image of a device: its RAM blocks are read over M-Bus into DeviceMemory, where
    /// the values are read by name, and a changed value goes back to the device as its block.
    /// </summary>
    public class DeviceMemoryTests
    {
        // RSP_UD, CI 72: ident 12345678, manufacturer ELS, version 01, medium 04, access number
        // 2A; then 0F manufacturer data with the RAM data record 1F (device 00, address 0120h,
        // 2 bytes 34 12).
        private static readonly byte[] RspUdWithRam =
        {
            0x08, 0x05, 0x72,
            0x78, 0x56, 0x34, 0x12, 0x93, 0x15, 0x01, 0x04, 0x2A, 0x00, 0x00, 0x00,
            0x0F, 0x1F, 0x00, 0x20, 0x01, 0x02, 0x34, 0x12,
        };

        [Fact]
        public void The_ram_blocks_the_device_answers_with_fill_the_memory_image()
        {
            var line = new FakeMbusLine { RspUd = RspUdWithRam };
            var memory = TestMemory.GetInst();
            var interaction = new TestInteraction(new MbusProtocolAsync(line), memory);

            Assert.Same(MbusCondition.DefDataOk, interaction.SelectAllRam(false));

            // the block of the allocation was asked for: RAM select 2F, device 00, 0120h, 2 bytes
            Assert.Contains("0F 2F 00 20 01 02", line.SentSndUd().Single());
            Assert.Equal(0x1234, (int)memory.Read("Counter").DataValue);
        }

        [Fact]
        public void A_changed_value_goes_back_to_the_device_as_its_ram_block()
        {
            var line = new FakeMbusLine { RspUd = RspUdWithRam };
            var memory = TestMemory.GetInst();
            var interaction = new TestInteraction(new MbusProtocolAsync(line), memory);
            interaction.SelectAllRam(false);
            line.Written.Clear();

            memory.Write("Counter", new MbusValueRamInteger(2, 0x5678));
            var modified = new List<MemoryBlock>();
            memory.GetModified(ref modified);

            Assert.Same(MbusCondition.DefDataOk, interaction.WriteRam(modified));
            // RAM data 1F: device 00, address 0120h, 2 bytes 78 56
            Assert.Contains("0F 1F 00 20 01 02 78 56", line.SentSndUd().Single());
        }
    }
}
