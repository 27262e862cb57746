/*
 * Category for current values, bound to ECategory.ActualValues; its translated name comes from
 * ml_string with the English text "Current values".
 */
using Taldetec.Api.Data;
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device.Data.Categories
{
    /// <summary>
    /// Aktuelle Verbrauchswerte
    /// </summary>
    public class CategoryActualValues : DataItemCategory
    {
        public CategoryActualValues()
            : base(ECategory.ActualValues)
        {
        }

        public override string TranslatedName
        {
            get
            {
                return MultiLangBase<ml>.ml_string(4028, "Current values");
            }
        }
    }
}
