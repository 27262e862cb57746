/*
 * View info for check editors that disables the check glyph when the owning editor is read-only.
 * After each value change it replaces the display text with Yes/No text according to the check
 * state. Missing-file exceptions from the base view info are swallowed so these adjustments still
 * run.
 */
namespace Taldetec.Data.DevExEditors.RepositoryItems
{
    using System.IO;

    using Taldetec.Api.MultiLang;

    using DevExpress.Utils.Drawing;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors.ViewInfo;

    using CheckState = System.Windows.Forms.CheckState;


    /// <summary>
    /// Класс расширения для CheckEditViewInfo
    /// </summary>
    public class CheckEditViewInfoEx : CheckEditViewInfo
    {
        #region Constructors

        /// <summary>Инициализация нового объекта класса CheckEditViewInfoEx</summary>
        /// <param name="item_">Параметры</param>
        public CheckEditViewInfoEx(RepositoryItem item_)
            : base(item_)
        {
        }

        #endregion // Constructors



        #region Methods

        /// <summary>Начало рисования</summary>
        protected override void OnBeginPaint()
        {
            // Same read-only rule as CheckEditPainterEx, applied before the base begin-paint
            // logic.
            if (Owner != null && Owner.ReadOnly)
            {
                CheckInfo.State = ObjectState.Disabled;
            }

            try
            {
                base.OnBeginPaint();
            }
            catch (FileNotFoundException) { }
        }


        protected override void OnEditValueChanged()
        {

            // The base call is guarded, so the display text below is always replaced even if the
            // base threw FileNotFoundException.
            try
            {
                base.OnEditValueChanged();
            }
            catch (FileNotFoundException) { }

            // формат строки состояния
            switch (CheckState)
            {
                case CheckState.Checked:
                    {
                        fDisplayText = ml.ml_string(6009, "Yes");
                    }
                    break;

                case CheckState.Unchecked:
                    {
                        fDisplayText = ml.ml_string(6010, "No");
                    }
                    break;

                default:
                    {
                        fDisplayText = "???";
                    }
                    break;
            }
        }
        #endregion // Methods
    }
}
