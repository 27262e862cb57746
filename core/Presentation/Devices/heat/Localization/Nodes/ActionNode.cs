using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    /// <summary>
    /// The ampersand marks the menu access key.
    /// </summary>
    internal class ActionNode : ILocalizationText
    {
        #region ILocalizationText impl.

        public string Text
        {
            // This resource is taken from Taldetec.Api.ml and not from the module's own ml
            // resource set.
            get { return MultiLangBase<Taldetec.Api.ml>.ml_string(73, "&Actions"); }
        }

        #endregion //ILocalizationText impl.
    }
}
