namespace Taldetec.Api.Data.Device
{
    using Taldetec.Api.Data.DataItems;

    /// <summary>
    /// Device type of a device as read from its identification (user data code 72).
    /// </summary>
    public abstract class DataItemDeviceTypeBase : DataItemString
    {
        protected DataItemDeviceTypeBase(DataItemCollection itemCollection_, EDataItem id_, string value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, id_, value_, isValid_, category_)
        {
        }

        public override string TranslatedName
        {
            // No translated text; the internal item name is shown instead.
            get { return Name; }
        }
    }
}
