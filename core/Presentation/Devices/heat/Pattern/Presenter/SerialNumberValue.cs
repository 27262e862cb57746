using Taldetec.Api.Data.DataItems;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataPoints;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    /// <summary>
    /// Serial number field that stays bound to channel 0.
    /// </summary>
    internal sealed class SerialNumberValue : UdfEditorDataPoint
    {
        private static readonly Presentation.Localization.Interfaces.ILocalizationText Translated = new SerialNumberNode();

        /// <summary>
        /// Main constructor.
        /// </summary>
        internal SerialNumberValue( IBaseLabelEditor editor_ )
              : base( EDataItem.ChanSerialNumber, editor_ )
        {
            // Caption is fixed at construction.
            this.TranslatedText = Translated.Text;
        }

        /// <summary>
        /// Set the channel id of the UDF object which should be displayed.
        /// </summary>
        /// <param name="channelId_">number of the channel</param>
        public override void SetChannel( int channelId_ )
        {
            // Requests for any channel other than 0 are ignored, so the field keeps showing the
            // previously set channel.
            if (channelId_ != 0)
            {
                return;
            }

            base.SetChannel(channelId_);
        }
    }
}
