/*
 * Category bound to ECategory.RadioSettings; its translated name comes from ml_string with the
 * English text "Radio settings".
 */
using Taldetec.Api.Data;
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device.Data.Categories
{
    /// <summary>
    /// Funkeinstellungen
    /// </summary>
    public class CategoryRadioSettings : DataItemCategory
    {
        public CategoryRadioSettings()
            : base(ECategory.RadioSettings)
        {
        }

        public override string TranslatedName
        {
            get
            {
                return MultiLangBase<Taldetec.Api.ml>.ml_string(40, "Radio settings");
            }
        }
    }
}
