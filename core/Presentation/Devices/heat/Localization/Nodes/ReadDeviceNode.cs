/*
 * Builds the readout menu label by appending the literal " (@1)" to Api resource 75. Every
 * translation therefore ends with the same unsubstituted @1 token.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    internal class ReadDeviceNode : ILocalizationText
    {
        #region ILocalizationText impl.

        public string Text
        {
            get
            {
                string strMenuItem = MultiLangBase<Taldetec.Api.ml>.ml_string(75, "&Readout...");
                return strMenuItem + " (@1)";
            }
        }

        #endregion //ILocalizationText impl.
    }
}
