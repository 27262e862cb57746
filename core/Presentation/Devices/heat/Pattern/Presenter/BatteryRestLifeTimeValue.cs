/*
 * Shows the heat meter's remaining operating time item in a label editor with a heat-specific
 * localized caption. Reading and display are left to UdfEditorDataPoint.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataPoints;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    internal sealed class BatteryRestLifeTimeValue : UdfEditorDataPoint
    {
        /// <summary>
        /// One node serves all instances. Its Text is read again each time an instance is
        /// constructed.
        /// </summary>
        private static readonly Presentation.Localization.Interfaces.ILocalizationText Translated = new BatteryRestLifeTimeNode();

        /// <summary>
        /// Main constructor.
        /// </summary>
        internal BatteryRestLifeTimeValue( IBaseLabelEditor editor_ )
              : base( EDataItem.HeatRemainingOperatingTime, editor_ )
        {
            this.TranslatedText = Translated.Text;
        }
    }
}
