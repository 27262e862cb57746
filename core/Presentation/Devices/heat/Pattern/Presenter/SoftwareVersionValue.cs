/*
 * Binds a label editor to the channel software version item with a localized caption. Reading and
 * display are left to UdfEditorDataPoint.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataPoints;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    internal sealed class SoftwareVersionValue : UdfEditorDataPoint
    {
        /// <summary>
        /// Created once and shared; each constructor copies its current Text.
        /// </summary>
        private static readonly Presentation.Localization.Interfaces.ILocalizationText Translated = new SoftwareVersionNode();

        /// <summary>
        /// Main constructor.
        /// </summary>
        internal SoftwareVersionValue( IBaseLabelEditor editor_ )
              : base( EDataItem.ChanSoftwareVersion, editor_ )
        {
            this.TranslatedText = Translated.Text;
        }
    }
}
