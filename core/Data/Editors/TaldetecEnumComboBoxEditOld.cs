using Taldetec.Data.DevExEditors;
using Taldetec.Data.DevExEditors.RepositoryItems;

namespace Taldetec.Data.Editors
{
    /// <summary>
    /// The enum drop-down editor under the name the older data items give in their Editor
    /// attribute; it works as TaldetecEnumComboBoxEdit.
    /// </summary>
    public class TaldetecEnumComboBoxEditOld : TaldetecEnumComboBoxEdit
    {
        static TaldetecEnumComboBoxEditOld()
        {
            RepositoryItemEnumComboBox.Register(typeof(TaldetecEnumComboBoxEditOld).Name, typeof(TaldetecEnumComboBoxEditOld));
        }
    }
}
