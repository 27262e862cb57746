/*
 * Category bound to ECategory.ParameterData; its translated name comes from ml_string with the
 * English text "Parameter setting data".
 */
using Taldetec.Api.Data;
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device.Data.Categories
{
    /// <summary>
    /// Parametriewerte
    /// </summary>
    public class CategoryParamData : DataItemCategory
    {
        public CategoryParamData()
            : base(ECategory.ParameterData)
        {
        }

        public override string TranslatedName
        {
            get
            {
                return MultiLangBase<ml>.ml_string(4030, "Parameter setting data");
            }
        }
    }
}
