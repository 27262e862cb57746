/*
 * Category bound to ECategory.DueDateValues; its translated name comes from ml_string with the
 * English text "Due date", the same text CategoryMeterReadingsValues uses.
 */
using Taldetec.Api.Data;
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device.Data.Categories
{
    /// <summary>
    /// Abrechnungswerte
    /// </summary>
    public class CategoryConsumptionValuesAn : DataItemCategory
    {
        public CategoryConsumptionValuesAn()
            : base(ECategory.DueDateValues)
        {
        }

        public override string TranslatedName
        {
            get
            {
                return MultiLangBase<Taldetec.Api.ml>.ml_string(93, "Due date");
            }
        }
    }
}
