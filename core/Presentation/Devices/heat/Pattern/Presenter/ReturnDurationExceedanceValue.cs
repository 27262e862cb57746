/*
 * Binds a label editor to the return duration exceedance item and captions it from the duration
 * exceedance node. All value handling is inherited.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataPoints;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    internal sealed class ReturnDurationExceedanceValue : UdfEditorDataPoint
    {
        /// <summary>
        /// Shared by all instances; only its Text is copied into TranslatedText.
        /// </summary>
        private static readonly Presentation.Localization.Interfaces.ILocalizationText Translated = new DurationExceedanceNode();

        /// <summary>
        /// Main constructor.
        /// </summary>
        internal ReturnDurationExceedanceValue( IBaseLabelEditor editor_ )
              : base( EDataItem.ReturnDurationExceedance, editor_ )
        {
            this.TranslatedText = Translated.Text;
        }
    }
}
