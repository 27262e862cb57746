/*
 * Binds a label editor to the heat return maximum temperature date item with a caption from the
 * max temperature date node. Loading and display are left to UdfEditorDataPoint.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataPoints;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    internal sealed class ReturnMaxTemperatureDateValue : UdfEditorDataPoint
    {
        /// <summary>
        /// Created once and shared; read only in the constructor.
        /// </summary>
        private static readonly Presentation.Localization.Interfaces.ILocalizationText Translated = new MaxTemperatureDateNode();

        /// <summary>
        /// Main constructor.
        /// </summary>
        internal ReturnMaxTemperatureDateValue( IBaseLabelEditor editor_ )
              : base( EDataItem.HeatReturnMaxTemperatureDate, editor_ )
        {
            this.TranslatedText = Translated.Text;
        }
    }
}
