/*
 * Binds a label editor to the channel medium item with a localized caption. Loading and display
 * stay in UdfEditorDataPoint.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataPoints;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    internal sealed class MediumValue : UdfEditorDataPoint
    {
        /// <summary>
        /// Shared by all instances; its Text is copied per construction.
        /// </summary>
        private static readonly Presentation.Localization.Interfaces.ILocalizationText Translated = new MediumNode();
        
        /// <summary>
        /// Main constructor.
        /// </summary>
        internal MediumValue( IBaseLabelEditor editor_ )
              : base( EDataItem.ChanMedium, editor_ )
        {
            this.TranslatedText = Translated.Text;
        }
    }
}
