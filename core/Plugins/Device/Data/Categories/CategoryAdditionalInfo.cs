/*
 * Category for additional information, bound to ECategory.AdditionalInformation; its translated
 * name comes from ml_string with the English text "Additional information".
 */
using Taldetec.Api.Data;
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device.Data.Categories
{
    /// <summary>
    /// Zusatzinformationen
    /// </summary>
    public class CategoryAdditionalInfo : DataItemCategory
    {
        public CategoryAdditionalInfo()
            : base(ECategory.AdditionalInformation)
        {
        }

        public override string TranslatedName
        {
            get
            {
                return MultiLangBase<ml>.ml_string(4031, "Additional information");
            }
        }
    }
}
