/*
 * Loads the module device plugin once through PluginFiles.LoadAndAnnounce, behind a Lazy that
 * every test of the class shares, and then probes it from outside. The checks cover its
 * registration with the device managers, which AlbatrosIds it accepts and names, and its memory
 * allocation tables. They also cover its session's progress bar step counts and how a channel's
 * energy is converted. Internal plugin types are reached by full name through Assembly.GetType and
 * Activator.CreateInstance, so a renamed type fails only at run time. CreateMemoryAllocation
 * builds and initialises a named table, and Description reads one property of one variable's entry
 * from it.
 */
namespace Taldetec.Tests.Plugins
{
    using System;
    using System.Reflection;
    using Taldetec.Api.Common.Commands;
    using Taldetec.Api.Data;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Mbus;
    using Taldetec.Api.Mbus.ValuesBigInteger;
    using Taldetec.Api.Mbus.ValuesIntegerTable09;
    using Taldetec.Api.Plugins;
    using Taldetec.Device;
    using Taldetec.Device.Data.Access;
    using Taldetec.Plugins.Device.Data;
    using Taldetec.Plugins.Device.Memory;
    using Xunit;

    /// <summary>
    /// The module device plugin (032, radio modules on heat and water meters) is a DLL in
    /// Plugins/. Behind the licence check it is loaded as 043 Components does (Assembly.LoadFrom,
    /// the IPlugin type, InitPlugin) and announced with PluginEvent.NewPlugin; the device managers
    /// then hold it.
    /// </summary>
    public class ModulePluginTests
    {
        /// <summary>
        /// The file searched for under bin/Plugins by PluginFiles.Find, and also the key under
        /// which the loaded plugin is cached, so the water plugin tests get their own instance.
        /// </summary>
        private const string PluginFile = "Taldetec.Plugins.Device.module.dll";

        // AlbatrosIds of the module memory table: heat module (family 020Bh), water modules AMS
        // (0216h) and MO (0208h); a heat meter (020Dh) is no module.
        private const ulong ModuleHeatId = 0x20B000103F2UL;
        private const ulong ModuleWaterAmsId = 0x2160001000AUL;
        private const ulong ModuleWaterMoId = 0x208000203F2UL;
        /// <summary>
        /// Has the same value as HeatId in the water plugin tests; here it must be refused and must
        /// get an empty name.
        /// </summary>
        private const ulong HeatMeterId = 0x20D00010003UL;

        /// <summary>
        /// Lazy with its default mode runs the load once, even for tests on several threads, and
        /// caches a thrown exception, so a failed load fails every later test that touches Value.
        /// </summary>
        private static readonly Lazy<IPlugin> Plugin = new Lazy<IPlugin>(() => PluginFiles.LoadAndAnnounce(PluginFile));

        [Fact]
        public void The_loaded_plugin_is_held_by_the_device_managers()
        {
            // The first Value read in the class loads, initialises and announces the plugin.
            IPlugin plugin = Plugin.Value;

            Assert.Equal(PluginIds.DEVICE_MODULE, plugin.Id);
            // ReferenceEquals demands this very instance, not an equal object from a second load,
            // so the announcement must have reached the manager.
            Assert.Contains(DeviceManager.Inst.GetDevicePluginInformation(), p_ => ReferenceEquals(p_, plugin));
            Assert.Contains(DeviceDataAccessManager.Inst.Plugins, p_ => ReferenceEquals(p_, plugin));
        }

        [Fact]
        public void Only_modules_of_the_memory_table_are_supported()
        {
            // InvalidCastException here if the plugin class does not derive from DeviceComponent.
            var plugin = (DeviceComponent)Plugin.Value;

            Assert.True(plugin.IsDeviceSupported(ModuleHeatId));
            Assert.True(plugin.IsDeviceSupported(ModuleWaterAmsId));
            Assert.True(plugin.IsDeviceSupported(ModuleWaterMoId));
            Assert.False(plugin.IsDeviceSupported(HeatMeterId));
            // Zero must be refused like an unknown family.
            Assert.False(plugin.IsDeviceSupported(0));
        }

        [Fact]
        public void A_device_that_is_no_module_has_no_name()
        {
            var plugin = (DeviceComponent)Plugin.Value;

            // Unsupported ids, zero included, must give string.Empty; a null would fail
            // Assert.Equal.
            Assert.Equal(string.Empty, plugin.OemDeviceName(HeatMeterId));
            Assert.Equal(string.Empty, plugin.OemDeviceName(0));
        }

