/*
 * Builds the configure menu label by appending the literal " (@1)" to Api resource 79. Every
 * translation therefore ends with the same unsubstituted @1 token.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    internal class ParamDeviceNode : ILocalizationText
    {
        #region ILocalizationText impl.

        public string Text
        {
            get
            {
                string strMenuItem = MultiLangBase<Taldetec.Api.ml>.ml_string(79, "&Configuring...");
                return strMenuItem + " (@1)";
            }
        }

        #endregion //ILocalizationText impl.
    }
}
