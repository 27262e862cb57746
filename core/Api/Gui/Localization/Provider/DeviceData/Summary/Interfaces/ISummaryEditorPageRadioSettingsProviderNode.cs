/*
 * Adds a Button label to the inherited radio settings labels.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces
{
    public interface ISummaryEditorPageRadioSettingsProviderNode : IDataRadioSettingsSummaryProviderNode
    {
        IPropertyText Button { get; }
    }

}
