/*
 * Data point for heat_Impulseingang, labelled from a shared static localization node. Refresh
 * always runs the base refresh first and only then sets the editor's visibility, hiding it when
 * UdfChannel is below 2.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataPoints;
using Taldetec.Presentation.Localization.Interfaces;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;
using Taldetec.Presentation.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter.Data_Management.Data_Points.Page_General
{
	internal sealed class PulseInputValue : UdfEditorDataPoint
    {
        private static readonly ILocalizationText Translated = new PulseInputNode();

		#region Constructors

		internal PulseInputValue(IBaseLabelEditor editor_)
			: base(EDataItem.heat_Impulseingang, editor_)
		{
            TranslatedText = Translated.Text;
		}

        #endregion

        #region Properties

        protected override void Refresh()
        {
            base.Refresh();
            bool visible = true;
            if (UdfChannel < 2)
            {
                visible = false;
            }
            // Visibility is applied only when an editor is attached. With UdfChannel 0 or 1, the
            // value is still refreshed but not shown.
            if(null != Editor)
            {
                (Editor as IControl).Visible = visible;
            }
        }
        #endregion
    }
}
