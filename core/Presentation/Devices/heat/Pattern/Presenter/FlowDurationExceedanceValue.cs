/*
 * Connects a label editor to the flow duration exceedance data item and labels it with the generic
 * duration-exceedance text.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Api;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataPoints;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    internal sealed class FlowDurationExceedanceValue : UdfEditorDataPoint
    {
        internal FlowDurationExceedanceValue(IBaseLabelEditor editor_)
            :
            base((EDataItem)EUdiD.FlowDurationExceedance, editor_)
        {
            TranslatedText = Translated.Text;
        }

        /// <summary>
        /// ForwardDurationExceedanceValue uses the same node type, so both captions come from one
        /// kind of node.
        /// </summary>
        private static readonly ILocalizationText Translated = new DurationExceedanceNode();
    }
}