        [Fact]
        public void The_names_of_one_heat_module_value_share_its_code_and_format()
        {
            // The table is constructed and Init is run on it before any variable is looked up.
            object memory = CreateMemoryAllocation("ModuleHeatMemoryAllocationBuild354");

            // the fabrication number: 4 bytes, value code 078h
            foreach (string name in new[] { "R_ud32FAB_NR", "R_ud32MBusFabNr", "R_FAB_NR", "R_FABNR" })
            {
                // Description returns a boxed object, so Assert.Equal compares as object and the
                // expected literal must have the property's exact type: int here, byte for Length
                // below.
                Assert.Equal(0x078, Description(memory, name, "DataFieldId"));
                Assert.Equal(EDataFieldType.Integer32u, Description(memory, name, "DataFieldType"));
            }

            // the AlbatrosId: 6 bytes, value code 10Ch
            foreach (string name in new[] { "R_ALBATROS_ID", "R_xAlbatrosID" })
            {
                Assert.Equal(0x10C, Description(memory, name, "DataFieldId"));
                Assert.Equal(EDataFieldType.Integer48u, Description(memory, name, "DataFieldType"));
                Assert.Equal((byte)6, Description(memory, name, "Length"));
            }
        }

        [Fact]
        public void Restoring_defaults_takes_three_steps_more_on_a_water_module()
        {
            // Without throwOnError a wrong name gives null here, and the next line then throws
            // ArgumentNullException.
            Type sessionType = Plugin.Value.GetType().Assembly.GetType("Taldetec.Plugins.Device.module.DeviceSessionModule");
            // One constructor argument, null; two separate sessions so that each keeps its own
            // SessionAlbatrosId.
            var heat = (DeviceSession)Activator.CreateInstance(sessionType, new object[] { null });
            var water = (DeviceSession)Activator.CreateInstance(sessionType, new object[] { null });

            // The step counts depend on the session's AlbatrosId, so it is set before any count is
            // asked for.
            heat.SessionAlbatrosId.Value = ModuleHeatId;
            water.SessionAlbatrosId.Value = ModuleWaterAmsId;

            Assert.Equal(210, heat.GetMaxValueForProgressBar(ECommandType.SetToDefaultValues, ECommandId.None));
            // 213 - 210 = 3, the extra steps of a water module.
            Assert.Equal(213, water.GetMaxValueForProgressBar(ECommandType.SetToDefaultValues, ECommandId.None));
            Assert.Equal(49, heat.GetMaxValueForProgressBar(ECommandType.ReadDeviceData, ECommandId.None));
            Assert.Equal(98, water.GetMaxValueForProgressBar(ECommandType.ConfigDevice, ECommandId.None));

            // clearing errors is a command of water modules only
            Assert.Equal(82, water.GetMaxValueForProgressBar(ECommandType.ClearDeviceErrors, ECommandId.None));
            // The heat module session has no count for this command type and throws instead of
            // returning zero.
            Assert.Throws<ArgumentOutOfRangeException>(() => heat.GetMaxValueForProgressBar(ECommandType.ClearDeviceErrors, ECommandId.None));
        }

        [Fact]
        public void The_water_ams_map_keeps_the_long_buffers_and_the_tamper_state_off_their_neighbours()
        {
            object memory = CreateMemoryAllocation("ModuleWaterAMSMemoryAllocation");

            // the second part of each long buffer ends where the next buffer or the checksum task data begins
            string[] names = { "R_xLONGBUFFER0_part2", "R_xLONGBUFFER1_part1", "R_xLONGBUFFER1_part2", "R_xLONGBUFFER2_part1",
                "R_xLONGBUFFER2_part2", "R_s_Checksum_taskparam_current" };
            // Steps by two, pairing names[i] with names[i + 1]: buffer 0 part 2 with buffer 1 part
            // 1, buffer 1 part 2 with buffer 2 part 1, and buffer 2 part 2 with the checksum task
            // data.
            for (int i = 0; i < names.Length; i += 2)
            {
                // The casts unbox, so StartAddress must be boxed as int and Length as byte, or
                // InvalidCastException is thrown; for example, a part at 0100h of length 20h ends
                // at 0120h.
                int end = (int)Description(memory, names[i], "StartAddress") + (byte)Description(memory, names[i], "Length");
                // Equality rules out both a gap and an overlap between neighbouring variables.
                Assert.Equal(Description(memory, names[i + 1], "StartAddress"), end);
            }

            // the tamper state is a 16-bit variable of two bytes
            Assert.Equal((byte)2, Description(memory, "R_ui16TamperState", "Length"));
            // The type is checked as well as the length, so a two-byte entry of another type
            // fails.
            Assert.Equal(EDataFieldType.Integer16u, Description(memory, "R_ui16TamperState", "DataFieldType"));
        }

