/*
 * Shows the return temperature with maximum item as a numeric data point with a localized caption.
 * The two constructors differ only in using the fixed "0.0" or a format text supplied by the
 * caller.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;
using Taldetec.Presentation.Devices.Pattern.DataPoints;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    internal sealed class ReturnMaxTemperatureValue : NumericDataPoint
    {
        /// <summary>
        /// Shared by every instance and read in both constructors.
        /// </summary>
        private static readonly Presentation.Localization.Interfaces.ILocalizationText Translated = new MaxTemperatureNode();

        /// <summary>
        /// Main constructor.
        /// </summary>
        internal ReturnMaxTemperatureValue( IBaseLabelEditor editor_ )
              : base( EDataItem.ReturnTemperatureWithMax, editor_, "0.0" )
        {
            // The base has been given "0.0" as its format text here.
            this.TranslatedText = Translated.Text;
        }

        /// <summary>
        /// Main constructor.
        /// </summary>
        internal ReturnMaxTemperatureValue( IBaseLabelEditor editor_, string formatText )
              : base( EDataItem.ReturnTemperatureWithMax, editor_, formatText )
        {
            // Same caption; the caller's formatText replaces "0.0" and is passed on unchanged.
            this.TranslatedText = Translated.Text;
        }
    }
}
