/*
 * Shows the maximum flow data item in a label editor through UdfEditorDataPoint, so no format text
 * is passed, unlike ForwardMaxTemperatureValue.
 */
using Taldetec.Api;
using Taldetec.Api.Data.DataItems;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataPoints;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    internal sealed class FlowMaximum : UdfEditorDataPoint
    {
        internal FlowMaximum(IBaseLabelEditor editor_)
            :
            base((EDataItem)EUdiD.FlowMaximum, editor_)
        {
            // The caption is read from the static node each time an instance is built.
            TranslatedText = Translated.Text;
        }

        private static readonly ILocalizationText Translated = new FlowMaximumNode();
    }
}
