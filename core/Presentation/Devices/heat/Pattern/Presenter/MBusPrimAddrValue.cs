/*
 * Binds a label editor to the heat M-Bus primary address item with a localized caption. All value
 * handling is inherited from UdfEditorDataPoint.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataPoints;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    internal sealed class MBusPrimAddrValue : UdfEditorDataPoint
    {
        /// <summary>
        /// Shared by all instances; only its Text is read per construction.
        /// </summary>
        private static readonly Presentation.Localization.Interfaces.ILocalizationText Translated = new MBusPrimAddrNode();

        /// <summary>
        /// Main constructor.
        /// </summary>
        internal MBusPrimAddrValue( IBaseLabelEditor editor_ )
              : base( EDataItem.HeatMBusPrimAddress, editor_ )
        {
            this.TranslatedText = Translated.Text;
        }
    }
}
