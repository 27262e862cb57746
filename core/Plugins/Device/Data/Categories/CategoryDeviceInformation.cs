/*
 * Category bound to ECategory.DeviceInformation; its translated name comes from ml_string with
 * "Device information", the same text as CategoryDeviceInfo.
 */
using Taldetec.Api.Data;
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device.Data.Categories
{
    /// <summary>
    /// Gerätebeschreibung
    /// </summary>
    public class CategoryDeviceInformation : DataItemCategory
    {
        public CategoryDeviceInformation()
            : base(ECategory.DeviceInformation)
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
