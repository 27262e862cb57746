/*
 * Binds the forward duration exceedance item, from the EUdiHwh group, to a label editor and labels
 * it with the duration-exceedance text also used by FlowDurationExceedanceValue.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Api;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataPoints;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    internal sealed class ForwardDurationExceedanceValue : UdfEditorDataPoint
    {
        internal ForwardDurationExceedanceValue(IBaseLabelEditor editor_)
            :
            base((EDataItem)EUdiHwh.ForwardDurationExceedance, editor_)
        {
            // Each construction assigns the shared node's Text to TranslatedText.
            TranslatedText = Translated.Text;
        }

        private static readonly ILocalizationText Translated = new DurationExceedanceNode();
    }
}
