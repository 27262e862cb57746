/*
 * Presents the cut-off date data item in a label editor through UdfEditorDataPoint, labelled with
 * localized text.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Api;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataPoints;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    internal sealed class CutOffDateValue : UdfEditorDataPoint
    {
        internal CutOffDateValue(IBaseLabelEditor editor_)
            :
            base((EDataItem)EUdiDh.CutOffDate, editor_)
        {
            TranslatedText = Translated.Text;
        }

        /// <summary>
        /// Created by the static initializer before the first constructor runs, so Translated is
        /// set when the constructor reads it.
        /// </summary>
        private static readonly ILocalizationText Translated = new CutOffDateNode();
    }
}
