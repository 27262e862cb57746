/*
 * Shows the heat energy flow item as a numeric data point with a localized caption. Both
 * constructors fix the same data item and caption and differ only in the format text handed to
 * NumericDataPoint.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;
using Taldetec.Presentation.Devices.Pattern.DataPoints;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    internal sealed class CurrentEnergyFlowValue : NumericDataPoint
    {
        /// <summary>
        /// Created once for all instances and read in both constructors.
        /// </summary>
        private static readonly Presentation.Localization.Interfaces.ILocalizationText Translated = new CurrentEnergyFlowNode();
        
        /// <summary>
        /// Main constructor.
        /// </summary>
        internal CurrentEnergyFlowValue( IBaseLabelEditor editor_ )
              : base( EDataItem.HeatEnergyFlow, editor_, "0.00" )
        {
            // The base has been given the fixed format text "0.00". Callers that need another
            // format use the second constructor.
            this.TranslatedText = Translated.Text;
        }

        /// <summary>
        /// Main constructor.
        /// </summary>
        internal CurrentEnergyFlowValue( IBaseLabelEditor editor_, string formatText )
              : base( EDataItem.HeatEnergyFlow, editor_, formatText )
        {
            // Same caption as the first constructor. The caller's formatText goes to the base as
            // given.
            this.TranslatedText = Translated.Text;
        }
    }
}
