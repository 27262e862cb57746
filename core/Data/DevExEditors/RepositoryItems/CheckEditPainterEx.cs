/*
 * A check edit painter that draws read-only check boxes as disabled and ignores missing-file
 * exceptions from base drawing. After the base content, it draws the editor's display text itself,
 * either on glass or through the appearance's string drawing.
 */
namespace Taldetec.Data.DevExEditors.RepositoryItems
{
    using System.IO;
    using System.Windows.Forms;

    using DevExpress.Utils;
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraEditors.Drawing;
    using DevExpress.XtraEditors.ViewInfo;


    /// <summary>
    /// Класс расширения вывода графики для CheckEdit
    /// </summary>
    public class CheckEditPainterEx : CheckEditPainter
    {
        #region Methods

        /// <summary>Вывод графики чека</summary>
        /// <param name="info_">Параметры графики контрола</param>
        protected override void DrawCheck(ControlGraphicsInfoArgs info_)
        {
            var cinfo = info_.ViewInfo as CheckEditViewInfo;
            // Read-only editors get a disabled check glyph by changing the view info's check state
            // before the base draws it.
            if (cinfo != null && cinfo.Item.ReadOnly)
            {
                cinfo.CheckInfo.State = ObjectState.Disabled;
            }

            // Only FileNotFoundException is swallowed, so the rest of the painting continues; any
            // other exception still propagates.
            try
            {
                base.DrawCheck(info_);
            }
            catch (FileNotFoundException)
            {
            }
        }


        /// <summary>Нарисовать значимую часть редактора</summary>
        /// <param name="info_">Управляющие параметры отображения редактора</param>
        protected override void DrawContent(ControlGraphicsInfoArgs info_)
        {
            try
            {
                base.DrawContent(info_);
            }
            catch (FileNotFoundException) { }
            // The text is drawn even when the base content drawing threw FileNotFoundException.
            DrawText(info_);
        }


        /// <summary>
        /// On glass, the text is drawn through ObjectPainter and the method returns. Otherwise it
        /// uses the appearance's fore brush and a string format built from its text options, with
        /// the view info's defaults as the base.
        /// </summary>
        protected virtual void DrawString(ControlGraphicsInfoArgs info_, System.Drawing.Rectangle bounds_, string text_, AppearanceObject appearance_)
        {
            if (info_.IsDrawOnGlass)
            {
                ObjectPainter.DrawTextOnGlass(info_.Graphics, appearance_, text_, bounds_);
                return;
            }

            appearance_.DrawString(info_.Cache, text_, bounds_,
                appearance_.GetForeBrush(info_.Cache),
                appearance_.GetTextOptions().GetStringFormat(info_.ViewInfo.DefaultTextOptions));
        }


        /// <summary>Вывод текста редактора</summary>
        /// <param name="info_">Параметры графики контрола</param>
        protected virtual void DrawText(ControlGraphicsInfoArgs info_)
        {
            var cinfo = info_.ViewInfo as CheckEditViewInfo;

            if (cinfo != null)
            {
                var rCont = cinfo.ContentRect;

                var isSupportsIncrementalSearch = false;

                // Text is drawn only for editors without incremental search support. It is also
                // skipped when field bindings are shown and the binding text is not empty.
                if (cinfo.IsSupportIncrementalSearch)
                    isSupportsIncrementalSearch = true;
                
                if (!isSupportsIncrementalSearch)
                {
                    if (CheckEditViewInfo.ShowFieldBindings && cinfo.GetDataBindingText() != "")
                        return;

                    // Unlike the glass branch in DrawString, this call passes the appearance's own
                    // string format.
                    if (info_.IsDrawOnGlass)
                        ObjectPainter.DrawTextOnGlass(info_.Graphics,
                            cinfo.PaintAppearance, cinfo.DisplayText, rCont,
                            cinfo.PaintAppearance.GetStringFormat());
                    else
                        DrawString(info_, rCont, cinfo.DisplayText, cinfo.PaintAppearance);
                }
            }
        }
        #endregion // Methods
    }
}
