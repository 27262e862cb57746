/*
 * Water device workspace contract: the shared device workspace with visibility and enabled state,
 * exposing its three editor pages for general data, meter readings and device information.
 */
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.Workspace.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Properties;
using Taldetec.Api.Gui.Water.Design.Common.View.Components.Interfaces;

namespace Taldetec.Api.Gui.Water.Design.Devices.View.Components.Workspace
{
    public interface IWaterWorkspace : IDeviceWorkspace, IPropertyVisible, IPropertyEnabled
    {
        #region WORKSPACE_PAGES

        IWaterEditorPageGeneral General { get; }
        IWaterEditorPageMeterReadings MeterReadings { get; }
        IWaterEditorPageDeviceInformation DeviceInformation { get; }

        #endregion WORKSPACE_PAGES
    }
}
