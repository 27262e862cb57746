/*
 * Binds a label editor to the heat-water and heat-carrier data items through UdfEditorDataPoint
 * and gives it a localized caption.
 */
using Taldetec.Api;
using Taldetec.Api.Data.DataItems;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataPoints;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Pattern
{
    internal sealed class HeatCarrierValue : UdfEditorDataPoint
    {
        internal HeatCarrierValue(IBaseLabelEditor editor_)
            :
            base((EDataItem)EUdiDefD.HeatWater, (EDataItem)EUdiF.HeatCarrier, editor_)
        {
            TranslatedText = Translated.Text;
        }

        /// <summary>
        /// Static, so every instance shares one node, and it is created before any constructor
        /// reads its Text.
        /// </summary>
        private static readonly ILocalizationText Translated = new HeatCarrierNode();
    }
}
