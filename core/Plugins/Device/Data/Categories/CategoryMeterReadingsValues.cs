/*
 * Category bound to ECategory.MeterReadingsValues; its translated name comes from ml_string with
 * "Due date", the same text as CategoryConsumptionValuesAn.
 */
using Taldetec.Api.Data;
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device.Data.Categories
{
    /// <summary>
    /// Ableseaktion
    /// </summary>
    public class CategoryMeterReadingsValues : DataItemCategory
    {
        public CategoryMeterReadingsValues()
            : base(ECategory.MeterReadingsValues)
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
