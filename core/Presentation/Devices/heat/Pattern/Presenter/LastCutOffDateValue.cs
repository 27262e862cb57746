/*
 * Binds a label editor to the heat last cut-off date item with a localized caption. Value handling
 * is left to UdfEditorDataPoint.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataPoints;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    internal sealed class LastCutOffDateValue : UdfEditorDataPoint
    {
        /// <summary>
        /// Created once and shared; its Text is copied into each instance.
        /// </summary>
        private static readonly Presentation.Localization.Interfaces.ILocalizationText Translated = new LastCutOffDateNode();

        /// <summary>
        /// Main constructor.
        /// </summary>
        internal LastCutOffDateValue( IBaseLabelEditor editor_ )
              : base( EDataItem.HeatLastCutOffDate, editor_ )
        {
            this.TranslatedText = Translated.Text;
        }
    }
}
