/*
 * Category bound to ECategory.StatisticValues; its translated name comes from ml_string with the
 * English text "Statistics values".
 */
using Taldetec.Api.Data;
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device.Data.Categories
{
    /// <summary>
    /// Statistikwerte
    /// </summary>
    public class CategoryStatisticValues : DataItemCategory
    {
        public CategoryStatisticValues()
            : base(ECategory.StatisticValues)
        {
        }

        public override string TranslatedName
        {
            get
            {
                return MultiLangBase<ml>.ml_string(4029, "Statistics values");
            }
        }
    }
}
