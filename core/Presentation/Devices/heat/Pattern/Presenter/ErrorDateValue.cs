/*
 * Binds a label editor to the error date item with a localized caption. All value handling is
 * inherited from UdfEditorDataPoint.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataPoints;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    internal sealed class ErrorDateValue : UdfEditorDataPoint
    {
        /// <summary>
        /// Shared by every instance; only its Text is copied in the constructor.
        /// </summary>
        private static readonly Presentation.Localization.Interfaces.ILocalizationText Translated = new ErrorDateNode();

        /// <summary>
        /// Main constructor.
        /// </summary>
        internal ErrorDateValue( IBaseLabelEditor editor_ )
              : base( EDataItem.ErrorDate, editor_ )
        {
            this.TranslatedText = Translated.Text;
        }
    }
}
