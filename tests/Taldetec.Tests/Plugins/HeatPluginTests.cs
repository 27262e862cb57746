namespace Taldetec.Tests.Plugins
{
    using System;
    using System.Reflection;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Mbus;
    using Taldetec.Api.Plugins;
    using Taldetec.Device;
    using Taldetec.Device.Data.Access;
    using Taldetec.Plugins.Device.Memory;
    using Xunit;

    /// <summary>
    /// The heat device plugin (031, heat meters, plugin id 5) is a DLL in Plugins/, next to its
    /// editors (034). Behind the licence check it is loaded as 043 Components does
    /// (Assembly.LoadFrom, the IPlugin type, InitPlugin) and announced with PluginEvent.NewPlugin;
    /// the device managers then hold it. Its memory maps say where a value lies in the meter's
    /// memory and how it is coded.
    /// </summary>
    public class HeatPluginTests
    {
        private const string PluginFile = "Taldetec.Plugins.Device.heat.dll";

        // AlbatrosIds of the heat memory table: Heat5 basic (V3, version 2010), Heat5 COM (variant
        // 6, communication revision 3010), Heat5 US (family 020Fh); a caloric 5.5 device.
        private const ulong HeatBasicId = 0x20D000107DAUL;
        private const ulong HeatComId = 0x20D00060BC2UL;
        private const ulong HeatUsId = 0x20F0001000AUL;
        private const ulong CaloricId = 0x2110000000AUL;

        private static readonly Lazy<IPlugin> Plugin = new Lazy<IPlugin>(() => PluginFiles.LoadAndAnnounce(PluginFile));

        [Fact]
        public void The_loaded_plugin_is_held_by_the_device_managers()
        {
            IPlugin plugin = Plugin.Value;

            Assert.Equal(PluginIds.DEVICE_HEAT, plugin.Id);
            Assert.Equal("heat", plugin.DeviceName);
            Assert.Contains(DeviceManager.Inst.GetDevicePluginInformation(), p_ => ReferenceEquals(p_, plugin));
            Assert.Contains(DeviceDataAccessManager.Inst.Plugins, p_ => ReferenceEquals(p_, plugin));
        }

        [Fact]
        public void Only_heat_meters_of_the_memory_table_are_supported()
        {
            var plugin = (DeviceComponent)Plugin.Value;

            Assert.True(plugin.IsDeviceSupported(HeatBasicId));
            Assert.True(plugin.IsDeviceSupported(HeatComId));
            Assert.True(plugin.IsDeviceSupported(HeatUsId));
            Assert.False(plugin.IsDeviceSupported(CaloricId));
            Assert.False(plugin.IsDeviceSupported(0));
        }

        [Fact]
        public void The_variant_of_the_id_tells_basic_from_communication_meters()
        {
            var plugin = (DeviceComponent)Plugin.Value;
            AlbatrosId basic = plugin.GetDeviceAlbatrosId(HeatBasicId);
            AlbatrosId com = plugin.GetDeviceAlbatrosId(HeatComId);

            Assert.True(Is(basic, "IsHeatBasic"));
            Assert.False(Is(basic, "IsHeatCom"));
            Assert.True(Is(com, "IsHeatCom"));
            Assert.True(Is(com, "IsHeatComWithoutImp"));
            Assert.False(Is(com, "IsHeatComImp"));
            Assert.True(Is(plugin.GetDeviceAlbatrosId(HeatUsId), "IsHeatUS"));
        }

        [Fact]
        public void The_basic_memory_map_reads_the_user_id_as_integer_and_the_pulse_counter_as_bcd()
        {
            DeviceMemory memory = CreateMemory(HeatBasicId);

            MemoryAllocatorDescription userId = memory.GetAllocatorDescription("R_ui16UserID");
            Assert.Equal(0x0210, userId.StartAddress);
            Assert.Equal(2, userId.Length);
            Assert.Equal(EDataFieldType.Integer16u, userId.DataFieldType);

            // 0210h: user id 1234h, password 0, pulse counter 1 (0214h) 4711 in BCD
            memory.Add(new MemoryBlock(0x0210, 8, new byte[] { 0x34, 0x12, 0x00, 0x00, 0x11, 0x47, 0x00, 0x00 }));

            Assert.Equal(0x1234, (int)memory.Read("R_ui16UserID").DataValue);
            Assert.Equal(4711, (int)memory.Read("R_ud32CurrentValueImp1").DataValue);
        }

        [Fact]
        public void Bcd_is_one_byte_in_the_basic_map_and_two_bytes_in_the_communication_map()
        {
            DeviceMemory basic = CreateMemory(HeatBasicId);
            basic.Add(new MemoryBlock(691, 1, new byte[] { 0x25 }));
            DeviceMemory com = CreateMemory(HeatComId);
            com.Add(new MemoryBlock(898, 2, new byte[] { 0x70, 0x00 }));

            Assert.Equal(EDataFieldType.Bcd2, basic.GetAllocatorDescription("R_ud8SolRatio").DataFieldType);
            Assert.Equal(25, (int)basic.Read("R_ud8SolRatio").DataValue);
            Assert.Equal(EDataFieldType.Bcd4, com.GetAllocatorDescription("R_ud16MaxInletTemp").DataFieldType);
            Assert.Equal(70, (int)com.Read("R_ud16MaxInletTemp").DataValue);
        }

        [Fact]
        public void An_unset_parameter_set_ident_is_shown_padded_to_17_characters()
        {
            Type type = Plugin.Value.GetType().Assembly.GetType("Taldetec.Plugins.Device.heat.Data.DataItemHeatParameterSetIdentStringR", true);
            // 16 zero bytes: no parameter set ident in the meter yet
            object ident = Activator.CreateInstance(type, null, new byte[16], true, null);

            Assert.Equal(17, ident.ToString().Length);
        }

        /// <summary>
        /// The heat device memory (DeviceMemoryHeat of the plugin) with the memory map of the id.
        /// </summary>
        private static DeviceMemory CreateMemory(ulong albatrosId_)
        {
            var plugin = (DeviceComponent)Plugin.Value;
            Type memoryType = plugin.GetType().Assembly.GetType("Taldetec.Plugins.Device.heat.Memory.DeviceMemoryHeat", true);
            MethodInfo getInst = memoryType.GetMethod("GetInst", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
            var memory = (DeviceMemory)getInst.Invoke(null, null);
            memory.MemoryAllocation = memory.CreateMemoryAllocation(plugin.GetDeviceAlbatrosId(albatrosId_));
            return memory;
        }

        private static bool Is(AlbatrosId albatrosId_, string test_)
        {
            return (bool)albatrosId_.GetType().GetMethod(test_, Type.EmptyTypes).Invoke(albatrosId_, null);
        }
    }
}
