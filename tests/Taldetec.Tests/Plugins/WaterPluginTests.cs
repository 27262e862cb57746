/*
 * Loads the water device plugin once through the shared PluginFiles cache and checks its
 * registration, supported AlbatrosIds and its DevSession's progress step counts. It then checks
 * how stored strings become water data items, and how the walk-by delay is set in a set that has
 * no memory image. Month difference scaling is tested through TestFillerDiff with a fixed ratio of
 * 10. The last test checks the placing of two ESI variables in the water memory table, which is
 * reached by reflection on the plugin assembly.
 */
namespace Taldetec.Tests.Plugins
{
    using System;
    using System.Reflection;
    using Taldetec.Api.Common.Commands;
    using Taldetec.Api.Data;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Mbus;
    using Taldetec.Api.Mbus.ValuesRam;
    using Taldetec.Api.Plugins;
    using Taldetec.Data;
    using Taldetec.Device;
    using Taldetec.Device.Data.Access;
    using Taldetec.Plugins.Device.Data;
    using Taldetec.Plugins.Device.Memory;
    using Taldetec.Plugins.Device.Transformers;
    using Xunit;

    /// <summary>
    /// The water device plugin (033, water meters) is a DLL in Plugins/. Behind the licence check
    /// it is loaded as 043 Components does (Assembly.LoadFrom, the IPlugin type, InitPlugin) and
    /// announced with PluginEvent.NewPlugin; the device managers then hold it.
    /// </summary>
    public class WaterPluginTests
    {
        /// <summary>
        /// Also the cache key in PluginFiles, so this plugin is loaded apart from the module
        /// plugin.
        /// </summary>
        private const string PluginFile = "Taldetec.Plugins.Device.water.dll";

        // AlbatrosIds of the water memory table (family 0214h, the meter stand-in is the second);
        // a heat meter.
        private const ulong WaterId = 0x2140001000AUL;
        /// <summary>
        /// Both water ids must be accepted.
        /// </summary>
        private const ulong WaterStandInId = 0x214000103F2UL;
        /// <summary>
        /// Has the same value as the module tests' heat meter; it must be refused here like zero.
        /// </summary>
        private const ulong HeatId = 0x20D00010003UL;

        /// <summary>
        /// Lazy per class runs the first load once; PluginFiles then hands the same instance to any
        /// later caller with this file.
        /// </summary>
        private static readonly Lazy<IPlugin> Plugin = new Lazy<IPlugin>(() => PluginFiles.LoadAndAnnounce(PluginFile));

        [Fact]
        public void The_loaded_plugin_is_held_by_the_device_managers()
        {
            IPlugin plugin = Plugin.Value;

            Assert.Equal(PluginIds.DEVICE_WATER, plugin.Id);
            // The exact string "water" is expected.
            Assert.Equal("water", plugin.DeviceName);
            Assert.Contains(DeviceManager.Inst.GetDevicePluginInformation(), p_ => ReferenceEquals(p_, plugin));
            Assert.Contains(DeviceDataAccessManager.Inst.Plugins, p_ => ReferenceEquals(p_, plugin));
        }

        [Fact]
        public void Only_water_devices_of_the_memory_table_are_supported()
        {
            var plugin = (DeviceComponent)Plugin.Value;

            Assert.True(plugin.IsDeviceSupported(WaterId));
            Assert.True(plugin.IsDeviceSupported(WaterStandInId));
            Assert.False(plugin.IsDeviceSupported(HeatId));
            Assert.False(plugin.IsDeviceSupported(0));
        }

        [Fact]
        public void The_water_session_counts_fixed_progress_steps_and_refuses_clearing_errors()
        {
            DeviceSession session = ((DeviceComponent)Plugin.Value).DevSession;

            Assert.Equal(PluginIds.DEVICE_WATER, session.PluginId);
            // Program and IdNumber share 108 steps, and CutoffDate has half of that.
            Assert.Equal(108, session.GetMaxValueForProgressBar(ECommandType.Program, ECommandId.None));
            Assert.Equal(108, session.GetMaxValueForProgressBar(ECommandType.IdNumber, ECommandId.None));
            Assert.Equal(54, session.GetMaxValueForProgressBar(ECommandType.CutoffDate, ECommandId.None));
            Assert.Equal(17, session.GetMaxValueForProgressBar(ECommandType.Test, ECommandId.None));
            Assert.Equal(150, session.GetMaxValueForProgressBar(ECommandType.Dump, ECommandId.None));
            // Like the heat module session, the water session throws for this command type.
            Assert.Throws<ArgumentOutOfRangeException>(() => session.GetMaxValueForProgressBar(ECommandType.ClearDeviceErrors, ECommandId.None));
        }

