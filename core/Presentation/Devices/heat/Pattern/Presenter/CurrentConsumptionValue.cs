/*
 * Binds a label editor to the current-consumption data item through UdfEditorDataPoint, passing
 * one data item, and captions it with text from a localization node.
 */
using Taldetec.Api;
using Taldetec.Api.Data.DataItems;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataPoints;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    internal sealed class CurrentConsumptionValue : UdfEditorDataPoint
    {
        internal CurrentConsumptionValue(IBaseLabelEditor editor_)
            :
            base((EDataItem)EUdiEm.CurrentConsumption, editor_)
        {
            TranslatedText = Translated.Text;
        }

        /// <summary>
        /// One node is shared by all instances, and its Text is assigned to TranslatedText each
        /// time one is constructed.
        /// </summary>
        private static readonly ILocalizationText Translated = new CurrentConsumptionValueNode();
    }
}
