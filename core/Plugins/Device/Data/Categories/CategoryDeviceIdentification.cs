/*
 * Category bound to ECategory.Identification; its translated name comes from ml_string with the
 * English text "Device identification".
 */
using Taldetec.Api.Data;
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device.Data.Categories
{
    /// <summary>
    /// Gerätekennung
    /// </summary>
    public class CategoryDeviceIdentification : DataItemCategory
    {
        public CategoryDeviceIdentification()
            : base(ECategory.Identification)
        {
        }

        public override string TranslatedName
        {
            get
            {
                return MultiLangBase<ml>.ml_string(4037, "Device identification");
            }
        }
    }
}
