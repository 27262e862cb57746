/*
 * Adds a Button label to the inherited device information labels for the editor page.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces
{
    public interface ISummaryEditorPageDeviceInformationProviderNode : IDataDeviceInformationSummaryProviderNode
    {
        IPropertyText Button { get; }
    }
}
