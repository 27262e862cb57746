/*
 * Supplies the KC2F label with key 1198; the getter repeats the ml_string lookup on every read.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Radiator_Settings
{
    public sealed class Kc2FProviderNode : IPropertyText
    {
        string IPropertyText.Text { get { return MultiLangBase<ml>.ml_string(1198, "KC2F"); } }
    }
}
