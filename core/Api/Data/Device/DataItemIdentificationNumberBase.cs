namespace Taldetec.Api.Data.Device
{
    using Taldetec.Api.Data.DataItems;

    /// <summary>
    /// Identification (serial) number of a device or channel, the number of its M-Bus secondary
    /// address.
    /// </summary>
    public abstract class DataItemIdentificationNumberBase : DataItemInteger
    {
        protected DataItemIdentificationNumberBase(DataItemCollection itemCollection_, EDataItem id_, int value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, id_, value_, isValid_, category_)
        {
        }

        public override string TranslatedName
        {
            get { return ml_string(59, "Serial number"); }
        }
    }
}
