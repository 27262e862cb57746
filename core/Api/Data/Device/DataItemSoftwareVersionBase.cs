/*
 * Integer data item for a software version number that only adds a translated name; it is not
 * abstract, so it can be created directly.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;

// Base type for Software version

namespace Taldetec.Api.Data.Device
{
    public class DataItemSoftwareVersionBase : DataItemInteger
    {
        public DataItemSoftwareVersionBase(DataItemCollection itemCollection_, EDataItem id_, int value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, id_, value_, valid_, category_)
        {
        }

        public override string TranslatedName
        {
            // The display name comes from ml_string with the text "Software version".
            get { return ml_string(61, "Software version"); }
        }
    }
}
