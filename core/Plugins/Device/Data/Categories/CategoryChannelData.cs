/*
 * Category bound to ECategory.LogicalDevice1Data, whose translated name is the ml_string text for
 * logical device data with its placeholders removed.
 */
using Taldetec.Api.Data;
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device.Data.Categories
{
    /// <summary>
    /// Daten des logischen Geräts
    /// </summary>
    public class CategoryChannelData : DataItemCategory
    {
        public CategoryChannelData()
            : base(ECategory.LogicalDevice1Data)
        {
        }

        public override string TranslatedName
        {
            get
            {
                string retVal = MultiLangBase<Taldetec.Api.ml>.ml_string(107, "Data for logical device");
                // Strips "{0}" and "(@1)" together with an adjacent space, then trims, so "Data
                // for logical device {0}" becomes "Data for logical device".
                retVal = retVal.Replace(" {0}", string.Empty).Replace( "{0} ", string.Empty).Replace( "{0}", string.Empty).Replace( " (@1)", string.Empty).Replace( "(@1) ", string.Empty).Replace( "(@1)", string.Empty).Trim();
                return retVal;
            }
        }
    }
}
