namespace Taldetec.Tests.Plugins
{
    using System;
    using System.Reflection;
    using Taldetec.Api.Data;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Plugins;
    using Taldetec.Device;
    using Taldetec.Device.Data.Access;
    using Taldetec.Plugins.Device.Actions.CheckDataCompatibility;
    using Xunit;

    /// <summary>
    /// The caloric device plugin (030, heat cost allocators) is a DLL in Plugins/. Behind the
    /// licence check it is loaded as 043 Components does (Assembly.LoadFrom, the IPlugin type,
    /// InitPlugin) and announced with PluginEvent.NewPlugin; the device managers then hold it.
    /// </summary>
    public class CaloricPluginTests
    {
        private const string PluginFile = "Taldetec.Plugins.Device.caloric.dll";

        // AlbatrosIds of the caloric memory table: 5.5 (Whe3) and 5 (family 020Eh); a heat meter.
        private const ulong Caloric5p5Id = 0x2110000000AUL;
        private const ulong Caloric5Id = 0x20E000E000AUL;
        private const ulong HeatId = 0x20D00010003UL;

        private static readonly Lazy<IPlugin> Plugin = new Lazy<IPlugin>(() => PluginFiles.LoadAndAnnounce(PluginFile));

        [Fact]
        public void The_loaded_plugin_is_held_by_the_device_managers()
        {
            IPlugin plugin = Plugin.Value;

            Assert.Equal(PluginIds.DEVICE_CALORIC, plugin.Id);
            Assert.Contains(DeviceManager.Inst.GetDevicePluginInformation(), p_ => ReferenceEquals(p_, plugin));
            Assert.Contains(DeviceDataAccessManager.Inst.Plugins, p_ => ReferenceEquals(p_, plugin));
        }

        [Fact]
        public void Only_caloric_devices_of_the_memory_table_are_supported()
        {
            var plugin = (DeviceComponent)Plugin.Value;

            Assert.True(plugin.IsDeviceSupported(Caloric5p5Id));
            Assert.True(plugin.IsDeviceSupported(Caloric5Id));
            Assert.False(plugin.IsDeviceSupported(HeatId));
            Assert.False(plugin.IsDeviceSupported(0));
        }

        [Fact]
        public void The_algorithm_settings_word_is_built_from_oem_algorithm_sensor_and_suppression()
        {
            var plugin = (DeviceComponent)Plugin.Value;
            // 5.5 device, OEM 0 (Bravovo: 1), algorithm Whe3 (3), double sensor (8)
            var albatrosId = plugin.GetDeviceAlbatrosId(Caloric5p5Id);
            PropertyInfo sensor = albatrosId.GetType().GetProperty("Sensor");
            sensor.SetValue(albatrosId, Enum.ToObject(sensor.PropertyType, 1));

            MethodInfo calc = albatrosId.GetType().GetMethod("CalcAlgorithm");
            var args = new object[] { new ValidValue<int>(), true };
            calc.Invoke(albatrosId, args);

            // summer suppression allowed adds 16: 1 | 3 | 8 | 16
            Assert.Equal(27, ((ValidValue<int>)args[0]).Value);
        }

        [Fact]
        public void A_read_back_that_differs_only_in_the_k_value_display_option_does_not_verify_as_written()
        {
            Type type = Plugin.Value.GetType().Assembly.GetType("Taldetec.Plugins.Device.caloric.Data.DataItemDeviceConfiguration.DataItemCaloricDeviceConfigurationIW", true);
            // bit 12 (1000h): suppress the display of the K value
            var written = (DataItem)Activator.CreateInstance(type, null, 0x1000, true, null);
            var readBack = (DataItem)Activator.CreateInstance(type, null, 0x0000, true, null);

            Assert.NotEqual(0, readBack.CompareTo(written));
        }

        [Fact]
        public void Summer_winter_analysis_fits_between_devices_that_both_allow_summer_suppression()
        {
            Assembly caloric = Plugin.Value.GetType().Assembly;
            MethodInfo check = caloric.GetType("Taldetec.Plugins.Device.caloric.Actions.CheckDataCompatibility.Checkers.SummerWinterChecker", true)
                .GetMethod("CheckSummerWinter");

            Assert.Equal(ECheckDataCompatibilityErrors.Undefined, check.Invoke(null, new object[] { SummerWinterDevice(), SummerWinterDevice() }));
        }

        /// <summary>
        /// Caloric device data whose algorithm settings allow summer suppression (bit 4) and whose
        /// device configuration has the summer/winter analysis on (bit 8).
        /// </summary>
        private static DataItemsSet SummerWinterDevice()
        {
            Assembly caloric = Plugin.Value.GetType().Assembly;
            var items = (DataItemsSet)Activator.CreateInstance(caloric.GetType("Taldetec.Plugins.Device.caloric.Data.DataItemDeviceConfiguration.DeviceDataItemsCaloric", true));
            foreach (var bits in new[] { Tuple.Create("Data.DataItemAlgorithmSettingsIR", 0x10), Tuple.Create("Data.DataItemDeviceConfiguration.DataItemCaloricDeviceConfigurationIW", 0x100) })
            {
                var container = (DataItemContainerInteger)Activator.CreateInstance(caloric.GetType("Taldetec.Plugins.Device.caloric." + bits.Item1, true), null, bits.Item2, true, null);
                container.CreateChildren(null);
                items.Add(container);
            }
            return items;
        }
    }
}
