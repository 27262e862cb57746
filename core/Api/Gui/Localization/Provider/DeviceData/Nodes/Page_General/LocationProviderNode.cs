/*
 * Supplies the Location label; unlike the other nodes in this folder, Text is public and can be
 * read without an IPropertyText cast.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_General
{
    public class LocationProviderNode : IPropertyText
    {
        public string Text { get { return MultiLangBase<ml>.ml_string(1273, "Location"); } }
    }
}
