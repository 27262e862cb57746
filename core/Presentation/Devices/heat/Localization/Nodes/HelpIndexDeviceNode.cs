/*
 * Supplies the help index label from the module's ml set under ID 15014, returning the @1 token as
 * it stands, unsubstituted.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    internal class HelpIndexDeviceNode : ILocalizationText
    {
        #region ILocalizationText impl.

        public string Text
        {
            get
            {
                return MultiLangBase<ml>.ml_string(15014, "@1 - Index");
            }
        }

        #endregion //ILocalizationText impl.
    }
}
