/*
 * Category bound to ECategory.WalkByInformation; its translated name comes from ml_string with the
 * English text "walk-by information".
 */
using Taldetec.Api.Data;
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device.Data.Categories
{
    /// <summary>
    /// Walk-by-Informationen
    /// </summary>
    public class CategoryWalkByInfo : DataItemCategory
    {
        public CategoryWalkByInfo()
            : base(ECategory.WalkByInformation)
        {
        }

        public override string TranslatedName
        {
            get
            {
                return MultiLangBase<ml>.ml_string(4040, "walk-by information");
            }
        }
    }
}
