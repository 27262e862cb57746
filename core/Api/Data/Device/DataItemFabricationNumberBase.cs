/*
 * Abstract base for fabrication number items: an integer data item whose translated name is just
 * its plain name.
 */
namespace Taldetec.Api.Data.Device
{
    using Taldetec.Api.Data.DataItems;

    /// <summary>
    /// Fabrication number of a device, e.g. 35200056.
    /// </summary>
    public abstract class DataItemFabricationNumberBase : DataItemInteger
    {
        /// <summary>
        /// Subclasses choose the id; every argument is passed unchanged to DataItemInteger.
        /// </summary>
        protected DataItemFabricationNumberBase(DataItemCollection itemCollection_, EDataItem id_, int value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, id_, value_, isValid_, category_)
        {
        }

        public override string TranslatedName
        {
            get { return Name; }
        }
    }
}
