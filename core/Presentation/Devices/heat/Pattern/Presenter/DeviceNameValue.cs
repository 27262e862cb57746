/*
 * Shows the statistics device name item in a label editor with a localized caption. Loading and
 * display stay in UdfEditorDataPoint.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataPoints;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    internal sealed class DeviceNameValue : UdfEditorDataPoint
    {
        /// <summary>
        /// Created once and shared; each constructor copies its current Text.
        /// </summary>
        private static readonly Presentation.Localization.Interfaces.ILocalizationText Translated = new DeviceNameNode();

        /// <summary>
        /// Main constructor.
        /// </summary>
        internal DeviceNameValue( IBaseLabelEditor editor_ )
              : base( EDataItem.DeviceNameStatistics, editor_ )
        {
            this.TranslatedText = Translated.Text;
        }
    }
}
