namespace Taldetec.Data.DevExEditors.RepositoryItems
{
    using System;

    using DevExpress.XtraEditors.Registrator;
    using DevExpress.XtraEditors.Repository;


    /// <summary>
    /// Repository item of CheckEditEnum: a check box for bool and on/off enum data items, drawn
    /// disabled when read-only (CheckEditViewInfoEx, CheckEditPainterEx).
    /// </summary>
    public class RepositoryItemCheckEditEnum : RepositoryItemCheckEdit
    {
        #region Constructors

        static RepositoryItemCheckEditEnum()
        {
            RegisterCustomEdit();
        }

        #endregion // Constructors



        #region Methods

        public static void RegisterCustomEdit()
        {
            Register(CustomEditName, typeof(CheckEditEnum));
        }

        /// <summary>
        /// Registers an editor of this kind under its own name, once.
        /// </summary>
        public static void Register(string name_, Type editorType_)
        {
            if (EditorRegistrationInfo.Default.Editors.Contains(name_))
                return;

            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(name_, editorType_,
                typeof(RepositoryItemCheckEditEnum), typeof(CheckEditViewInfoEx), new CheckEditPainterEx(), true));
        }

        #endregion // Methods



        #region Properties

        public const string CustomEditName = "CheckEditEnum";

        public override string EditorTypeName { get { return CustomEditName; } }

        #endregion // Properties
    }
}
