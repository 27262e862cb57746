/*
 * Binds a label editor to the device article number data item and gives it a localized caption.
 * Loading and showing the value are left to UdfEditorDataPoint.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataPoints;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    internal sealed class ArticleNumberValue : UdfEditorDataPoint
    {
        /// <summary>
        /// Created once and shared by every instance. Each constructor copies its current Text into
        /// TranslatedText.
        /// </summary>
        private static readonly IPropertyText Translated = new Api.Gui.Localization.Provider.DeviceData.Nodes.Page_General.ArticleNumberNode();

        /// <summary>
        /// Main constructor.
        /// </summary>
        internal ArticleNumberValue( IBaseLabelEditor editor_ )
              : base( EDataItem.DeviceArticleNumber, editor_ )
        {
            this.TranslatedText = Translated.Text;
        }
    }
}