        [Fact]
        public void Stored_values_come_back_as_the_water_items()
        {
            DeviceSession session = ((DeviceComponent)Plugin.Value).DevSession;

            // The arguments are the item id, the stored string and the flags, ending in three
            // nulls.
            DataItem reading = session.CreateNewDataItem((int)EDataItem.ConsumptionWaterVolume, new DbString("12.345"), true, false,
                false, true, null, null, null);
            // The type is checked by name, so the test needs no reference to the concrete class.
            Assert.Equal("DataItemWaterMeterReadingR", reading.GetType().Name);
            // The string "12.345" becomes the value 12.345, compared to three decimals.
            Assert.Equal(12.345, (double)((DataItemValueBase)reading).Value, 3);

            DataItem displayLoop = session.CreateNewDataItem((int)EDataItem.WaterDisplayLoopW, new DbString("04040A00"), true, false,
                false, false, null, null, null);
            Assert.Equal("DataItemWaterDisplayLoopW", displayLoop.GetType().Name);
            // Two hex digits per byte: "04040A00" gives 04h, 04h, 0Ah = 10 and 00h.
            Assert.Equal(new byte[] { 4, 4, 10, 0 }, (byte[])((DataItemValueBase)displayLoop).Value);

            // a flow stored without a decimal point is in thousandths, by either factory
            DataItem flow = session.CreateNewDataItem((int)EDataItem.VolumeFlow, new DbString("1500"), true, false,
                false, true, null, null, null);
            // "1500" has no decimal point, so it is read as 1500 / 1000 = 1.5; the next line
            // checks that the static factory does the same.
            Assert.Equal(1.5, (double)((DataItemValueBase)flow).Value, 3);
            Assert.Equal(1.5, (double)DataItemVolumeFlowR.CreateFromString(new DbString("1500"), null, true, null).Value, 3);
        }

        /// <summary>
        /// The default parameters' radio settings (DefaultSettingsRadioStuff) set the walk-by delay
        /// in the water set being edited, with no memory image: the item there takes the value, and
        /// one is added where the set has none.
        /// </summary>
        [Fact]
        public void The_walk_by_delay_set_without_a_memory_image_lands_in_the_set_being_edited()
        {
            DeviceSession session = ((DeviceComponent)Plugin.Value).DevSession;
            DataItemsSet edited = session.CreateNewDataItems();
            // An existing item with the value 5, so that the change to 0 can be seen.
            var delay = new DataItemWalkbyDelayDaysW(edited.ItemCollection, 5, true, null);
            edited.Add(delay);

            // Where the set already holds the item, it is returned and its value changed.
            Assert.Same(delay, new LowLevelRadioStuff(edited).SetWbDelayDays(0));
            Assert.Equal(0, delay.ItemValue);

            DataItemsSet empty = session.CreateNewDataItems();
            // On a set without the item, one is created, added to the set and returned.
            DataItemWalkbyDelayDaysBase added = new LowLevelRadioStuff(empty).SetWbDelayDays(0);
            Assert.Same(added, empty.Find(EDataItem.WalkbyDelayDaysW));
            Assert.Equal(0, added.ItemValue);
        }

        [Fact]
        public void A_month_difference_scaled_by_the_resolution_ratio_stays_valid()
        {
            // a one-byte month difference is widened as the 16-bit ones of the water maps are
            var monthValue = new MbusValueRamStatistic(100, EDataFieldType.Integer8);

            // Month 1 is scaled by the ratio 10 of TestStatistics: 100 × 10 = 1000, which does not
            // fit one byte.
            Assert.True(new TestFillerDiff().Adapt(monthValue, 1));
            // The scaled value stays valid rather than being marked as overflowing.
            Assert.True(monthValue.Valid);
            Assert.Equal(1000, monthValue.Int32Value);
        }

        [Fact]
        public void The_esi_calibration_state_lies_after_the_two_bytes_of_the_esi_flags()
        {
            var plugin = (DeviceComponent)Plugin.Value;
            // throwOnError is true, so a wrong name throws here rather than returning null.
            Type memoryType = plugin.GetType().Assembly.GetType("Taldetec.Plugins.Device.water.Memory.DeviceMemoryWater", true);
            // FlattenHierarchy finds a public static GetInst declared on a base class.
            var memory = (DeviceMemory)memoryType.GetMethod("GetInst", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy).Invoke(null, null);
            // The table is chosen from WaterId's device AlbatrosId and must be set before any
            // variable is looked up.
            memory.MemoryAllocation = memory.CreateMemoryAllocation(plugin.GetDeviceAlbatrosId(WaterId));

            MemoryAllocatorDescription flags = memory.GetAllocatorDescription("R_ui16EsiFlags");
            Assert.Equal(2, flags.Length);
            // No gap: flags at address A put the calibration state at A + 2.
            Assert.Equal(flags.StartAddress + flags.Length, memory.GetAllocatorDescription("R_ui8EsiStaticCalibState").StartAddress);
        }
    }
}
