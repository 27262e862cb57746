/*
 * Joins the device and simple workspace contracts and exposes three editor pages through
 * getter-only properties.
 */
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.Workspace.Interfaces;
using Taldetec.Api.Gui.Module.Design.Common.View.Components.Interfaces;

namespace Taldetec.Api.Gui.Module.Design.Devices.View.Components.Workspace
{
    public interface IModuleWorkspace : IDeviceWorkspace, ISimpleWorkspace
    { 
        IModuleEditorPageGeneral General { get; }
        /// <summary>
        /// Fully qualified because its namespace uses lowercase module, which the case-sensitive
        /// Module using does not import.
        /// </summary>
        Taldetec.Api.Gui.module.Design.Common.View.Components.Interfaces.IModuleEditorPageMeterReadings MeterReadings { get; }
        IModuleEditorPageDeviceInformation DeviceInformation { get; }
    }
}
