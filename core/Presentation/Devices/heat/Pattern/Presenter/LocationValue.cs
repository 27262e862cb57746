/*
 * Binds a label editor to two data items, the device position and the device time zone. The
 * caption comes from the general device page provider node rather than a heat-specific one.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataPoints;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    internal sealed class LocationValue : UdfEditorDataPoint
    {
        /// <summary>
        /// Created once; its Text is copied into each new instance.
        /// </summary>
        private static readonly IPropertyText Translated = new Api.Gui.Localization.Provider.DeviceData.Nodes.Page_General.LocationProviderNode();
        
        /// <summary>
        /// Main constructor.
        /// </summary>
        internal LocationValue( IBaseLabelEditor editor_ )
              : base( EDataItem.DevicePosition, EDataItem.DeviceTimeZone, editor_ )
        {
            // The base receives both items, position first and time zone second.
            this.TranslatedText = Translated.Text;
        }
    }
}
