namespace Taldetec.Tests.Masks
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
    /// Test double of a device plugin of any family id: it has no session and no forms of its own.
    /// </summary>
    internal sealed class MaskTestPlugin : DeviceComponent
    {
        private readonly int _id;

        public MaskTestPlugin(int id_)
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
    /// A read-out holding integer data items of the given ids.
    /// </summary>
    internal sealed class MaskTestData : DeviceDataItemsSet
    {
        public MaskTestData()
            : base(PluginIds.DEVICE_HEAT, 0)
        {
        }

        public MaskTestData With(EDataItem id_, int value_, bool isValid_ = true)
        {
            Add(new MaskTestItem(this, id_, value_, isValid_));
            return this;
        }

        public override DataItemsSet CreateCompatibleSet(bool initFill_)
        {
            return new MaskTestData();
        }
    }

    internal sealed class MaskTestItem : DataItemInteger
    {
        public MaskTestItem(DataItemCollection itemCollection_, EDataItem id_, int value_, bool isValid_)
            : base(itemCollection_, id_, value_, isValid_, null)
        {
        }

        public override string TranslatedName
        {
            get { return Name; }
        }
    }
}
