using Taldetec.Data.DevExEditors;
using Taldetec.Data.DevExEditors.RepositoryItems;

namespace Taldetec.Data.Editors
{
    /// <summary>
    /// The check box editor under the name the older data items give in their Editor attribute;
    /// it works as CheckEditEnum.
    /// </summary>
    public class CheckEditEnumOld : CheckEditEnum
    {
        static CheckEditEnumOld()
        {
            RepositoryItemCheckEditEnum.Register(typeof(CheckEditEnumOld).Name, typeof(CheckEditEnumOld));
        }
    }
}
