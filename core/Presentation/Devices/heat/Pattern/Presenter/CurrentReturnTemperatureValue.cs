/*
 * Shows the return temperature item as a numeric data point with a localized caption. One
 * constructor uses the fixed format text "0.0"; the other passes the caller's format text to
 * NumericDataPoint.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;
using Taldetec.Presentation.Devices.Pattern.DataPoints;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    internal sealed class CurrentReturnTemperatureValue : NumericDataPoint
    {
        /// <summary>
        /// Shared by every instance and read in both constructors.
        /// </summary>
        private static readonly Presentation.Localization.Interfaces.ILocalizationText Translated = new CurrentReturnTemperatureNode();

        /// <summary>
        /// Main constructor.
        /// </summary>
        internal CurrentReturnTemperatureValue( IBaseLabelEditor editor_ )
              : base( EDataItem.ReturnTemperature, editor_, "0.0" )
        {
            // The base has been given "0.0" as format text by this constructor.
            this.TranslatedText = Translated.Text;
        }

        /// <summary>
        /// Main constructor.
        /// </summary>
        internal CurrentReturnTemperatureValue( IBaseLabelEditor editor_, string formatText )
              : base( EDataItem.ReturnTemperature, editor_, formatText )
        {
            // The same caption as the default path. The format text is whatever the caller passed
            // in.
            this.TranslatedText = Translated.Text;
        }
    }
}
