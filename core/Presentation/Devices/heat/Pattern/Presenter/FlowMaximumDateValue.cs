/*
 * Binds the flow-maximum date data item to a label editor through UdfEditorDataPoint and sets its
 * localized caption from a shared node.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataPoints;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;
using Taldetec.Presentation.Localization.Interfaces;
using Taldetec.Api;
using Taldetec.Presentation.Devices.Pattern.DataPoints;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    internal sealed class FlowMaximumDateValue : UdfEditorDataPoint
    {

        internal FlowMaximumDateValue(IBaseLabelEditor editor_)
            :
            base((EDataItem)EUdiD.FlowMaximumDate, editor_)
        {
            // Translated is a static field assigned a new node before any instance exists, so this
            // read never sees null.
            TranslatedText = Translated.Text;
        }

        private static readonly ILocalizationText Translated = new FlowMaximumDateNode();
    }
}
