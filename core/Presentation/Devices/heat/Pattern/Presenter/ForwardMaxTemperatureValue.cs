/*
 * Shows the forward maximum temperature as a number through NumericDataPoint. Its two constructors
 * differ only in the format text they hand to the base.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Api;

using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;
using Taldetec.Presentation.Devices.Pattern.DataPoints;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    internal sealed class ForwardMaxTemperatureValue : NumericDataPoint
    {
        /// <summary>
        /// Defaults the format text to "0.0"; callers that need another pattern use the overload
        /// below.
        /// </summary>
        internal ForwardMaxTemperatureValue(IBaseLabelEditor editor_)
            :
            base((EDataItem)EUdiHwh.ForwardMaxTemperature, editor_, "0.0")
        {
            TranslatedText = Translated.Text;
        }

        /// <summary>
        /// Both constructors set the same caption, so the label does not depend on the chosen
        /// format.
        /// </summary>
        internal ForwardMaxTemperatureValue(IBaseLabelEditor editor_, string formatText)
            :
            base((EDataItem)EUdiHwh.ForwardMaxTemperature, editor_, formatText)
        {
            TranslatedText = Translated.Text;
        }

        private static readonly ILocalizationText Translated = new MaxTemperatureNode();
    }
}
