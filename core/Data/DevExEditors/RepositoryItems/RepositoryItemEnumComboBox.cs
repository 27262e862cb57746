namespace Taldetec.Data.DevExEditors.RepositoryItems
{
    using System;

    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Registrator;
    using DevExpress.XtraEditors.Repository;


    /// <summary>
    /// Repository item of TaldetecEnumComboBoxEdit: a drop-down list of the enum values of a data
    /// item, shown with the item's measure unit.
    /// </summary>
    public class RepositoryItemEnumComboBox : RepositoryItemComboBox
    {
        #region Constructors

        static RepositoryItemEnumComboBox()
        {
            RegisterCustomEdit();
        }

        public RepositoryItemEnumComboBox()
        {
            TextEditStyle = TextEditStyles.DisableTextEditor;
        }

        #endregion // Constructors



        #region Methods

        public static void RegisterCustomEdit()
        {
            Register(CustomEditName, typeof(TaldetecEnumComboBoxEdit));
        }

        /// <summary>
        /// Registers an editor of this kind under its own name, once.
        /// </summary>
        public static void Register(string name_, Type editorType_)
        {
            if (EditorRegistrationInfo.Default.Editors.Contains(name_))
                return;

            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(name_, editorType_,
                typeof(RepositoryItemEnumComboBox), null, null, true));
        }

        public override string GetDisplayText(FormatInfo format_, object editValue_)
        {
            return EditorHelpers.AddMeasureUnit(base.GetDisplayText, format_, EditorHelpers.ConvertToEditValueAsDataItem(editValue_));
        }

        #endregion // Methods



        #region Properties

        public const string CustomEditName = "TaldetecEnumComboBoxEdit";

        public override string EditorTypeName { get { return CustomEditName; } }

        #endregion // Properties
    }
}
