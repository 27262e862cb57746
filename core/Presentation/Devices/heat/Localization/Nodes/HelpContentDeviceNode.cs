/*
 * Supplies the help contents label from the module's ml set under ID 15012, returning the @1 token
 * as it stands without substituting anything.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    internal class HelpContentDeviceNode : ILocalizationText
    {
        #region ILocalizationText impl.

        public string Text
        {
            get
            {
                return MultiLangBase<ml>.ml_string(15012, "@1 - Contents");
            }
        }

        #endregion //ILocalizationText impl.
    }
}
