/*
 * Data point for heat_ImpulseEingangsfilter, labelled from a shared static localization node.
 * Refresh hides its editor when UdfChannel is below 2 and skips the base refresh in that case, so
 * the value is refreshed only while the editor is shown.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataPoints;
using Taldetec.Presentation.Localization.Interfaces;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;
using Taldetec.Presentation.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter.Data_Management.Data_Points.Page_General
{
	internal sealed class PulseInputFilterValue : UdfEditorDataPoint
	{
        private static readonly ILocalizationText Translated = new PulseInputFilterNode();

		#region Constructors

		internal PulseInputFilterValue(IBaseLabelEditor editor_)
			: base(EDataItem.heat_ImpulseEingangsfilter, editor_)
		{
            TranslatedText = Translated.Text;
		}

        #endregion

        #region Properties

        /// <summary>
        /// For example, UdfChannel 1 leaves the value untouched and hides the editor, while
        /// UdfChannel 2 refreshes through the base and shows the editor.
        /// </summary>
        protected override void Refresh()
        {
            bool visible = true;
            if (UdfChannel < 2)
            {
                visible = false;
            }
            else
            {
                base.Refresh();
            }
            if (null != Editor)
            {
                (Editor as IControl).Visible = visible;
            }
        }
        #endregion
    }
}
