/*
 * Supplies the help search label from the module's ml set under ID 15013, returning the @1 token
 * as it stands, unsubstituted.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    internal class HelpSearchDeviceNode : ILocalizationText
    {
        #region ILocalizationText impl.

        public string Text
        {
            get
            {
                return MultiLangBase<ml>.ml_string(15013, "@1 - Search");
            }
        }

        #endregion //ILocalizationText impl.
    }
}
