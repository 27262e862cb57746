/*
 * Binds a label editor to the device date item with a localized caption. All reading and display
 * are left to UdfEditorDataPoint.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataPoints;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    internal sealed class DeviceDateValue : UdfEditorDataPoint
    {
        /// <summary>
        /// Shared by every instance; only its Text is copied per construction.
        /// </summary>
        private static readonly Presentation.Localization.Interfaces.ILocalizationText Translated = new DeviceDateNode();

        /// <summary>
        /// Main constructor.
        /// </summary>
        internal DeviceDateValue( IBaseLabelEditor editor_ )
              : base( EDataItem.DeviceDate, editor_ )
        {
            this.TranslatedText = Translated.Text;
        }
    }
}
