/*
 * Localization node that supplies the display text for a device name as an IPropertyText.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Module.Design.Localization.Provider.DeviceData.Summary.Interfaces
{
    public interface IModuleDataDeviceInformationSummaryProviderNode
    {
        IPropertyText DeviceName { get; }
    }
}