        [Fact]
        public void A_heat_module_channel_shows_its_energy_in_the_channel_unit()
        {
            Assembly module = Plugin.Value.GetType().Assembly;
            // FlattenHierarchy lets GetMethod find a public static GetInst declared on a base
            // class.
            var memory = (DeviceMemory)module.GetType("Taldetec.Plugins.Device.module.Memory.DeviceMemoryModule", true)
                .GetMethod("GetInst", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy).Invoke(null, null);
            // Empties the image so the unit byte read at 185Ch comes only from the block added
            // below.
            memory.Clear();
            // R_ui8VIFEnergyCh1 (185Ch): energy unit code 8, GJ
            memory.Add(new MemoryBlock(0x185C, 1, new byte[] { 8 }));
            // ModelVersion carries the heat module's AlbatrosId, and channel 1 has a single energy
            // value.
            var values = new MbusValuesMap
            {
                { MbusConst.EOBJECT_ID.ModelVersion, new MbusValueModelVersion(ModuleHeatId) },
                // the energy of channel 1: 12345 Wh
                { MbusConst.EOBJECT_ID.StdEnergyChannel1, new MbusValueEnergyWhx(4, 12345, EDataFieldType.Integer32) },
            };
            // The generator reads the unit from memory and the energy from values.
            object generator = Activator.CreateInstance(module.GetType("Taldetec.Plugins.Device.module.ReadConvertors.DataGeneratorModuleReadAll", true), memory, values);
            // The channel is added to this set before it is filled.
            var items = (DataItemsSet)Activator.CreateInstance(module.GetType("Taldetec.Plugins.Device.module.Data.DeviceDataItemsModule", true));
            // channel 1: a heat meter (medium 04) of LSE
            var channel = new Taldetec.Plugins.Device.Data.DataItemsChannel.DataItemsChannel1(items, 4, 0x3265, null);
            items.Add(channel);

            // FillWithChannel1Data is non-public, so it is invoked by reflection with the channel
            // and two null arguments.
            generator.GetType().GetMethod("FillWithChannel1Data", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(generator, new object[] { channel, null, null });

            var actual = (DataItemConsumptionValueActualR)channel.Find(EDataItem.mbusVolumeActual);
            // GJ takes the value as it is; only MWh (the unit before the channel's) is divided by 10000
            Assert.Equal("GJ", actual.MeasureUnit);
            // Precision 3 compares after rounding to three decimals, so 12345 must come out as
            // 12.345 in GJ.
            Assert.Equal(12.345, actual.ItemValue, 3);
        }

        /// <summary>
        /// The name is completed to a full type name in the plugin's Memory namespace; an unknown
        /// name gives a null type and CreateInstance throws ArgumentNullException.
        /// </summary>
        private static object CreateMemoryAllocation(string name_)
        {
            Type type = Plugin.Value.GetType().Assembly.GetType("Taldetec.Plugins.Device.module.Memory." + name_);
            object memory = Activator.CreateInstance(type);
            // Init fills the table; without it Get would find no variables.
            type.GetMethod("Init").Invoke(memory, null);
            return memory;
        }

        /// <summary>
        /// Asks the table's Get for the variable by name, fails the test on an unknown name, then
        /// reads the named property by reflection; an unknown property name ends in
        /// NullReferenceException.
        /// </summary>
        private static object Description(object memory_, string varName_, string property_)
        {
            object description = memory_.GetType().GetMethod("Get").Invoke(memory_, new object[] { varName_ });
            Assert.NotNull(description);
            return description.GetType().GetProperty(property_).GetValue(description);
        }
    }
}
