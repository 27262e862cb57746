/*
 * Supplies the walk-by: Type of readout label with key 69, fetched anew whenever
 * IPropertyText.Text is read.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Radio_Settings
{
    public sealed class WalkbyModeProviderNode : IPropertyText
    {
        string IPropertyText.Text { get { return MultiLangBase<ml>.ml_string(69, "walk-by: Type of readout"); } }
    }
}
