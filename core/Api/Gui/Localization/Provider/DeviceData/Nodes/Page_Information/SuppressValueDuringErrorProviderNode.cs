/*
 * Supplies the Display meter readings in case of errors label, fetched with key 64 each time
 * IPropertyText.Text is read.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Information
{
    public sealed class SuppressValueDuringErrorProviderNode : IPropertyText
    {
        string IPropertyText.Text { get { return MultiLangBase<ml>.ml_string(64, "Display meter readings in case of errors"); } }
    }
}
