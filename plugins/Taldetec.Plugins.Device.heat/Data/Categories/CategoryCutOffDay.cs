/*
 * Data item category for the due date, whose display name comes from the multi-language string
 * lookup.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.MultiLang;
using Ml = Taldetec.Api.MultiLang.MultiLangBase<Taldetec.Api.ml>;

namespace Taldetec.Plugins.Device.heat.Data.Categories
{
  public class CategoryCutOffDay : DataItemCategory
  {
    public CategoryCutOffDay()
      : base((ECategory)20)
    { }

    public override string TranslatedName
    {
      get
      {
        var result = Ml.ml_string(93, "Due date");
        return result;
      }
    }
  }
}
