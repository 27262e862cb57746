/*
 * Category bound to ECategory.TEST whose translated name is simply the untranslated Name from the
 * base class.
 */
using Taldetec.Api.Data;
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device.Data.Categories
{
    public class CategoryTest : DataItemCategory
    {
        public CategoryTest()
            : base(ECategory.TEST)
        {
        }

        public override string TranslatedName
        {
            get
            {
                return Name;
            }
        }
    }
}
