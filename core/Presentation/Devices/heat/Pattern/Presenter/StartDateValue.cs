/*
 * Binds a label editor to the start date item with a localized caption. All value handling comes
 * from UdfEditorDataPoint.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataPoints;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    internal sealed class StartDateValue : UdfEditorDataPoint
    {
        /// <summary>
        /// Shared by every instance and read only while constructing.
        /// </summary>
        private static readonly Presentation.Localization.Interfaces.ILocalizationText Translated = new StartDateNode();

        /// <summary>
        /// Main constructor.
        /// </summary>
        internal StartDateValue( IBaseLabelEditor editor_ )
              : base( EDataItem.StartDate, editor_ )
        {
            this.TranslatedText = Translated.Text;
        }
    }
}
