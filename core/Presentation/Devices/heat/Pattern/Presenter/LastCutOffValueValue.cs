/*
 * Binds a label editor to the heat last cut-off value item and gives it a caption from a
 * localization node. All loading and display are inherited.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataPoints;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    internal sealed class LastCutOffValueValue : UdfEditorDataPoint
    {
        /// <summary>
        /// Shared by every instance and read only in the constructor.
        /// </summary>
        private static readonly Presentation.Localization.Interfaces.ILocalizationText Translated = new LastCutOffDateNode();

        /// <summary>
        /// Main constructor.
        /// </summary>
        internal LastCutOffValueValue( IBaseLabelEditor editor_ )
              : base( EDataItem.HeatLastCutOffValue, editor_ )
        {
            this.TranslatedText = Translated.Text;
        }
    }
}
