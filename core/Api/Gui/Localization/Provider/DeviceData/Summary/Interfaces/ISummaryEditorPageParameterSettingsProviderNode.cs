/*
 * Like the multi-parameter node, it exposes only a Button label and inherits nothing.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces
{

    public interface ISummaryEditorPageParameterSettingsProviderNode
    {
        IPropertyText Button { get; }
    }

}
