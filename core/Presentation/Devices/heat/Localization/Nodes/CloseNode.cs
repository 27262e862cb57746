/*
 * Returns the close label by passing CommonTexts.Close straight through, with no resource ID of
 * its own.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    internal class CloseNode : ILocalizationText
    {
        #region ILocalizationText impl.

        public string Text
        {
            get { return CommonTexts.Close; }
        }

        #endregion //ILocalizationText impl.
    }
}
