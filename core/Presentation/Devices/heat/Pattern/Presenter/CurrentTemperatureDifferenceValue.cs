/*
 * Shows the flow temperature difference item as a numeric data point with a localized caption. The
 * constructors share data item and caption and differ only in using the fixed "0.0" or a
 * caller-supplied format text.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;
using Taldetec.Presentation.Devices.Pattern.DataPoints;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    internal sealed class CurrentTemperatureDifferenceValue : NumericDataPoint
    {
        /// <summary>
        /// Created once and shared by all instances of this presenter.
        /// </summary>
        private static readonly Presentation.Localization.Interfaces.ILocalizationText Translated = new CurrentTemperatureDifferenceNode();

        /// <summary>
        /// Main constructor.
        /// </summary>
        internal CurrentTemperatureDifferenceValue( IBaseLabelEditor editor_ )
              : base( EDataItem.TEMPERATURE_DIFFERENCE_FLOW, editor_, "0.0" )
        {
            // The default constructor hands "0.0" to the base as its format text.
            this.TranslatedText = Translated.Text;
        }

        /// <summary>
        /// Main constructor.
        /// </summary>
        internal CurrentTemperatureDifferenceValue( IBaseLabelEditor editor_, string formatText )
              : base( EDataItem.TEMPERATURE_DIFFERENCE_FLOW, editor_, formatText )
        {
            // The caption is unchanged. The caller's formatText is passed through to
            // NumericDataPoint as given.
            this.TranslatedText = Translated.Text;
        }
    }
}
