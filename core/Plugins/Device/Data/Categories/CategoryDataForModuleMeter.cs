/*
 * Category bound to ECategory.DataForLogicalDevice2; its translated name comes from ml_string with
 * the English text "Data for water meter", returned without further changes.
 */
using Taldetec.Api.Data;
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device.Data.Categories
{
    /// <summary>
    /// Daten des logischen Geräts
    /// </summary>
    public class CategoryDataForModuleMeter : DataItemCategory
    {
        public CategoryDataForModuleMeter()
            : base(ECategory.DataForLogicalDevice2)
        {
        }

        public override string TranslatedName
        {
            get
            {
                string retVal = MultiLangBase<Taldetec.Api.ml>.ml_string(123, "Data for water meter");
                return retVal;
            }
        }
    }
}
