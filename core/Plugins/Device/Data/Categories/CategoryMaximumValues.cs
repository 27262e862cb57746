/*
 * Category bound to ECategory.MaximumValues whose name is the fixed English text "Maximum Values",
 * not looked up through ml_string.
 */
using Taldetec.Api.Data;
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device.Data.Categories
{
    /// <summary>
    /// Maximalwerte
    /// </summary>
    public class CategoryMaximumValues : DataItemCategory
    {
        public CategoryMaximumValues()
            : base(ECategory.MaximumValues)
        {
        }

        public override string TranslatedName
        {
            get
            {
                return @"Maximum Values";
            }
        }
    }
}
