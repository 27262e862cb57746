/*
 * Shows the channel data multiplier as a numeric data point, using "0.0000" as the default format
 * text. For channels above 1, the refresh replaces it with "10" or "1", chosen from that channel's
 * HeatPulseValue item.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;
using Taldetec.Presentation.Devices.Pattern.DataPoints;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    internal sealed class PulseValueValue : NumericDataPoint
    {
        /// <summary>
        /// Created once and read in both constructors.
        /// </summary>
        private static readonly Presentation.Localization.Interfaces.ILocalizationText Translated = new PulseValueNode();

        /// <summary>
        /// Main constructor.
        /// </summary>
        internal PulseValueValue( IBaseLabelEditor editor_ )
              : base( EDataItem.ChanDataMultiplier, editor_, "0.0000" )
        {
            this.TranslatedText = Translated.Text;
        }

        /// <summary>
        /// Main constructor.
        /// </summary>
        internal PulseValueValue( IBaseLabelEditor editor_, string formatText_ )
              : base( EDataItem.ChanDataMultiplier, editor_, formatText_ )
        {
            this.TranslatedText = Translated.Text;
        }

        /// <summary>
        /// Refresh the data model with new data.
        /// </summary>
        protected override void Refresh()
        {
            // Runs first so that the replacement below overrides the base's formatted multiplier.
            base.Refresh();

            // Channels 0 and 1 keep the multiplier value produced by the base.
            if ( this.UdfChannel > 1 )
            {
                if (this.UdfObject != null)
                {
                    var unitValue = GetUdfObject(EDataItem.DeviceMachineNumber, EDataItem.HeatPulseValue, this.UdfChannel);
                    // A missing or invalid pulse item leaves the base value in place.
                    if (unitValue != null && unitValue.Valid)
                    {
                        // A positive value gives "10", and zero or a negative value gives "1"; for
                        // example, 2 gives "10" and 0 gives "1". These strings do not go through
                        // the format text.
                        this.Value = (( int ) unitValue.Value > 0) ? "10" : "1";
                    }
                }
            }
        }
    }
}
