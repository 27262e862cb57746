/*
 * Category bound to ECategory.WirelessInformation; its translated name comes from ml_string with
 * the English text "Radio information".
 */
using Taldetec.Api.Data;
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device.Data.Categories
{
    /// <summary>
    /// Funkinformationen
    /// </summary>
    public class CategoryWirelessInfo : DataItemCategory
    {
        public CategoryWirelessInfo()
            : base(ECategory.WirelessInformation)
        {
        }

        public override string TranslatedName
        {
            get
            {
                return MultiLangBase<ml>.ml_string(4041, "Radio information");
            }
        }
    }
}
