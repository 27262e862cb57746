/*
 * Minimal implementations of plugin base classes for tests. TestMemory's allocation table
 * TestAllocation holds one two-byte value, "Counter", at 0120h, and its read description covers
 * 0120h to 0122h. TestInteraction is an interaction bound to a given protocol and memory image
 * with empty handlers. TestStatistics returns a fixed resolution ratio, and TestFillerDiff uses it
 * to expose the protected scaling of one month value.
 */
namespace Taldetec.Tests.Plugins
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using Taldetec.Api.Common.Communication;
    using Taldetec.Api.Data;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Data.Device;
    using Taldetec.Api.Mbus;
    using Taldetec.Api.Mbus.Interaction;
    using Taldetec.Api.Mbus.ValuesCommon;
    using Taldetec.Api.Mbus.ValuesDateTime;
    using Taldetec.Api.Plugins;
    using Taldetec.Api.Threading;
    using Taldetec.Plugins.Device;
    using Taldetec.Plugins.Device.Data;
    using Taldetec.Plugins.Device.Data.DataGeneratorHelpers;
    using Taldetec.Plugins.Device.Memory;

    /// <summary>
    /// Memory image of a device with one RAM block of two bytes at 0120h, the value "Counter".
    /// </summary>
    internal sealed class TestMemory : DeviceMemoryS<TestMemory>
    {
        private TestMemory()
        {
            // The allocation table that lookups on this memory image use.
            MemoryAllocation = new TestAllocation();
        }

        public override uint MaxStatisticsValue
        {
            // The largest uint, so no value of uint range exceeds it.
            get { return uint.MaxValue; }
        }
    }

    internal sealed class TestAllocation : MemoryAllocation
    {
        private readonly TestReadDescriptions _readDescription = new TestReadDescriptions();

        public override ReadDescriptionCollection ReadDescription
        {
            get { return _readDescription; }
        }

        protected override void AddMemoryAllocation()
        {
            // Two bytes from 0120h end at 0122h, where the read range below ends; changing one
            // means changing the other.
            Add(new MemoryAllocatorDescription("Counter", 0x0120, 2, (int)MbusConst.EOBJECT_ID.RamInt16Value, EDataFieldType.Integer16));
        }

        /// <summary>
        /// Left empty: no memory types are changed after the table is built.
        /// </summary>
        protected override void UpdateMemoryType()
        {
        }
    }

    internal sealed class TestReadDescriptions : ReadDescriptionCollection
    {
        protected override void InitItems(IList<ReadDescription> list_)
        {
            // One RAM read from 0120h to 0122h, the bytes of Counter.
            list_.Add(new ReadDescription(RamName(), 0x0120, 0x0122));
        }
    }

    /// <summary>
    /// An interaction of a device family that sends no credentials with its RAM telegrams.
    /// </summary>
    internal sealed class TestInteraction : DeviceInteractionBase
    {
        public TestInteraction(ProtocolAsyncBase protocol_, DeviceMemory memory_)
            : base(0, EAction.Nothing, null, new MbusStateData(), protocol_, null)
        {
            // Binds the given memory image, with empty strings for the two text arguments.
            InitInstance(memory_, string.Empty, string.Empty);
        }

        protected override void GetCredentialsForWriteRam(out int deviceUsername_, out int devicePassword_)
        {
            // Both out values carry the base's illegal value instead of a real user name or
            // password.
            deviceUsername_ = IllegalValueDeviceUsernamePassword;
            devicePassword_ = IllegalValueDeviceUsernamePassword;
        }

        /// <summary>
        /// The empty overrides below make work and the ready callbacks do nothing.
        /// </summary>
        public override void DoWork(object sender_, DoWorkEventArgs evArgs_)
        {
        }

        protected override void InteractionReady()
        {
        }

        protected override void IdentificationReady(DeviceDataItemsSet dataItems_)
        {
        }
    }

    /// <summary>
    /// A generator whose statistic values have the resolution byte 1, a ratio of 10.
    /// </summary>
    internal sealed class TestStatistics : IDataGeneratorStatistics
    {
        public MbusValueDateTimeBase GetDateOfLastMonthEnd(int channelNum_, EMedium eMedium_ = EMedium.All) { return null; }
        public MbusValue GetLastMonthConsumption(int channelNum_, EMedium eMedium_ = EMedium.All) { return null; }
        public uint GetMaxStatisticsValue() { return uint.MaxValue; }
        public string GetMonthStatisticVarName(int month_, int channelNum_ = 0, EMedium eMedium_ = EMedium.All) { return null; }
        public MbusValue GetMonthStatisticValue(int month_, int channelNum_ = 0, EMedium eMedium_ = EMedium.All) { return null; }

        public double GetStatisticValuesDiffRatio(out uint drbVal_, int channelNum_ = 0, EMedium eMedium_ = EMedium.All)
        {
            // Resolution byte 1 with a ratio of 10, whatever channel or medium is asked for.
            drbVal_ = 1;
            return 10.0;
        }
    }

    /// <summary>
    /// The filler of month differences, its scaling of one month value open to a test.
    /// </summary>
    internal sealed class TestFillerDiff : StatisticalValuesFillerDiff
    {
        public TestFillerDiff() : base(new TestStatistics())
        {
        }

        public bool Adapt(MbusValueInteger monthValue_, int month_)
        {
            // The ref reaches only this local copy: a new object assigned by the base is not seen
            // by the caller, who reads the result from the object it passed in.
            return AdaptMonthStatisticValueForRatio(ref monthValue_, month_);
        }
    }
}
