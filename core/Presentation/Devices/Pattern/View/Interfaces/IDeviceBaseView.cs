/*
 * Declares the device view as an MDI child view built from the device header, workspace, footer,
 * menu bar and tool bar, plus a status bar, a base title and a DeviceComponent plugin. Through
 * these parts it ties the device container interfaces together: the workspace holds the navigator
 * and the viewers, and the header holds the serial number and radio settings.
 */
using Taldetec.Api.Plugins;
using Taldetec.Presentation.Common.Pattern.View.Interfaces;
using Taldetec.Presentation.Devices.Container.Interfaces;
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Interfaces.Properties;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;
using Taldetec.Presentation.Pattern.View.Interfaces;

namespace Taldetec.Presentation.Devices.Pattern.View.Interfaces
{
    public interface IDeviceBaseView : ICommonBaseView, IMdiChildBaseView, IBaseView, IView, IModelViewPresenter, IControl, IDesignSettings, IPropertyBackColor, IPropertyForeColor, IPropertyFont, IPropertyEnabled
    {
        IDeviceHeader           Header  { get; }
        IDeviceWorkspace        Workspace  { get; }
        IDeviceFooter           Footer { get; }
        IDeviceMenuStrip        MenuBar   { get; }
        IDeviceToolStrip        ToolBar   { get; }

        /// <summary>
        /// StatusBar is typed only as IControl, while the other parts use device-specific
        /// interfaces.
        /// </summary>
        IControl        StatusBar { get; }
        string          BaseTitle  { get; }

        DeviceComponent Plugin { get; }
    }
}
