namespace Taldetec.Tests.Stores
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Taldetec.Api.Common.NewCommands;
    using Taldetec.Api.Data;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Data.Device;
    using Taldetec.Api.Plugins;
    using Taldetec.Api.Threading;

    /// <summary>
    /// Test double of a device plugin of any id (by default the heat plugin's): it supports every device and has no
    /// session or forms. The device data managers list only devices a loaded plugin supports.
    /// </summary>
    internal sealed class TestDevicePlugin : DeviceComponent
    {
        private readonly int _id;

        public TestDevicePlugin(int id_ = PluginIds.DEVICE_HEAT)
        {
            _id = id_;
        }

        public override int Id => _id;
        public override bool IsAvailable => true;
        public override DeviceSession DevSession => null;
        public override IActionNotification ActionNotification { get; set; }
        public override string HelpFileName => string.Empty;
        public override Keys DeviceShortKey => Keys.None;
        public override string OemDataName => "test";
        public override Icon OemDataIcon => null;
        public override Image OemDataImage => null;

        public override Form GetPluginForm(object presenter_) => null;
        public override void Shutdown() { }
        public override void CreateMdiChild(NewDeviceCommand ndc_, Form owner_) { }
        public override bool IsDeviceSupported(ulong albatrosIdNum_) => true;
        public override AlbatrosId GetDeviceAlbatrosId(ulong albatrosIdNum_ = 0L) => null;
        public override IList<AlbatrosId.Variants.EOEM> GetSupportedAlbatrosIdOEMs() => new List<AlbatrosId.Variants.EOEM>();
        public override string OemDeviceName(ulong albatrosId_) => "test";
    }

    /// <summary>
    /// A read-out of one heat meter (AlbatrosId 020D.0001.07DA): the identification items the device database keys on.
    /// </summary>
    internal sealed class TestDeviceData : DeviceDataItemsSet
    {
        public TestDeviceData()
            : base(PluginIds.DEVICE_HEAT, 0)
        {
            var category = new DataItemCategory(ECategory.DeviceIdentification);
            Add(new DataItemModelVersionR(this, "525.1.2010", true, category));
            Add(new DataItemIdentificationNumberIR(this, 12345678, true, category));
            Add(new DataItemFabricationNumberR(this, 87654321, true, category));
            Add(new DataItemManufacturerR(this, "TDT", true, category));
            Add(new DataItemMediumR(this, EMedium.HeatMeterReturnFlow, true, category));
            Add(new DataItemSoftwareVersionR(this, 1, true, category));
        }

        public override DataItemsSet CreateCompatibleSet(bool initFill_)
        {
            return new TestDeviceData();
        }
    }
}
