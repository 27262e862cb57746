/*
 * Exposes only a Button label and extends no data label group.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces
{

    public interface ISummaryEditorPageMultiParameterSettingsProviderNode
    {
        IPropertyText Button { get; }
    }

}
