/*
 * Shows the flow temperature item as a numeric data point with a localized caption. The two
 * constructors differ only in whether the format text is the fixed "0.0" or supplied by the
 * caller.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;
using Taldetec.Presentation.Devices.Pattern.DataPoints;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    internal sealed class CurrentFlowTemperatureValue : NumericDataPoint
    {
        /// <summary>
        /// Shared by all instances and read once per construction.
        /// </summary>
        private static readonly Presentation.Localization.Interfaces.ILocalizationText Translated = new CurrentFlowTemperatureNode();

        /// <summary>
        /// Main constructor.
        /// </summary>
        internal CurrentFlowTemperatureValue( IBaseLabelEditor editor_ )
              : base( EDataItem.FlowTemperature, editor_, "0.0" )
        {
            // The base received the default format text "0.0" before this caption is set.
            this.TranslatedText = Translated.Text;
        }

        /// <summary>
        /// Main constructor.
        /// </summary>
        internal CurrentFlowTemperatureValue( IBaseLabelEditor editor_, string formatText )
              : base( EDataItem.FlowTemperature, editor_, formatText )
        {
            // Identical caption. Only the caller's formatText reaches NumericDataPoint in place of
            // "0.0".
            this.TranslatedText = Translated.Text;
        }
    }
}
