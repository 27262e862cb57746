/*
 * Presents the channel serial number item in a label editor with a localized caption. It relies on
 * UdfEditorDataPoint for loading and showing the value.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataPoints;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    internal sealed class ChanSerialNumberValue : UdfEditorDataPoint
    {
        /// <summary>
        /// Shared by all instances. Only its Text is copied into each new presenter.
        /// </summary>
        private static readonly Presentation.Localization.Interfaces.ILocalizationText Translated = new SerialNumberNode();

        /// <summary>
        /// Main constructor.
        /// </summary>
        internal ChanSerialNumberValue( IBaseLabelEditor editor_ )
              : base( EDataItem.ChanSerialNumber, editor_ )
        {
            this.TranslatedText = Translated.Text;
        }
    }
}
