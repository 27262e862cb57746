namespace Taldetec.Data.DevExEditors.RepositoryItems
{
    using System;

    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Registrator;
    using DevExpress.XtraEditors.Repository;


    /// <summary>
    /// Repository item of the PopupContainerEditEx editors, whatever their type: EditorType
    /// names the editor, so the property grid can ask what the editor allows.
    /// </summary>
    public class RepositoryItemPopupContainerEditEx : RepositoryItemPopupContainerEdit
    {
        #region Properties

        public Type EditorType { get; protected set; }

        #endregion // Properties
    }



    /// <summary>
    /// Repository item of a PopupContainerEditEx editor (TEditor): a box that opens a user
    /// control; TStyle gives the box's text style.
    /// </summary>
    public class RepositoryItemPopupContainerEditEx<TEditor, TStyle> : RepositoryItemPopupContainerEditEx
    where TEditor : PopupContainerEdit
    where TStyle  : EditStyleDescription, new()
    {
        #region Constructors

        static RepositoryItemPopupContainerEditEx()
        {
            RegisterCustomEdit();
        }

        public RepositoryItemPopupContainerEditEx()
        {
            EditorType = typeof(TEditor);
            TextEditStyle = new TStyle().EditStyle;
        }

        #endregion // Constructors



        #region Methods

        public static void RegisterCustomEdit()
        {
            string name = typeof(TEditor).Name;
            if (EditorRegistrationInfo.Default.Editors.Contains(name))
                return;

            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(name, typeof(TEditor),
                typeof(RepositoryItemPopupContainerEditEx<TEditor, TStyle>), null, null, true));
        }

        #endregion // Methods



        #region Properties

        public override string EditorTypeName { get { return typeof(TEditor).Name; } }

        #endregion // Properties
    }
}
