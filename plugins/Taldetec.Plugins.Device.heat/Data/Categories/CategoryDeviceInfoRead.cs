/*
 * Info category whose display name is a fixed, untranslated string rather than a multi-language
 * lookup.
 */
using Taldetec.Api.Data;

namespace Taldetec.Plugins.Device.heat.Data.Categories
{
  public class CategoryDeviceInfoRead : DataItemCategory
  {
    public CategoryDeviceInfoRead()
      : base(ECategory.Info)
    {
    }

    public override string TranslatedName
    {
      get
      {
        const string result = "Device Information r";
        return result;
      }
    }
  }
}
