/*
 * Category bound to ECategory.HeatMeterValues; its translated name comes from ml_string with the
 * English text "Radiator values".
 */
using Taldetec.Api.Data;
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device.Data.Categories
{
    /// <summary>
    /// Heizkostenverteiler-Werte
    /// </summary>
    public class CategoryHeatingDeviceValues : DataItemCategory
    {
        public CategoryHeatingDeviceValues()
            : base(ECategory.HeatMeterValues)
        {
        }

        public override string TranslatedName
        {
            get
            {
                return MultiLangBase<Taldetec.Api.ml>.ml_string(39, "Radiator values");
            }
        }
    }
}
