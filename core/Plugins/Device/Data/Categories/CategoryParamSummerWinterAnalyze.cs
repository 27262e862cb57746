/*
 * Category bound to ECategory.ParameterSummerWinterAnalyze; its translated name comes from
 * ml_string with the English text "Set summer months".
 */
using Taldetec.Api.Data;
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device.Data.Categories
{

    /// <summary>
    /// Sommer/Winterzeitanalyse
    /// </summary>
    public class CategoryParamSummerWinterAnalyze : DataItemCategory
    {
        public CategoryParamSummerWinterAnalyze()
            : base(ECategory.ParameterSummerWinterAnalyze)
        {
        }

        public override string TranslatedName
        {
            get
            {
                return MultiLangBase<ml>.ml_string(4039, "Set summer months");
            }
        }
    }
}
