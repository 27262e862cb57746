namespace Taldetec.Api.Data.Device
{
    using Taldetec.Api.Data.DataItems;

    /// <summary>
    /// Manufacturer of a device as its three letter code, e.g. "LSE".
    /// </summary>
    public abstract class DataItemManufacturerBase : DataItemString
    {
        protected DataItemManufacturerBase(DataItemCollection itemCollection_, EDataItem id_, string value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, id_, value_, isValid_, category_)
        {
        }

        /// <summary>
        /// The 2-byte M-Bus manufacturer id of the code, e.g. "ABC" gives 0x0443.
        /// </summary>
        public ushort ManufacturerId
        {
            get { return Convertor.ToManufacturerId(ItemValue); }
        }

        public override string TranslatedName
        {
            // No translated text; the internal item name is shown instead.
            get { return Name; }
        }
    }
}
