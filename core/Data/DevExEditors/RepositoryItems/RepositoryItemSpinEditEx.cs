/*
 * Spin-edit repository item that registers itself in the DevExpress editor registry under the name
 * SpinEditEx, paired with the SpinEditEx editor, and appends the data item's measure unit to the
 * displayed text.
 */
namespace Taldetec.Data.DevExEditors.RepositoryItems
{
    using System;

    using DevExpress.Utils;
    using DevExpress.XtraEditors.Registrator;
    using DevExpress.XtraEditors.Repository;


    /// <summary>
    /// Repository item of SpinEditEx: a number box with spin buttons for integer data items,
    /// shown with the item's measure unit.
    /// </summary>
    public class RepositoryItemSpinEditEx : RepositoryItemSpinEdit
    {
        #region Constructors

        static RepositoryItemSpinEditEx()
        {
            // The static constructor runs the registration before the type is first used.
            RegisterCustomEdit();
        }

        #endregion // Constructors



        #region Methods

        public static void RegisterCustomEdit()
        {
            // This guard makes the call idempotent, so calling it again adds no duplicate entry.
            if (EditorRegistrationInfo.Default.Editors.Contains(CustomEditName))
                return;

            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(CustomEditName, typeof(SpinEditEx),
                typeof(RepositoryItemSpinEditEx), null, null, true));
        }

        public override string GetDisplayText(FormatInfo format_, object editValue_)
        {
            // The edit value is turned into a data item first so the helper can find its unit; the
            // base text formatting is passed in as a delegate.
            return EditorHelpers.AddMeasureUnit(base.GetDisplayText, format_, EditorHelpers.ConvertToEditValueAsDataItem(editValue_));
        }

        #endregion // Methods



        #region Properties

        public const string CustomEditName = "SpinEditEx";

        public override string EditorTypeName { get { return CustomEditName; } }

        #endregion // Properties
    }
}
