/*
 * Exercises how a device data set tracks its identification. ValidState flags each missing part,
 * and adding a read item stores an internal copy while Find still returns the added item. A
 * fabrication number also fills the identification number, and CheckForCompatibility compares
 * manufacturer and medium. TestDeviceSet.Complete builds a fully identified set that several tests
 * use as their reference.
 */
namespace Taldetec.Tests.Api
{
    using Taldetec.Api.Data;
    using Taldetec.Api.Data.Device;
    using Xunit;

    /// <summary>
    /// The identification of a device in its data set: which parts are missing, how the parts
    /// are kept and when two devices count as the same kind.
    /// </summary>
    public class DeviceIdentificationTests
    {
        [Fact]
        public void A_set_reports_every_missing_part_of_the_identification()
        {
            var set = new TestDeviceSet();

            // An empty set lacks every part, so all part flags are expected at once, together with
            // Valid; a set built by Complete reports Ok instead.
            ECheckIdentErrors errors = set.ValidState();

            Assert.Equal(ECheckIdentErrors.ManufacturerId | ECheckIdentErrors.DeviceType | ECheckIdentErrors.SoftwareVersion
                | ECheckIdentErrors.IdentificationNumber | ECheckIdentErrors.Medium | ECheckIdentErrors.ModelVersion
                | ECheckIdentErrors.FabricationNumber | ECheckIdentErrors.Valid, errors);
            Assert.Equal(ECheckIdentErrors.Ok, TestDeviceSet.Complete("LSE", EMedium.WaterMeter).ValidState());
        }

        [Fact]
        public void Read_identification_parts_are_kept_as_internal_copies()
        {
            var set = new TestDeviceSet();
            var deviceType = new DataItemDeviceTypeR(set, "7", true, null);

            // The read device type (R) is added, yet DeviceType is expected to be an IR item with
            // the same value rather than the added object, while Find by Id still returns the
            // original.
            set.Add(deviceType);

            Assert.IsType<DataItemDeviceTypeIR>(set.DeviceType);
            Assert.NotSame(deviceType, set.DeviceType);
            Assert.Equal("7", set.DeviceType.ItemValue);
            Assert.Same(deviceType, set.Find(deviceType.Id));
        }

        [Fact]
        public void The_identification_number_falls_back_to_the_fabrication_number()
        {
            var set = new TestDeviceSet();
            // Only a fabrication number is added; the identification number is then expected to
            // appear on its own with the same value 75200056.
            set.Add(new DataItemFabricationNumberIR(set, 75200056, true, null));

            Assert.IsType<DataItemIdentificationNumberIR>(set.IdentificationNumber);
            Assert.Equal(75200056, set.IdentificationNumber.ItemValue);
        }

        [Fact]
        public void The_manufacturer_code_gives_the_m_bus_manufacturer_id()
        {
            var manufacturer = new DataItemManufacturerIR(null, "ABC", true, null);

            // Each letter takes five bits, counting A as 1, B as 2 and C as 3, packed first to
            // last: 1*1024 + 2*32 + 3 = 1091, which is 0x0443.
            Assert.Equal(0x0443, manufacturer.ManufacturerId);
        }

        [Fact]
        public void Devices_of_the_same_manufacturer_and_medium_are_compatible()
        {
            var read = TestDeviceSet.Complete("LSE", EMedium.WaterMeter);

            // Same manufacturer and medium match; a different manufacturer alone, or a different
            // medium alone, makes the pair incompatible.
            Assert.True(read.CheckForCompatibility(TestDeviceSet.Complete("LSE", EMedium.WaterMeter), DeviceDataItemsSet.ECompFlags.None));
            Assert.False(read.CheckForCompatibility(TestDeviceSet.Complete("ABC", EMedium.WaterMeter), DeviceDataItemsSet.ECompFlags.None));
            Assert.False(read.CheckForCompatibility(TestDeviceSet.Complete("LSE", EMedium.WarmWaterMeter), DeviceDataItemsSet.ECompFlags.None));
        }

        [Fact]
        public void Qds_and_lse_count_as_one_manufacturer_and_the_medium_can_be_ignored()
        {
            var read = TestDeviceSet.Complete("QDS", EMedium.WaterMeter);

            // QDS against LSE passes as one manufacturer; with IgnoreMedium a warm water meter
            // still matches a water meter.
            Assert.True(read.CheckForCompatibility(TestDeviceSet.Complete("LSE", EMedium.WaterMeter), DeviceDataItemsSet.ECompFlags.None));
            Assert.True(read.CheckForCompatibility(TestDeviceSet.Complete("QDS", EMedium.WarmWaterMeter), DeviceDataItemsSet.ECompFlags.IgnoreMedium));
        }

        [Fact]
        public void A_set_lacking_parts_of_the_identification_is_copied_and_compared_without_failing()
        {
            var complete = TestDeviceSet.Complete("LSE", EMedium.WaterMeter);
            var incomplete = new TestDeviceSet();
            incomplete.Add(new DataItemDeviceTypeIR(incomplete, "7", true, null));

            // The set holds only a device type, so Clone, IsSameIdentification and CompareTo all
            // run with the other parts absent. IsSameIdentification is expected to return the same
            // flags ValidState reports for the incomplete set, and CompareTo to see a difference.
            var copy = (TestDeviceSet)incomplete.Clone();

            Assert.Equal("7", copy.DeviceType.ItemValue);
            Assert.Equal(incomplete.ValidState(), incomplete.IsSameIdentification(complete));
            Assert.NotEqual(0, complete.CompareTo(incomplete));
        }
    }
}
