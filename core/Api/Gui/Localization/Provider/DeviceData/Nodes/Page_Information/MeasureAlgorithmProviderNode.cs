/*
 * Supplies the Measuring algorithm label, fetched with key 1203 through the explicit
 * IPropertyText.Text on every read.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Information
{
    public sealed class MeasureAlgorithmProviderNode : IPropertyText
    {
        string IPropertyText.Text { get { return MultiLangBase<ml>.ml_string(1203, "Measuring algorithm"); } }
    }
}
