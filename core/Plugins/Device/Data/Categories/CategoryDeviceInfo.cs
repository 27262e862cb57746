/*
 * Category bound to ECategory.DeviceDescription; its translated name comes from ml_string with
 * "Device information", the same text as CategoryDeviceInformation.
 */
using Taldetec.Api.Data;
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device.Data.Categories
{
    /// <summary>
    /// Gerätebeschreibung
    /// </summary>
    public class CategoryDeviceInfo : DataItemCategory
    {
        public CategoryDeviceInfo()
            : base(ECategory.DeviceDescription)
        {
        }

        public override string TranslatedName
        {
            get
            {
                return MultiLangBase<Taldetec.Api.ml>.ml_string(43, "Device information");
            }
        }
    }
}
