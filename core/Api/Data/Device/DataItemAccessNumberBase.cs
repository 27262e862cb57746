using Taldetec.Api.Data.DataItems;

namespace Taldetec.Api.Data.Device
{
    /// <summary>
    /// Base for the access number items (M-Bus header access number), which hold a plain integer.
    /// </summary>
    public abstract class DataItemAccessNumberBase : DataItemInteger
    {
        protected DataItemAccessNumberBase(DataItemCollection itemCollection_, EDataItem id_, int value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, id_, value_, isValid_, category_)
        {
        }

        public override string TranslatedName
        {
            get { return Name; }
        }

        public override string Description
        {
            get { return string.Format("{0} ({1})", "Access number", ItemValue); }
        }
    }
}
