/*
 * Wraps a DevExpress text edit style in an immutable object. A parameterless subclass fixes the
 * style to disabling text entry, so a style can be chosen through a generic argument that has a
 * new() constraint, as PopupContainerEditEx's TStyle does.
 */
namespace Taldetec.Data.DevExEditors
{
    using DevExpress.XtraEditors.Controls;

    /// <summary>
    /// Описание стиля редактора
    /// </summary>
    public class EditStyleDescription
    {
        #region Constructors

        /// <summary>Конструктор этого класса</summary>
        /// <param name="editStyle">Стиль</param>
        public EditStyleDescription(TextEditStyles editStyle)
        {
            _editStyle = editStyle;
        }

        #endregion // Constructors


        #region Properties

        /// <summary>Стиль</summary>
        public TextEditStyles EditStyle { get { return _editStyle; } }

        #endregion // Properties


        #region Data

        private readonly TextEditStyles _editStyle;

        #endregion // Data
    }



    /// <summary>
    /// Переключить в 'запрет ввода'
    /// </summary>
    public class EditStyleDisableTextEditor : EditStyleDescription
    {
        /// <summary>
        /// Must stay parameterless, because PopupContainerEditEx requires new() for its style type.
        /// </summary>
        public EditStyleDisableTextEditor()
            : base(TextEditStyles.DisableTextEditor)
        {
        }
    }
}
