/*
 * Builds read-outs for the mask tests. MaskTestData is a heat-device item set that With fills with
 * integer items, one MaskTestItem per call. With returns the set itself so calls chain.
 */
namespace Taldetec.Tests.Masks
{
    using Taldetec.Api.Data;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Data.Device;
    using Taldetec.Api.Plugins;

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

        /// <summary>
        /// A compatible set is a new, empty MaskTestData; initFill_ is not used.
        /// </summary>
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

        /// <summary>
        /// The translated name is the item's plain Name, so no translation is looked up.
        /// </summary>
        public override string TranslatedName
        {
            get { return Name; }
        }
    }
}
