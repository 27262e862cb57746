/*
 * Adds a button text to the inherited device-name text for the device-information summary page.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Module.Design.Localization.Provider.DeviceData.Summary.Interfaces
{
    public interface IModuleSummaryEditorPageDeviceInformationProviderNode : IModuleDataDeviceInformationSummaryProviderNode
    {
        IPropertyText Button { get; }
    }
}
