/*
 * Category for common data, bound to ECategory.CommonData; its translated name comes from
 * ml_string with the English text "General".
 */
using Taldetec.Api.Data;
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device.Data.Categories
{
    /// <summary>
    /// Allgemeine Daten
    /// </summary>
    public class CategoryCommon : DataItemCategory
    {
        public CategoryCommon()
            : base(ECategory.CommonData)
        {
        }

        public override string TranslatedName
        {
            get
            {
                return MultiLangBase<Taldetec.Api.ml>.ml_string(44, "General");
            }
        }
    }
}
