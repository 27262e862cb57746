/*
 * Category bound to ECategory.SecurityInformation; its translated name comes from ml_string with
 * the English text "Safety information".
 */
using Taldetec.Api.Data;
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device.Data.Categories
{
    /// <summary>
    /// Sicherheitsinformationen
    /// </summary>
    public class CategorySecurityInfo : DataItemCategory
    {
        public CategorySecurityInfo()
            : base(ECategory.SecurityInformation)
        {
        }

        public override string TranslatedName
        {
            get
            {
                return MultiLangBase<ml>.ml_string(4038, "Safety information");
            }
        }
    }
}
