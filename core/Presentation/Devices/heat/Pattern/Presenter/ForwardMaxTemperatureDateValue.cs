/*
 * Shows the date of the forward maximum temperature in a label editor through UdfEditorDataPoint,
 * and takes its caption from a max-temperature-date localization node.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Api;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataPoints;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;
using Taldetec.Presentation.Localization.Interfaces;
using Taldetec.Presentation.Devices.Pattern.DataPoints;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    internal sealed class ForwardMaxTemperatureDateValue : UdfEditorDataPoint
    {
        internal ForwardMaxTemperatureDateValue(IBaseLabelEditor editor_)
            :
            base((EDataItem)EUdiHwh.ForwardMaxTemperatureDate, editor_)
        {
            TranslatedText = Translated.Text;
        }

        /// <summary>
        /// Static and readonly: one node is shared by every instance and is assigned once, before
        /// first use.
        /// </summary>
        private static readonly ILocalizationText Translated = new MaxTemperatureDateNode();
    }
}
