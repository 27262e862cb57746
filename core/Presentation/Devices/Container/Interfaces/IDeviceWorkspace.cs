/*
 * Describes the workspace of a device view. On top of the common workspace it exposes the
 * navigator, a status viewer, a progress viewer and a read-write ViewerStatus. ViewerStatus has
 * the values None, Status and Progress, and Result is another name for Status.
 */
using Taldetec.Presentation.Common.Container.Interfaces;
using Taldetec.Presentation.Common.Interfaces;
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Interfaces.Properties;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;

namespace Taldetec.Presentation.Devices.Container.Interfaces
{
    public interface IDeviceWorkspace : ICommonWorkspace, IContainer, IControl, IDesignSettings, IPropertyBackColor, IPropertyForeColor, IPropertyFont, IPropertyEnabled
    {
        IDeviceNavigator Navigator { get; }
        ViewerStatus ViewerStatus { get; set; }
        IDeviceStatusViewer StatusViewer { get; }
        IDeviceProgressViewer ProgressViewer { get; }
    }
}
